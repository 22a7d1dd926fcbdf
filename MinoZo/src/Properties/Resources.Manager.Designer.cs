namespace MinoZo.Properties {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MinoZo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AccessAttributeName {
            get {
                return ResourceManager.GetString("AccessAttributeName", resourceCulture);
            }
        }
        
        public static string AccessControlDefault {
            get {
                return ResourceManager.GetString("AccessControlDefault", resourceCulture);
            }
        }
        
        public static string Account {
            get {
                return ResourceManager.GetString("Account", resourceCulture);
            }
        }
        
        public static string AccountActivation {
            get {
                return ResourceManager.GetString("AccountActivation", resourceCulture);
            }
        }
        
        public static string AccountLoginTooltip {
            get {
                return ResourceManager.GetString("AccountLoginTooltip", resourceCulture);
            }
        }
        
        public static string AccountUpdated {
            get {
                return ResourceManager.GetString("AccountUpdated", resourceCulture);
            }
        }
        
        public static string Acknowledge {
            get {
                return ResourceManager.GetString("Acknowledge", resourceCulture);
            }
        }
        
        public static string ActionAttributeName {
            get {
                return ResourceManager.GetString("ActionAttributeName", resourceCulture);
            }
        }
        
        public static string ActiveTracker {
            get {
                return ResourceManager.GetString("ActiveTracker", resourceCulture);
            }
        }
        
        public static string ActiveTrackerTooltip {
            get {
                return ResourceManager.GetString("ActiveTrackerTooltip", resourceCulture);
            }
        }
        
        public static string ActivitiesFolderName {
            get {
                return ResourceManager.GetString("ActivitiesFolderName", resourceCulture);
            }
        }
        
        public static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }
        
        public static string AddElectronicSignature {
            get {
                return ResourceManager.GetString("AddElectronicSignature", resourceCulture);
            }
        }
        
        public static string AddFiles {
            get {
                return ResourceManager.GetString("AddFiles", resourceCulture);
            }
        }
        
        public static string AddinName {
            get {
                return ResourceManager.GetString("AddinName", resourceCulture);
            }
        }
        
        public static string AddinRegistrationName {
            get {
                return ResourceManager.GetString("AddinRegistrationName", resourceCulture);
            }
        }
        
        public static string AddinVersion {
            get {
                return ResourceManager.GetString("AddinVersion", resourceCulture);
            }
        }
        
        public static string AddPersonalSignatureFile {
            get {
                return ResourceManager.GetString("AddPersonalSignatureFile", resourceCulture);
            }
        }
        
        public static string AddRecipient {
            get {
                return ResourceManager.GetString("AddRecipient", resourceCulture);
            }
        }
        
        public static string AddressInsertedAfterAuthorization {
            get {
                return ResourceManager.GetString("AddressInsertedAfterAuthorization", resourceCulture);
            }
        }
        
        public static string Admin {
            get {
                return ResourceManager.GetString("Admin", resourceCulture);
            }
        }
        
        public static string Advanced {
            get {
                return ResourceManager.GetString("Advanced", resourceCulture);
            }
        }
        
        public static string AdvancedActiveTrackerUnmarked {
            get {
                return ResourceManager.GetString("AdvancedActiveTrackerUnmarked", resourceCulture);
            }
        }
        
        public static string AdvancedAppProcessing {
            get {
                return ResourceManager.GetString("AdvancedAppProcessing", resourceCulture);
            }
        }
        
        public static string AdvancedInboxProcessing {
            get {
                return ResourceManager.GetString("AdvancedInboxProcessing", resourceCulture);
            }
        }
        
        public static string AdvancedLocalEncryption {
            get {
                return ResourceManager.GetString("AdvancedLocalEncryption", resourceCulture);
            }
        }
        
        public static string AdvancedMarkedAttributeName {
            get {
                return ResourceManager.GetString("AdvancedMarkedAttributeName", resourceCulture);
            }
        }
        
        public static string AdvancedRSignLinkText {
            get {
                return ResourceManager.GetString("AdvancedRSignLinkText", resourceCulture);
            }
        }
        
        public static string AdvancedSendUnmarkedActiveTrackerAttributeName {
            get {
                return ResourceManager.GetString("AdvancedSendUnmarkedActiveTrackerAttributeName", resourceCulture);
            }
        }
        
        public static string AdvancedSentItemsProcessing {
            get {
                return ResourceManager.GetString("AdvancedSentItemsProcessing", resourceCulture);
            }
        }
        
        public static string AdvancedSimpleMAPIProcessing {
            get {
                return ResourceManager.GetString("AdvancedSimpleMAPIProcessing", resourceCulture);
            }
        }
        
        public static string AdvancedTabDescription {
            get {
                return ResourceManager.GetString("AdvancedTabDescription", resourceCulture);
            }
        }
        
        public static string AdvancedTrackAndProveMarked {
            get {
                return ResourceManager.GetString("AdvancedTrackAndProveMarked", resourceCulture);
            }
        }
        
        public static string AdvancedTrackAndProveUnmarked {
            get {
                return ResourceManager.GetString("AdvancedTrackAndProveUnmarked", resourceCulture);
            }
        }
        
        public static string AdvancedUnmarkedAttributeName {
            get {
                return ResourceManager.GetString("AdvancedUnmarkedAttributeName", resourceCulture);
            }
        }
        
        public static string AesCryptoServiceProvider {
            get {
                return ResourceManager.GetString("AesCryptoServiceProvider", resourceCulture);
            }
        }
        
        public static string AgeOutAttributeName {
            get {
                return ResourceManager.GetString("AgeOutAttributeName", resourceCulture);
            }
        }
        
        public static string AI {
            get {
                return ResourceManager.GetString("AI", resourceCulture);
            }
        }
        
        public static string AIAutoLock {
            get {
                return ResourceManager.GetString("AIAutoLock", resourceCulture);
            }
        }
        
        public static string AIAutoLockTooltip {
            get {
                return ResourceManager.GetString("AIAutoLockTooltip", resourceCulture);
            }
        }
        
        public static string AIRecommendsTM {
            get {
                return ResourceManager.GetString("AIRecommendsTM", resourceCulture);
            }
        }
        
        public static string AIRecommendsTooltip {
            get {
                return ResourceManager.GetString("AIRecommendsTooltip", resourceCulture);
            }
        }
        
        public static string AlertsToInclude {
            get {
                return ResourceManager.GetString("AlertsToInclude", resourceCulture);
            }
        }
        
        public static string AllEcontractEncryptedString {
            get {
                return ResourceManager.GetString("AllEcontractEncryptedString", resourceCulture);
            }
        }
        
        public static string AllExtractedRecipientListsAreEmpty {
            get {
                return ResourceManager.GetString("AllExtractedRecipientListsAreEmpty", resourceCulture);
            }
        }
        
        public static string AlwaysRequireClientCode {
            get {
                return ResourceManager.GetString("AlwaysRequireClientCode", resourceCulture);
            }
        }
        
        public static string AlwaysSendByLanmeLio {
            get {
                return ResourceManager.GetString("AlwaysSendByLanmeLio", resourceCulture);
            }
        }
        
        public static string AmexAttributeName {
            get {
                return ResourceManager.GetString("AmexAttributeName", resourceCulture);
            }
        }
        
        public static string AntiWhalingDetection {
            get {
                return ResourceManager.GetString("AntiWhalingDetection", resourceCulture);
            }
        }
        
        public static string AntiWhalingPhishingAlerts {
            get {
                return ResourceManager.GetString("AntiWhalingPhishingAlerts", resourceCulture);
            }
        }
        
        public static string AntiWhalingSafeSenders {
            get {
                return ResourceManager.GetString("AntiWhalingSafeSenders", resourceCulture);
            }
        }
        
        public static string AppendError {
            get {
                return ResourceManager.GetString("AppendError", resourceCulture);
            }
        }
        
        public static string Apply {
            get {
                return ResourceManager.GetString("Apply", resourceCulture);
            }
        }
        
        public static string Apps {
            get {
                return ResourceManager.GetString("Apps", resourceCulture);
            }
        }
        
        public static string AppTitle {
            get {
                return ResourceManager.GetString("AppTitle", resourceCulture);
            }
        }
        
        public static string ASingleUseSystemPassword {
            get {
                return ResourceManager.GetString("ASingleUseSystemPassword", resourceCulture);
            }
        }
        
        public static string AtLeastOneInternetAddress {
            get {
                return ResourceManager.GetString("AtLeastOneInternetAddress", resourceCulture);
            }
        }
        
        public static string AttachmentFileCompressionDefaultToOn {
            get {
                return ResourceManager.GetString("AttachmentFileCompressionDefaultToOn", resourceCulture);
            }
        }
        
        public static string AttachmentNameAttributeName {
            get {
                return ResourceManager.GetString("AttachmentNameAttributeName", resourceCulture);
            }
        }
        
        public static string AttachmentOptions {
            get {
                return ResourceManager.GetString("AttachmentOptions", resourceCulture);
            }
        }
        
        public static string Attachments {
            get {
                return ResourceManager.GetString("Attachments", resourceCulture);
            }
        }
        
        public static string AttachmentTypeAttributeName {
            get {
                return ResourceManager.GetString("AttachmentTypeAttributeName", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap attention_icon {
            get {
                object obj = ResourceManager.GetObject("attention_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string AutomaticActivation {
            get {
                return ResourceManager.GetString("AutomaticActivation", resourceCulture);
            }
        }
        
        public static string AutomaticEncryptedTooltip {
            get {
                return ResourceManager.GetString("AutomaticEncryptedTooltip", resourceCulture);
            }
        }
        
        public static string BackstageOptionsButtonName {
            get {
                return ResourceManager.GetString("BackstageOptionsButtonName", resourceCulture);
            }
        }
        
        public static string BannerAttributeName {
            get {
                return ResourceManager.GetString("BannerAttributeName", resourceCulture);
            }
        }
        
        public static string Bcc {
            get {
                return ResourceManager.GetString("Bcc", resourceCulture);
            }
        }
        
        public static string bccAddress {
            get {
                return ResourceManager.GetString("bccAddress", resourceCulture);
            }
        }
        
        public static string BccAttributeName {
            get {
                return ResourceManager.GetString("BccAttributeName", resourceCulture);
            }
        }
        
        public static string BodyAttributeName {
            get {
                return ResourceManager.GetString("BodyAttributeName", resourceCulture);
            }
        }
        
        public static string BodyEqual {
            get {
                return ResourceManager.GetString("BodyEqual", resourceCulture);
            }
        }
        
        public static string BothNamesRequired {
            get {
                return ResourceManager.GetString("BothNamesRequired", resourceCulture);
            }
        }
        
        public static string Brand {
            get {
                return ResourceManager.GetString("Brand", resourceCulture);
            }
        }
        
        public static string BrandDropDownLabelText {
            get {
                return ResourceManager.GetString("BrandDropDownLabelText", resourceCulture);
            }
        }
        
        public static string Brands {
            get {
                return ResourceManager.GetString("Brands", resourceCulture);
            }
        }
        
        public static string Browse {
            get {
                return ResourceManager.GetString("Browse", resourceCulture);
            }
        }
        
        public static string BulletPoint {
            get {
                return ResourceManager.GetString("BulletPoint", resourceCulture);
            }
        }
        
        public static string ByDaysAttributeName {
            get {
                return ResourceManager.GetString("ByDaysAttributeName", resourceCulture);
            }
        }
        
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Cancel64 {
            get {
                object obj = ResourceManager.GetObject("Cancel64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string CancelSend {
            get {
                return ResourceManager.GetString("CancelSend", resourceCulture);
            }
        }
        
        public static string CancelSendingThisEmail {
            get {
                return ResourceManager.GetString("CancelSendingThisEmail", resourceCulture);
            }
        }
        
        public static string CannotRemoveNode {
            get {
                return ResourceManager.GetString("CannotRemoveNode", resourceCulture);
            }
        }
        
        public static string Caption {
            get {
                return ResourceManager.GetString("Caption", resourceCulture);
            }
        }
        
        public static string Cc {
            get {
                return ResourceManager.GetString("Cc", resourceCulture);
            }
        }
        
        public static string CcAttributeName {
            get {
                return ResourceManager.GetString("CcAttributeName", resourceCulture);
            }
        }
        
        public static string CcList {
            get {
                return ResourceManager.GetString("CcList", resourceCulture);
            }
        }
        
        public static string ChangeServiceLanguage {
            get {
                return ResourceManager.GetString("ChangeServiceLanguage", resourceCulture);
            }
        }
        
        public static string CleanHiddenMetadata {
            get {
                return ResourceManager.GetString("CleanHiddenMetadata", resourceCulture);
            }
        }
        
        public static string CleanMetadataDefaultToOn {
            get {
                return ResourceManager.GetString("CleanMetadataDefaultToOn", resourceCulture);
            }
        }
        
        public static string CleanOfficeMetadata {
            get {
                return ResourceManager.GetString("CleanOfficeMetadata", resourceCulture);
            }
        }
        
        public static string Clear {
            get {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }
        
        public static string ClearVerifiedRecipients {
            get {
                return ResourceManager.GetString("ClearVerifiedRecipients", resourceCulture);
            }
        }
        
        public static string ClickToViewPrivateText {
            get {
                return ResourceManager.GetString("ClickToViewPrivateText", resourceCulture);
            }
        }
        
        public static string ClientCodeDefaultFileName {
            get {
                return ResourceManager.GetString("ClientCodeDefaultFileName", resourceCulture);
            }
        }
        
        public static string ClientCodeEmailSubject {
            get {
                return ResourceManager.GetString("ClientCodeEmailSubject", resourceCulture);
            }
        }
        
        public static string ClientCodeExplanation {
            get {
                return ResourceManager.GetString("ClientCodeExplanation", resourceCulture);
            }
        }
        
        public static string ClientCodeFormatError {
            get {
                return ResourceManager.GetString("ClientCodeFormatError", resourceCulture);
            }
        }
        
        public static string ClientCodeFormatUnknownError {
            get {
                return ResourceManager.GetString("ClientCodeFormatUnknownError", resourceCulture);
            }
        }
        
        public static string ClientCodes {
            get {
                return ResourceManager.GetString("ClientCodes", resourceCulture);
            }
        }
        
        public static string ClientCodesFileLocation {
            get {
                return ResourceManager.GetString("ClientCodesFileLocation", resourceCulture);
            }
        }
        
        public static string ClientCodeSubjectLineText {
            get {
                return ResourceManager.GetString("ClientCodeSubjectLineText", resourceCulture);
            }
        }
        
        public static string ClientReferenceCode {
            get {
                return ResourceManager.GetString("ClientReferenceCode", resourceCulture);
            }
        }
        
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        public static string CodeAttributeName {
            get {
                return ResourceManager.GetString("CodeAttributeName", resourceCulture);
            }
        }
        
        public static string ColonAlias {
            get {
                return ResourceManager.GetString("ColonAlias", resourceCulture);
            }
        }
        
        public static string CommaAlias {
            get {
                return ResourceManager.GetString("CommaAlias", resourceCulture);
            }
        }
        
        public static string ConfirmPasswordColon {
            get {
                return ResourceManager.GetString("ConfirmPasswordColon", resourceCulture);
            }
        }
        
        public static string ConnectGlobalsIsNull {
            get {
                return ResourceManager.GetString("ConnectGlobalsIsNull", resourceCulture);
            }
        }
        
        public static string ContainsAttributeName {
            get {
                return ResourceManager.GetString("ContainsAttributeName", resourceCulture);
            }
        }
        
        public static string Continue {
            get {
                return ResourceManager.GetString("Continue", resourceCulture);
            }
        }
        
        public static string ContinueButton {
            get {
                return ResourceManager.GetString("ContinueButton", resourceCulture);
            }
        }
        
        public static string Continuous {
            get {
                return ResourceManager.GetString("Continuous", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Contract_24X24 {
            get {
                object obj = ResourceManager.GetObject("Contract_24X24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ContractsFolderName {
            get {
                return ResourceManager.GetString("ContractsFolderName", resourceCulture);
            }
        }
        
        public static string ControlAttachmentsWithRDocs {
            get {
                return ResourceManager.GetString("ControlAttachmentsWithRDocs", resourceCulture);
            }
        }
        
        public static string ConvertToPDF {
            get {
                return ResourceManager.GetString("ConvertToPDF", resourceCulture);
            }
        }
        
        public static string ConvertToPDFDefaultToOn {
            get {
                return ResourceManager.GetString("ConvertToPDFDefaultToOn", resourceCulture);
            }
        }
        
        public static string CouldNotAddRecip {
            get {
                return ResourceManager.GetString("CouldNotAddRecip", resourceCulture);
            }
        }
        
        public static string CouldNotCreateBackgroundProcessor {
            get {
                return ResourceManager.GetString("CouldNotCreateBackgroundProcessor", resourceCulture);
            }
        }
        
        public static string CouldNotDeleteRegdataTxt {
            get {
                return ResourceManager.GetString("CouldNotDeleteRegdataTxt", resourceCulture);
            }
        }
        
        public static string CouldNotResolveRecipient {
            get {
                return ResourceManager.GetString("CouldNotResolveRecipient", resourceCulture);
            }
        }
        
        public static string CouldNotResolveRecipients {
            get {
                return ResourceManager.GetString("CouldNotResolveRecipients", resourceCulture);
            }
        }
        
        public static string CouldNotRetrieveRecipients {
            get {
                return ResourceManager.GetString("CouldNotRetrieveRecipients", resourceCulture);
            }
        }
        
        public static string CountAttributeName {
            get {
                return ResourceManager.GetString("CountAttributeName", resourceCulture);
            }
        }
        
        public static string CreditCardAttributeName {
            get {
                return ResourceManager.GetString("CreditCardAttributeName", resourceCulture);
            }
        }
        
        public static string CriticalErrorThreadException {
            get {
                return ResourceManager.GetString("CriticalErrorThreadException", resourceCulture);
            }
        }
        
        public static string CriticalErrorUnhandledException {
            get {
                return ResourceManager.GetString("CriticalErrorUnhandledException", resourceCulture);
            }
        }
        
        public static string Crypto {
            get {
                return ResourceManager.GetString("Crypto", resourceCulture);
            }
        }
        
        public static string CustomBackstageRepurposeOnlyXML_V11 {
            get {
                return ResourceManager.GetString("CustomBackstageRepurposeOnlyXML_V11", resourceCulture);
            }
        }
        
        public static string CustomBackstageXML_V11 {
            get {
                return ResourceManager.GetString("CustomBackstageXML_V11", resourceCulture);
            }
        }
        
        public static string CustomEncryptedTooltip {
            get {
                return ResourceManager.GetString("CustomEncryptedTooltip", resourceCulture);
            }
        }
        
        public static string CustomRibbon2010ReadXML {
            get {
                return ResourceManager.GetString("CustomRibbon2010ReadXML", resourceCulture);
            }
        }
        
        public static string CustomRibbon2010XML {
            get {
                return ResourceManager.GetString("CustomRibbon2010XML", resourceCulture);
            }
        }
        
        public static string CustomRibbonXML {
            get {
                return ResourceManager.GetString("CustomRibbonXML", resourceCulture);
            }
        }
        
        public static string DateTimeAttributeName {
            get {
                return ResourceManager.GetString("DateTimeAttributeName", resourceCulture);
            }
        }
        
        public static string Days {
            get {
                return ResourceManager.GetString("Days", resourceCulture);
            }
        }
        
        public static string DaysAttributeName {
            get {
                return ResourceManager.GetString("DaysAttributeName", resourceCulture);
            }
        }
        
        public static string Default {
            get {
                return ResourceManager.GetString("Default", resourceCulture);
            }
        }
        
        public static string DefaultAttributeName {
            get {
                return ResourceManager.GetString("DefaultAttributeName", resourceCulture);
            }
        }
        
        public static string DefaultColon {
            get {
                return ResourceManager.GetString("DefaultColon", resourceCulture);
            }
        }
        
        public static string DefaultESignMethod {
            get {
                return ResourceManager.GetString("DefaultESignMethod", resourceCulture);
            }
        }
        
        public static string DefaultExpirationIfSelected {
            get {
                return ResourceManager.GetString("DefaultExpirationIfSelected", resourceCulture);
            }
        }
        
        public static string DefaultExpirationOption {
            get {
                return ResourceManager.GetString("DefaultExpirationOption", resourceCulture);
            }
        }
        
        public static string DefaultLanguageCode {
            get {
                return ResourceManager.GetString("DefaultLanguageCode", resourceCulture);
            }
        }
        
        public static string DefaultSecureEmailEncryption {
            get {
                return ResourceManager.GetString("DefaultSecureEmailEncryption", resourceCulture);
            }
        }
        
        public static string DefaultSignaturePad {
            get {
                return ResourceManager.GetString("DefaultSignaturePad", resourceCulture);
            }
        }
        
        public static string DefaultSignaturePadImage {
            get {
                return ResourceManager.GetString("DefaultSignaturePadImage", resourceCulture);
            }
        }
        
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        public static string DesktopTime {
            get {
                return ResourceManager.GetString("DesktopTime", resourceCulture);
            }
        }
        
        public static string DigitalSeal {
            get {
                return ResourceManager.GetString("DigitalSeal", resourceCulture);
            }
        }
        
        public static string DigitalSealAuthenticatedAddress {
            get {
                return ResourceManager.GetString("DigitalSealAuthenticatedAddress", resourceCulture);
            }
        }
        
        public static string DigitalSealPreselected {
            get {
                return ResourceManager.GetString("DigitalSealPreselected", resourceCulture);
            }
        }
        
        public static string DigitalSealService {
            get {
                return ResourceManager.GetString("DigitalSealService", resourceCulture);
            }
        }
        
        public static string DigitalServiceCheckboxText {
            get {
                return ResourceManager.GetString("DigitalServiceCheckboxText", resourceCulture);
            }
        }
        
        public static string Disable {
            get {
                return ResourceManager.GetString("Disable", resourceCulture);
            }
        }
        
        public static string DisableEncryptProtectRecommendations {
            get {
                return ResourceManager.GetString("DisableEncryptProtectRecommendations", resourceCulture);
            }
        }
        
        public static string DisableLanmeLioESignEPaperRecommendations {
            get {
                return ResourceManager.GetString("DisableLanmeLioESignEPaperRecommendations", resourceCulture);
            }
        }
        
        public static string DisableLanmeLioESignOneClickRecommendations {
            get {
                return ResourceManager.GetString("DisableLanmeLioESignOneClickRecommendations", resourceCulture);
            }
        }
        
        public static string DisableLanmeLioESignSmartTagsRecommendations {
            get {
                return ResourceManager.GetString("DisableLanmeLioESignSmartTagsRecommendations", resourceCulture);
            }
        }
        
        public static string DisableLanmeLioMessageLevelEncryptionRecommendations {
            get {
                return ResourceManager.GetString("DisableLanmeLioMessageLevelEncryptionRecommendations", resourceCulture);
            }
        }
        
        public static string DisableLanmeLioTrackRecommendations {
            get {
                return ResourceManager.GetString("DisableLanmeLioTrackRecommendations", resourceCulture);
            }
        }
        
        public static string DisableLanmeLioTransmissionEncryptionRecommendations {
            get {
                return ResourceManager.GetString("DisableLanmeLioTransmissionEncryptionRecommendations", resourceCulture);
            }
        }
        
        public static string DisappearingInk {
            get {
                return ResourceManager.GetString("DisappearingInk", resourceCulture);
            }
        }
        
        public static string DisappearingInkInstructions {
            get {
                return ResourceManager.GetString("DisappearingInkInstructions", resourceCulture);
            }
        }
        
        public static string DisappearingInkTextBlank {
            get {
                return ResourceManager.GetString("DisappearingInkTextBlank", resourceCulture);
            }
        }
        
        public static string DisappearingInkTooltip {
            get {
                return ResourceManager.GetString("DisappearingInkTooltip", resourceCulture);
            }
        }
        
        public static string DisconnectedMessage {
            get {
                return ResourceManager.GetString("DisconnectedMessage", resourceCulture);
            }
        }
        
        public static string DisplayName {
            get {
                return ResourceManager.GetString("DisplayName", resourceCulture);
            }
        }
        
        public static string DisplaySafeSenderButton {
            get {
                return ResourceManager.GetString("DisplaySafeSenderButton", resourceCulture);
            }
        }
        
        public static string DisplaySendRegisteredButton {
            get {
                return ResourceManager.GetString("DisplaySendRegisteredButton", resourceCulture);
            }
        }
        
        public static string DistributorCode {
            get {
                return ResourceManager.GetString("DistributorCode", resourceCulture);
            }
        }
        
        public static string DomainAttributename {
            get {
                return ResourceManager.GetString("DomainAttributename", resourceCulture);
            }
        }
        
        public static string Domains {
            get {
                return ResourceManager.GetString("Domains", resourceCulture);
            }
        }
        
        public static string DoNotSend {
            get {
                return ResourceManager.GetString("DoNotSend", resourceCulture);
            }
        }
        
        public static string DoNotShowAgain {
            get {
                return ResourceManager.GetString("DoNotShowAgain", resourceCulture);
            }
        }
        
        public static string DontSend {
            get {
                return ResourceManager.GetString("DontSend", resourceCulture);
            }
        }
        
        public static string DraftsHiddenItemsNull {
            get {
                return ResourceManager.GetString("DraftsHiddenItemsNull", resourceCulture);
            }
        }
        
        public static string DrawSignature {
            get {
                return ResourceManager.GetString("DrawSignature", resourceCulture);
            }
        }
        
        public static string DrawSignatureExpanded {
            get {
                return ResourceManager.GetString("DrawSignatureExpanded", resourceCulture);
            }
        }
        
        public static string DrawYourSignatureRadio {
            get {
                return ResourceManager.GetString("DrawYourSignatureRadio", resourceCulture);
            }
        }
        
        public static string E_Exception {
            get {
                return ResourceManager.GetString("E_Exception", resourceCulture);
            }
        }
        
        public static string E_ExceptionObject {
            get {
                return ResourceManager.GetString("E_ExceptionObject", resourceCulture);
            }
        }
        
        public static string E_ExceptionSource {
            get {
                return ResourceManager.GetString("E_ExceptionSource", resourceCulture);
            }
        }
        
        public static string E_IsTerminating {
            get {
                return ResourceManager.GetString("E_IsTerminating", resourceCulture);
            }
        }
        
        public static string Eavesdropping {
            get {
                return ResourceManager.GetString("Eavesdropping", resourceCulture);
            }
        }
        
        public static string EavesdroppingTooltip {
            get {
                return ResourceManager.GetString("EavesdroppingTooltip", resourceCulture);
            }
        }
        
        public static string eContractService {
            get {
                return ResourceManager.GetString("eContractService", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Edit {
            get {
                object obj = ResourceManager.GetObject("Edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string EditableAttributeName {
            get {
                return ResourceManager.GetString("EditableAttributeName", resourceCulture);
            }
        }
        
        public static string EditLanmeLioDisplayName {
            get {
                return ResourceManager.GetString("EditLanmeLioDisplayName", resourceCulture);
            }
        }
        
        public static string EditLanmeLioDisplayNameTooltip {
            get {
                return ResourceManager.GetString("EditLanmeLioDisplayNameTooltip", resourceCulture);
            }
        }
        
        public static string EditVerifiedRecipients {
            get {
                return ResourceManager.GetString("EditVerifiedRecipients", resourceCulture);
            }
        }
        
        public static string EmailAddressAttributeName {
            get {
                return ResourceManager.GetString("EmailAddressAttributeName", resourceCulture);
            }
        }
        
        public static string EmailAddressColon {
            get {
                return ResourceManager.GetString("EmailAddressColon", resourceCulture);
            }
        }
        
        public static string EmailAttributeName {
            get {
                return ResourceManager.GetString("EmailAttributeName", resourceCulture);
            }
        }
        
        public static string EmailCustomPassword {
            get {
                return ResourceManager.GetString("EmailCustomPassword", resourceCulture);
            }
        }
        
        public static string EmailMessageClass {
            get {
                return ResourceManager.GetString("EmailMessageClass", resourceCulture);
            }
        }
        
        public static string EmailPassword {
            get {
                return ResourceManager.GetString("EmailPassword", resourceCulture);
            }
        }
        
        public static string EmailSignMethod {
            get {
                return ResourceManager.GetString("EmailSignMethod", resourceCulture);
            }
        }
        
        public static string EMLExtension {
            get {
                return ResourceManager.GetString("EMLExtension", resourceCulture);
            }
        }
        
        public static string Enable {
            get {
                return ResourceManager.GetString("Enable", resourceCulture);
            }
        }
        
        public static string EnableActiveTracker {
            get {
                return ResourceManager.GetString("EnableActiveTracker", resourceCulture);
            }
        }
        
        public static string EnableCleanMetadata {
            get {
                return ResourceManager.GetString("EnableCleanMetadata", resourceCulture);
            }
        }
        
        public static string EnableClientCode {
            get {
                return ResourceManager.GetString("EnableClientCode", resourceCulture);
            }
        }
        
        public static string EnableConvertToPDFOfficeAttachments {
            get {
                return ResourceManager.GetString("EnableConvertToPDFOfficeAttachments", resourceCulture);
            }
        }
        
        public static string EnableDataShield {
            get {
                return ResourceManager.GetString("EnableDataShield", resourceCulture);
            }
        }
        
        public static string EnabledAttributeName {
            get {
                return ResourceManager.GetString("EnabledAttributeName", resourceCulture);
            }
        }
        
        public static string EnableEncryptionOption {
            get {
                return ResourceManager.GetString("EnableEncryptionOption", resourceCulture);
            }
        }
        
        public static string EnableESignServices {
            get {
                return ResourceManager.GetString("EnableESignServices", resourceCulture);
            }
        }
        
        public static string EnableFileCompressionAttachments {
            get {
                return ResourceManager.GetString("EnableFileCompressionAttachments", resourceCulture);
            }
        }
        
        public static string EnableLanmeLioRecommends {
            get {
                return ResourceManager.GetString("EnableLanmeLioRecommends", resourceCulture);
            }
        }
        
        public static string EnableLargeMailOption {
            get {
                return ResourceManager.GetString("EnableLargeMailOption", resourceCulture);
            }
        }
        
        public static string EnableReplyRegistered {
            get {
                return ResourceManager.GetString("EnableReplyRegistered", resourceCulture);
            }
        }
        
        public static string EnableSideNote {
            get {
                return ResourceManager.GetString("EnableSideNote", resourceCulture);
            }
        }
        
        public static string EnableSignaturePad {
            get {
                return ResourceManager.GetString("EnableSignaturePad", resourceCulture);
            }
        }
        
        public static string EncodeSubjectLineStringNoSendPassword {
            get {
                return ResourceManager.GetString("EncodeSubjectLineStringNoSendPassword", resourceCulture);
            }
        }
        
        public static string EncodeSubjectLineStringSendPassword {
            get {
                return ResourceManager.GetString("EncodeSubjectLineStringSendPassword", resourceCulture);
            }
        }
        
        public static string Encrypt {
            get {
                return ResourceManager.GetString("Encrypt", resourceCulture);
            }
        }
        
        public static string EncryptAttributeName {
            get {
                return ResourceManager.GetString("EncryptAttributeName", resourceCulture);
            }
        }
        
        public static string EncryptDisappearingInk {
            get {
                return ResourceManager.GetString("EncryptDisappearingInk", resourceCulture);
            }
        }
        
        public static string Encrypted {
            get {
                return ResourceManager.GetString("Encrypted", resourceCulture);
            }
        }
        
        public static string Encryption {
            get {
                return ResourceManager.GetString("Encryption", resourceCulture);
            }
        }
        
        public static string EncryptMessageLevel {
            get {
                return ResourceManager.GetString("EncryptMessageLevel", resourceCulture);
            }
        }
        
        public static string EncryptMessageLevelAttributeName {
            get {
                return ResourceManager.GetString("EncryptMessageLevelAttributeName", resourceCulture);
            }
        }
        
        public static string EncryptML {
            get {
                return ResourceManager.GetString("EncryptML", resourceCulture);
            }
        }
        
        public static string EncryptPrimaryExperience {
            get {
                return ResourceManager.GetString("EncryptPrimaryExperience", resourceCulture);
            }
        }
        
        public static string EncryptProtectAttributeName {
            get {
                return ResourceManager.GetString("EncryptProtectAttributeName", resourceCulture);
            }
        }
        
        public static string EncryptTrans {
            get {
                return ResourceManager.GetString("EncryptTrans", resourceCulture);
            }
        }
        
        public static string EncryptTransmission {
            get {
                return ResourceManager.GetString("EncryptTransmission", resourceCulture);
            }
        }
        
        public static string EncryptTransmissionAttributeName {
            get {
                return ResourceManager.GetString("EncryptTransmissionAttributeName", resourceCulture);
            }
        }
        
        public static string endpointAddress {
            get {
                return ResourceManager.GetString("endpointAddress", resourceCulture);
            }
        }
        
        public static string English {
            get {
                return ResourceManager.GetString("English", resourceCulture);
            }
        }
        
        public static string EnglishCode {
            get {
                return ResourceManager.GetString("EnglishCode", resourceCulture);
            }
        }
        
        public static string EnterValidEmailAddress {
            get {
                return ResourceManager.GetString("EnterValidEmailAddress", resourceCulture);
            }
        }
        
        public static string EntriesNotCompliantWithClientCodeFormat {
            get {
                return ResourceManager.GetString("EntriesNotCompliantWithClientCodeFormat", resourceCulture);
            }
        }
        
        public static string EPaper {
            get {
                return ResourceManager.GetString("EPaper", resourceCulture);
            }
        }
        
        public static string EPaperESign {
            get {
                return ResourceManager.GetString("EPaperESign", resourceCulture);
            }
        }
        
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        public static string ErrorMovingFiles {
            get {
                return ResourceManager.GetString("ErrorMovingFiles", resourceCulture);
            }
        }
        
        public static string ESign {
            get {
                return ResourceManager.GetString("ESign", resourceCulture);
            }
        }
        
        public static string ESignAttributeName {
            get {
                return ResourceManager.GetString("ESignAttributeName", resourceCulture);
            }
        }
        
        public static string EsignoffNeedsAttachment {
            get {
                return ResourceManager.GetString("EsignoffNeedsAttachment", resourceCulture);
            }
        }
        
        public static string ESignPreSelected {
            get {
                return ResourceManager.GetString("ESignPreSelected", resourceCulture);
            }
        }
        
        public static string ESignTooltip {
            get {
                return ResourceManager.GetString("ESignTooltip", resourceCulture);
            }
        }
        
        public static string ExampleEmailOrDomain {
            get {
                return ResourceManager.GetString("ExampleEmailOrDomain", resourceCulture);
            }
        }
        
        public static string ExampleJaneSmith {
            get {
                return ResourceManager.GetString("ExampleJaneSmith", resourceCulture);
            }
        }
        
        public static string Excel {
            get {
                return ResourceManager.GetString("Excel", resourceCulture);
            }
        }
        
        public static string ExcelSheetExtension {
            get {
                return ResourceManager.GetString("ExcelSheetExtension", resourceCulture);
            }
        }
        
        public static string ExcelXSheetExtension {
            get {
                return ResourceManager.GetString("ExcelXSheetExtension", resourceCulture);
            }
        }
        
        public static string Exception {
            get {
                return ResourceManager.GetString("Exception", resourceCulture);
            }
        }
        
        public static string ExceptionBeforeSealCheck {
            get {
                return ResourceManager.GetString("ExceptionBeforeSealCheck", resourceCulture);
            }
        }
        
        public static string ExceptionDetails {
            get {
                return ResourceManager.GetString("ExceptionDetails", resourceCulture);
            }
        }
        
        public static string ExceptionSavingMail {
            get {
                return ResourceManager.GetString("ExceptionSavingMail", resourceCulture);
            }
        }
        
        public static string Expand {
            get {
                return ResourceManager.GetString("Expand", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Expand_24X24 {
            get {
                object obj = ResourceManager.GetObject("Expand_24X24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ExpirationByDate {
            get {
                return ResourceManager.GetString("ExpirationByDate", resourceCulture);
            }
        }
        
        public static string ExpirationByDays {
            get {
                return ResourceManager.GetString("ExpirationByDays", resourceCulture);
            }
        }
        
        public static string FileCompression {
            get {
                return ResourceManager.GetString("FileCompression", resourceCulture);
            }
        }
        
        public static string FileShare {
            get {
                return ResourceManager.GetString("FileShare", resourceCulture);
            }
        }
        
        public static string FileShareAttributeName {
            get {
                return ResourceManager.GetString("FileShareAttributeName", resourceCulture);
            }
        }
        
        public static string FileShareUpTo {
            get {
                return ResourceManager.GetString("FileShareUpTo", resourceCulture);
            }
        }
        
        public static string FirstNameColon {
            get {
                return ResourceManager.GetString("FirstNameColon", resourceCulture);
            }
        }
        
        public static string FolderDraftsNull {
            get {
                return ResourceManager.GetString("FolderDraftsNull", resourceCulture);
            }
        }
        
        public static string ForgotPassword {
            get {
                return ResourceManager.GetString("ForgotPassword", resourceCulture);
            }
        }
        
        public static string ForgotToAttachFile {
            get {
                return ResourceManager.GetString("ForgotToAttachFile", resourceCulture);
            }
        }
        
        public static string FormatAttributeName {
            get {
                return ResourceManager.GetString("FormatAttributeName", resourceCulture);
            }
        }
        
        public static string ForwardPrefix {
            get {
                return ResourceManager.GetString("ForwardPrefix", resourceCulture);
            }
        }
        
        public static string ForwardPrefix1 {
            get {
                return ResourceManager.GetString("ForwardPrefix1", resourceCulture);
            }
        }
        
        public static string FourteenDays {
            get {
                return ResourceManager.GetString("FourteenDays", resourceCulture);
            }
        }
        
        public static string GlobalOptionsHelpTooltip {
            get {
                return ResourceManager.GetString("GlobalOptionsHelpTooltip", resourceCulture);
            }
        }
        
        public static string GoogleAppsEmailAddressType {
            get {
                return ResourceManager.GetString("GoogleAppsEmailAddressType", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap GradHatGif {
            get {
                object obj = ResourceManager.GetObject("GradHatGif", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Green {
            get {
                return ResourceManager.GetString("Green", resourceCulture);
            }
        }
        
        public static string GreenAttributeName {
            get {
                return ResourceManager.GetString("GreenAttributeName", resourceCulture);
            }
        }
        
        public static string HalfGreenAttributeName {
            get {
                return ResourceManager.GetString("HalfGreenAttributeName", resourceCulture);
            }
        }
        
        public static string HandSign {
            get {
                return ResourceManager.GetString("HandSign", resourceCulture);
            }
        }
        
        public static string HasAttachmentAttributeName {
            get {
                return ResourceManager.GetString("HasAttachmentAttributeName", resourceCulture);
            }
        }
        
        public static string HeadersAttributeName {
            get {
                return ResourceManager.GetString("HeadersAttributeName", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Help_Fill_Icon_16X16 {
            get {
                object obj = ResourceManager.GetObject("Help_Fill_Icon_16X16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string HelpCenter {
            get {
                return ResourceManager.GetString("HelpCenter", resourceCulture);
            }
        }
        
        public static string HelpCenterWebsiteLink {
            get {
                return ResourceManager.GetString("HelpCenterWebsiteLink", resourceCulture);
            }
        }
        
        public static string HelpToooltip {
            get {
                return ResourceManager.GetString("HelpToooltip", resourceCulture);
            }
        }
        
        public static string High {
            get {
                return ResourceManager.GetString("High", resourceCulture);
            }
        }
        
        public static string HMACSHA1 {
            get {
                return ResourceManager.GetString("HMACSHA1", resourceCulture);
            }
        }
        
        public static string HTMLNewline {
            get {
                return ResourceManager.GetString("HTMLNewline", resourceCulture);
            }
        }
        
        public static string HTMLSkeleton {
            get {
                return ResourceManager.GetString("HTMLSkeleton", resourceCulture);
            }
        }
        
        public static string ImageNotFound {
            get {
                return ResourceManager.GetString("ImageNotFound", resourceCulture);
            }
        }
        
        public static string ImportanceAttributeName {
            get {
                return ResourceManager.GetString("ImportanceAttributeName", resourceCulture);
            }
        }
        
        public static string Inaccessible {
            get {
                return ResourceManager.GetString("Inaccessible", resourceCulture);
            }
        }
        
        public static string InboxAttributeName {
            get {
                return ResourceManager.GetString("InboxAttributeName", resourceCulture);
            }
        }
        
        public static string IncludeAlertAttributeName {
            get {
                return ResourceManager.GetString("IncludeAlertAttributeName", resourceCulture);
            }
        }
        
        public static string IncludeHandWrittenSignature {
            get {
                return ResourceManager.GetString("IncludeHandWrittenSignature", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap information_icon {
            get {
                object obj = ResourceManager.GetObject("information_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string InkTimePerViewAttributeName {
            get {
                return ResourceManager.GetString("InkTimePerViewAttributeName", resourceCulture);
            }
        }
        
        public static string InkViewsAttributeName {
            get {
                return ResourceManager.GetString("InkViewsAttributeName", resourceCulture);
            }
        }
        
        public static string InsertUniquePassword {
            get {
                return ResourceManager.GetString("InsertUniquePassword", resourceCulture);
            }
        }
        
        public static string Internal {
            get {
                return ResourceManager.GetString("Internal", resourceCulture);
            }
        }
        
        public static string Invalid {
            get {
                return ResourceManager.GetString("Invalid", resourceCulture);
            }
        }
        
        public static string ItemEqual {
            get {
                return ResourceManager.GetString("ItemEqual", resourceCulture);
            }
        }
        
        public static string ItemGuidNull {
            get {
                return ResourceManager.GetString("ItemGuidNull", resourceCulture);
            }
        }
        
        public static string IV {
            get {
                return ResourceManager.GetString("IV", resourceCulture);
            }
        }
        
        public static string IVAttributeName {
            get {
                return ResourceManager.GetString("IVAttributeName", resourceCulture);
            }
        }
        
        public static string Key {
            get {
                return ResourceManager.GetString("Key", resourceCulture);
            }
        }
        
        public static string KeyAttributeName {
            get {
                return ResourceManager.GetString("KeyAttributeName", resourceCulture);
            }
        }
        
        public static string Label {
            get {
                return ResourceManager.GetString("Label", resourceCulture);
            }
        }
        
        public static string LabelBlankSubject {
            get {
                return ResourceManager.GetString("LabelBlankSubject", resourceCulture);
            }
        }
        
        public static string LabelsAttributeName {
            get {
                return ResourceManager.GetString("LabelsAttributeName", resourceCulture);
            }
        }
        
        public static string LanguageAttributeName {
            get {
                return ResourceManager.GetString("LanguageAttributeName", resourceCulture);
            }
        }
        
        public static string Languages {
            get {
                return ResourceManager.GetString("Languages", resourceCulture);
            }
        }
        
        public static string LanmeLio {
            get {
                return ResourceManager.GetString("LanmeLio", resourceCulture);
            }
        }
        
        public static System.Drawing.Icon LanmeLio_Icon {
            get {
                object obj = ResourceManager.GetObject("LanmeLio_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string LanmeLioAlsoRecommends {
            get {
                return ResourceManager.GetString("LanmeLioAlsoRecommends", resourceCulture);
            }
        }
        
        public static string LanmeLioAlwaysSendsFromDefault {
            get {
                return ResourceManager.GetString("LanmeLioAlwaysSendsFromDefault", resourceCulture);
            }
        }
        
        public static string LanmeLioDataShield {
            get {
                return ResourceManager.GetString("LanmeLioDataShield", resourceCulture);
            }
        }
        
        public static string LanmeLioDidYouKnow {
            get {
                return ResourceManager.GetString("LanmeLioDidYouKnow", resourceCulture);
            }
        }
        
        public static string LanmeLioESignDefaultSettings {
            get {
                return ResourceManager.GetString("LanmeLioESignDefaultSettings", resourceCulture);
            }
        }
        
        public static string LanmeLioFeatures1 {
            get {
                return ResourceManager.GetString("LanmeLioFeatures1", resourceCulture);
            }
        }
        
        public static string LargeMail {
            get {
                return ResourceManager.GetString("LargeMail", resourceCulture);
            }
        }
        
        public static string LargeMailAttachmentCount {
            get {
                return ResourceManager.GetString("LargeMailAttachmentCount", resourceCulture);
            }
        }
        
        public static string LargeMailAttachmentsCount {
            get {
                return ResourceManager.GetString("LargeMailAttachmentsCount", resourceCulture);
            }
        }
        
        public static string LargeMailAttachmentsListHeader {
            get {
                return ResourceManager.GetString("LargeMailAttachmentsListHeader", resourceCulture);
            }
        }
        
        public static string LargeMailAutoSendDefaultSize {
            get {
                return ResourceManager.GetString("LargeMailAutoSendDefaultSize", resourceCulture);
            }
        }
        
        public static string LargeMailFailure {
            get {
                return ResourceManager.GetString("LargeMailFailure", resourceCulture);
            }
        }
        
        public static string LargeMailFailureNoAttachments {
            get {
                return ResourceManager.GetString("LargeMailFailureNoAttachments", resourceCulture);
            }
        }
        
        public static string LargeMailInternalRecipients {
            get {
                return ResourceManager.GetString("LargeMailInternalRecipients", resourceCulture);
            }
        }
        
        public static string LargeMailInternalRecipientsWarningMessage {
            get {
                return ResourceManager.GetString("LargeMailInternalRecipientsWarningMessage", resourceCulture);
            }
        }
        
        public static string LargeMailLoginPleaseWait {
            get {
                return ResourceManager.GetString("LargeMailLoginPleaseWait", resourceCulture);
            }
        }
        
        public static string LargeMailLoginSuccess {
            get {
                return ResourceManager.GetString("LargeMailLoginSuccess", resourceCulture);
            }
        }
        
        public static string LargeMailSendingProblem {
            get {
                return ResourceManager.GetString("LargeMailSendingProblem", resourceCulture);
            }
        }
        
        public static string LargeMailSuccess {
            get {
                return ResourceManager.GetString("LargeMailSuccess", resourceCulture);
            }
        }
        
        public static string LargeMailToolTip {
            get {
                return ResourceManager.GetString("LargeMailToolTip", resourceCulture);
            }
        }
        
        public static string LastNameColon {
            get {
                return ResourceManager.GetString("LastNameColon", resourceCulture);
            }
        }
        
        public static string LastSignaturePadImage {
            get {
                return ResourceManager.GetString("LastSignaturePadImage", resourceCulture);
            }
        }
        
        public static string LearnMore {
            get {
                return ResourceManager.GetString("LearnMore", resourceCulture);
            }
        }
        
        public static string LeaveDeliveryFailureReceipts {
            get {
                return ResourceManager.GetString("LeaveDeliveryFailureReceipts", resourceCulture);
            }
        }
        
        public static string LeaveNDRAttributeName {
            get {
                return ResourceManager.GetString("LeaveNDRAttributeName", resourceCulture);
            }
        }
        
        public static string Less {
            get {
                return ResourceManager.GetString("Less", resourceCulture);
            }
        }
        
        public static string LimitReaders {
            get {
                return ResourceManager.GetString("LimitReaders", resourceCulture);
            }
        }
        
        public static string ListEntryNull {
            get {
                return ResourceManager.GetString("ListEntryNull", resourceCulture);
            }
        }
        
        public static string LogFileExtension {
            get {
                return ResourceManager.GetString("LogFileExtension", resourceCulture);
            }
        }
        
        public static string LoggedIn {
            get {
                return ResourceManager.GetString("LoggedIn", resourceCulture);
            }
        }
        
        public static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        public static string LoginRequiredForService {
            get {
                return ResourceManager.GetString("LoginRequiredForService", resourceCulture);
            }
        }
        
        public static string LoginToLargeMailMinoZo {
            get {
                return ResourceManager.GetString("LoginToLargeMailMinoZo", resourceCulture);
            }
        }
        
        public static string LogIntoRDocs {
            get {
                return ResourceManager.GetString("LogIntoRDocs", resourceCulture);
            }
        }
        
        public static string LogIntoRDocsQueryString {
            get {
                return ResourceManager.GetString("LogIntoRDocsQueryString", resourceCulture);
            }
        }
        
        public static string LogIntoRDocsQueryStringParameters {
            get {
                return ResourceManager.GetString("LogIntoRDocsQueryStringParameters", resourceCulture);
            }
        }
        
        public static string Logo {
            get {
                return ResourceManager.GetString("Logo", resourceCulture);
            }
        }
        
        public static string LogosClickLink {
            get {
                return ResourceManager.GetString("LogosClickLink", resourceCulture);
            }
        }
        
        public static string Logout {
            get {
                return ResourceManager.GetString("Logout", resourceCulture);
            }
        }
        
        public static string LookalikeDomain {
            get {
                return ResourceManager.GetString("LookalikeDomain", resourceCulture);
            }
        }
        
        public static string LookalikeDomainFeatures {
            get {
                return ResourceManager.GetString("LookalikeDomainFeatures", resourceCulture);
            }
        }
        
        public static string LookalikeDomainTooltip {
            get {
                return ResourceManager.GetString("LookalikeDomainTooltip", resourceCulture);
            }
        }
        
        public static string LookForChangePasswordLink {
            get {
                return ResourceManager.GetString("LookForChangePasswordLink", resourceCulture);
            }
        }
        
        public static string Low {
            get {
                return ResourceManager.GetString("Low", resourceCulture);
            }
        }
        
        public static string MailIsNull {
            get {
                return ResourceManager.GetString("MailIsNull", resourceCulture);
            }
        }
        
        public static string MailItemRecipientsCount {
            get {
                return ResourceManager.GetString("MailItemRecipientsCount", resourceCulture);
            }
        }
        
        public static string MailItemSaved {
            get {
                return ResourceManager.GetString("MailItemSaved", resourceCulture);
            }
        }
        
        public static string ManageFiles {
            get {
                return ResourceManager.GetString("ManageFiles", resourceCulture);
            }
        }
        
        public static string ManageFilesTooltip {
            get {
                return ResourceManager.GetString("ManageFilesTooltip", resourceCulture);
            }
        }
        
        public static string MAPI_Not_Found {
            get {
                return ResourceManager.GetString("MAPI_Not_Found", resourceCulture);
            }
        }
        
        public static string MBPeriod {
            get {
                return ResourceManager.GetString("MBPeriod", resourceCulture);
            }
        }
        
        public static string Medium {
            get {
                return ResourceManager.GetString("Medium", resourceCulture);
            }
        }
        
        public static string MessageClass {
            get {
                return ResourceManager.GetString("MessageClass", resourceCulture);
            }
        }
        
        public static string MessageClassSMIME {
            get {
                return ResourceManager.GetString("MessageClassSMIME", resourceCulture);
            }
        }
        
        public static string MessageLevelEncryption {
            get {
                return ResourceManager.GetString("MessageLevelEncryption", resourceCulture);
            }
        }
        
        public static string MessageSentInternally {
            get {
                return ResourceManager.GetString("MessageSentInternally", resourceCulture);
            }
        }
        
        public static string MessageSentRegistered {
            get {
                return ResourceManager.GetString("MessageSentRegistered", resourceCulture);
            }
        }
        
        public static string MessageSentSealed {
            get {
                return ResourceManager.GetString("MessageSentSealed", resourceCulture);
            }
        }
        
        public static string MessageSentSecurely {
            get {
                return ResourceManager.GetString("MessageSentSecurely", resourceCulture);
            }
        }
        
        public static string MessageSizeTooLarge {
            get {
                return ResourceManager.GetString("MessageSizeTooLarge", resourceCulture);
            }
        }
        
        public static string MessageSizeWarningCaption {
            get {
                return ResourceManager.GetString("MessageSizeWarningCaption", resourceCulture);
            }
        }
        
        public static string MessageSizeWarningHTML {
            get {
                return ResourceManager.GetString("MessageSizeWarningHTML", resourceCulture);
            }
        }
        
        public static string MessageSizeWarningHTML2 {
            get {
                return ResourceManager.GetString("MessageSizeWarningHTML2", resourceCulture);
            }
        }
        
        public static string MessageSizeWarningInfoURL {
            get {
                return ResourceManager.GetString("MessageSizeWarningInfoURL", resourceCulture);
            }
        }
        
        public static string MessagesRemaining {
            get {
                return ResourceManager.GetString("MessagesRemaining", resourceCulture);
            }
        }
        
        public static string MetadataAssistantSendHandler {
            get {
                return ResourceManager.GetString("MetadataAssistantSendHandler", resourceCulture);
            }
        }
        
        public static string MetadataCleaning {
            get {
                return ResourceManager.GetString("MetadataCleaning", resourceCulture);
            }
        }
        
        public static string MIMETag {
            get {
                return ResourceManager.GetString("MIMETag", resourceCulture);
            }
        }
        
        public static string More {
            get {
                return ResourceManager.GetString("More", resourceCulture);
            }
        }
        
        public static string MSOutlook {
            get {
                return ResourceManager.GetString("MSOutlook", resourceCulture);
            }
        }
        
        public static string MustEnterDomain {
            get {
                return ResourceManager.GetString("MustEnterDomain", resourceCulture);
            }
        }
        
        public static string NameAttributeName {
            get {
                return ResourceManager.GetString("NameAttributeName", resourceCulture);
            }
        }
        
        public static string NewlineAlias {
            get {
                return ResourceManager.GetString("NewlineAlias", resourceCulture);
            }
        }
        
        public static string NewMailIsNull {
            get {
                return ResourceManager.GetString("NewMailIsNull", resourceCulture);
            }
        }
        
        public static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        public static string NextTrace {
            get {
                return ResourceManager.GetString("NextTrace", resourceCulture);
            }
        }
        
        public static string Ninety {
            get {
                return ResourceManager.GetString("Ninety", resourceCulture);
            }
        }
        
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public static string NoAttachmentsAdded {
            get {
                return ResourceManager.GetString("NoAttachmentsAdded", resourceCulture);
            }
        }
        
        public static string NoFilesAdded {
            get {
                return ResourceManager.GetString("NoFilesAdded", resourceCulture);
            }
        }
        
        public static string NoInkOrSideNote {
            get {
                return ResourceManager.GetString("NoInkOrSideNote", resourceCulture);
            }
        }
        
        public static string NoMessagesRemainingTooltip {
            get {
                return ResourceManager.GetString("NoMessagesRemainingTooltip", resourceCulture);
            }
        }
        
        public static string NoSMIME {
            get {
                return ResourceManager.GetString("NoSMIME", resourceCulture);
            }
        }
        
        public static string Note {
            get {
                return ResourceManager.GetString("Note", resourceCulture);
            }
        }
        
        public static string NoteAttributeName {
            get {
                return ResourceManager.GetString("NoteAttributeName", resourceCulture);
            }
        }
        
        public static string NotificationAttributeName {
            get {
                return ResourceManager.GetString("NotificationAttributeName", resourceCulture);
            }
        }
        
        public static string NotificationOption {
            get {
                return ResourceManager.GetString("NotificationOption", resourceCulture);
            }
        }
        
        public static string Notifications {
            get {
                return ResourceManager.GetString("Notifications", resourceCulture);
            }
        }
        
        public static string NotifyByUniqueIP {
            get {
                return ResourceManager.GetString("NotifyByUniqueIP", resourceCulture);
            }
        }
        
        public static string NotifyOnEveryActivity {
            get {
                return ResourceManager.GetString("NotifyOnEveryActivity", resourceCulture);
            }
        }
        
        public static string NotifyOnFirstActivity {
            get {
                return ResourceManager.GetString("NotifyOnFirstActivity", resourceCulture);
            }
        }
        
        public static string Null {
            get {
                return ResourceManager.GetString("Null", resourceCulture);
            }
        }
        
        public static string NullAttributeName {
            get {
                return ResourceManager.GetString("NullAttributeName", resourceCulture);
            }
        }
        
        public static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        public static string NumberInsertedForCertainAccounts {
            get {
                return ResourceManager.GetString("NumberInsertedForCertainAccounts", resourceCulture);
            }
        }
        
        public static string NumberViews {
            get {
                return ResourceManager.GetString("NumberViews", resourceCulture);
            }
        }
        
        public static string Offline {
            get {
                return ResourceManager.GetString("Offline", resourceCulture);
            }
        }
        
        public static string OfflineMessage {
            get {
                return ResourceManager.GetString("OfflineMessage", resourceCulture);
            }
        }
        
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap OK32 {
            get {
                object obj = ResourceManager.GetObject("OK32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string OLRecipAddress {
            get {
                return ResourceManager.GetString("OLRecipAddress", resourceCulture);
            }
        }
        
        public static string OLRecipName {
            get {
                return ResourceManager.GetString("OLRecipName", resourceCulture);
            }
        }
        
        public static string olRecips {
            get {
                return ResourceManager.GetString("olRecips", resourceCulture);
            }
        }
        
        public static string OLRecipsData {
            get {
                return ResourceManager.GetString("OLRecipsData", resourceCulture);
            }
        }
        
        public static string OneClick {
            get {
                return ResourceManager.GetString("OneClick", resourceCulture);
            }
        }
        
        public static string OneClickESign {
            get {
                return ResourceManager.GetString("OneClickESign", resourceCulture);
            }
        }
        
        public static string OneEighty {
            get {
                return ResourceManager.GetString("OneEighty", resourceCulture);
            }
        }
        
        public static string OnlyOL12OrHigher {
            get {
                return ResourceManager.GetString("OnlyOL12OrHigher", resourceCulture);
            }
        }
        
        public static string OpenRSign {
            get {
                return ResourceManager.GetString("OpenRSign", resourceCulture);
            }
        }
        
        public static string Options {
            get {
                return ResourceManager.GetString("Options", resourceCulture);
            }
        }
        
        public static string OriginalMailNull {
            get {
                return ResourceManager.GetString("OriginalMailNull", resourceCulture);
            }
        }
        
        public static string OTPMessagingLink {
            get {
                return ResourceManager.GetString("OTPMessagingLink", resourceCulture);
            }
        }
        
        public static string OutboxIsNull {
            get {
                return ResourceManager.GetString("OutboxIsNull", resourceCulture);
            }
        }
        
        public static string OutlookOffline {
            get {
                return ResourceManager.GetString("OutlookOffline", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap password_eye_icon_8 {
            get {
                object obj = ResourceManager.GetObject("password_eye_icon_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap password_eye_icon_8___Strikethrough {
            get {
                object obj = ResourceManager.GetObject("password_eye_icon_8___Strikethrough", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PasswordColon {
            get {
                return ResourceManager.GetString("PasswordColon", resourceCulture);
            }
        }
        
        public static string PasswordLengthAttributeName {
            get {
                return ResourceManager.GetString("PasswordLengthAttributeName", resourceCulture);
            }
        }
        
        public static string PasswordMinimumCharacters {
            get {
                return ResourceManager.GetString("PasswordMinimumCharacters", resourceCulture);
            }
        }
        
        public static string PasswordMinimumSize {
            get {
                return ResourceManager.GetString("PasswordMinimumSize", resourceCulture);
            }
        }
        
        public static string PasswordMustContain {
            get {
                return ResourceManager.GetString("PasswordMustContain", resourceCulture);
            }
        }
        
        public static string PasswordNumberAttributeName {
            get {
                return ResourceManager.GetString("PasswordNumberAttributeName", resourceCulture);
            }
        }
        
        public static string PasswordOptions {
            get {
                return ResourceManager.GetString("PasswordOptions", resourceCulture);
            }
        }
        
        public static string PasswordPromptAttributeName {
            get {
                return ResourceManager.GetString("PasswordPromptAttributeName", resourceCulture);
            }
        }
        
        public static string PasswordRequirement {
            get {
                return ResourceManager.GetString("PasswordRequirement", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap PasswordReset {
            get {
                object obj = ResourceManager.GetObject("PasswordReset", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PasswordsMustMatch {
            get {
                return ResourceManager.GetString("PasswordsMustMatch", resourceCulture);
            }
        }
        
        public static string PasswordSymbolAttributeName {
            get {
                return ResourceManager.GetString("PasswordSymbolAttributeName", resourceCulture);
            }
        }
        
        public static string PasswordUpperCaseAttributeName {
            get {
                return ResourceManager.GetString("PasswordUpperCaseAttributeName", resourceCulture);
            }
        }
        
        public static string PDF {
            get {
                return ResourceManager.GetString("PDF", resourceCulture);
            }
        }
        
        public static string PDFExtension {
            get {
                return ResourceManager.GetString("PDFExtension", resourceCulture);
            }
        }
        
        public static string Permanently {
            get {
                return ResourceManager.GetString("Permanently", resourceCulture);
            }
        }
        
        public static string PKIHTMLWarning {
            get {
                return ResourceManager.GetString("PKIHTMLWarning", resourceCulture);
            }
        }
        
        public static string PKIWarningInfoURL {
            get {
                return ResourceManager.GetString("PKIWarningInfoURL", resourceCulture);
            }
        }
        
        public static string PlayTutorialTooltip {
            get {
                return ResourceManager.GetString("PlayTutorialTooltip", resourceCulture);
            }
        }
        
        public static string PleaseInsertClientCode {
            get {
                return ResourceManager.GetString("PleaseInsertClientCode", resourceCulture);
            }
        }
        
        public static string PleaseInsertClientCodeWithCodeLength {
            get {
                return ResourceManager.GetString("PleaseInsertClientCodeWithCodeLength", resourceCulture);
            }
        }
        
        public static string PleaseSelect {
            get {
                return ResourceManager.GetString("PleaseSelect", resourceCulture);
            }
        }
        
        public static string PositionAttributeName {
            get {
                return ResourceManager.GetString("PositionAttributeName", resourceCulture);
            }
        }
        
        public static string PoundCommentAttributeName {
            get {
                return ResourceManager.GetString("PoundCommentAttributeName", resourceCulture);
            }
        }
        
        public static string PowerPoint {
            get {
                return ResourceManager.GetString("PowerPoint", resourceCulture);
            }
        }
        
        public static string PPTDocExtension {
            get {
                return ResourceManager.GetString("PPTDocExtension", resourceCulture);
            }
        }
        
        public static string PPTXDocExtension {
            get {
                return ResourceManager.GetString("PPTXDocExtension", resourceCulture);
            }
        }
        
        public static string PreselectActiveTracker {
            get {
                return ResourceManager.GetString("PreselectActiveTracker", resourceCulture);
            }
        }
        
        public static string PreselectedAttributeName {
            get {
                return ResourceManager.GetString("PreselectedAttributeName", resourceCulture);
            }
        }
        
        public static string PreselectLargeMailService {
            get {
                return ResourceManager.GetString("PreselectLargeMailService", resourceCulture);
            }
        }
        
        public static string PricingInformationDialogDefaultText {
            get {
                return ResourceManager.GetString("PricingInformationDialogDefaultText", resourceCulture);
            }
        }
        
        public static string PriorityAttributeName {
            get {
                return ResourceManager.GetString("PriorityAttributeName", resourceCulture);
            }
        }
        
        public static string ProblemInReplaceRecips {
            get {
                return ResourceManager.GetString("ProblemInReplaceRecips", resourceCulture);
            }
        }
        
        public static string ProcessCanceledByUser {
            get {
                return ResourceManager.GetString("ProcessCanceledByUser", resourceCulture);
            }
        }
        
        public static string ProcessedMailNull {
            get {
                return ResourceManager.GetString("ProcessedMailNull", resourceCulture);
            }
        }
        
        public static string ProductsMessagesRemaining {
            get {
                return ResourceManager.GetString("ProductsMessagesRemaining", resourceCulture);
            }
        }
        
        public static string PromptAttributeName {
            get {
                return ResourceManager.GetString("PromptAttributeName", resourceCulture);
            }
        }
        
        public static string ProofRecords {
            get {
                return ResourceManager.GetString("ProofRecords", resourceCulture);
            }
        }
        
        public static string PropertyAttributeName {
            get {
                return ResourceManager.GetString("PropertyAttributeName", resourceCulture);
            }
        }
        
        public static string PropertyPageCaption {
            get {
                return ResourceManager.GetString("PropertyPageCaption", resourceCulture);
            }
        }
        
        public static string PropertySettingsTitle {
            get {
                return ResourceManager.GetString("PropertySettingsTitle", resourceCulture);
            }
        }
        
        public static string PropertySettingValueLine {
            get {
                return ResourceManager.GetString("PropertySettingValueLine", resourceCulture);
            }
        }
        
        public static string ProxyAuthAttributeName {
            get {
                return ResourceManager.GetString("ProxyAuthAttributeName", resourceCulture);
            }
        }
        
        public static string ProxyIPAtributeName {
            get {
                return ResourceManager.GetString("ProxyIPAtributeName", resourceCulture);
            }
        }
        
        public static string ProxyPasswordAttributeName {
            get {
                return ResourceManager.GetString("ProxyPasswordAttributeName", resourceCulture);
            }
        }
        
        public static string ProxyPortAttributeName {
            get {
                return ResourceManager.GetString("ProxyPortAttributeName", resourceCulture);
            }
        }
        
        public static string ProxyUserNameAttributeName {
            get {
                return ResourceManager.GetString("ProxyUserNameAttributeName", resourceCulture);
            }
        }
        
        public static string PurviewLabelsNull {
            get {
                return ResourceManager.GetString("PurviewLabelsNull", resourceCulture);
            }
        }
        
        public static string PurviewWarningCaption {
            get {
                return ResourceManager.GetString("PurviewWarningCaption", resourceCulture);
            }
        }
        
        public static string PurviewWarningText1 {
            get {
                return ResourceManager.GetString("PurviewWarningText1", resourceCulture);
            }
        }
        
        public static string PurviewWarningText2 {
            get {
                return ResourceManager.GetString("PurviewWarningText2", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Question_Mark_20X20 {
            get {
                object obj = ResourceManager.GetObject("Question_Mark_20X20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Question_Mark_24X24 {
            get {
                object obj = ResourceManager.GetObject("Question_Mark_24X24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string RandomPasswordEdit {
            get {
                return ResourceManager.GetString("RandomPasswordEdit", resourceCulture);
            }
        }
        
        public static string RDocs {
            get {
                return ResourceManager.GetString("RDocs", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap RDocs_Logo_150X150 {
            get {
                object obj = ResourceManager.GetObject("RDocs_Logo_150X150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string RDocsAppKey {
            get {
                return ResourceManager.GetString("RDocsAppKey", resourceCulture);
            }
        }
        
        public static string RDocsAttachmentControl {
            get {
                return ResourceManager.GetString("RDocsAttachmentControl", resourceCulture);
            }
        }
        
        public static string RDocsEmailAppender {
            get {
                return ResourceManager.GetString("RDocsEmailAppender", resourceCulture);
            }
        }
        
        public static string RDocsFileShareByDefault {
            get {
                return ResourceManager.GetString("RDocsFileShareByDefault", resourceCulture);
            }
        }
        
        public static string RDocsFileTypesWarning {
            get {
                return ResourceManager.GetString("RDocsFileTypesWarning", resourceCulture);
            }
        }
        
        public static string RDocsNoTM {
            get {
                return ResourceManager.GetString("RDocsNoTM", resourceCulture);
            }
        }
        
        public static string RDocsSuccess {
            get {
                return ResourceManager.GetString("RDocsSuccess", resourceCulture);
            }
        }
        
        public static string RDocsTooLong {
            get {
                return ResourceManager.GetString("RDocsTooLong", resourceCulture);
            }
        }
        
        public static string RDocsTooltip {
            get {
                return ResourceManager.GetString("RDocsTooltip", resourceCulture);
            }
        }
        
        public static string RDocsWebSiteLink {
            get {
                return ResourceManager.GetString("RDocsWebSiteLink", resourceCulture);
            }
        }
        
        public static string RDOSession {
            get {
                return ResourceManager.GetString("RDOSession", resourceCulture);
            }
        }
        
        public static string Receipt {
            get {
                return ResourceManager.GetString("Receipt", resourceCulture);
            }
        }
        
        public static string ReceiptsFolderName {
            get {
                return ResourceManager.GetString("ReceiptsFolderName", resourceCulture);
            }
        }
        
        public static string ReceiptsOldFolderName {
            get {
                return ResourceManager.GetString("ReceiptsOldFolderName", resourceCulture);
            }
        }
        
        public static string ReceiveAcknowledgements {
            get {
                return ResourceManager.GetString("ReceiveAcknowledgements", resourceCulture);
            }
        }
        
        public static string RecipientAttributeName {
            get {
                return ResourceManager.GetString("RecipientAttributeName", resourceCulture);
            }
        }
        
        public static string RecipientCapitalized {
            get {
                return ResourceManager.GetString("RecipientCapitalized", resourceCulture);
            }
        }
        
        public static string RecipientListRefreshAttributeName {
            get {
                return ResourceManager.GetString("RecipientListRefreshAttributeName", resourceCulture);
            }
        }
        
        public static string RecipientRefresh {
            get {
                return ResourceManager.GetString("RecipientRefresh", resourceCulture);
            }
        }
        
        public static string RecipientsAttributeName {
            get {
                return ResourceManager.GetString("RecipientsAttributeName", resourceCulture);
            }
        }
        
        public static string RecipientsSeparator {
            get {
                return ResourceManager.GetString("RecipientsSeparator", resourceCulture);
            }
        }
        
        public static string RecipsListEmpty {
            get {
                return ResourceManager.GetString("RecipsListEmpty", resourceCulture);
            }
        }
        
        public static string Recommend {
            get {
                return ResourceManager.GetString("Recommend", resourceCulture);
            }
        }
        
        public static string RecommendAttributeName {
            get {
                return ResourceManager.GetString("RecommendAttributeName", resourceCulture);
            }
        }
        
        public static string RecommendsSideNoteAttributeName {
            get {
                return ResourceManager.GetString("RecommendsSideNoteAttributeName", resourceCulture);
            }
        }
        
        public static string RecommendsSnoozeEncryptAttributeName {
            get {
                return ResourceManager.GetString("RecommendsSnoozeEncryptAttributeName", resourceCulture);
            }
        }
        
        public static string RecommendsSnoozeEncryptProtectAttributeName {
            get {
                return ResourceManager.GetString("RecommendsSnoozeEncryptProtectAttributeName", resourceCulture);
            }
        }
        
        public static string RecommendsSnoozeESignAttributeName {
            get {
                return ResourceManager.GetString("RecommendsSnoozeESignAttributeName", resourceCulture);
            }
        }
        
        public static string RecommendsSnoozeSideNoteAttributeName {
            get {
                return ResourceManager.GetString("RecommendsSnoozeSideNoteAttributeName", resourceCulture);
            }
        }
        
        public static string RecommendsSnoozeTrackAttributeName {
            get {
                return ResourceManager.GetString("RecommendsSnoozeTrackAttributeName", resourceCulture);
            }
        }
        
        public static string RecommendsTrackAttributeName {
            get {
                return ResourceManager.GetString("RecommendsTrackAttributeName", resourceCulture);
            }
        }
        
        public static string Red {
            get {
                return ResourceManager.GetString("Red", resourceCulture);
            }
        }
        
        public static string RedactMaskData {
            get {
                return ResourceManager.GetString("RedactMaskData", resourceCulture);
            }
        }
        
        public static string RedactMaskDataTooltip {
            get {
                return ResourceManager.GetString("RedactMaskDataTooltip", resourceCulture);
            }
        }
        
        public static string RedAttributeName {
            get {
                return ResourceManager.GetString("RedAttributeName", resourceCulture);
            }
        }
        
        public static string RedemptionInitFailure {
            get {
                return ResourceManager.GetString("RedemptionInitFailure", resourceCulture);
            }
        }
        
        public static string ReferenceCodeFormatAttributeName {
            get {
                return ResourceManager.GetString("ReferenceCodeFormatAttributeName", resourceCulture);
            }
        }
        
        public static string ReferenceOnly {
            get {
                return ResourceManager.GetString("ReferenceOnly", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Refresh {
            get {
                object obj = ResourceManager.GetObject("Refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string RefreshAttribteName {
            get {
                return ResourceManager.GetString("RefreshAttribteName", resourceCulture);
            }
        }
        
        public static string RefreshCapitalized {
            get {
                return ResourceManager.GetString("RefreshCapitalized", resourceCulture);
            }
        }
        
        public static string RefreshLanmeLioDefaultEmailTooltip {
            get {
                return ResourceManager.GetString("RefreshLanmeLioDefaultEmailTooltip", resourceCulture);
            }
        }
        
        public static string RegdataDoesntExist {
            get {
                return ResourceManager.GetString("RegdataDoesntExist", resourceCulture);
            }
        }
        
        public static string RegdataTxtPathNull {
            get {
                return ResourceManager.GetString("RegdataTxtPathNull", resourceCulture);
            }
        }
        
        public static string Register {
            get {
                return ResourceManager.GetString("Register", resourceCulture);
            }
        }
        
        public static string RegisteredMarked {
            get {
                return ResourceManager.GetString("RegisteredMarked", resourceCulture);
            }
        }
        
        public static string RegisteredUnmarked {
            get {
                return ResourceManager.GetString("RegisteredUnmarked", resourceCulture);
            }
        }
        
        public static string RegisteredUnmarkedAttributeName {
            get {
                return ResourceManager.GetString("RegisteredUnmarkedAttributeName", resourceCulture);
            }
        }
        
        public static string RegisterReply {
            get {
                return ResourceManager.GetString("RegisterReply", resourceCulture);
            }
        }
        
        public static string RegisterReplyOnByDefault {
            get {
                return ResourceManager.GetString("RegisterReplyOnByDefault", resourceCulture);
            }
        }
        
        public static string RegistrationDataAttachmentFile {
            get {
                return ResourceManager.GetString("RegistrationDataAttachmentFile", resourceCulture);
            }
        }
        
        public static string RegistrationResendActivation {
            get {
                return ResourceManager.GetString("RegistrationResendActivation", resourceCulture);
            }
        }
        
        public static string RegistrationText {
            get {
                return ResourceManager.GetString("RegistrationText", resourceCulture);
            }
        }
        
        public static string RegistryDoNotDisable {
            get {
                return ResourceManager.GetString("RegistryDoNotDisable", resourceCulture);
            }
        }
        
        public static string RegSettingPath {
            get {
                return ResourceManager.GetString("RegSettingPath", resourceCulture);
            }
        }
        
        public static string RememberPasswordAttributeName {
            get {
                return ResourceManager.GetString("RememberPasswordAttributeName", resourceCulture);
            }
        }
        
        public static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        public static string ReplyHijack {
            get {
                return ResourceManager.GetString("ReplyHijack", resourceCulture);
            }
        }
        
        public static string ReplyHijackTooltip {
            get {
                return ResourceManager.GetString("ReplyHijackTooltip", resourceCulture);
            }
        }
        
        public static string ReplyPrefix {
            get {
                return ResourceManager.GetString("ReplyPrefix", resourceCulture);
            }
        }
        
        public static string ReplyPrefix1 {
            get {
                return ResourceManager.GetString("ReplyPrefix1", resourceCulture);
            }
        }
        
        public static string ReplyWillBeRegistered {
            get {
                return ResourceManager.GetString("ReplyWillBeRegistered", resourceCulture);
            }
        }
        
        public static string Require {
            get {
                return ResourceManager.GetString("Require", resourceCulture);
            }
        }
        
        public static string RequireAttributeName {
            get {
                return ResourceManager.GetString("RequireAttributeName", resourceCulture);
            }
        }
        
        public static string RequiredAttributeName {
            get {
                return ResourceManager.GetString("RequiredAttributeName", resourceCulture);
            }
        }
        
        public static string Reset {
            get {
                return ResourceManager.GetString("Reset", resourceCulture);
            }
        }
        
        public static string ResetLanmeLioPasswordTooltip {
            get {
                return ResourceManager.GetString("ResetLanmeLioPasswordTooltip", resourceCulture);
            }
        }
        
        public static string ResetSnooze {
            get {
                return ResourceManager.GetString("ResetSnooze", resourceCulture);
            }
        }
        
        public static string RestoreDefaults {
            get {
                return ResourceManager.GetString("RestoreDefaults", resourceCulture);
            }
        }
        
        public static string RightRecipientRules {
            get {
                return ResourceManager.GetString("RightRecipientRules", resourceCulture);
            }
        }
        
        public static string RightRecipientSafeSenders {
            get {
                return ResourceManager.GetString("RightRecipientSafeSenders", resourceCulture);
            }
        }
        
        public static string RiskLevelGreen {
            get {
                return ResourceManager.GetString("RiskLevelGreen", resourceCulture);
            }
        }
        
        public static string RiskLevelRed {
            get {
                return ResourceManager.GetString("RiskLevelRed", resourceCulture);
            }
        }
        
        public static string RiskLevelYellow {
            get {
                return ResourceManager.GetString("RiskLevelYellow", resourceCulture);
            }
        }
        
        public static string SendUsingLanmeLioTrack {
            get {
                return ResourceManager.GetString("SendUsingLanmeLioTrack", resourceCulture);
            }
        }
        
        public static string SendUsingLanmeLioTransmissionEncryption {
            get {
                return ResourceManager.GetString("SendUsingLanmeLioTransmissionEncryption", resourceCulture);
            }
        }
        
        public static string SendUsingTransmissionESignEPaper {
            get {
                return ResourceManager.GetString("SendUsingTransmissionESignEPaper", resourceCulture);
            }
        }
        
        public static string SendUsingTransmissionESignOneClick {
            get {
                return ResourceManager.GetString("SendUsingTransmissionESignOneClick", resourceCulture);
            }
        }
        
        public static string SendUsingTransmissionESignSmartTags {
            get {
                return ResourceManager.GetString("SendUsingTransmissionESignSmartTags", resourceCulture);
            }
        }
        
        public static string SentItemsAttributeName {
            get {
                return ResourceManager.GetString("SentItemsAttributeName", resourceCulture);
            }
        }
        
        public static string SentItemsSubjectAppendix {
            get {
                return ResourceManager.GetString("SentItemsSubjectAppendix", resourceCulture);
            }
        }
        
        public static string SequentialSigningOptionText {
            get {
                return ResourceManager.GetString("SequentialSigningOptionText", resourceCulture);
            }
        }
        
        public static string ServiceAttributeName {
            get {
                return ResourceManager.GetString("ServiceAttributeName", resourceCulture);
            }
        }
        
        public static string ServiceEmailSign {
            get {
                return ResourceManager.GetString("ServiceEmailSign", resourceCulture);
            }
        }
        
        public static string ServiceHandSign {
            get {
                return ResourceManager.GetString("ServiceHandSign", resourceCulture);
            }
        }
        
        public static string ServiceLanguageLabel {
            get {
                return ResourceManager.GetString("ServiceLanguageLabel", resourceCulture);
            }
        }
        
        public static string ServiceTagSign {
            get {
                return ResourceManager.GetString("ServiceTagSign", resourceCulture);
            }
        }
        
        public static string SetExpiration {
            get {
                return ResourceManager.GetString("SetExpiration", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Settings_Fill_Icon_16X16 {
            get {
                object obj = ResourceManager.GetObject("Settings_Fill_Icon_16X16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Settings_Icon_20x20 {
            get {
                object obj = ResourceManager.GetObject("Settings_Icon_20x20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SevenDays {
            get {
                return ResourceManager.GetString("SevenDays", resourceCulture);
            }
        }
        
        public static string ShowAdvancedESignLink {
            get {
                return ResourceManager.GetString("ShowAdvancedESignLink", resourceCulture);
            }
        }
        
        public static string ShowAgainAttributeName {
            get {
                return ResourceManager.GetString("ShowAgainAttributeName", resourceCulture);
            }
        }
        
        public static string ShowMeThisAgain {
            get {
                return ResourceManager.GetString("ShowMeThisAgain", resourceCulture);
            }
        }
        
        public static string SideNote {
            get {
                return ResourceManager.GetString("SideNote", resourceCulture);
            }
        }
        
        public static string SideNoteAttributeName {
            get {
                return ResourceManager.GetString("SideNoteAttributeName", resourceCulture);
            }
        }
        
        public static string SideNoteLabel {
            get {
                return ResourceManager.GetString("SideNoteLabel", resourceCulture);
            }
        }
        
        public static string SideNotePlusInk {
            get {
                return ResourceManager.GetString("SideNotePlusInk", resourceCulture);
            }
        }
        
        public static string SideNotePromptText {
            get {
                return ResourceManager.GetString("SideNotePromptText", resourceCulture);
            }
        }
        
        public static string SideNoteTextBlank {
            get {
                return ResourceManager.GetString("SideNoteTextBlank", resourceCulture);
            }
        }
        
        public static string SideNoteTooltip {
            get {
                return ResourceManager.GetString("SideNoteTooltip", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SignatureBlank {
            get {
                object obj = ResourceManager.GetObject("SignatureBlank", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SignatureBlankLarge {
            get {
                object obj = ResourceManager.GetObject("SignatureBlankLarge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SignatureFileLabel {
            get {
                return ResourceManager.GetString("SignatureFileLabel", resourceCulture);
            }
        }
        
        public static string SignaturePad {
            get {
                return ResourceManager.GetString("SignaturePad", resourceCulture);
            }
        }
        
        public static string SignaturePadHTML {
            get {
                return ResourceManager.GetString("SignaturePadHTML", resourceCulture);
            }
        }
        
        public static string SignaturePadName {
            get {
                return ResourceManager.GetString("SignaturePadName", resourceCulture);
            }
        }
        
        public static string SignedBy {
            get {
                return ResourceManager.GetString("SignedBy", resourceCulture);
            }
        }
        
        public static string SignSequentially {
            get {
                return ResourceManager.GetString("SignSequentially", resourceCulture);
            }
        }
        
        public static string SignWithDigitalSeal {
            get {
                return ResourceManager.GetString("SignWithDigitalSeal", resourceCulture);
            }
        }
        
        public static string SimpleMAPIAttributeName {
            get {
                return ResourceManager.GetString("SimpleMAPIAttributeName", resourceCulture);
            }
        }
        
        public static string SixCharMinimum {
            get {
                return ResourceManager.GetString("SixCharMinimum", resourceCulture);
            }
        }
        
        public static string Sixty {
            get {
                return ResourceManager.GetString("Sixty", resourceCulture);
            }
        }
        
        public static string SizeAttributeName {
            get {
                return ResourceManager.GetString("SizeAttributeName", resourceCulture);
            }
        }
        
        public static string SmartTags {
            get {
                return ResourceManager.GetString("SmartTags", resourceCulture);
            }
        }
        
        public static string SmartTagsESign {
            get {
                return ResourceManager.GetString("SmartTagsESign", resourceCulture);
            }
        }
        
        public static string SMTP {
            get {
                return ResourceManager.GetString("SMTP", resourceCulture);
            }
        }
        
        public static string SocialSecurityAttributeName {
            get {
                return ResourceManager.GetString("SocialSecurityAttributeName", resourceCulture);
            }
        }
        
        public static string StandardSignMethod {
            get {
                return ResourceManager.GetString("StandardSignMethod", resourceCulture);
            }
        }
        
        public static string StartAttributeName {
            get {
                return ResourceManager.GetString("StartAttributeName", resourceCulture);
            }
        }
        
        public static string StoreSideNote {
            get {
                return ResourceManager.GetString("StoreSideNote", resourceCulture);
            }
        }
        
        public static string SubjectAttributeName {
            get {
                return ResourceManager.GetString("SubjectAttributeName", resourceCulture);
            }
        }
        
        public static string Submit {
            get {
                return ResourceManager.GetString("Submit", resourceCulture);
            }
        }
        
        public static string SupportLink {
            get {
                return ResourceManager.GetString("SupportLink", resourceCulture);
            }
        }
        
        public static string SupportRequest {
            get {
                return ResourceManager.GetString("SupportRequest", resourceCulture);
            }
        }
        
        public static string Symbol {
            get {
                return ResourceManager.GetString("Symbol", resourceCulture);
            }
        }
        
        public static string Synch {
            get {
                return ResourceManager.GetString("Synch", resourceCulture);
            }
        }
        
        public static string SystemPassword {
            get {
                return ResourceManager.GetString("SystemPassword", resourceCulture);
            }
        }
        
        public static string Tags {
            get {
                return ResourceManager.GetString("Tags", resourceCulture);
            }
        }
        
        public static string TagSignMethod {
            get {
                return ResourceManager.GetString("TagSignMethod", resourceCulture);
            }
        }
        
        public static string TextAttributeName {
            get {
                return ResourceManager.GetString("TextAttributeName", resourceCulture);
            }
        }
        
        public static string ThanksForSelectingLanmeLio {
            get {
                return ResourceManager.GetString("ThanksForSelectingLanmeLio", resourceCulture);
            }
        }
        
        public static string ThePasswordBelow {
            get {
                return ResourceManager.GetString("ThePasswordBelow", resourceCulture);
            }
        }
        
        public static string Thirty {
            get {
                return ResourceManager.GetString("Thirty", resourceCulture);
            }
        }
        
        public static string ThreadExceptionEventArgs {
            get {
                return ResourceManager.GetString("ThreadExceptionEventArgs", resourceCulture);
            }
        }
        
        public static string ThreatIntelligence {
            get {
                return ResourceManager.GetString("ThreatIntelligence", resourceCulture);
            }
        }
        
        public static string ThreatIntelligenceAIRecommends {
            get {
                return ResourceManager.GetString("ThreatIntelligenceAIRecommends", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap ThreatIntelligenceDisabled {
            get {
                object obj = ResourceManager.GetObject("ThreatIntelligenceDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ThreatIntelligenceEnabled {
            get {
                object obj = ResourceManager.GetObject("ThreatIntelligenceEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ThreatIntelligencePartiallyEnabled {
            get {
                object obj = ResourceManager.GetObject("ThreatIntelligencePartiallyEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ThreeSixtyFive {
            get {
                return ResourceManager.GetString("ThreeSixtyFive", resourceCulture);
            }
        }
        
        public static string ThrottleAttributeName {
            get {
                return ResourceManager.GetString("ThrottleAttributeName", resourceCulture);
            }
        }
        
        public static string TimePerView {
            get {
                return ResourceManager.GetString("TimePerView", resourceCulture);
            }
        }
        
        public static string TimePerViewAttributeName {
            get {
                return ResourceManager.GetString("TimePerViewAttributeName", resourceCulture);
            }
        }
        
        public static string To {
            get {
                return ResourceManager.GetString("To", resourceCulture);
            }
        }
        
        public static string ToList {
            get {
                return ResourceManager.GetString("ToList", resourceCulture);
            }
        }
        
        public static string TooManyRecipients {
            get {
                return ResourceManager.GetString("TooManyRecipients", resourceCulture);
            }
        }
        
        public static string Track {
            get {
                return ResourceManager.GetString("Track", resourceCulture);
            }
        }
        
        public static string TrackAndProve {
            get {
                return ResourceManager.GetString("TrackAndProve", resourceCulture);
            }
        }
        
        public static string TrackAndProveOptions {
            get {
                return ResourceManager.GetString("TrackAndProveOptions", resourceCulture);
            }
        }
        
        public static string TrackAttributeName {
            get {
                return ResourceManager.GetString("TrackAttributeName", resourceCulture);
            }
        }
        
        public static string TrackReaders {
            get {
                return ResourceManager.GetString("TrackReaders", resourceCulture);
            }
        }
        
        public static string TrackViews {
            get {
                return ResourceManager.GetString("TrackViews", resourceCulture);
            }
        }
        
        public static string TransmissionEncryption {
            get {
                return ResourceManager.GetString("TransmissionEncryption", resourceCulture);
            }
        }
        
        public static string TutorialURL {
            get {
                return ResourceManager.GetString("TutorialURL", resourceCulture);
            }
        }
        
        public static string TwentyFourHours {
            get {
                return ResourceManager.GetString("TwentyFourHours", resourceCulture);
            }
        }
        
        public static string UIDefaultSettings {
            get {
                return ResourceManager.GetString("UIDefaultSettings", resourceCulture);
            }
        }
        
        public static string UnableToDelete {
            get {
                return ResourceManager.GetString("UnableToDelete", resourceCulture);
            }
        }
        
        public static string UnableToSend {
            get {
                return ResourceManager.GetString("UnableToSend", resourceCulture);
            }
        }
        
        public static string UnhandledExceptionEventArgs {
            get {
                return ResourceManager.GetString("UnhandledExceptionEventArgs", resourceCulture);
            }
        }
        
        public static string UnmarkedNoBanner {
            get {
                return ResourceManager.GetString("UnmarkedNoBanner", resourceCulture);
            }
        }
        
        public static string UnmarkedOptions {
            get {
                return ResourceManager.GetString("UnmarkedOptions", resourceCulture);
            }
        }
        
        public static string UnmarkedPreSelected {
            get {
                return ResourceManager.GetString("UnmarkedPreSelected", resourceCulture);
            }
        }
        
        public static string UnsupportedByRDocs {
            get {
                return ResourceManager.GetString("UnsupportedByRDocs", resourceCulture);
            }
        }
        
        public static string UnsupportedByRSign {
            get {
                return ResourceManager.GetString("UnsupportedByRSign", resourceCulture);
            }
        }
        
        public static string UploadingToRDocs {
            get {
                return ResourceManager.GetString("UploadingToRDocs", resourceCulture);
            }
        }
        
        public static string UpperCase {
            get {
                return ResourceManager.GetString("UpperCase", resourceCulture);
            }
        }
        
        public static string UseContractsFolder {
            get {
                return ResourceManager.GetString("UseContractsFolder", resourceCulture);
            }
        }
        
        public static string UseLanmeLioActivitiesFolder {
            get {
                return ResourceManager.GetString("UseLanmeLioActivitiesFolder", resourceCulture);
            }
        }
        
        public static string UseLargeMailAutomatically {
            get {
                return ResourceManager.GetString("UseLargeMailAutomatically", resourceCulture);
            }
        }
        
        public static string UserAccount {
            get {
                return ResourceManager.GetString("UserAccount", resourceCulture);
            }
        }
        
        public static string UserDashboard {
            get {
                return ResourceManager.GetString("UserDashboard", resourceCulture);
            }
        }
        
        public static string UseReceiptsFolder {
            get {
                return ResourceManager.GetString("UseReceiptsFolder", resourceCulture);
            }
        }
        
        public static string UseSubjectStrings {
            get {
                return ResourceManager.GetString("UseSubjectStrings", resourceCulture);
            }
        }
        
        public static string VerballyCommunicatePassword {
            get {
                return ResourceManager.GetString("VerballyCommunicatePassword", resourceCulture);
            }
        }
        
        public static string VerifiedRecipientLookupTmeout {
            get {
                return ResourceManager.GetString("VerifiedRecipientLookupTmeout", resourceCulture);
            }
        }
        
        public static string VerifiedRecipientsAttributeName {
            get {
                return ResourceManager.GetString("VerifiedRecipientsAttributeName", resourceCulture);
            }
        }
        
        public static string VerifiedRecipListRefresh {
            get {
                return ResourceManager.GetString("VerifiedRecipListRefresh", resourceCulture);
            }
        }
        
        public static string ViewingLinkText {
            get {
                return ResourceManager.GetString("ViewingLinkText", resourceCulture);
            }
        }
        
        public static string ViewsAttributeName {
            get {
                return ResourceManager.GetString("ViewsAttributeName", resourceCulture);
            }
        }
        
        public static string ViewVerifiedRecips {
            get {
                return ResourceManager.GetString("ViewVerifiedRecips", resourceCulture);
            }
        }
        
        public static string WarningOutlookOffline {
            get {
                return ResourceManager.GetString("WarningOutlookOffline", resourceCulture);
            }
        }
        
        public static string WarningPKICompatibility {
            get {
                return ResourceManager.GetString("WarningPKICompatibility", resourceCulture);
            }
        }
        
        public static string Websites {
            get {
                return ResourceManager.GetString("Websites", resourceCulture);
            }
        }
        
        public static string WhalingForwardCautionMessage {
            get {
                return ResourceManager.GetString("WhalingForwardCautionMessage", resourceCulture);
            }
        }
        
        public static string WhalingForwardWarningMessage {
            get {
                return ResourceManager.GetString("WhalingForwardWarningMessage", resourceCulture);
            }
        }
        
        public static string WhalingReplyCautionMessage {
            get {
                return ResourceManager.GetString("WhalingReplyCautionMessage", resourceCulture);
            }
        }
        
        public static string WhalingReplyWarningMessage {
            get {
                return ResourceManager.GetString("WhalingReplyWarningMessage", resourceCulture);
            }
        }
        
        public static string WhenAttachmentSizeIsAbove {
            get {
                return ResourceManager.GetString("WhenAttachmentSizeIsAbove", resourceCulture);
            }
        }
        
        public static string WhereAttributename {
            get {
                return ResourceManager.GetString("WhereAttributename", resourceCulture);
            }
        }
        
        public static string WhoIsAttribute {
            get {
                return ResourceManager.GetString("WhoIsAttribute", resourceCulture);
            }
        }
        
        public static string WhoIsDataInfoList {
            get {
                return ResourceManager.GetString("WhoIsDataInfoList", resourceCulture);
            }
        }
        
        public static string WhoIsIANAAttribute {
            get {
                return ResourceManager.GetString("WhoIsIANAAttribute", resourceCulture);
            }
        }
        
        public static string WhoIsInfoList {
            get {
                return ResourceManager.GetString("WhoIsInfoList", resourceCulture);
            }
        }
        
        public static string WhoIsServerAttributeName {
            get {
                return ResourceManager.GetString("WhoIsServerAttributeName", resourceCulture);
            }
        }
        
        public static string Word {
            get {
                return ResourceManager.GetString("Word", resourceCulture);
            }
        }
        
        public static string WordAttributeName {
            get {
                return ResourceManager.GetString("WordAttributeName", resourceCulture);
            }
        }
        
        public static string WordDocExtension {
            get {
                return ResourceManager.GetString("WordDocExtension", resourceCulture);
            }
        }
        
        public static string WordDocxExtension {
            get {
                return ResourceManager.GetString("WordDocxExtension", resourceCulture);
            }
        }
        
        public static string XMLFileExtension {
            get {
                return ResourceManager.GetString("XMLFileExtension", resourceCulture);
            }
        }
        
        public static string XMLParseTrue {
            get {
                return ResourceManager.GetString("XMLParseTrue", resourceCulture);
            }
        }
        
        public static string XMLParseYes {
            get {
                return ResourceManager.GetString("XMLParseYes", resourceCulture);
            }
        }
        
        public static string XPostCleanMetadata {
            get {
                return ResourceManager.GetString("XPostCleanMetadata", resourceCulture);
            }
        }
        
        public static string RegistrationActivationText {
            get {
                return ResourceManager.GetString("RegistrationActivationText", resourceCulture);
            }
        }
        
        public static string SendUsingSideNote {
            get {
                return ResourceManager.GetString("SendUsingSideNote", resourceCulture);
            }
        }
        
        public static string DisableLanmeLioSideNoteRecommendations {
            get {
                return ResourceManager.GetString("DisableLanmeLioSideNoteRecommendations", resourceCulture);
            }
        }
        
        public static string LargeMailSendingPleaseWait {
            get {
                return ResourceManager.GetString("LargeMailSendingPleaseWait", resourceCulture);
            }
        }
    }
}
