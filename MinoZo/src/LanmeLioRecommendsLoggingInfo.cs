/*
 * Data contracts for the usage statistics that LanmeLioRecommendsLogging serializes to JSON
 * through JsonDataHelper. One LanmeLioRecommendsLoggingInfo holds a header, a summary of
 * registered sends, three lists of per-action rows and four lists of per-rule entries. Each
 * DataMember Name is the JSON key, so a property can be renamed without changing the file, while
 * changing a Name changes the key that saved files hold.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace MinoZo {
    /// <summary>
    /// Root object kept in Connect.Globals.LanmeLioRecommendsLoggingInfo; each property is filled
    /// by one of the Init helpers that InitLoggingClass calls.
    /// </summary>
    [DataContract()]
    class LanmeLioRecommendsLoggingInfo
    {
        [DataMember(Name = "LogRecordData")]
        public LogRecordData LogRecordData { get; set; }
        [DataMember(Name = "RegisteredSummary")]
        public RegisteredSends RegisteredSummary { get; set; }
        [DataMember(Name = "NormalSummary")]
        public NormalSends NormalSummary { get; set; }
        [DataMember(Name = "RuleAuto")]
        public GranularRuleResults RuleAuto { get; set; }
        [DataMember(Name = "RulePromptTaken")]
        public GranularRuleResults RulePromptTaken { get; set; }
        [DataMember(Name = "RulePromptDeclined")]
        public GranularRuleResults RulePromptDeclined { get; set; }
        [DataMember(Name = "RulePermanentDecline")]
        public GranularRuleResults RulePermanentDecline { get; set; }

    }

    /// <summary>
    /// PeriodStart and PeriodEnd hold text in the "g" pattern rather than DateTime values; the load
    /// step parses PeriodEnd to decide whether to upload.
    /// </summary>
    [DataContract()]
    class LogRecordData
    {
        [DataMember(Name = "AddinVersion")]
        public string AddinVersion { get; set; }
        [DataMember(Name = "LoggingVersion")]
        public string LoggingVersion { get; set; }
        [DataMember(Name = "User")]
        public string User { get; set; }
        [DataMember(Name = "PeriodStart")]
        public string PeriodStart { get; set; }
        [DataMember(Name = "PeriodEnd")]
        public string PeriodEnd { get; set; }
    }

    /// <summary>
    /// Each increment raises one of the six specific counters and TotalRegistered together.
    /// </summary>
    [DataContract()]
    class RegisteredSends
    {
        [DataMember(Name = "TotalRegistered")]
        public int TotalRegistered { get; set; }
        [DataMember(Name = "Registered")]
        public int Registered { get; set; }
        [DataMember(Name = "MessageEncryption")]
        public int MessageEncryption { get; set; }
        [DataMember(Name = "TransmissionEncryption")]
        public int TransmissionEncryption { get; set; }
        [DataMember(Name = "Esign")]
        public int Esign { get; set; }
        [DataMember(Name = "SideNote")]
        public int SideNote { get; set; }
        [DataMember(Name = "FileShare")]
        public int FileShare { get; set; }
    }

    /// <summary>
    /// Each list holds the six per-action rows built by InitNormalSends, found by their RuleAction
    /// label.
    /// </summary>
    [DataContract()]
    class NormalSends
    {
        [DataMember(Name = "TotalNormal")]
        public int TotalNormal { get; set; }
        [DataMember(Name = "RuleAutoTotal")]
        public int RuleAutoTotal { get; set; }
        [DataMember(Name = "RuleAuto")]
        public List<RecommendsRuleResult> RuleAuto { get; set; }
        [DataMember(Name = "RuleTakenTotal")]
        public int RuleTakenTotal { get; set; }
        [DataMember(Name = "RuleTaken")]
        public List<RecommendsRuleResult> RuleTaken { get; set; }
        [DataMember(Name = "RuleDeclinedTotal")]
        public int RuleDeclinedTotal { get; set; }
        [DataMember(Name = "RuleDeclined")]
        public List<RecommendsRuleResult> RuleDeclined { get; set; }

    }

    /// <summary>
    /// RuleAction is a title-case label such as "Message Encryption", matched without regard to
    /// case.
    /// </summary>
    [DataContract()]
    class RecommendsRuleResult
    {
        [DataMember(Name = "Total")]
        public int Total { get; set; }
        [DataMember(Name = "RuleAction")]
        public string RuleAction { get; set; }
    }

    /// <summary>
    /// Rule holds the RuleHandler itself, so it is serialized as part of each entry, and RuleText
    /// holds the element string from MakeRuleFromRuleResult.
    /// </summary>
    [DataContract()]
    class GranularData
    {
        [DataMember(Name = "Total")]
        public int Total { get; set; }
        [DataMember(Name = "Rule")]
        public RuleHandler Rule { get; set; }
        [DataMember(Name = "RuleText")]
        public string RuleText { get; set; }
    }

    /// <summary>
    /// Total is set to zero on creation; RulesList holds one entry per matching rule.
    /// </summary>
    [DataContract()]
    class GranularRuleResults
    {
        [DataMember(Name = "Total")]
        public int Total { get; set; }
        [DataMember(Name = "RulesList")]
        public List<GranularData> RulesList { get; set; }

    }
    /// <summary>
    /// Declared public, unlike the other contracts in this file; its JSON keys are fixed by the
    /// same DataMember names.
    /// </summary>
    [DataContract()]
    public class APIEncryptionSettings
    {
        // (bool) The recipient will need to enable 2 factor authentication (2FA) in their LanmeLio account in order to use this feature
        [DataMember(Name = "TransmissionLevel")]
        public bool TransmissionLevel { get; set; }
        // (string)  Any text can be used for the password
        [DataMember(Name = "Password")]
        public string Password { get; set; }
        // (bool) The password will display in the body of the email.   NOTE: If this is set to false the recipient will need to receive the password separately from the message
        [DataMember(Name = "EmailPassword")]
        public bool EmailPassword { get; set; }
    }
}
