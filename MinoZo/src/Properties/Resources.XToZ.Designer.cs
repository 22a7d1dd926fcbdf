namespace MinoZo.Properties {
    public partial class Resources {

        public static string XPostDistributorCode {
            get {
                return ResourceManager.GetString("XPostDistributorCode", resourceCulture);
            }
        }
        
        public static string XPostDLLModeCallerName {
            get {
                return ResourceManager.GetString("XPostDLLModeCallerName", resourceCulture);
            }
        }
        
        public static string XPostEmailESignHeader {
            get {
                return ResourceManager.GetString("XPostEmailESignHeader", resourceCulture);
            }
        }
        
        public static string XPostEncryptionHeader {
            get {
                return ResourceManager.GetString("XPostEncryptionHeader", resourceCulture);
            }
        }
        
        public static string XPostHandESignHeader {
            get {
                return ResourceManager.GetString("XPostHandESignHeader", resourceCulture);
            }
        }
        
        public static string XPostOutlookAppString {
            get {
                return ResourceManager.GetString("XPostOutlookAppString", resourceCulture);
            }
        }
        
        public static string XPostPassword {
            get {
                return ResourceManager.GetString("XPostPassword", resourceCulture);
            }
        }
        
        public static string XPostPDFPassword {
            get {
                return ResourceManager.GetString("XPostPDFPassword", resourceCulture);
            }
        }
        
        public static string XPostRegistrationType {
            get {
                return ResourceManager.GetString("XPostRegistrationType", resourceCulture);
            }
        }
        
        public static string XPostReplyRegistered {
            get {
                return ResourceManager.GetString("XPostReplyRegistered", resourceCulture);
            }
        }
        
        public static string XPostSealHash {
            get {
                return ResourceManager.GetString("XPostSealHash", resourceCulture);
            }
        }
        
        public static string XPostSealSig {
            get {
                return ResourceManager.GetString("XPostSealSig", resourceCulture);
            }
        }
        
        public static string XPostSecureEmailPassword {
            get {
                return ResourceManager.GetString("XPostSecureEmailPassword", resourceCulture);
            }
        }
        
        public static string XPostSignSequentialHeader {
            get {
                return ResourceManager.GetString("XPostSignSequentialHeader", resourceCulture);
            }
        }
        
        public static string XPostTags {
            get {
                return ResourceManager.GetString("XPostTags", resourceCulture);
            }
        }
        
        public static string XPostZipFiles {
            get {
                return ResourceManager.GetString("XPostZipFiles", resourceCulture);
            }
        }
        
        public static string Xpress {
            get {
                return ResourceManager.GetString("Xpress", resourceCulture);
            }
        }
        
        public static string XRPostActiveTracker {
            get {
                return ResourceManager.GetString("XRPostActiveTracker", resourceCulture);
            }
        }
        
        public static string XRPostCustomConfig {
            get {
                return ResourceManager.GetString("XRPostCustomConfig", resourceCulture);
            }
        }
        
        public static string XRPostDisappearingInk {
            get {
                return ResourceManager.GetString("XRPostDisappearingInk", resourceCulture);
            }
        }
        
        public static string XRPostDisappearingInkBCC {
            get {
                return ResourceManager.GetString("XRPostDisappearingInkBCC", resourceCulture);
            }
        }
        
        public static string XRPostDisappearingInkCC {
            get {
                return ResourceManager.GetString("XRPostDisappearingInkCC", resourceCulture);
            }
        }
        
        public static string XRPostDisappearingInkCustomText {
            get {
                return ResourceManager.GetString("XRPostDisappearingInkCustomText", resourceCulture);
            }
        }
        
        public static string XRPostDisappearingInkEncrypt {
            get {
                return ResourceManager.GetString("XRPostDisappearingInkEncrypt", resourceCulture);
            }
        }
        
        public static string XRPostDisappearingInkLinkText {
            get {
                return ResourceManager.GetString("XRPostDisappearingInkLinkText", resourceCulture);
            }
        }
        
        public static string XRPostDisappearingInkTo {
            get {
                return ResourceManager.GetString("XRPostDisappearingInkTo", resourceCulture);
            }
        }
        
        public static string XRPostDisappearingInkViewDuration {
            get {
                return ResourceManager.GetString("XRPostDisappearingInkViewDuration", resourceCulture);
            }
        }
        
        public static string XRPostDisappearingInkViewNum {
            get {
                return ResourceManager.GetString("XRPostDisappearingInkViewNum", resourceCulture);
            }
        }
        
        public static string XRPostInternalDomainFilter {
            get {
                return ResourceManager.GetString("XRPostInternalDomainFilter", resourceCulture);
            }
        }
        
        public static string XRPostRDocsAcknowledgement {
            get {
                return ResourceManager.GetString("XRPostRDocsAcknowledgement", resourceCulture);
            }
        }
        
        public static string XRPostRDocsReadReceipt {
            get {
                return ResourceManager.GetString("XRPostRDocsReadReceipt", resourceCulture);
            }
        }
        
        public static string XRPostRDocsSecurityLevel {
            get {
                return ResourceManager.GetString("XRPostRDocsSecurityLevel", resourceCulture);
            }
        }
        
        public static string XRPostRDocsSetExpiry {
            get {
                return ResourceManager.GetString("XRPostRDocsSetExpiry", resourceCulture);
            }
        }
        
        public static string XRPostRDocsSetStart {
            get {
                return ResourceManager.GetString("XRPostRDocsSetStart", resourceCulture);
            }
        }
        
        public static string XRPostReportTypeGreen {
            get {
                return ResourceManager.GetString("XRPostReportTypeGreen", resourceCulture);
            }
        }
        
        public static string XRPostReportTypeRed {
            get {
                return ResourceManager.GetString("XRPostReportTypeRed", resourceCulture);
            }
        }
        
        public static string XRPostReportTypeYellow {
            get {
                return ResourceManager.GetString("XRPostReportTypeYellow", resourceCulture);
            }
        }
        
        public static string XRPostLanmeLioRecommends {
            get {
                return ResourceManager.GetString("XRPostLanmeLioRecommends", resourceCulture);
            }
        }
        
        public static string XRPostSendPassword {
            get {
                return ResourceManager.GetString("XRPostSendPassword", resourceCulture);
            }
        }
        
        public static string XRPostSendTLS {
            get {
                return ResourceManager.GetString("XRPostSendTLS", resourceCulture);
            }
        }
        
        public static string XRPostServiceLanguage {
            get {
                return ResourceManager.GetString("XRPostServiceLanguage", resourceCulture);
            }
        }
        
        public static string XRPostSideNoteTo {
            get {
                return ResourceManager.GetString("XRPostSideNoteTo", resourceCulture);
            }
        }
        
        public static string XRPostSmartTags {
            get {
                return ResourceManager.GetString("XRPostSmartTags", resourceCulture);
            }
        }
        
        public static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }
        
        public static string Years {
            get {
                return ResourceManager.GetString("Years", resourceCulture);
            }
        }
        
        public static string Yellow {
            get {
                return ResourceManager.GetString("Yellow", resourceCulture);
            }
        }
        
        public static string YellowAttributeName {
            get {
                return ResourceManager.GetString("YellowAttributeName", resourceCulture);
            }
        }
        
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        public static string YourNameColon {
            get {
                return ResourceManager.GetString("YourNameColon", resourceCulture);
            }
        }
        
        public static string Zero {
            get {
                return ResourceManager.GetString("Zero", resourceCulture);
            }
        }
        
        public static string ZeroRecipientsFound {
            get {
                return ResourceManager.GetString("ZeroRecipientsFound", resourceCulture);
            }
        }
        
        public static string ZipAttachments {
            get {
                return ResourceManager.GetString("ZipAttachments", resourceCulture);
            }
        }
        
        public static string ZipAttachmentsSubjectLineString {
            get {
                return ResourceManager.GetString("ZipAttachmentsSubjectLineString", resourceCulture);
            }
        }
        
        public static string ZipCompressAttachments {
            get {
                return ResourceManager.GetString("ZipCompressAttachments", resourceCulture);
            }
        }
    }
}
