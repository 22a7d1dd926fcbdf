using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace MinoZo
{
    /// <summary>
    /// JSON (de)serialisation of the [DataContract] data classes with DataContractJsonSerializer.
    /// Failures are logged: Serialize then returns "" and Deserialize the default of T (null for a
    /// class), which the callers treat as "not usable".
    /// </summary>
    internal static class JsonDataHelper
    {
        internal static string Serialize<T>(T obj)
        {
            return Serialize(obj, Encoding.UTF8);
        }

        internal static string Serialize<T>(T obj, Encoding encoding)
        {
            string json = "";
            try
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
                using (MemoryStream stream = new MemoryStream())
                {
                    serializer.WriteObject(stream, obj);
                    // WriteObject writes UTF-8 bytes. The single-argument overload decodes them
                    // with UTF-8 as well.
                    json = encoding.GetString(stream.ToArray());
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                json = "";
            }
            return json;
        }

        internal static T Deserialize<T>(string json)
        {
            return Deserialize<T>(json, Encoding.UTF8);
        }

        internal static T Deserialize<T>(string json, Encoding encoding)
        {
            // For a value type T this default is zero rather than null, so a failure looks the
            // same as a real zero.
            T obj = default(T);
            try
            {
                // A null or empty string skips the serializer and returns the default of T without
                // logging anything.
                if (!string.IsNullOrEmpty(json))
                {
                    DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
                    using (MemoryStream stream = new MemoryStream(encoding.GetBytes(json)))
                    {
                        obj = (T)serializer.ReadObject(stream);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                obj = default(T);
            }
            return obj;
        }
    }
}
