/*
 * Data contract for the JSON sending options SendItemRegisteredExtended deserializes; absent flags
 * stay false and a null APIEncryptionSettings is omitted when serialized.
 */
using System.Runtime.Serialization;

namespace MinoZo
{
    [DataContract()]
    public class SendRegisteredOptions
    {
        [DataMember(Name = "SendMarked")]
        public bool SendMarked { get; set; }
        [DataMember(Name = "ESign")]
        public bool ESign { get; set; }
        [DataMember(Name = "Encrypted")]
        public bool Encrypted { get; set; }
        // (Optional)
        [DataMember(Name = "APIEncryptionSettings", EmitDefaultValue = false, IsRequired = false)]
        public APIEncryptionSettings APIEncryptionSettings { get; set; }

        public SendRegisteredOptions()
        {

        }
    }
}
