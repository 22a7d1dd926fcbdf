/*
 * Holds a subject, body, two flags and a recipient list as a data contract, so a
 * DataContractSerializer reads and writes each property under the name given in its attribute.
 */
namespace MinoZo {
    using System.Runtime.Serialization;
    
    
    [System.Runtime.Serialization.DataContractAttribute()]
	internal class RSignInitializationRequestNoPrepare
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="Subject", IsRequired=false)]
        public string Subject { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Name="IsSequence", IsRequired=false)]
        public bool IsSequence { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Body", IsRequired=false)]
        public string Body { get; set; }

        /// <summary>
        /// IsRequired is omitted here, but it defaults to false, so this member is as optional as
        /// the others.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="IsPrepare")]
        public bool IsPrepare { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Recipients", IsRequired=false)]
        public System.Collections.Generic.List<EnvelopeRecipient> Recipients { get; set; }
    }
}
