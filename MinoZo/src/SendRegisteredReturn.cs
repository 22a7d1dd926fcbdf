/*
 * Data contract serialized to JSON as the result SendItemRegisteredExtended returns to COM
 * callers.
 */
using System.Runtime.Serialization;

namespace MinoZo
{
    [DataContract]
    public class SendRegisteredReturn
    {
        [DataMember(Name = "Success")]
        public bool Success { get; set; }
        [DataMember(Name = "ErrorMessage")]
        public string ErrorMessage { get; set; }
    }


}
