namespace MinoZo.Properties {
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PurviewLabels {
            get {
                return ((string)(this["PurviewLabels"]));
            }
            set {
                this["PurviewLabels"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PurviewEnabled {
            get {
                return ((bool)(this["PurviewEnabled"]));
            }
            set {
                this["PurviewEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PurviewRequired {
            get {
                return ((bool)(this["PurviewRequired"]));
            }
            set {
                this["PurviewRequired"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int WhoIsLookupTimeout {
            get {
                return ((int)(this["WhoIsLookupTimeout"]));
            }
            set {
                this["WhoIsLookupTimeout"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowSendRegisteredButton {
            get {
                return ((bool)(this["ShowSendRegisteredButton"]));
            }
            set {
                this["ShowSendRegisteredButton"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowSendToRSignWarning {
            get {
                return ((bool)(this["ShowSendToRSignWarning"]));
            }
            set {
                this["ShowSendToRSignWarning"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowRDocsFileTypesWarning {
            get {
                return ((bool)(this["ShowRDocsFileTypesWarning"]));
            }
            set {
                this["ShowRDocsFileTypesWarning"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowSendToRDocsWarning {
            get {
                return ((bool)(this["ShowSendToRDocsWarning"]));
            }
            set {
                this["ShowSendToRDocsWarning"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LanmeLioRecommendsAsDefault {
            get {
                return ((bool)(this["LanmeLioRecommendsAsDefault"]));
            }
            set {
                this["LanmeLioRecommendsAsDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NonRegisterInternalHeaders {
            get {
                return ((bool)(this["NonRegisterInternalHeaders"]));
            }
            set {
                this["NonRegisterInternalHeaders"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NonRegisterInternalExtendedHeaders {
            get {
                return ((bool)(this["NonRegisterInternalExtendedHeaders"]));
            }
            set {
                this["NonRegisterInternalExtendedHeaders"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RDocsSendByFileShare {
            get {
                return ((bool)(this["RDocsSendByFileShare"]));
            }
            set {
                this["RDocsSendByFileShare"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int RDocsAccessControl {
            get {
                return ((int)(this["RDocsAccessControl"]));
            }
            set {
                this["RDocsAccessControl"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int RDocsExpirationDays {
            get {
                return ((int)(this["RDocsExpirationDays"]));
            }
            set {
                this["RDocsExpirationDays"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RDocsExpirationByDays {
            get {
                return ((bool)(this["RDocsExpirationByDays"]));
            }
            set {
                this["RDocsExpirationByDays"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SendUsingActiveTracker {
            get {
                return ((bool)(this["SendUsingActiveTracker"]));
            }
            set {
                this["SendUsingActiveTracker"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ActiveTrackingEnabled {
            get {
                return ((bool)(this["ActiveTrackingEnabled"]));
            }
            set {
                this["ActiveTrackingEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ActiveTrackingPreselected {
            get {
                return ((bool)(this["ActiveTrackingPreselected"]));
            }
            set {
                this["ActiveTrackingPreselected"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int ActiveTrackingNotification {
            get {
                return ((int)(this["ActiveTrackingNotification"]));
            }
            set {
                this["ActiveTrackingNotification"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public int ActiveTrackingIncludeAlert {
            get {
                return ((int)(this["ActiveTrackingIncludeAlert"]));
            }
            set {
                this["ActiveTrackingIncludeAlert"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ActiveTrackingSecurityThrottle {
            get {
                return ((int)(this["ActiveTrackingSecurityThrottle"]));
            }
            set {
                this["ActiveTrackingSecurityThrottle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LanmeLioActivitiesEnabled {
            get {
                return ((bool)(this["LanmeLioActivitiesEnabled"]));
            }
            set {
                this["LanmeLioActivitiesEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LanmeLioActivitiesGreen {
            get {
                return ((bool)(this["LanmeLioActivitiesGreen"]));
            }
            set {
                this["LanmeLioActivitiesGreen"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LanmeLioActivitiesYellow {
            get {
                return ((bool)(this["LanmeLioActivitiesYellow"]));
            }
            set {
                this["LanmeLioActivitiesYellow"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LanmeLioActivitiesRed {
            get {
                return ((bool)(this["LanmeLioActivitiesRed"]));
            }
            set {
                this["LanmeLioActivitiesRed"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LeaveDeliveryFailureReceipts {
            get {
                return ((bool)(this["LeaveDeliveryFailureReceipts"]));
            }
            set {
                this["LeaveDeliveryFailureReceipts"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowAttachmentWarning {
            get {
                return ((bool)(this["ShowAttachmentWarning"]));
            }
            set {
                this["ShowAttachmentWarning"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RSignAuthenticationToken {
            get {
                return ((string)(this["RSignAuthenticationToken"]));
            }
            set {
                this["RSignAuthenticationToken"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool StoreSideNote {
            get {
                return ((bool)(this["StoreSideNote"]));
            }
            set {
                this["StoreSideNote"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EncryptionPasswordRetention {
            get {
                return ((bool)(this["EncryptionPasswordRetention"]));
            }
            set {
                this["EncryptionPasswordRetention"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LanmeLioRequiresPasswordEnabled {
            get {
                return ((bool)(this["LanmeLioRequiresPasswordEnabled"]));
            }
            set {
                this["LanmeLioRequiresPasswordEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Insert a unique password")]
        public string LanmeLioRequiresPasswordPrompt {
            get {
                return ((string)(this["LanmeLioRequiresPasswordPrompt"]));
            }
            set {
                this["LanmeLioRequiresPasswordPrompt"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int LanmeLioRequiresPasswordLength {
            get {
                return ((int)(this["LanmeLioRequiresPasswordLength"]));
            }
            set {
                this["LanmeLioRequiresPasswordLength"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LanmeLioRequiresPasswordNumber {
            get {
                return ((bool)(this["LanmeLioRequiresPasswordNumber"]));
            }
            set {
                this["LanmeLioRequiresPasswordNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LanmeLioRequiresPasswordSymbol {
            get {
                return ((bool)(this["LanmeLioRequiresPasswordSymbol"]));
            }
            set {
                this["LanmeLioRequiresPasswordSymbol"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LanmeLioRequiresPasswordUpperCase {
            get {
                return ((bool)(this["LanmeLioRequiresPasswordUpperCase"]));
            }
            set {
                this["LanmeLioRequiresPasswordUpperCase"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RightRecipientThreshold {
            get {
                return ((int)(this["RightRecipientThreshold"]));
            }
            set {
                this["RightRecipientThreshold"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RightRecipientTrack {
            get {
                return ((bool)(this["RightRecipientTrack"]));
            }
            set {
                this["RightRecipientTrack"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RightRecipientEncrypt {
            get {
                return ((bool)(this["RightRecipientEncrypt"]));
            }
            set {
                this["RightRecipientEncrypt"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RightRecipientESign {
            get {
                return ((bool)(this["RightRecipientESign"]));
            }
            set {
                this["RightRecipientESign"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RightRecipientUnmarked {
            get {
                return ((bool)(this["RightRecipientUnmarked"]));
            }
            set {
                this["RightRecipientUnmarked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RightRecipientFileShare {
            get {
                return ((bool)(this["RightRecipientFileShare"]));
            }
            set {
                this["RightRecipientFileShare"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MarkedUnmarkedSecureEnabled {
            get {
                return ((bool)(this["MarkedUnmarkedSecureEnabled"]));
            }
            set {
                this["MarkedUnmarkedSecureEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RememberPassword {
            get {
                return ((bool)(this["RememberPassword"]));
            }
            set {
                this["RememberPassword"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EmailPassword {
            get {
                return ((bool)(this["EmailPassword"]));
            }
            set {
                this["EmailPassword"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Insert a unique password")]
        public string PasswordPrompt {
            get {
                return ((string)(this["PasswordPrompt"]));
            }
            set {
                this["PasswordPrompt"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PasswordUpperCase {
            get {
                return ((bool)(this["PasswordUpperCase"]));
            }
            set {
                this["PasswordUpperCase"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PasswordNumber {
            get {
                return ((bool)(this["PasswordNumber"]));
            }
            set {
                this["PasswordNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PasswordSymbol {
            get {
                return ((bool)(this["PasswordSymbol"]));
            }
            set {
                this["PasswordSymbol"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int PasswordLength {
            get {
                return ((int)(this["PasswordLength"]));
            }
            set {
                this["PasswordLength"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DataShieldEnabled {
            get {
                return ((bool)(this["DataShieldEnabled"]));
            }
            set {
                this["DataShieldEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int RecipientListRefresh {
            get {
                return ((int)(this["RecipientListRefresh"]));
            }
            set {
                this["RecipientListRefresh"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DisappearingInkEncrypt {
            get {
                return ((bool)(this["DisappearingInkEncrypt"]));
            }
            set {
                this["DisappearingInkEncrypt"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DisappearingInkEnabled {
            get {
                return ((bool)(this["DisappearingInkEnabled"]));
            }
            set {
                this["DisappearingInkEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DisappearingInkDefault {
            get {
                return ((bool)(this["DisappearingInkDefault"]));
            }
            set {
                this["DisappearingInkDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Click to view the private message")]
        public string DisappearingInkLinkText {
            get {
                return ((string)(this["DisappearingInkLinkText"]));
            }
            set {
                this["DisappearingInkLinkText"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int DisappearingInkViews {
            get {
                return ((int)(this["DisappearingInkViews"]));
            }
            set {
                this["DisappearingInkViews"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int DisappearingInkViewTime {
            get {
                return ((int)(this["DisappearingInkViewTime"]));
            }
            set {
                this["DisappearingInkViewTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.DateTime RecommendsEncryptProtectReenableTime {
            get {
                return ((global::System.DateTime)(this["RecommendsEncryptProtectReenableTime"]));
            }
            set {
                this["RecommendsEncryptProtectReenableTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.DateTime RecommendsEncryptMessageReenableTime {
            get {
                return ((global::System.DateTime)(this["RecommendsEncryptMessageReenableTime"]));
            }
            set {
                this["RecommendsEncryptMessageReenableTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.DateTime RecommendsEncryptTransmissionReenableTime {
            get {
                return ((global::System.DateTime)(this["RecommendsEncryptTransmissionReenableTime"]));
            }
            set {
                this["RecommendsEncryptTransmissionReenableTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.DateTime RecommendsESignTagsReenableTime {
            get {
                return ((global::System.DateTime)(this["RecommendsESignTagsReenableTime"]));
            }
            set {
                this["RecommendsESignTagsReenableTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.DateTime RecommendsESignOneClickReenableTime {
            get {
                return ((global::System.DateTime)(this["RecommendsESignOneClickReenableTime"]));
            }
            set {
                this["RecommendsESignOneClickReenableTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.DateTime RecommendsESignEPaperReenableTime {
            get {
                return ((global::System.DateTime)(this["RecommendsESignEPaperReenableTime"]));
            }
            set {
                this["RecommendsESignEPaperReenableTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.DateTime RecommendsSideNoteReenableTime {
            get {
                return ((global::System.DateTime)(this["RecommendsSideNoteReenableTime"]));
            }
            set {
                this["RecommendsSideNoteReenableTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.DateTime RecommendsTrackReenableTime {
            get {
                return ((global::System.DateTime)(this["RecommendsTrackReenableTime"]));
            }
            set {
                this["RecommendsTrackReenableTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RecommendsEncryptTransmissionEnabled {
            get {
                return ((bool)(this["RecommendsEncryptTransmissionEnabled"]));
            }
            set {
                this["RecommendsEncryptTransmissionEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RecommendsEncryptMessageEnabled {
            get {
                return ((bool)(this["RecommendsEncryptMessageEnabled"]));
            }
            set {
                this["RecommendsEncryptMessageEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RecommendsESignOneClickEnabled {
            get {
                return ((bool)(this["RecommendsESignOneClickEnabled"]));
            }
            set {
                this["RecommendsESignOneClickEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RecommendsESignEPaperEnabled {
            get {
                return ((bool)(this["RecommendsESignEPaperEnabled"]));
            }
            set {
                this["RecommendsESignEPaperEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RecommendsESignTagsEnabled {
            get {
                return ((bool)(this["RecommendsESignTagsEnabled"]));
            }
            set {
                this["RecommendsESignTagsEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RecommenderName {
            get {
                return ((string)(this["RecommenderName"]));
            }
            set {
                this["RecommenderName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AdvancedSendMarked {
            get {
                return ((bool)(this["AdvancedSendMarked"]));
            }
            set {
                this["AdvancedSendMarked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AdvancedSendUnmarked {
            get {
                return ((bool)(this["AdvancedSendUnmarked"]));
            }
            set {
                this["AdvancedSendUnmarked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AdvancedSendEncrypt {
            get {
                return ((bool)(this["AdvancedSendEncrypt"]));
            }
            set {
                this["AdvancedSendEncrypt"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AdvancedSendESign {
            get {
                return ((bool)(this["AdvancedSendESign"]));
            }
            set {
                this["AdvancedSendESign"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AdvancedSendUnmarkedActiveTracker {
            get {
                return ((bool)(this["AdvancedSendUnmarkedActiveTracker"]));
            }
            set {
                this["AdvancedSendUnmarkedActiveTracker"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SafeSendersFileLocationEdit {
            get {
                return ((bool)(this["SafeSendersFileLocationEdit"]));
            }
            set {
                this["SafeSendersFileLocationEdit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowSafeSendersButton {
            get {
                return ((bool)(this["ShowSafeSendersButton"]));
            }
            set {
                this["ShowSafeSendersButton"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SafeSendersFileLocation {
            get {
                return ((string)(this["SafeSendersFileLocation"]));
            }
            set {
                this["SafeSendersFileLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LanmeLioRecommendsFileLocation {
            get {
                return ((string)(this["LanmeLioRecommendsFileLocation"]));
            }
            set {
                this["LanmeLioRecommendsFileLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RecommendsSnoozeTrack {
            get {
                return ((bool)(this["RecommendsSnoozeTrack"]));
            }
            set {
                this["RecommendsSnoozeTrack"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RecommendsSnoozeEncrypt {
            get {
                return ((bool)(this["RecommendsSnoozeEncrypt"]));
            }
            set {
                this["RecommendsSnoozeEncrypt"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RecommendsSnoozeESign {
            get {
                return ((bool)(this["RecommendsSnoozeESign"]));
            }
            set {
                this["RecommendsSnoozeESign"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RecommendsSnoozeSideNote {
            get {
                return ((bool)(this["RecommendsSnoozeSideNote"]));
            }
            set {
                this["RecommendsSnoozeSideNote"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RecommendsTrackEnabled {
            get {
                return ((bool)(this["RecommendsTrackEnabled"]));
            }
            set {
                this["RecommendsTrackEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RecommendsTrackTimedEnabled {
            get {
                return ((bool)(this["RecommendsTrackTimedEnabled"]));
            }
            set {
                this["RecommendsTrackTimedEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RecommendsEncryptProtectEnabled {
            get {
                return ((bool)(this["RecommendsEncryptProtectEnabled"]));
            }
            set {
                this["RecommendsEncryptProtectEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RecommendsEncryptProtectTimedEnabled {
            get {
                return ((bool)(this["RecommendsEncryptProtectTimedEnabled"]));
            }
            set {
                this["RecommendsEncryptProtectTimedEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RecommendsSnoozeEncryptProtect {
            get {
                return ((bool)(this["RecommendsSnoozeEncryptProtect"]));
            }
            set {
                this["RecommendsSnoozeEncryptProtect"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RecommendsEncryptEnabled {
            get {
                return ((bool)(this["RecommendsEncryptEnabled"]));
            }
            set {
                this["RecommendsEncryptEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RecommendsESignEnabled {
            get {
                return ((bool)(this["RecommendsESignEnabled"]));
            }
            set {
                this["RecommendsESignEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RecommendsSideNoteEnabled {
            get {
                return ((bool)(this["RecommendsSideNoteEnabled"]));
            }
            set {
                this["RecommendsSideNoteEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RecommendsSideNoteTimedEnabled {
            get {
                return ((bool)(this["RecommendsSideNoteTimedEnabled"]));
            }
            set {
                this["RecommendsSideNoteTimedEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnterpriseDeployment {
            get {
                return ((bool)(this["EnterpriseDeployment"]));
            }
            set {
                this["EnterpriseDeployment"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MessagesRemaining {
            get {
                return ((bool)(this["MessagesRemaining"]));
            }
            set {
                this["MessagesRemaining"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpgradeLink {
            get {
                return ((bool)(this["UpgradeLink"]));
            }
            set {
                this["UpgradeLink"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyIP {
            get {
                return ((string)(this["ProxyIP"]));
            }
            set {
                this["ProxyIP"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyPort {
            get {
                return ((string)(this["ProxyPort"]));
            }
            set {
                this["ProxyPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyAuth {
            get {
                return ((string)(this["ProxyAuth"]));
            }
            set {
                this["ProxyAuth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyUserName {
            get {
                return ((string)(this["ProxyUserName"]));
            }
            set {
                this["ProxyUserName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyPassword {
            get {
                return ((string)(this["ProxyPassword"]));
            }
            set {
                this["ProxyPassword"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Portal Default")]
        public string ServiceLanguage {
            get {
                return ((string)(this["ServiceLanguage"]));
            }
            set {
                this["ServiceLanguage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ServiceLanguageCode {
            get {
                return ((string)(this["ServiceLanguageCode"]));
            }
            set {
                this["ServiceLanguageCode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LogFilePath {
            get {
                return ((string)(this["LogFilePath"]));
            }
            set {
                this["LogFilePath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SendingData {
            get {
                return ((string)(this["SendingData"]));
            }
            set {
                this["SendingData"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AcknowledgementsDefault {
            get {
                return ((bool)(this["AcknowledgementsDefault"]));
            }
            set {
                this["AcknowledgementsDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseReceiptsFolder {
            get {
                return ((bool)(this["UseReceiptsFolder"]));
            }
            set {
                this["UseReceiptsFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowOfflineDialog {
            get {
                return ((bool)(this["ShowOfflineDialog"]));
            }
            set {
                this["ShowOfflineDialog"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UnmarkedDefault {
            get {
                return ((bool)(this["UnmarkedDefault"]));
            }
            set {
                this["UnmarkedDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1033")]
        public int LanguageCode {
            get {
                return ((int)(this["LanguageCode"]));
            }
            set {
                this["LanguageCode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RegisterReplyDefault {
            get {
                return ((bool)(this["RegisterReplyDefault"]));
            }
            set {
                this["RegisterReplyDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool OfficePDFDefault {
            get {
                return ((bool)(this["OfficePDFDefault"]));
            }
            set {
                this["OfficePDFDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool OfficeMetadataCleanEnabled {
            get {
                return ((bool)(this["OfficeMetadataCleanEnabled"]));
            }
            set {
                this["OfficeMetadataCleanEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool OfficeMetadataCleanDefault {
            get {
                return ((bool)(this["OfficeMetadataCleanDefault"]));
            }
            set {
                this["OfficeMetadataCleanDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ZipDefault {
            get {
                return ((bool)(this["ZipDefault"]));
            }
            set {
                this["ZipDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SendOptionsExpanded {
            get {
                return ((bool)(this["SendOptionsExpanded"]));
            }
            set {
                this["SendOptionsExpanded"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FirstRun {
            get {
                return ((bool)(this["FirstRun"]));
            }
            set {
                this["FirstRun"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AcknowledgementsEnabled {
            get {
                return ((bool)(this["AcknowledgementsEnabled"]));
            }
            set {
                this["AcknowledgementsEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReceiptsFolderEnabled {
            get {
                return ((bool)(this["ReceiptsFolderEnabled"]));
            }
            set {
                this["ReceiptsFolderEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SendSecureOnlyDefault {
            get {
                return ((bool)(this["SendSecureOnlyDefault"]));
            }
            set {
                this["SendSecureOnlyDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoPasswordEnabled {
            get {
                return ((bool)(this["AutoPasswordEnabled"]));
            }
            set {
                this["AutoPasswordEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UnmarkedEnabled {
            get {
                return ((bool)(this["UnmarkedEnabled"]));
            }
            set {
                this["UnmarkedEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SideNoteEnabled {
            get {
                return ((bool)(this["SideNoteEnabled"]));
            }
            set {
                this["SideNoteEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool OfficePDFEnabled {
            get {
                return ((bool)(this["OfficePDFEnabled"]));
            }
            set {
                this["OfficePDFEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ZipEnabled {
            get {
                return ((bool)(this["ZipEnabled"]));
            }
            set {
                this["ZipEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool eSignOffHandSignEnabled {
            get {
                return ((bool)(this["eSignOffHandSignEnabled"]));
            }
            set {
                this["eSignOffHandSignEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool eSignOffMouseSignEnabled {
            get {
                return ((bool)(this["eSignOffMouseSignEnabled"]));
            }
            set {
                this["eSignOffMouseSignEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RegisterReplyEnabled {
            get {
                return ((bool)(this["RegisterReplyEnabled"]));
            }
            set {
                this["RegisterReplyEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool OptionsPanelEnabled {
            get {
                return ((bool)(this["OptionsPanelEnabled"]));
            }
            set {
                this["OptionsPanelEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SendOptionsExpandEnabled {
            get {
                return ((bool)(this["SendOptionsExpandEnabled"]));
            }
            set {
                this["SendOptionsExpandEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DigitalSealEnabled {
            get {
                return ((bool)(this["DigitalSealEnabled"]));
            }
            set {
                this["DigitalSealEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DigitalSealDefault {
            get {
                return ((bool)(this["DigitalSealDefault"]));
            }
            set {
                this["DigitalSealDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LanguageEnabled {
            get {
                return ((bool)(this["LanguageEnabled"]));
            }
            set {
                this["LanguageEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DistributorCodeEnabled {
            get {
                return ((bool)(this["DistributorCodeEnabled"]));
            }
            set {
                this["DistributorCodeEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DistributorCode {
            get {
                return ((string)(this["DistributorCode"]));
            }
            set {
                this["DistributorCode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ReferenceCode {
            get {
                return ((string)(this["ReferenceCode"]));
            }
            set {
                this["ReferenceCode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReferenceCodeEnabled {
            get {
                return ((bool)(this["ReferenceCodeEnabled"]));
            }
            set {
                this["ReferenceCodeEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ReferenceCodeRequired {
            get {
                return ((bool)(this["ReferenceCodeRequired"]));
            }
            set {
                this["ReferenceCodeRequired"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string ReferenceCodeFormat {
            get {
                return ((string)(this["ReferenceCodeFormat"]));
            }
            set {
                this["ReferenceCodeFormat"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReferenceCodeDefault {
            get {
                return ((bool)(this["ReferenceCodeDefault"]));
            }
            set {
                this["ReferenceCodeDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SendOptionsExpandEditable {
            get {
                return ((bool)(this["SendOptionsExpandEditable"]));
            }
            set {
                this["SendOptionsExpandEditable"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UnmarkedPreselectEnabled {
            get {
                return ((bool)(this["UnmarkedPreselectEnabled"]));
            }
            set {
                this["UnmarkedPreselectEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UnmarkedPreselectDefault {
            get {
                return ((bool)(this["UnmarkedPreselectDefault"]));
            }
            set {
                this["UnmarkedPreselectDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SideNoteDefault {
            get {
                return ((bool)(this["SideNoteDefault"]));
            }
            set {
                this["SideNoteDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConvertPDFPreselectEnabled {
            get {
                return ((bool)(this["ConvertPDFPreselectEnabled"]));
            }
            set {
                this["ConvertPDFPreselectEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ConvertPDFPreselectDefault {
            get {
                return ((bool)(this["ConvertPDFPreselectDefault"]));
            }
            set {
                this["ConvertPDFPreselectDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MetaScrubPreselectEnabled {
            get {
                return ((bool)(this["MetaScrubPreselectEnabled"]));
            }
            set {
                this["MetaScrubPreselectEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MetaScrubPreselectDefault {
            get {
                return ((bool)(this["MetaScrubPreselectDefault"]));
            }
            set {
                this["MetaScrubPreselectDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ZipPreselectDefault {
            get {
                return ((bool)(this["ZipPreselectDefault"]));
            }
            set {
                this["ZipPreselectDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ZipPreselectEnabled {
            get {
                return ((bool)(this["ZipPreselectEnabled"]));
            }
            set {
                this["ZipPreselectEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoPasswordDefault {
            get {
                return ((bool)(this["AutoPasswordDefault"]));
            }
            set {
                this["AutoPasswordDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SecurMailStandardLocalDefault {
            get {
                return ((bool)(this["SecurMailStandardLocalDefault"]));
            }
            set {
                this["SecurMailStandardLocalDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SecurMailStandardLocalEnabled {
            get {
                return ((bool)(this["SecurMailStandardLocalEnabled"]));
            }
            set {
                this["SecurMailStandardLocalEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SecurMailAdvancedTLSDefault {
            get {
                return ((bool)(this["SecurMailAdvancedTLSDefault"]));
            }
            set {
                this["SecurMailAdvancedTLSDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SecurMailAdvancedTLSEnabled {
            get {
                return ((bool)(this["SecurMailAdvancedTLSEnabled"]));
            }
            set {
                this["SecurMailAdvancedTLSEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SecurMailPreselectDefault {
            get {
                return ((bool)(this["SecurMailPreselectDefault"]));
            }
            set {
                this["SecurMailPreselectDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SecurMailPreselectEnabled {
            get {
                return ((bool)(this["SecurMailPreselectEnabled"]));
            }
            set {
                this["SecurMailPreselectEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool eSignOffPreselectDefault {
            get {
                return ((bool)(this["eSignOffPreselectDefault"]));
            }
            set {
                this["eSignOffPreselectDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool eSignOffPreselectEnabled {
            get {
                return ((bool)(this["eSignOffPreselectEnabled"]));
            }
            set {
                this["eSignOffPreselectEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool eSignOffCapabilityDefault {
            get {
                return ((bool)(this["eSignOffCapabilityDefault"]));
            }
            set {
                this["eSignOffCapabilityDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool eSignOffCapabilityEnabled {
            get {
                return ((bool)(this["eSignOffCapabilityEnabled"]));
            }
            set {
                this["eSignOffCapabilityEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool eSignOffHandSignDefault {
            get {
                return ((bool)(this["eSignOffHandSignDefault"]));
            }
            set {
                this["eSignOffHandSignDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool eSignOffMouseSignDefault {
            get {
                return ((bool)(this["eSignOffMouseSignDefault"]));
            }
            set {
                this["eSignOffMouseSignDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RegisterReplyPreselectEnabled {
            get {
                return ((bool)(this["RegisterReplyPreselectEnabled"]));
            }
            set {
                this["RegisterReplyPreselectEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RegisterReplyPreselectDefault {
            get {
                return ((bool)(this["RegisterReplyPreselectDefault"]));
            }
            set {
                this["RegisterReplyPreselectDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DigitalSealPreselectDefault {
            get {
                return ((bool)(this["DigitalSealPreselectDefault"]));
            }
            set {
                this["DigitalSealPreselectDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DigitalSealPreselectEnabled {
            get {
                return ((bool)(this["DigitalSealPreselectEnabled"]));
            }
            set {
                this["DigitalSealPreselectEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SystemGeneratedPasswordDefault {
            get {
                return ((bool)(this["SystemGeneratedPasswordDefault"]));
            }
            set {
                this["SystemGeneratedPasswordDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SystemGeneratedPasswordEnabled {
            get {
                return ((bool)(this["SystemGeneratedPasswordEnabled"]));
            }
            set {
                this["SystemGeneratedPasswordEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PDFData {
            get {
                return ((string)(this["PDFData"]));
            }
            set {
                this["PDFData"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DigitalSealAddress {
            get {
                return ((string)(this["DigitalSealAddress"]));
            }
            set {
                this["DigitalSealAddress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UserAccount {
            get {
                return ((string)(this["UserAccount"]));
            }
            set {
                this["UserAccount"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ReferenceCodeFileLocation {
            get {
                return ((string)(this["ReferenceCodeFileLocation"]));
            }
            set {
                this["ReferenceCodeFileLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientCodeDefault {
            get {
                return ((string)(this["ClientCodeDefault"]));
            }
            set {
                this["ClientCodeDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool eSignOffDefaultMouseSignDefault {
            get {
                return ((bool)(this["eSignOffDefaultMouseSignDefault"]));
            }
            set {
                this["eSignOffDefaultMouseSignDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("HandSign")]
        public string eSignOffDefaultMethodSelection {
            get {
                return ((string)(this["eSignOffDefaultMethodSelection"]));
            }
            set {
                this["eSignOffDefaultMethodSelection"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseSendRegisteredButton {
            get {
                return ((bool)(this["UseSendRegisteredButton"]));
            }
            set {
                this["UseSendRegisteredButton"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReferenceCodeSubjectEnabled {
            get {
                return ((bool)(this["ReferenceCodeSubjectEnabled"]));
            }
            set {
                this["ReferenceCodeSubjectEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ReferencecodeSubjectDefault {
            get {
                return ((bool)(this["ReferencecodeSubjectDefault"]));
            }
            set {
                this["ReferencecodeSubjectDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("en")]
        public string LanguageString {
            get {
                return ((string)(this["LanguageString"]));
            }
            set {
                this["LanguageString"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool eSignOffDefaultTagSignDefault {
            get {
                return ((bool)(this["eSignOffDefaultTagSignDefault"]));
            }
            set {
                this["eSignOffDefaultTagSignDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool eSignOffTagSignDefault {
            get {
                return ((bool)(this["eSignOffTagSignDefault"]));
            }
            set {
                this["eSignOffTagSignDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool eSignOffTagSignEnabled {
            get {
                return ((bool)(this["eSignOffTagSignEnabled"]));
            }
            set {
                this["eSignOffTagSignEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool eSignOffDefaultHandSignDefault {
            get {
                return ((bool)(this["eSignOffDefaultHandSignDefault"]));
            }
            set {
                this["eSignOffDefaultHandSignDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SignaturePadEnabledEnabled {
            get {
                return ((bool)(this["SignaturePadEnabledEnabled"]));
            }
            set {
                this["SignaturePadEnabledEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SignaturePadEnabledDefault {
            get {
                return ((bool)(this["SignaturePadEnabledDefault"]));
            }
            set {
                this["SignaturePadEnabledDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SignaturePadUsePreselectDefault {
            get {
                return ((bool)(this["SignaturePadUsePreselectDefault"]));
            }
            set {
                this["SignaturePadUsePreselectDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SignaturePadUsePreselectEnabled {
            get {
                return ((bool)(this["SignaturePadUsePreselectEnabled"]));
            }
            set {
                this["SignaturePadUsePreselectEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SignaturePadName {
            get {
                return ((string)(this["SignaturePadName"]));
            }
            set {
                this["SignaturePadName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SecureEcontractPreselectDefault {
            get {
                return ((bool)(this["SecureEcontractPreselectDefault"]));
            }
            set {
                this["SecureEcontractPreselectDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SecureEcontractPreselectEnabled {
            get {
                return ((bool)(this["SecureEcontractPreselectEnabled"]));
            }
            set {
                this["SecureEcontractPreselectEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowMinoZoUserInterface {
            get {
                return ((bool)(this["ShowMinoZoUserInterface"]));
            }
            set {
                this["ShowMinoZoUserInterface"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowPricingInformationDialog {
            get {
                return ((bool)(this["ShowPricingInformationDialog"]));
            }
            set {
                this["ShowPricingInformationDialog"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowAppsButton {
            get {
                return ((bool)(this["ShowAppsButton"]));
            }
            set {
                this["ShowAppsButton"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowLanmeLioDialogBox {
            get {
                return ((bool)(this["ShowLanmeLioDialogBox"]));
            }
            set {
                this["ShowLanmeLioDialogBox"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PricingInformationDialogText {
            get {
                return ((string)(this["PricingInformationDialogText"]));
            }
            set {
                this["PricingInformationDialogText"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PricingDialogShowAgain {
            get {
                return ((bool)(this["PricingDialogShowAgain"]));
            }
            set {
                this["PricingDialogShowAgain"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DomainExtension {
            get {
                return ((string)(this["DomainExtension"]));
            }
            set {
                this["DomainExtension"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string eSignOffOnlyService {
            get {
                return ((string)(this["eSignOffOnlyService"]));
            }
            set {
                this["eSignOffOnlyService"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool eSignOffOnlyEnabled {
            get {
                return ((bool)(this["eSignOffOnlyEnabled"]));
            }
            set {
                this["eSignOffOnlyEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool eSignOffNeedsAttachment {
            get {
                return ((bool)(this["eSignOffNeedsAttachment"]));
            }
            set {
                this["eSignOffNeedsAttachment"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SendButtonSeal {
            get {
                return ((bool)(this["SendButtonSeal"]));
            }
            set {
                this["SendButtonSeal"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SendButtonSealBanner {
            get {
                return ((bool)(this["SendButtonSealBanner"]));
            }
            set {
                this["SendButtonSealBanner"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LargeMailSendDialogPreselectDefault {
            get {
                return ((bool)(this["LargeMailSendDialogPreselectDefault"]));
            }
            set {
                this["LargeMailSendDialogPreselectDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LargeMailSendDialogPreselectEnabled {
            get {
                return ((bool)(this["LargeMailSendDialogPreselectEnabled"]));
            }
            set {
                this["LargeMailSendDialogPreselectEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LargeMailAutosendEnabled {
            get {
                return ((bool)(this["LargeMailAutosendEnabled"]));
            }
            set {
                this["LargeMailAutosendEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int LargeMailAutosendSize {
            get {
                return ((int)(this["LargeMailAutosendSize"]));
            }
            set {
                this["LargeMailAutosendSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LargeMailEnabled {
            get {
                return ((bool)(this["LargeMailEnabled"]));
            }
            set {
                this["LargeMailEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LargeMailDefault {
            get {
                return ((bool)(this["LargeMailDefault"]));
            }
            set {
                this["LargeMailDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LargeMailAutosendDefault {
            get {
                return ((bool)(this["LargeMailAutosendDefault"]));
            }
            set {
                this["LargeMailAutosendDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LargeMailEmailAddress {
            get {
                return ((string)(this["LargeMailEmailAddress"]));
            }
            set {
                this["LargeMailEmailAddress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LargeMailPassword {
            get {
                return ((string)(this["LargeMailPassword"]));
            }
            set {
                this["LargeMailPassword"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LargeMailAuthenticationToken {
            get {
                return ((string)(this["LargeMailAuthenticationToken"]));
            }
            set {
                this["LargeMailAuthenticationToken"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NonRegisterInternal {
            get {
                return ((bool)(this["NonRegisterInternal"]));
            }
            set {
                this["NonRegisterInternal"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NonRegisterInternalDomains {
            get {
                return ((string)(this["NonRegisterInternalDomains"]));
            }
            set {
                this["NonRegisterInternalDomains"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NonRegisterInternalExtended {
            get {
                return ((bool)(this["NonRegisterInternalExtended"]));
            }
            set {
                this["NonRegisterInternalExtended"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NonRegisterInternalExtendedDomains {
            get {
                return ((string)(this["NonRegisterInternalExtendedDomains"]));
            }
            set {
                this["NonRegisterInternalExtendedDomains"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SendButtonSealInternal {
            get {
                return ((bool)(this["SendButtonSealInternal"]));
            }
            set {
                this["SendButtonSealInternal"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SendButtonSealDomains {
            get {
                return ((string)(this["SendButtonSealDomains"]));
            }
            set {
                this["SendButtonSealDomains"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowMinoZoLogoOnForms {
            get {
                return ((bool)(this["ShowMinoZoLogoOnForms"]));
            }
            set {
                this["ShowMinoZoLogoOnForms"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SecureFullEnabled {
            get {
                return ((bool)(this["SecureFullEnabled"]));
            }
            set {
                this["SecureFullEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SendRegisteredOnlyDefault {
            get {
                return ((bool)(this["SendRegisteredOnlyDefault"]));
            }
            set {
                this["SendRegisteredOnlyDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SendRegisteredSecureOnlyDefault {
            get {
                return ((bool)(this["SendRegisteredSecureOnlyDefault"]));
            }
            set {
                this["SendRegisteredSecureOnlyDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SecureFullSystemPassword {
            get {
                return ((bool)(this["SecureFullSystemPassword"]));
            }
            set {
                this["SecureFullSystemPassword"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SecureFullEmailPassword {
            get {
                return ((bool)(this["SecureFullEmailPassword"]));
            }
            set {
                this["SecureFullEmailPassword"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseSubjectStrings {
            get {
                return ((bool)(this["UseSubjectStrings"]));
            }
            set {
                this["UseSubjectStrings"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BccSender {
            get {
                return ((bool)(this["BccSender"]));
            }
            set {
                this["BccSender"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BccAddress {
            get {
                return ((string)(this["BccAddress"]));
            }
            set {
                this["BccAddress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RESTPasswordEndpointAddress {
            get {
                return ((string)(this["RESTPasswordEndpointAddress"]));
            }
            set {
                this["RESTPasswordEndpointAddress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RESTAPIEndpointAddress {
            get {
                return ((string)(this["RESTAPIEndpointAddress"]));
            }
            set {
                this["RESTAPIEndpointAddress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LargeMailEndpointAddress {
            get {
                return ((string)(this["LargeMailEndpointAddress"]));
            }
            set {
                this["LargeMailEndpointAddress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RESTUserSettingsEndpointAddress {
            get {
                return ((string)(this["RESTUserSettingsEndpointAddress"]));
            }
            set {
                this["RESTUserSettingsEndpointAddress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RESTAccountAutoLoginEndpointAddress {
            get {
                return ((string)(this["RESTAccountAutoLoginEndpointAddress"]));
            }
            set {
                this["RESTAccountAutoLoginEndpointAddress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RESTSendToRDocsEndpointAddress {
            get {
                return ((string)(this["RESTSendToRDocsEndpointAddress"]));
            }
            set {
                this["RESTSendToRDocsEndpointAddress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RESTAdvancedRSignEndpointAddress {
            get {
                return ((string)(this["RESTAdvancedRSignEndpointAddress"]));
            }
            set {
                this["RESTAdvancedRSignEndpointAddress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BrandEnabled {
            get {
                return ((bool)(this["BrandEnabled"]));
            }
            set {
                this["BrandEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BrandText {
            get {
                return ((string)(this["BrandText"]));
            }
            set {
                this["BrandText"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SignSequential {
            get {
                return ((bool)(this["SignSequential"]));
            }
            set {
                this["SignSequential"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BrandPulldownEnabled {
            get {
                return ((bool)(this["BrandPulldownEnabled"]));
            }
            set {
                this["BrandPulldownEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BrandPulldownLabel {
            get {
                return ((string)(this["BrandPulldownLabel"]));
            }
            set {
                this["BrandPulldownLabel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BrandPulldownBrands {
            get {
                return ((string)(this["BrandPulldownBrands"]));
            }
            set {
                this["BrandPulldownBrands"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FeatureEnableSimpleMAPI {
            get {
                return ((bool)(this["FeatureEnableSimpleMAPI"]));
            }
            set {
                this["FeatureEnableSimpleMAPI"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FeatureEnableInbox {
            get {
                return ((bool)(this["FeatureEnableInbox"]));
            }
            set {
                this["FeatureEnableInbox"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FeatureEnableSentItems {
            get {
                return ((bool)(this["FeatureEnableSentItems"]));
            }
            set {
                this["FeatureEnableSentItems"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowAdvancedESignLink {
            get {
                return ((bool)(this["ShowAdvancedESignLink"]));
            }
            set {
                this["ShowAdvancedESignLink"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LargeMailFirstName {
            get {
                return ((string)(this["LargeMailFirstName"]));
            }
            set {
                this["LargeMailFirstName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LargeMailLastName {
            get {
                return ((string)(this["LargeMailLastName"]));
            }
            set {
                this["LargeMailLastName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseContractsFolder {
            get {
                return ((bool)(this["UseContractsFolder"]));
            }
            set {
                this["UseContractsFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AntiWhalingPhishingAlert {
            get {
                return ((bool)(this["AntiWhalingPhishingAlert"]));
            }
            set {
                this["AntiWhalingPhishingAlert"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowRegistrationWizard {
            get {
                return ((bool)(this["ShowRegistrationWizard"]));
            }
            set {
                this["ShowRegistrationWizard"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LargeMailRegistered {
            get {
                return ((bool)(this["LargeMailRegistered"]));
            }
            set {
                this["LargeMailRegistered"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EncryptionMethodPassword {
            get {
                return ((bool)(this["EncryptionMethodPassword"]));
            }
            set {
                this["EncryptionMethodPassword"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WhalingReplyWarningMessage {
            get {
                return ((string)(this["WhalingReplyWarningMessage"]));
            }
            set {
                this["WhalingReplyWarningMessage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WhalingForwardWarningMessage {
            get {
                return ((string)(this["WhalingForwardWarningMessage"]));
            }
            set {
                this["WhalingForwardWarningMessage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WhalingReplyCautionMessage {
            get {
                return ((string)(this["WhalingReplyCautionMessage"]));
            }
            set {
                this["WhalingReplyCautionMessage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WhalingForwardCautionMessage {
            get {
                return ((string)(this["WhalingForwardCautionMessage"]));
            }
            set {
                this["WhalingForwardCautionMessage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SecurMailCustomPassword {
            get {
                return ((string)(this["SecurMailCustomPassword"]));
            }
            set {
                this["SecurMailCustomPassword"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Error")]
        public string LogLevel {
            get {
                return ((string)(this["LogLevel"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int MaxDaysLogRetention {
            get {
                return ((int)(this["MaxDaysLogRetention"]));
            }
        }
    }
}
