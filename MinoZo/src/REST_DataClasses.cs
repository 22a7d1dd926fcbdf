using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MinoZo
{
    /// <summary>
    /// The bearer token the service issues at "/Token". Utilities keeps it in the
    /// LargeMailAuthenticationToken setting through JsonDataHelper.
    /// </summary>
    [DataContract]
    internal class OAuthResponse
    {
        [DataMember(Name = "access_token")]
        public string AccessToken { get; set; }

        [DataMember(Name = "token_type")]
        public string TokenType { get; set; }

        [DataMember(Name = "expires_in")]
        public int ExpiresIn { get; set; }

        [DataMember(Name = "userName")]
        public string UserName { get; set; }

        [DataMember(Name = ".issued")]
        public DateTime Issued { get; set; }

        [DataMember(Name = ".expires")]
        public DateTime Expires { get; set; }
    }

    /// <summary>
    /// The last error of a REST_API call, in the service's OAuth error shape.
    /// </summary>
    [DataContract]
    internal class RESTErrorStatus
    {
        [DataMember(Name = "error")]
        public string error { get; set; }

        [DataMember(Name = "error_description")]
        public string error_description { get; set; }
    }

    /// <summary>
    /// Answer of "/api/Account/Status/{0}/" for one address.
    /// </summary>
    [DataContract]
    internal class AccountStatus
    {
        [DataMember(Name = "EmailAddress")]
        public string EmailAddress { get; set; }

        [DataMember(Name = "Registered")]
        public bool Registered { get; set; }

        [DataMember(Name = "Validated")]
        public bool Validated { get; set; }

        [DataMember(Name = "CanResendValidation")]
        public bool CanResendValidation { get; set; }

        [DataMember(Name = "AllowedToLogin")]
        public bool AllowedToLogin { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }
    }

    /// <summary>
    /// Units of one plan. UnitsRemaining is text; the callers convert it.
    /// </summary>
    [DataContract]
    internal class PlanUsage
    {
        [DataMember(Name = "PlanName")]
        public string PlanName { get; set; }

        [DataMember(Name = "PlanType")]
        public string PlanType { get; set; }

        [DataMember(Name = "PlanRange")]
        public string PlanRange { get; set; }

        [DataMember(Name = "UnitsRemaining")]
        public string UnitsRemaining { get; set; }
    }

    [DataContract]
    internal class UsageRemaining
    {
        [DataMember(Name = "StatusCode")]
        public int StatusCode { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }

        [DataMember(Name = "ResultContent")]
        public PlanUsage UsageRemainingResultContent { get; set; }
    }

    [DataContract]
    internal class ProductLinesUsage
    {
        [DataMember(Name = "RDocsUsage")]
        public PlanUsage RDocsUsage { get; set; }

        [DataMember(Name = "RSignUsage")]
        public PlanUsage RSignUsage { get; set; }
    }

    [DataContract]
    internal class ProductLinesUsageRemaining
    {
        [DataMember(Name = "StatusCode")]
        public int StatusCode { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }

        [DataMember(Name = "ResultContent")]
        public ProductLinesUsage ResultContent { get; set; }
    }

    /// <summary>
    /// Reply of "/api/Settings/ThreatIntel"; same wire names as ekeyExchangeResponse.
    /// </summary>
    [DataContract]
    internal class ThreatIntelligenceResponse
    {
        [DataMember(Name = "status")]
        public string status { get; set; }

        [DataMember(Name = "statusCode")]
        public int statusCode { get; set; }

        [DataMember(Name = "message")]
        public ThreatIntelligenceMessage message { get; set; }

        [DataMember(Name = "resultContent")]
        public ThreatIntelligenceResultContent resultContent { get; set; }

        [DataMember(Name = "success")]
        public bool success { get; set; }
    }

    [DataContract]
    internal class UpdateDetailsResponse
    {
        [DataMember(Name = "FirstName")]
        public string FirstName { get; set; }

        [DataMember(Name = "LastName")]
        public string LastName { get; set; }
    }

    [DataContract]
    internal class EnvelopeRecipient
    {
        [DataMember(Name = "Name")]
        public string Name { get; set; }

        [DataMember(Name = "EmailAddress")]
        public string EmailAddress { get; set; }
    }

    /// <summary>
    /// The message a large-file send hands to the progress form and, with the file links, to
    /// the service. DisappearingInk is a field so its members can be set in place.
    /// </summary>
    internal class LargeMailMessageProperties
    {
        public string To = "";
        public string Cc = "";
        public string Bcc = "";
        public bool ToChecked;
        public bool CcChecked;
        public bool BccChecked;
        public string Subject = "";
        public string HTMLBody = "";
        public string SideNoteText = "";
        public string Password = "";
        public bool AutoPassword;
        public bool TLS;
        public bool DigitalSeal;
        public bool LargeMail;
        public bool RegisterReply;
        public SendingOptions SendOption;
        public DisappearingInkProperties DisappearingInk;
        public string AddinVersion = "";
        public string OutlookVersion = "";
        public object OriginalMailEntryID;
        public object SentMailEntryID;
    }

    internal delegate void LargeMailResultEventHandler(object sender, LargeMailResultEventArgs e);

    /// <summary>
    /// Codes as stored in the RDocsAccessControl setting.
    /// </summary>
    internal enum RDocsAccessControl
    {
        TrackViews = 1,
        TrackReaders = 2,
        LimitReaders = 3
    }
}
