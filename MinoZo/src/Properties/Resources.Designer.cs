namespace MinoZo.Properties {
    public partial class Resources {
        
        public static string LanmeLioFeatures2 {
            get {
                return ResourceManager.GetString("LanmeLioFeatures2", resourceCulture);
            }
        }
        
        public static string LanmeLioFeatures3 {
            get {
                return ResourceManager.GetString("LanmeLioFeatures3", resourceCulture);
            }
        }
        
        public static string LanmeLioLearnMoreURL {
            get {
                return ResourceManager.GetString("LanmeLioLearnMoreURL", resourceCulture);
            }
        }
        
        public static string LanmeLioNonDelivery {
            get {
                return ResourceManager.GetString("LanmeLioNonDelivery", resourceCulture);
            }
        }
        
        public static string LanmeLioOffice {
            get {
                return ResourceManager.GetString("LanmeLioOffice", resourceCulture);
            }
        }
        
        public static string LanmeLioOptionsTooltip {
            get {
                return ResourceManager.GetString("LanmeLioOptionsTooltip", resourceCulture);
            }
        }
        
        public static string LanmeLioPasswordRequirements {
            get {
                return ResourceManager.GetString("LanmeLioPasswordRequirements", resourceCulture);
            }
        }
        
        public static string LanmeLioRecommendation {
            get {
                return ResourceManager.GetString("LanmeLioRecommendation", resourceCulture);
            }
        }
        
        public static string LanmeLioRecommends {
            get {
                return ResourceManager.GetString("LanmeLioRecommends", resourceCulture);
            }
        }
        
        public static string LanmeLioRecommendsAttributeName {
            get {
                return ResourceManager.GetString("LanmeLioRecommendsAttributeName", resourceCulture);
            }
        }
        
        public static string LanmeLioRecommendsEncryptAndProtectLabelCaption {
            get {
                return ResourceManager.GetString("LanmeLioRecommendsEncryptAndProtectLabelCaption", resourceCulture);
            }
        }
        
        public static string LanmeLioRecommendsEncryptionDialogCaption {
            get {
                return ResourceManager.GetString("LanmeLioRecommendsEncryptionDialogCaption", resourceCulture);
            }
        }
        
        public static string LanmeLioRecommendsEncryptionLabelCaption {
            get {
                return ResourceManager.GetString("LanmeLioRecommendsEncryptionLabelCaption", resourceCulture);
            }
        }
        
        public static string LanmeLioRecommendsESignDialogCaption {
            get {
                return ResourceManager.GetString("LanmeLioRecommendsESignDialogCaption", resourceCulture);
            }
        }
        
        public static string LanmeLioRecommendsESignLabelCaption {
            get {
                return ResourceManager.GetString("LanmeLioRecommendsESignLabelCaption", resourceCulture);
            }
        }
        
        public static string LanmeLioRecommendsFileLocation {
            get {
                return ResourceManager.GetString("LanmeLioRecommendsFileLocation", resourceCulture);
            }
        }
        
        public static string LanmeLioRecommendsLanguageAttrributeName {
            get {
                return ResourceManager.GetString("LanmeLioRecommendsLanguageAttrributeName", resourceCulture);
            }
        }
        
        public static string LanmeLioRecommendsLogFile {
            get {
                return ResourceManager.GetString("LanmeLioRecommendsLogFile", resourceCulture);
            }
        }
        
        public static string LanmeLioRecommendsLogFile1 {
            get {
                return ResourceManager.GetString("LanmeLioRecommendsLogFile1", resourceCulture);
            }
        }
        
        public static string LanmeLioRecommendsSideNoteDialogCaption {
            get {
                return ResourceManager.GetString("LanmeLioRecommendsSideNoteDialogCaption", resourceCulture);
            }
        }
        
        public static string LanmeLioRecommendsSideNoteLabelCaption {
            get {
                return ResourceManager.GetString("LanmeLioRecommendsSideNoteLabelCaption", resourceCulture);
            }
        }
        
        public static string LanmeLioRecommendsTM {
            get {
                return ResourceManager.GetString("LanmeLioRecommendsTM", resourceCulture);
            }
        }
        
        public static string LanmeLioRecommendsTrackDialogCaption {
            get {
                return ResourceManager.GetString("LanmeLioRecommendsTrackDialogCaption", resourceCulture);
            }
        }
        
        public static string LanmeLioRecommendsTrackLabelCaption {
            get {
                return ResourceManager.GetString("LanmeLioRecommendsTrackLabelCaption", resourceCulture);
            }
        }
        
        public static string LanmeLioSendExternalEvent {
            get {
                return ResourceManager.GetString("LanmeLioSendExternalEvent", resourceCulture);
            }
        }
        
        public static string LanmeLioSendExternalEventNotInstalled {
            get {
                return ResourceManager.GetString("LanmeLioSendExternalEventNotInstalled", resourceCulture);
            }
        }
        
        public static string LanmeLioSendingOptions {
            get {
                return ResourceManager.GetString("LanmeLioSendingOptions", resourceCulture);
            }
        }
        
        public static string LanmeLioSendToRDocs {
            get {
                return ResourceManager.GetString("LanmeLioSendToRDocs", resourceCulture);
            }
        }
        
        public static string LanmeLioServiceEncryptDefaults {
            get {
                return ResourceManager.GetString("LanmeLioServiceEncryptDefaults", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap LanmeLioShield {
            get {
                object obj = ResourceManager.GetObject("LanmeLioShield", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap LanmeLioShieldLogo {
            get {
                object obj = ResourceManager.GetObject("LanmeLioShieldLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string LanmeLioSyncTooltip {
            get {
                return ResourceManager.GetString("LanmeLioSyncTooltip", resourceCulture);
            }
        }
        
        public static string LanmeLioTransmissionEncryption {
            get {
                return ResourceManager.GetString("LanmeLioTransmissionEncryption", resourceCulture);
            }
        }
        
        public static string LanmeLioWebSiteLink {
            get {
                return ResourceManager.GetString("LanmeLioWebSiteLink", resourceCulture);
            }
        }
        
        public static string RoutingRuleAddress {
            get {
                return ResourceManager.GetString("RoutingRuleAddress", resourceCulture);
            }
        }
        
        public static string RoutingRuleAddressUSW {
            get {
                return ResourceManager.GetString("RoutingRuleAddressUSW", resourceCulture);
            }
        }
        
        public static string RPAccount {
            get {
                return ResourceManager.GetString("RPAccount", resourceCulture);
            }
        }
        
        public static string RPAuth {
            get {
                return ResourceManager.GetString("RPAuth", resourceCulture);
            }
        }
        
        public static string RPortal {
            get {
                return ResourceManager.GetString("RPortal", resourceCulture);
            }
        }
        
        public static string MinoZo {
            get {
                return ResourceManager.GetString("MinoZo", resourceCulture);
            }
        }
        
        public static string minozo_public_key {
            get {
                return ResourceManager.GetString("minozo_public_key", resourceCulture);
            }
        }
        
        public static string MINOZO_REG_PATH {
            get {
                return ResourceManager.GetString("MINOZO_REG_PATH", resourceCulture);
            }
        }
        
        public static System.Drawing.Icon MinoZo1 {
            get {
                object obj = ResourceManager.GetObject("MinoZo1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string MinoZoAccount {
            get {
                return ResourceManager.GetString("MinoZoAccount", resourceCulture);
            }
        }
        
        public static string MinoZoAccountHeader {
            get {
                return ResourceManager.GetString("MinoZoAccountHeader", resourceCulture);
            }
        }
        
        public static string MinoZoAppsTooltip {
            get {
                return ResourceManager.GetString("MinoZoAppsTooltip", resourceCulture);
            }
        }
        
        public static string MinoZoAppsURL {
            get {
                return ResourceManager.GetString("MinoZoAppsURL", resourceCulture);
            }
        }
        
        public static string MinoZoBackstage {
            get {
                return ResourceManager.GetString("MinoZoBackstage", resourceCulture);
            }
        }
        
        public static string MinoZoBackstage_V11 {
            get {
                return ResourceManager.GetString("MinoZoBackstage_V11", resourceCulture);
            }
        }
        
        public static string MinoZoBackstageRepurposeOnly {
            get {
                return ResourceManager.GetString("MinoZoBackstageRepurposeOnly", resourceCulture);
            }
        }
        
        public static string MinoZoBackstageRepurposeOnly_V11 {
            get {
                return ResourceManager.GetString("MinoZoBackstageRepurposeOnly_V11", resourceCulture);
            }
        }
        
        public static string MinoZoBizEmailAppender {
            get {
                return ResourceManager.GetString("MinoZoBizEmailAppender", resourceCulture);
            }
        }
        
        public static string MinozoButtonAttributeName {
            get {
                return ResourceManager.GetString("MinozoButtonAttributeName", resourceCulture);
            }
        }
        
        public static string MinoZoData {
            get {
                return ResourceManager.GetString("MinoZoData", resourceCulture);
            }
        }
        
        public static string MinozoDotCom {
            get {
                return ResourceManager.GetString("MinozoDotCom", resourceCulture);
            }
        }
        
        public static string MinoZoEmailAppender {
            get {
                return ResourceManager.GetString("MinoZoEmailAppender", resourceCulture);
            }
        }
        
        public static string MinoZoHelpLink {
            get {
                return ResourceManager.GetString("MinoZoHelpLink", resourceCulture);
            }
        }
        
        public static string MinoZoInk {
            get {
                return ResourceManager.GetString("MinoZoInk", resourceCulture);
            }
        }
        
        public static string MinoZoLowerCase {
            get {
                return ResourceManager.GetString("MinoZoLowerCase", resourceCulture);
            }
        }
        
        public static string MinoZoMAPIVersion {
            get {
                return ResourceManager.GetString("MinoZoMAPIVersion", resourceCulture);
            }
        }
        
        public static string PribeDexConfigurationFile {
            get {
                return ResourceManager.GetString("PribeDexConfigurationFile", resourceCulture);
            }
        }
        
        public static string PribeDexConfigurationFileXML {
            get {
                return ResourceManager.GetString("PribeDexConfigurationFileXML", resourceCulture);
            }
        }
        
        public static string PribeDexInternalBcc {
            get {
                return ResourceManager.GetString("PribeDexInternalBcc", resourceCulture);
            }
        }
        
        public static string PribeDexInternalCc {
            get {
                return ResourceManager.GetString("PribeDexInternalCc", resourceCulture);
            }
        }
        
        public static string PribeDexInternalTo {
            get {
                return ResourceManager.GetString("PribeDexInternalTo", resourceCulture);
            }
        }
        
        public static string PribeDexSentMailGuid {
            get {
                return ResourceManager.GetString("PribeDexSentMailGuid", resourceCulture);
            }
        }
        
        public static string PribeDexSentMailSearchFilter1 {
            get {
                return ResourceManager.GetString("PribeDexSentMailSearchFilter1", resourceCulture);
            }
        }
        
        public static string PribeDexSentMailSearchFilter2 {
            get {
                return ResourceManager.GetString("PribeDexSentMailSearchFilter2", resourceCulture);
            }
        }
        
        public static string PribeDexSentMailSearchFilter3 {
            get {
                return ResourceManager.GetString("PribeDexSentMailSearchFilter3", resourceCulture);
            }
        }
        
        public static string PribeDexSentMailSearchFilter4 {
            get {
                return ResourceManager.GetString("PribeDexSentMailSearchFilter4", resourceCulture);
            }
        }
        
        public static string PribeDexSentMailSearchFilter5 {
            get {
                return ResourceManager.GetString("PribeDexSentMailSearchFilter5", resourceCulture);
            }
        }
        
        public static string PribeDexSentMailSearchFilter6 {
            get {
                return ResourceManager.GetString("PribeDexSentMailSearchFilter6", resourceCulture);
            }
        }
        
        public static string PribeDexSentMailSubjectFilter {
            get {
                return ResourceManager.GetString("PribeDexSentMailSubjectFilter", resourceCulture);
            }
        }
        
        public static string MinoZoONE {
            get {
                return ResourceManager.GetString("MinoZoONE", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap MinoZoOne_100x40 {
            get {
                object obj = ResourceManager.GetObject("MinoZoOne_100x40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string MinoZoONEAppLanguage {
            get {
                return ResourceManager.GetString("MinoZoONEAppLanguage", resourceCulture);
            }
        }
        
        public static string MinoZoOneForOutlook {
            get {
                return ResourceManager.GetString("MinoZoOneForOutlook", resourceCulture);
            }
        }
        
        public static string MinoZoONELanguage {
            get {
                return ResourceManager.GetString("MinoZoONELanguage", resourceCulture);
            }
        }
        
        public static string MinoZoONELink {
            get {
                return ResourceManager.GetString("MinoZoONELink", resourceCulture);
            }
        }
        
        public static string MinoZoONEServiceLanguage {
            get {
                return ResourceManager.GetString("MinoZoONEServiceLanguage", resourceCulture);
            }
        }
        
        public static string MinoZoONETooltip {
            get {
                return ResourceManager.GetString("MinoZoONETooltip", resourceCulture);
            }
        }
        
        public static string MinoZoOutbox {
            get {
                return ResourceManager.GetString("MinoZoOutbox", resourceCulture);
            }
        }
        
        public static string MinoZoRSignGroup {
            get {
                return ResourceManager.GetString("MinoZoRSignGroup", resourceCulture);
            }
        }
        
        public static string MinoZoWebSites {
            get {
                return ResourceManager.GetString("MinoZoWebSites", resourceCulture);
            }
        }
        
        public static string RPX {
            get {
                return ResourceManager.GetString("RPX", resourceCulture);
            }
        }
        
        public static string RPXTooltipText {
            get {
                return ResourceManager.GetString("RPXTooltipText", resourceCulture);
            }
        }
        
        public static string RSign {
            get {
                return ResourceManager.GetString("RSign", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap RSign_Logo_150X150 {
            get {
                object obj = ResourceManager.GetObject("RSign_Logo_150X150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap RSign_Logo_TM {
            get {
                object obj = ResourceManager.GetObject("RSign_Logo_TM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap RSign_Outlook {
            get {
                object obj = ResourceManager.GetObject("RSign_Outlook", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string RSignEKeyQueryString {
            get {
                return ResourceManager.GetString("RSignEKeyQueryString", resourceCulture);
            }
        }
        
        public static string RSignEmbeddedAttachmentMessage {
            get {
                return ResourceManager.GetString("RSignEmbeddedAttachmentMessage", resourceCulture);
            }
        }
        
        public static string RSignEnvelopeSuccess {
            get {
                return ResourceManager.GetString("RSignEnvelopeSuccess", resourceCulture);
            }
        }
        
        public static string RSignFileTypesWarning {
            get {
                return ResourceManager.GetString("RSignFileTypesWarning", resourceCulture);
            }
        }
        
        public static string RSignImage {
            get {
                return ResourceManager.GetString("RSignImage", resourceCulture);
            }
        }
        
        public static string RSignImage2 {
            get {
                return ResourceManager.GetString("RSignImage2", resourceCulture);
            }
        }
        
        public static string RSignLogin {
            get {
                return ResourceManager.GetString("RSignLogin", resourceCulture);
            }
        }
        
        public static string RSignSubstituteFileExtension {
            get {
                return ResourceManager.GetString("RSignSubstituteFileExtension", resourceCulture);
            }
        }
        
        public static string RSignSupportedFileTypes {
            get {
                return ResourceManager.GetString("RSignSupportedFileTypes", resourceCulture);
            }
        }
        
        public static string RSignURL {
            get {
                return ResourceManager.GetString("RSignURL", resourceCulture);
            }
        }
        
        public static string RSignWebSiteLink {
            get {
                return ResourceManager.GetString("RSignWebSiteLink", resourceCulture);
            }
        }
        
        public static string RuleAttributeName {
            get {
                return ResourceManager.GetString("RuleAttributeName", resourceCulture);
            }
        }
        
        public static string RulesAttributeName {
            get {
                return ResourceManager.GetString("RulesAttributeName", resourceCulture);
            }
        }
        
        public static string SafeDL {
            get {
                return ResourceManager.GetString("SafeDL", resourceCulture);
            }
        }
        
        public static string SafeMail {
            get {
                return ResourceManager.GetString("SafeMail", resourceCulture);
            }
        }
        
        public static string SafeMailRecipientsCount {
            get {
                return ResourceManager.GetString("SafeMailRecipientsCount", resourceCulture);
            }
        }
        
        public static string SafeRecipAddress {
            get {
                return ResourceManager.GetString("SafeRecipAddress", resourceCulture);
            }
        }
        
        public static string SafeRecipName {
            get {
                return ResourceManager.GetString("SafeRecipName", resourceCulture);
            }
        }
        
        public static string SafeRecipsData {
            get {
                return ResourceManager.GetString("SafeRecipsData", resourceCulture);
            }
        }
        
        public static string SafeSender {
            get {
                return ResourceManager.GetString("SafeSender", resourceCulture);
            }
        }
        
        public static string SafeSenderAntiWhaling {
            get {
                return ResourceManager.GetString("SafeSenderAntiWhaling", resourceCulture);
            }
        }
        
        public static string SafeSenderAttributeName {
            get {
                return ResourceManager.GetString("SafeSenderAttributeName", resourceCulture);
            }
        }
        
        public static string SafeSenderFileLocation {
            get {
                return ResourceManager.GetString("SafeSenderFileLocation", resourceCulture);
            }
        }
        
        public static string SafeSenders {
            get {
                return ResourceManager.GetString("SafeSenders", resourceCulture);
            }
        }
        
        public static string SafMailIsNull {
            get {
                return ResourceManager.GetString("SafMailIsNull", resourceCulture);
            }
        }
        
        public static string SafRecipientsIsNull {
            get {
                return ResourceManager.GetString("SafRecipientsIsNull", resourceCulture);
            }
        }

        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        public static string SavePassword {
            get {
                return ResourceManager.GetString("SavePassword", resourceCulture);
            }
        }
        
        public static string SaveSettings {
            get {
                return ResourceManager.GetString("SaveSettings", resourceCulture);
            }
        }
        
        public static string Script {
            get {
                return ResourceManager.GetString("Script", resourceCulture);
            }
        }
        
        public static string SealedExtension {
            get {
                return ResourceManager.GetString("SealedExtension", resourceCulture);
            }
        }
        
        public static string Seconds {
            get {
                return ResourceManager.GetString("Seconds", resourceCulture);
            }
        }
        
        public static string SecureEmail {
            get {
                return ResourceManager.GetString("SecureEmail", resourceCulture);
            }
        }
        
        public static string SecureEmailDescription {
            get {
                return ResourceManager.GetString("SecureEmailDescription", resourceCulture);
            }
        }
        
        public static string SecureEmailEmailService {
            get {
                return ResourceManager.GetString("SecureEmailEmailService", resourceCulture);
            }
        }
        
        public static string SecureExtension {
            get {
                return ResourceManager.GetString("SecureExtension", resourceCulture);
            }
        }
        
        public static string SecurelySendPassword {
            get {
                return ResourceManager.GetString("SecurelySendPassword", resourceCulture);
            }
        }
        
        public static string SecureRecipientListFileName {
            get {
                return ResourceManager.GetString("SecureRecipientListFileName", resourceCulture);
            }
        }
        
        public static string SecureWithoutEncryption {
            get {
                return ResourceManager.GetString("SecureWithoutEncryption", resourceCulture);
            }
        }
        
        public static string Security {
            get {
                return ResourceManager.GetString("Security", resourceCulture);
            }
        }
        
        public static string SecurityThrottle {
            get {
                return ResourceManager.GetString("SecurityThrottle", resourceCulture);
            }
        }
        
        public static string SecurityThrottleTooltip {
            get {
                return ResourceManager.GetString("SecurityThrottleTooltip", resourceCulture);
            }
        }
        
        public static string Select {
            get {
                return ResourceManager.GetString("Select", resourceCulture);
            }
        }
        
        public static string SelectClientCodesFileLocation {
            get {
                return ResourceManager.GetString("SelectClientCodesFileLocation", resourceCulture);
            }
        }
        
        public static string SelectDesiredAppLanguage {
            get {
                return ResourceManager.GetString("SelectDesiredAppLanguage", resourceCulture);
            }
        }
        
        public static string SelectDesiredServiceLanguage {
            get {
                return ResourceManager.GetString("SelectDesiredServiceLanguage", resourceCulture);
            }
        }
        
        public static string SelectDigitalCertificate {
            get {
                return ResourceManager.GetString("SelectDigitalCertificate", resourceCulture);
            }
        }
        
        public static string SelectInkRecipients {
            get {
                return ResourceManager.GetString("SelectInkRecipients", resourceCulture);
            }
        }
        
        public static string SelectJPGSignatureFile {
            get {
                return ResourceManager.GetString("SelectJPGSignatureFile", resourceCulture);
            }
        }
        
        public static string SelectLanguageTooltip {
            get {
                return ResourceManager.GetString("SelectLanguageTooltip", resourceCulture);
            }
        }
        
        public static string SelectLanmeLioRecommendsFileLocation {
            get {
                return ResourceManager.GetString("SelectLanmeLioRecommendsFileLocation", resourceCulture);
            }
        }
        
        public static string SelectSafeSendersFileLocation {
            get {
                return ResourceManager.GetString("SelectSafeSendersFileLocation", resourceCulture);
            }
        }
        
        public static string SelectSideNoteRecipients {
            get {
                return ResourceManager.GetString("SelectSideNoteRecipients", resourceCulture);
            }
        }
        
        public static string Send {
            get {
                return ResourceManager.GetString("Send", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Send_to_RDocs_100x40_V1 {
            get {
                object obj = ResourceManager.GetObject("Send_to_RDocs_100x40_V1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Send_to_RSign_100x40_V1 {
            get {
                object obj = ResourceManager.GetObject("Send_to_RSign_100x40_V1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SendAdvancedSignToolTip {
            get {
                return ResourceManager.GetString("SendAdvancedSignToolTip", resourceCulture);
            }
        }
        
        public static string SendAnyway {
            get {
                return ResourceManager.GetString("SendAnyway", resourceCulture);
            }
        }
        
        public static string SendASecureEmail {
            get {
                return ResourceManager.GetString("SendASecureEmail", resourceCulture);
            }
        }
        
        public static string SendAsRegularEmail {
            get {
                return ResourceManager.GetString("SendAsRegularEmail", resourceCulture);
            }
        }
        
        public static string SendAttachmentInternally {
            get {
                return ResourceManager.GetString("SendAttachmentInternally", resourceCulture);
            }
        }
        
        public static string SendAttributeName {
            get {
                return ResourceManager.GetString("SendAttributeName", resourceCulture);
            }
        }
        
        public static string SendByFileShare {
            get {
                return ResourceManager.GetString("SendByFileShare", resourceCulture);
            }
        }
        
        public static string SendByFileShareAttributeName {
            get {
                return ResourceManager.GetString("SendByFileShareAttributeName", resourceCulture);
            }
        }
        
        public static string SendByLanmeLioRules {
            get {
                return ResourceManager.GetString("SendByLanmeLioRules", resourceCulture);
            }
        }
        
        public static string SendByLanmeLioRulesAttributeName {
            get {
                return ResourceManager.GetString("SendByLanmeLioRulesAttributeName", resourceCulture);
            }
        }
        
        public static string SendByLanmeLioRulesFileName {
            get {
                return ResourceManager.GetString("SendByLanmeLioRulesFileName", resourceCulture);
            }
        }
        
        public static string SendContainingDecryptionPassword {
            get {
                return ResourceManager.GetString("SendContainingDecryptionPassword", resourceCulture);
            }
        }
        
        public static string SendEmailSignToolTip {
            get {
                return ResourceManager.GetString("SendEmailSignToolTip", resourceCulture);
            }
        }
        
        public static string SendEncryptedToolTip {
            get {
                return ResourceManager.GetString("SendEncryptedToolTip", resourceCulture);
            }
        }
        
        public static string Sender {
            get {
                return ResourceManager.GetString("Sender", resourceCulture);
            }
        }
        
        public static string SenderAttributeName {
            get {
                return ResourceManager.GetString("SenderAttributeName", resourceCulture);
            }
        }
        
        public static string Senders {
            get {
                return ResourceManager.GetString("Senders", resourceCulture);
            }
        }
        
        public static string SendersAttributeName {
            get {
                return ResourceManager.GetString("SendersAttributeName", resourceCulture);
            }
        }
        
        public static string SenderSignatureAuthentication {
            get {
                return ResourceManager.GetString("SenderSignatureAuthentication", resourceCulture);
            }
        }
        
        public static string SendESignEPaperTooltip {
            get {
                return ResourceManager.GetString("SendESignEPaperTooltip", resourceCulture);
            }
        }
        
        public static string SendESignOneClickTooltip {
            get {
                return ResourceManager.GetString("SendESignOneClickTooltip", resourceCulture);
            }
        }
        
        public static string SendESignSequentialTooltip {
            get {
                return ResourceManager.GetString("SendESignSequentialTooltip", resourceCulture);
            }
        }
        
        public static string SendESignTagsTooltip {
            get {
                return ResourceManager.GetString("SendESignTagsTooltip", resourceCulture);
            }
        }
        
        public static string SendHandSignToolTip {
            get {
                return ResourceManager.GetString("SendHandSignToolTip", resourceCulture);
            }
        }
        
        public static string SendingOptionsMoreTooltip {
            get {
                return ResourceManager.GetString("SendingOptionsMoreTooltip", resourceCulture);
            }
        }
        
        public static string SendOnlyMessageInternally {
            get {
                return ResourceManager.GetString("SendOnlyMessageInternally", resourceCulture);
            }
        }
        
        public static string SendOnlyToTo {
            get {
                return ResourceManager.GetString("SendOnlyToTo", resourceCulture);
            }
        }
        
        public static string SendOptionsEncryptRadioLabel {
            get {
                return ResourceManager.GetString("SendOptionsEncryptRadioLabel", resourceCulture);
            }
        }
        
        public static string SendOptionsEncryptTextboxLabel {
            get {
                return ResourceManager.GetString("SendOptionsEncryptTextboxLabel", resourceCulture);
            }
        }
        
        public static string SendOptionsEsignRadioLabel {
            get {
                return ResourceManager.GetString("SendOptionsEsignRadioLabel", resourceCulture);
            }
        }
        
        public static string SendOptionsFormText {
            get {
                return ResourceManager.GetString("SendOptionsFormText", resourceCulture);
            }
        }
        
        public static string SendOptionsLogoLabel {
            get {
                return ResourceManager.GetString("SendOptionsLogoLabel", resourceCulture);
            }
        }
        
        public static string SendOptionsOptionsLabel {
            get {
                return ResourceManager.GetString("SendOptionsOptionsLabel", resourceCulture);
            }
        }
        
        public static string SendOptionsPasswordDropdownTooltip {
            get {
                return ResourceManager.GetString("SendOptionsPasswordDropdownTooltip", resourceCulture);
            }
        }
        
        public static string SendOptionsPasswordTooltip {
            get {
                return ResourceManager.GetString("SendOptionsPasswordTooltip", resourceCulture);
            }
        }
        
        public static string SendOptionsRegisteredRadioLabel {
            get {
                return ResourceManager.GetString("SendOptionsRegisteredRadioLabel", resourceCulture);
            }
        }
        
        public static string SendOptionsUnmarkedRadioLabel {
            get {
                return ResourceManager.GetString("SendOptionsUnmarkedRadioLabel", resourceCulture);
            }
        }
        
        public static string SendRegistered {
            get {
                return ResourceManager.GetString("SendRegistered", resourceCulture);
            }
        }
        
        public static string SendRegistered128x128Name {
            get {
                return ResourceManager.GetString("SendRegistered128x128Name", resourceCulture);
            }
        }
        
        public static string SendRegistered32x32Name {
            get {
                return ResourceManager.GetString("SendRegistered32x32Name", resourceCulture);
            }
        }
        
        public static string SendRegisteredAndSecureOnlyConfiguration {
            get {
                return ResourceManager.GetString("SendRegisteredAndSecureOnlyConfiguration", resourceCulture);
            }
        }
        
        public static string SendRegisteredGroupID {
            get {
                return ResourceManager.GetString("SendRegisteredGroupID", resourceCulture);
            }
        }
        
        public static string SendRegisteredMessage {
            get {
                return ResourceManager.GetString("SendRegisteredMessage", resourceCulture);
            }
        }
        
        public static string SendRegisteredOnlyConfiguration {
            get {
                return ResourceManager.GetString("SendRegisteredOnlyConfiguration", resourceCulture);
            }
        }
        
        public static string SendRegisteredOnlyConfiguration2 {
            get {
                return ResourceManager.GetString("SendRegisteredOnlyConfiguration2", resourceCulture);
            }
        }
        
        public static string SendRegisteredRibbonCaption {
            get {
                return ResourceManager.GetString("SendRegisteredRibbonCaption", resourceCulture);
            }
        }
        
        public static string SendRegisteredRibbonID {
            get {
                return ResourceManager.GetString("SendRegisteredRibbonID", resourceCulture);
            }
        }
        
        public static string SendRegisteredToolTip {
            get {
                return ResourceManager.GetString("SendRegisteredToolTip", resourceCulture);
            }
        }
        
        public static string SendSecurely {
            get {
                return ResourceManager.GetString("SendSecurely", resourceCulture);
            }
        }
        
        public static string SendSecureOnlyConfiguration {
            get {
                return ResourceManager.GetString("SendSecureOnlyConfiguration", resourceCulture);
            }
        }
        
        public static string SendThisEmailUsing {
            get {
                return ResourceManager.GetString("SendThisEmailUsing", resourceCulture);
            }
        }
        
        public static string SendToAll {
            get {
                return ResourceManager.GetString("SendToAll", resourceCulture);
            }
        }
        
        public static string SendToRDocs {
            get {
                return ResourceManager.GetString("SendToRDocs", resourceCulture);
            }
        }
        
        public static string SendToRDocsOK {
            get {
                return ResourceManager.GetString("SendToRDocsOK", resourceCulture);
            }
        }
        
        public static string SendToRSign {
            get {
                return ResourceManager.GetString("SendToRSign", resourceCulture);
            }
        }
        
        public static string SendToRSignGreenArrow {
            get {
                return ResourceManager.GetString("SendToRSignGreenArrow", resourceCulture);
            }
        }
        
        public static string SendToRSignOK {
            get {
                return ResourceManager.GetString("SendToRSignOK", resourceCulture);
            }
        }
        
        public static string SendUnmarkedTooltip {
            get {
                return ResourceManager.GetString("SendUnmarkedTooltip", resourceCulture);
            }
        }
        
        public static string SendUsingAccount {
            get {
                return ResourceManager.GetString("SendUsingAccount", resourceCulture);
            }
        }
        
        public static string SendUsingDifferentFeature {
            get {
                return ResourceManager.GetString("SendUsingDifferentFeature", resourceCulture);
            }
        }
        
        public static string SendUsingDisappearingInk {
            get {
                return ResourceManager.GetString("SendUsingDisappearingInk", resourceCulture);
            }
        }
        
        public static string SendUsingEncryptProtectRecommendation {
            get {
                return ResourceManager.GetString("SendUsingEncryptProtectRecommendation", resourceCulture);
            }
        }
        
        public static string SendUsingESignEPaper {
            get {
                return ResourceManager.GetString("SendUsingESignEPaper", resourceCulture);
            }
        }
        
        public static string SendUsingESignOneClick {
            get {
                return ResourceManager.GetString("SendUsingESignOneClick", resourceCulture);
            }
        }
        
        public static string SendUsingESignSmartTags {
            get {
                return ResourceManager.GetString("SendUsingESignSmartTags", resourceCulture);
            }
        }
        
        public static string SendUsingMessageLevelESignEPaper {
            get {
                return ResourceManager.GetString("SendUsingMessageLevelESignEPaper", resourceCulture);
            }
        }
        
        public static string SendUsingMessageLevelESignOneClick {
            get {
                return ResourceManager.GetString("SendUsingMessageLevelESignOneClick", resourceCulture);
            }
        }
        
        public static string SendUsingMessageLevelESignSmartTags {
            get {
                return ResourceManager.GetString("SendUsingMessageLevelESignSmartTags", resourceCulture);
            }
        }
        
        public static string SendUsingLanmeLioEncrypt {
            get {
                return ResourceManager.GetString("SendUsingLanmeLioEncrypt", resourceCulture);
            }
        }
        
        public static string SendUsingLanmeLioMessageLevelEncryption {
            get {
                return ResourceManager.GetString("SendUsingLanmeLioMessageLevelEncryption", resourceCulture);
            }
        }
        
    }
}
