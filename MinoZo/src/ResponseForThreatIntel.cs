/*
 * Declares data contracts for a threat-intelligence call: ThreatIntelInfoRequest carries one email
 * address, ThreatIntelligenceMessage carries two strings, and ThreatIntelligenceResultContent
 * holds three nested setting objects, each with an enabled flag or a feature list next to its own
 * outlookButtonColor string. All members are auto-properties bound by the exact names in their
 * attributes, and absent keys leave null, or false for the bools.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MinoZo
{
    [DataContract]
    class ThreatIntelInfoRequest
    {
        [DataMember(Name = "emailAddress")]
        public string emailAddress { get; set; }
    }

    [DataContract]
    class redactMaskDataInfo
    {
        [DataMember(Name = "redactEnabled")]
        public bool redactEnabled { get; set; }

        [DataMember(Name = "redactValue")]
        public string redactValue { get; set; }

        [DataMember(Name = "outlookButtonColor")]
        public string outlookButtonColor { get; set; }
    }

    [DataContract]
    class aiAutoLockFeature
    {
        [DataMember(Name = "featureName")]
        public string featureName { get; set; }

        [DataMember(Name = "value")]
        public bool value { get; set; }
    }

    [DataContract]
    class aiAutoLockInfo
    {
        /// <summary>
        /// The list is null, not empty, when the aiAutoLock key is missing, so check for null
        /// before enumerating it.
        /// </summary>
        [DataMember(Name = "aiAutoLock")]
        public List<aiAutoLockFeature> aiAutoLock { get; set; }

        [DataMember(Name = "outlookButtonColor")]
        public string outlookButtonColor { get; set; }
    }

    [DataContract]
    class EavesdroppingInfo
    {
        [DataMember(Name = "eavesDroppingEnabled")]
        public bool eavesDroppingEnabled { get; set; }


        [DataMember(Name = "outlookButtonColor")]
        public string outlookButtonColor { get; set; }
    }


    [DataContract]
    class ThreatIntelligenceResultContent
    {

        /// <summary>
        /// Binds to the key eavesDropping, not to the C# name eavesDroppingInfo, since only the
        /// attribute name counts.
        /// </summary>
        [DataMember(Name = "eavesDropping")]
        public EavesdroppingInfo eavesDroppingInfo { get; set; }

        [DataMember(Name = "aiAutoLock")]
        public aiAutoLockInfo aiAutoLockInfo { get; set; }

        [DataMember(Name = "redactMaskData")]
        public redactMaskDataInfo redactMaskData { get; set; }
    }

    [DataContract]
    class ThreatIntelligenceMessage
    {
        [DataMember(Name = "message")]
        public string message { get; set; }


        [DataMember(Name = "messageCode")]
        public string messageCode { get; set; }
    }
}
