/*
 * Declares the data contracts for a user-settings reply: UserSettingsResponse holds status values,
 * an untyped message and a UserSettingsResultContent, which holds the user's id, name and address
 * and a UserSettingsAppSettings object with the individual settings. Every type keeps each value
 * in a private field behind a get/set property that stores and returns it unchanged. The
 * serializer binds only those properties, matching each to the exact, case-sensitive key in its
 * attribute. Most settings are typed object, so their runtime type follows the incoming value; the
 * rest are int, bool or string and take 0, false or null when a key is absent. Reading a setting
 * walks three levels, and any of them may be null.
 */
using System.Runtime.Serialization;
using System.CodeDom.Compiler;

namespace MinoZo
{
    [DataContractAttribute()]
    internal partial class UserSettingsAppSettings : object
    {

        /// <summary>
        /// Holds all per-user settings as one flat contract; no member is marked required, so a
        /// payload may carry any subset of these keys and the rest stay at their defaults.
        /// </summary>
        private int ApplicationSettingIdField;

        /// <summary>
        /// ServiceBrand, Language and LocalTimeZone are the only string-typed settings in this
        /// class; each reads null, not an empty string, when its key is absent.
        /// </summary>
        private string ServiceBrandField;

        private string LanguageField;

        /// <summary>
        /// DateFormat is typed object even though its neighbours Language and LocalTimeZone are
        /// strings, so code reading it must check its runtime type before treating it as text.
        /// </summary>
        private object DateFormatField;

        private string LocalTimeZoneField;

        private object GeneralNotificationsField;

        private object AttachXmlServiceEmailsField;

        private object SendAcknowledgementField;

        private object SendUnmarkedField;

        private object SendPasswordField;

        private object SetPasswordField;

        private object RetrievePasswordField;

        private object TlsField;

        private object SecureReplyEnabledField;

        private object SecureReplyEncryptMethodField;

        private object SecureReplyCopyMeField;

        private object MinimumTlsVersionField;

        private object SecureReplyLandingPageField;

        /// <summary>
        /// Besides ApplicationSettingId, the int settings in this class are EsignExpiration,
        /// EsignSignaturePageFirst, LargeMailDownloadExpiration, SecureMailAttachmentDisplayOption
        /// and SecureMailDownloadExpiration; each reads 0 when missing.
        /// </summary>
        private int EsignExpirationField;

        private object AnnotationField;

        private object EsignSequentialField;

        private object EsignShowClientCodeField;

        private int EsignSignaturePageFirstField;

        private object EsignLandingPageField;

        private object EsignLandingPageOnDeclineField;

        private int LargeMailDownloadExpirationField;

        private object LargeMailDownloadReminderField;

        private object EnableLargeMailDownloadNoticeField;

        private int SecureMailAttachmentDisplayOptionField;

        private int SecureMailDownloadExpirationField;

        private object SecureMailDownloadReminderField;

        private object EnableSecureMailDownloadNoticeField;

        private object MaxReceiptMessageSizeField;

        private object ReceiptCopyDestinationField;

        private object ReceiptRerouteDestinationField;

        private object EsignContractCopyDestinationField;

        private object EsignContractRerouteDestinationField;

        private object HandSignSignatureReqTextEnabledField;

        private object HandSignSignatureReqTextField;

        private object ESignDaysBeforeFirstReminderField;

        private object ESignDaysBetweenRemindersField;

        private object ESignDaysBeforeFinalReminderField;

        private object TrackUnmarkedEmailField;

        private object SendRegisteredReplyAckField;

        private object SendSecureReplyAckField;

        private object SendRegisteredReplyRcptField;

        private object SendSecureReplyRcptField;

        private object CopyMeEnabledField;

        private object EncryptionEnabledField;

        private object EncryptionOptionField;

        private object EncryptionOptionCustomField;

        private object EncryptionOptionCustomPasswordField;

        private object EncryptionOptionCustomPasswordEmailField;

        private object ESignEnabledField;

        private object LanguageAppField;

        private object LargeFileTransferEnabledField;

        private object LargeFileTransferSendAutoField;

        private object LargeFileTransferSendByLargeMailField;

        private object SideNoteEnabledField;

        private object SideNoteCcField;

        private object SideNoteBccField;

        private object SignatureUrlField;

        private object SignatureImageUrlField;

        private object SignatureTextField;

        private object TrackProveEnabledField;

        private object AckRerouteAddressField;

        private object EsignSignatureAuthenticationField;

        private object DocumentAnnotateField;

        private object PrefixRegisteredToSubjectField;

        private object LargeMailDwnldNoticeCopyAddressField;

        private object LargeMailDwnldNoticeRerouteAddressField;

        private object SecureMailDwnldNoticeCopyAddressField;

        private object SecureMailDwnldNoticeRerouteAddressField;

        private object SendSigningNoticeField;

        private object RequestReadReceiptField;

        private object ReceiptDispatchDelayField;

        private object OneTimeDownloadField;

        private object MaxTimesFileShareDownloadPerRecipientField;

        private object AllowSigningByNonRecipientAddressField;

        private object AttachOfferPDFField;

        private object DigitalSealField;

        private object RedactBccField;

        private object RedactField;

        private object RedactAttchmentOptionField;

        private object RedactInstructionTextField;

        private object RedactWebPageSettingsField;

        private object CurrentReadactWebSettingField;

        private object CurrentDisappearingInkWebSettingField;

        private object CurrentSubjectMaskSettingField;

        private object CurrentPresetPasswordSettingsField;

        private object GenerateEsignTransparencyField;

        private object SigningDestinationColorField;

        private object IsSigningLabelField;

        private object SigningLabelValueField;

        private object SeparateContractPdfOptionField;

        private object CleanMetadataWordField;

        private object CleanMetadataExcelField;

        private object CleanMetadataPptField;

        private object CleanMetadataPdfField;

        private object RedactBccTextHeaderField;

        private object DomainExtensionsField;

        private object AttachmentTextLabelField;

        private object TrackViewViewProofField;

        private object ReceiptRecordTextViewInAuthEmailField;

        private object ReceiptEncryptTextInAuthEmailField;

        private object ReceiptTrackViewedField;

        private object RedactEnableWebPageSettingField;

        private object RedactAttachmentOptionField;

        /// <summary>
        /// WebTrackingAccess and the three NotifyAdminEnabled flags are the only bool fields in
        /// this class, so they are the only settings that can never be null.
        /// </summary>
        private bool WebTrackingAccessField;

        private object RegisteredEncryptionEnabledField;

        private object PartnerIntegrationField;

        private object UseViaMinoZoInRegisterReplyField;

        private object UseViaMinoZoInSecureReplyField;

        private object ProviderBrandingField;

        private object MaskSubjectField;

        private object SecureMLEField;

        private object ESignMLEField;

        private object SecureTLSField;

        private object ESignTlsField;

        private object SubjectInReceiptField;

        private object SubjectInReportsField;

        private object MaskSecureMLEField;

        private object MaskESignMLEField;

        private object MaskSecureTLSField;

        private object MaskESignTlsField;

        private object OverrideLockSettingsField;

        private object OpenAlertSettingDefaultFooterTextField;

        private bool NotifyAdminEnabled_GreenField;

        private object NotifyAdminOption_GreenField;

        private bool NotifyAdminEnabled_YellowField;

        private object NotifyAdminOption_YellowField;

        private bool NotifyAdminEnabled_RedField;

        private object NotifyAdminOption_RedField;

        private object NotifyAdminAddressToCsv_GreenField;

        private object NotifyAdminAddressToCsv_YellowField;

        private object NotifyAdminAddressToCsv_RedField;

        private object AdminReportToCSV_DailyField;

        private object AdminReportToCSV_WeeklyField;

        private object AdminReportToCSV_MonthlyField;

        private object AdminReportToCSV_QuarterlyField;

        private object AdminReportEnabled_DailyField;

        private object AdminReportEnabled_WeeklyField;

        private object AdminReportEnabled_MonthlyField;

        private object AdminReportEnabled_QuarterlyField;

        private object FooterTextField;

        private object FooterEnabledField;

        private object ReceiptDeliveryDelayField;

        /// <summary>
        /// SecureReplyEnabledFor is declared last, but for XML payloads the serializer orders
        /// members by data-member name rather than by declaration order, because no Order is set on
        /// any attribute.
        /// </summary>
        private object SecureReplyEnabledForField;

        /// <summary>
        /// ApplicationSettingId reads 0 when the key is absent, so 0 cannot be told apart from a
        /// missing id; a number above 2147483647 does not fit this int.
        /// </summary>
        [DataMemberAttribute(Name = "ApplicationSettingId")]
        public int ApplicationSettingId
        {
            get
            {
                // Getters return the stored field directly and compute no default or fallback, so
                // a missing key reaches callers exactly as the field's initial value.
                return ApplicationSettingIdField;
            }
            set
            {
                // The serializer calls this setter while reading a payload, because the data
                // member is the property and not the field; validation added here would run on
                // every deserialization.
                ApplicationSettingIdField = value;
            }
        }

        /// <summary>
        /// The wire key is ServiceBrand with this exact casing; a payload using serviceBrand would
        /// leave this null.
        /// </summary>
        [DataMemberAttribute(Name = "ServiceBrand")]
        public string ServiceBrand
        {
            get
            {
                return ServiceBrandField;
            }
            set
            {
                ServiceBrandField = value;
            }
        }

        /// <summary>
        /// Language is a string, whereas the separate LanguageApp member further down is typed
        /// object; the two bind to different keys and this class does not link them.
        /// </summary>
        [DataMemberAttribute(Name = "Language")]
        public string Language
        {
            get
            {
                return LanguageField;
            }
            set
            {
                LanguageField = value;
            }
        }

        [DataMemberAttribute(Name = "DateFormat")]
        public object DateFormat
        {
            get
            {
                return DateFormatField;
            }
            set
            {
                DateFormatField = value;
            }
        }

        /// <summary>
        /// LocalTimeZone is kept as the raw string from the payload; nothing here parses or checks
        /// it.
        /// </summary>
        [DataMemberAttribute(Name = "LocalTimeZone")]
        public string LocalTimeZone
        {
            get
            {
                return LocalTimeZoneField;
            }
            set
            {
                LocalTimeZoneField = value;
            }
        }

        /// <summary>
        /// GeneralNotifications, like most settings here, is typed object, so the stored value's
        /// type depends on the payload and the serializer; test its runtime type before casting.
        /// </summary>
        [DataMemberAttribute(Name = "GeneralNotifications")]
        public object GeneralNotifications
        {
            get
            {
                return GeneralNotificationsField;
            }
            set
            {
                GeneralNotificationsField = value;
            }
        }

        /// <summary>
        /// A JSON null for AttachXmlServiceEmails stores null, which reads the same as leaving the
        /// key out entirely.
        /// </summary>
        [DataMemberAttribute(Name = "AttachXmlServiceEmails")]
        public object AttachXmlServiceEmails
        {
            get
            {
                return AttachXmlServiceEmailsField;
            }
            set
            {
                AttachXmlServiceEmailsField = value;
            }
        }

        /// <summary>
        /// SendAcknowledgement binds independently of SendRegisteredReplyAck and SendSecureReplyAck
        /// below; setting one never changes the others.
        /// </summary>
        [DataMemberAttribute(Name = "SendAcknowledgement")]
        public object SendAcknowledgement
        {
            get
            {
                return SendAcknowledgementField;
            }
            set
            {
                SendAcknowledgementField = value;
            }
        }

        /// <summary>
        /// SendUnmarked is read and written through this property by the serializer; the backing
        /// field carries no attribute and is never bound directly.
        /// </summary>
        [DataMemberAttribute(Name = "SendUnmarked")]
        public object SendUnmarked
        {
            get
            {
                return SendUnmarkedField;
            }
            set
            {
                SendUnmarkedField = value;
            }
        }

        /// <summary>
        /// SendPassword, SetPassword and RetrievePassword are three separate object members; each
        /// holds whatever value its own key carries, and none is derived from another.
        /// </summary>
        [DataMemberAttribute(Name = "SendPassword")]
        public object SendPassword
        {
            get
            {
                return SendPasswordField;
            }
            set
            {
                SendPasswordField = value;
            }
        }

        [DataMemberAttribute(Name = "SetPassword")]
        public object SetPassword
        {
            get
            {
                return SetPasswordField;
            }
            set
            {
                SetPasswordField = value;
            }
        }

        [DataMemberAttribute(Name = "RetrievePassword")]
        public object RetrievePassword
        {
            get
            {
                return RetrievePasswordField;
            }
            set
            {
                RetrievePasswordField = value;
            }
        }

        /// <summary>
        /// Tls, SecureTLS, ESignTls and MinimumTlsVersion are distinct keys whose casing differs
        /// (Tls versus TLS), and each must be matched exactly as written in its attribute.
        /// </summary>
        [DataMemberAttribute(Name = "Tls")]
        public object Tls
        {
            get
            {
                return TlsField;
            }
            set
            {
                TlsField = value;
            }
        }

        /// <summary>
        /// SecureReplyEnabled and SecureReplyEnabledFor, declared last in the class, are different
        /// keys; a payload that sends only one leaves the other null.
        /// </summary>
        [DataMemberAttribute(Name = "SecureReplyEnabled")]
        public object SecureReplyEnabled
        {
            get
            {
                return SecureReplyEnabledField;
            }
            set
            {
                SecureReplyEnabledField = value;
            }
        }

        /// <summary>
        /// SecureReplyEncryptMethod, SecureReplyCopyMe and SecureReplyLandingPage bind alongside
        /// SecureReplyEnabled but are not cleared or checked when it is null or false.
        /// </summary>
        [DataMemberAttribute(Name = "SecureReplyEncryptMethod")]
        public object SecureReplyEncryptMethod
        {
            get
            {
                return SecureReplyEncryptMethodField;
            }
            set
            {
                SecureReplyEncryptMethodField = value;
            }
        }

        [DataMemberAttribute(Name = "SecureReplyCopyMe")]
        public object SecureReplyCopyMe
        {
            get
            {
                return SecureReplyCopyMeField;
            }
            set
            {
                SecureReplyCopyMeField = value;
            }
        }

        /// <summary>
        /// MinimumTlsVersion is stored as object, so the same setting could arrive as a number or
        /// as text, and code comparing it must handle whichever form it receives.
        /// </summary>
        [DataMemberAttribute(Name = "MinimumTlsVersion")]
        public object MinimumTlsVersion
        {
            get
            {
                return MinimumTlsVersionField;
            }
            set
            {
                MinimumTlsVersionField = value;
            }
        }

        [DataMemberAttribute(Name = "SecureReplyLandingPage")]
        public object SecureReplyLandingPage
        {
            get
            {
                return SecureReplyLandingPageField;
            }
            set
            {
                SecureReplyLandingPageField = value;
            }
        }

        /// <summary>
        /// EsignExpiration is an int: with no key it reads 0, and a payload value such as 30 is
        /// stored as 30 with no range check, negative numbers included.
        /// </summary>
        [DataMemberAttribute(Name = "EsignExpiration")]
        public int EsignExpiration
        {
            get
            {
                return EsignExpirationField;
            }
            set
            {
                EsignExpirationField = value;
            }
        }

        /// <summary>
        /// Annotation and DocumentAnnotate further down are distinct keys bound to distinct fields.
        /// </summary>
        [DataMemberAttribute(Name = "Annotation")]
        public object Annotation
        {
            get
            {
                return AnnotationField;
            }
            set
            {
                AnnotationField = value;
            }
        }

        /// <summary>
        /// EsignSequential and EsignShowClientCode are object-typed, so unlike the int e-sign
        /// members around them they can be null after deserialization.
        /// </summary>
        [DataMemberAttribute(Name = "EsignSequential")]
        public object EsignSequential
        {
            get
            {
                return EsignSequentialField;
            }
            set
            {
                EsignSequentialField = value;
            }
        }

        [DataMemberAttribute(Name = "EsignShowClientCode")]
        public object EsignShowClientCode
        {
            get
            {
                return EsignShowClientCodeField;
            }
            set
            {
                EsignShowClientCodeField = value;
            }
        }

        /// <summary>
        /// EsignSignaturePageFirst is an int rather than a bool, so any integer the payload sends
        /// is kept; the class does not restrict it to 0 or 1.
        /// </summary>
        [DataMemberAttribute(Name = "EsignSignaturePageFirst")]
        public int EsignSignaturePageFirst
        {
            get
            {
                return EsignSignaturePageFirstField;
            }
            set
            {
                EsignSignaturePageFirstField = value;
            }
        }

        /// <summary>
        /// EsignLandingPage and EsignLandingPageOnDecline are separate members; a null in one does
        /// not fall back to the other here.
        /// </summary>
        [DataMemberAttribute(Name = "EsignLandingPage")]
        public object EsignLandingPage
        {
            get
            {
                return EsignLandingPageField;
            }
            set
            {
                EsignLandingPageField = value;
            }
        }

        [DataMemberAttribute(Name = "EsignLandingPageOnDecline")]
        public object EsignLandingPageOnDecline
        {
            get
            {
                return EsignLandingPageOnDeclineField;
            }
            set
            {
                EsignLandingPageOnDeclineField = value;
            }
        }

        /// <summary>
        /// LargeMailDownloadExpiration and SecureMailDownloadExpiration are both ints but bind to
        /// their own keys, so the 0 default applies to each independently when missing.
        /// </summary>
        [DataMemberAttribute(Name = "LargeMailDownloadExpiration")]
        public int LargeMailDownloadExpiration
        {
            get
            {
                return LargeMailDownloadExpirationField;
            }
            set
            {
                LargeMailDownloadExpirationField = value;
            }
        }

        /// <summary>
        /// Unlike the int expiration before it, LargeMailDownloadReminder is object and reads null,
        /// not 0, when absent.
        /// </summary>
        [DataMemberAttribute(Name = "LargeMailDownloadReminder")]
        public object LargeMailDownloadReminder
        {
            get
            {
                return LargeMailDownloadReminderField;
            }
            set
            {
                LargeMailDownloadReminderField = value;
            }
        }

        /// <summary>
        /// EnableLargeMailDownloadNotice is a separate key from LargeMailDownloadReminder and from
        /// the copy and reroute notice addresses further down; none of them is derived from
        /// another.
        /// </summary>
        [DataMemberAttribute(Name = "EnableLargeMailDownloadNotice")]
        public object EnableLargeMailDownloadNotice
        {
            get
            {
                return EnableLargeMailDownloadNoticeField;
            }
            set
            {
                EnableLargeMailDownloadNoticeField = value;
            }
        }

        /// <summary>
        /// SecureMailAttachmentDisplayOption holds the raw integer from the payload; this class
        /// maps it to no named options, so callers interpret the number themselves.
        /// </summary>
        [DataMemberAttribute(Name = "SecureMailAttachmentDisplayOption")]
        public int SecureMailAttachmentDisplayOption
        {
            get
            {
                return SecureMailAttachmentDisplayOptionField;
            }
            set
            {
                SecureMailAttachmentDisplayOptionField = value;
            }
        }

        [DataMemberAttribute(Name = "SecureMailDownloadExpiration")]
        public int SecureMailDownloadExpiration
        {
            get
            {
                return SecureMailDownloadExpirationField;
            }
            set
            {
                SecureMailDownloadExpirationField = value;
            }
        }

        /// <summary>
        /// SecureMailDownloadReminder matches LargeMailDownloadReminder in type and default but
        /// binds to its own key.
        /// </summary>
        [DataMemberAttribute(Name = "SecureMailDownloadReminder")]
        public object SecureMailDownloadReminder
        {
            get
            {
                return SecureMailDownloadReminderField;
            }
            set
            {
                SecureMailDownloadReminderField = value;
            }
        }

        /// <summary>
        /// EnableSecureMailDownloadNotice is an object, so it has a null state in addition to
        /// whatever value the payload sends.
        /// </summary>
        [DataMemberAttribute(Name = "EnableSecureMailDownloadNotice")]
        public object EnableSecureMailDownloadNotice
        {
            get
            {
                return EnableSecureMailDownloadNoticeField;
            }
            set
            {
                EnableSecureMailDownloadNoticeField = value;
            }
        }

        /// <summary>
        /// MaxReceiptMessageSize is object, not int, so its stored form follows the payload;
        /// convert it with a range check before using it as a number.
        /// </summary>
        [DataMemberAttribute(Name = "MaxReceiptMessageSize")]
        public object MaxReceiptMessageSize
        {
            get
            {
                return MaxReceiptMessageSizeField;
            }
            set
            {
                MaxReceiptMessageSizeField = value;
            }
        }

        /// <summary>
        /// The copy and reroute destinations for receipts and e-sign contracts are four separate
        /// keys; each reads null when its key is missing.
        /// </summary>
        [DataMemberAttribute(Name = "ReceiptCopyDestination")]
        public object ReceiptCopyDestination
        {
            get
            {
                return ReceiptCopyDestinationField;
            }
            set
            {
                ReceiptCopyDestinationField = value;
            }
        }

        [DataMemberAttribute(Name = "ReceiptRerouteDestination")]
        public object ReceiptRerouteDestination
        {
            get
            {
                return ReceiptRerouteDestinationField;
            }
            set
            {
                ReceiptRerouteDestinationField = value;
            }
        }

        [DataMemberAttribute(Name = "EsignContractCopyDestination")]
        public object EsignContractCopyDestination
        {
            get
            {
                return EsignContractCopyDestinationField;
            }
            set
            {
                EsignContractCopyDestinationField = value;
            }
        }

        [DataMemberAttribute(Name = "EsignContractRerouteDestination")]
        public object EsignContractRerouteDestination
        {
            get
            {
                return EsignContractRerouteDestinationField;
            }
            set
            {
                EsignContractRerouteDestinationField = value;
            }
        }

        /// <summary>
        /// HandSignSignatureReqTextEnabled and HandSignSignatureReqText are bound separately, so
        /// the flag can be set while the text is null, or the reverse.
        /// </summary>
        [DataMemberAttribute(Name = "HandSignSignatureReqTextEnabled")]
        public object HandSignSignatureReqTextEnabled
        {
            get
            {
                return HandSignSignatureReqTextEnabledField;
            }
            set
            {
                HandSignSignatureReqTextEnabledField = value;
            }
        }

        [DataMemberAttribute(Name = "HandSignSignatureReqText")]
        public object HandSignSignatureReqText
        {
            get
            {
                return HandSignSignatureReqTextField;
            }
            set
            {
                HandSignSignatureReqTextField = value;
            }
        }

        /// <summary>
        /// The three ESignDays reminder members are typed object rather than int, so this class
        /// converts none of them to numbers, and each may be null.
        /// </summary>
        [DataMemberAttribute(Name = "ESignDaysBeforeFirstReminder")]
        public object ESignDaysBeforeFirstReminder
        {
            get
            {
                return ESignDaysBeforeFirstReminderField;
            }
            set
            {
                ESignDaysBeforeFirstReminderField = value;
            }
        }

        [DataMemberAttribute(Name = "ESignDaysBetweenReminders")]
        public object ESignDaysBetweenReminders
        {
            get
            {
                return ESignDaysBetweenRemindersField;
            }
            set
            {
                ESignDaysBetweenRemindersField = value;
            }
        }

        [DataMemberAttribute(Name = "ESignDaysBeforeFinalReminder")]
        public object ESignDaysBeforeFinalReminder
        {
            get
            {
                return ESignDaysBeforeFinalReminderField;
            }
            set
            {
                ESignDaysBeforeFinalReminderField = value;
            }
        }

        /// <summary>
        /// TrackUnmarkedEmail, TrackProveEnabled and TrackViewViewProof are unrelated keys here;
        /// none of their accessors reads or writes another field.
        /// </summary>
        [DataMemberAttribute(Name = "TrackUnmarkedEmail")]
        public object TrackUnmarkedEmail
        {
            get
            {
                return TrackUnmarkedEmailField;
            }
            set
            {
                TrackUnmarkedEmailField = value;
            }
        }

        /// <summary>
        /// The Ack and Rcpt members for registered and secure replies form four independent keys;
        /// the class keeps no rule that ties an Ack to its matching Rcpt.
        /// </summary>
        [DataMemberAttribute(Name = "SendRegisteredReplyAck")]
        public object SendRegisteredReplyAck
        {
            get
            {
                return SendRegisteredReplyAckField;
            }
            set
            {
                SendRegisteredReplyAckField = value;
            }
        }

        [DataMemberAttribute(Name = "SendSecureReplyAck")]
        public object SendSecureReplyAck
        {
            get
            {
                return SendSecureReplyAckField;
            }
            set
            {
                SendSecureReplyAckField = value;
            }
        }

        [DataMemberAttribute(Name = "SendRegisteredReplyRcpt")]
        public object SendRegisteredReplyRcpt
        {
            get
            {
                return SendRegisteredReplyRcptField;
            }
            set
            {
                SendRegisteredReplyRcptField = value;
            }
        }

        [DataMemberAttribute(Name = "SendSecureReplyRcpt")]
        public object SendSecureReplyRcpt
        {
            get
            {
                return SendSecureReplyRcptField;
            }
            set
            {
                SendSecureReplyRcptField = value;
            }
        }

        [DataMemberAttribute(Name = "CopyMeEnabled")]
        public object CopyMeEnabled
        {
            get
            {
                return CopyMeEnabledField;
            }
            set
            {
                CopyMeEnabledField = value;
            }
        }

        /// <summary>
        /// EncryptionEnabled and RegisteredEncryptionEnabled, further down, are separate keys; code
        /// that reads one does not see the other.
        /// </summary>
        [DataMemberAttribute(Name = "EncryptionEnabled")]
        public object EncryptionEnabled
        {
            get
            {
                return EncryptionEnabledField;
            }
            set
            {
                EncryptionEnabledField = value;
            }
        }

        /// <summary>
        /// The EncryptionOption family is four object members with no dependency enforced among
        /// them, so EncryptionOptionCustomPassword may hold a value even when
        /// EncryptionOptionCustom is null.
        /// </summary>
        [DataMemberAttribute(Name = "EncryptionOption")]
        public object EncryptionOption
        {
            get
            {
                return EncryptionOptionField;
            }
            set
            {
                EncryptionOptionField = value;
            }
        }

        [DataMemberAttribute(Name = "EncryptionOptionCustom")]
        public object EncryptionOptionCustom
        {
            get
            {
                return EncryptionOptionCustomField;
            }
            set
            {
                EncryptionOptionCustomField = value;
            }
        }

        /// <summary>
        /// This member keeps whatever value the payload holds for it, in memory and as given;
        /// nothing in this class clears or masks it.
        /// </summary>
        [DataMemberAttribute(Name = "EncryptionOptionCustomPassword")]
        public object EncryptionOptionCustomPassword
        {
            get
            {
                return EncryptionOptionCustomPasswordField;
            }
            set
            {
                EncryptionOptionCustomPasswordField = value;
            }
        }

        [DataMemberAttribute(Name = "EncryptionOptionCustomPasswordEmail")]
        public object EncryptionOptionCustomPasswordEmail
        {
            get
            {
                return EncryptionOptionCustomPasswordEmailField;
            }
            set
            {
                EncryptionOptionCustomPasswordEmailField = value;
            }
        }

        /// <summary>
        /// ESignEnabled reads null when absent, and callers must treat that separately from an
        /// explicit false, since object keeps the distinction that a bool would lose.
        /// </summary>
        [DataMemberAttribute(Name = "ESignEnabled")]
        public object ESignEnabled
        {
            get
            {
                return ESignEnabledField;
            }
            set
            {
                ESignEnabledField = value;
            }
        }

        [DataMemberAttribute(Name = "LanguageApp")]
        public object LanguageApp
        {
            get
            {
                return LanguageAppField;
            }
            set
            {
                LanguageAppField = value;
            }
        }

        /// <summary>
        /// The three LargeFileTransfer members bind to three keys; a payload can send any
        /// combination of them.
        /// </summary>
        [DataMemberAttribute(Name = "LargeFileTransferEnabled")]
        public object LargeFileTransferEnabled
        {
            get
            {
                return LargeFileTransferEnabledField;
            }
            set
            {
                LargeFileTransferEnabledField = value;
            }
        }

        [DataMemberAttribute(Name = "LargeFileTransferSendAuto")]
        public object LargeFileTransferSendAuto
        {
            get
            {
                return LargeFileTransferSendAutoField;
            }
            set
            {
                LargeFileTransferSendAutoField = value;
            }
        }

        [DataMemberAttribute(Name = "LargeFileTransferSendByLargeMail")]
        public object LargeFileTransferSendByLargeMail
        {
            get
            {
                return LargeFileTransferSendByLargeMailField;
            }
            set
            {
                LargeFileTransferSendByLargeMailField = value;
            }
        }

        /// <summary>
        /// SideNoteEnabled, SideNoteCc and SideNoteBcc are independent; the Cc and Bcc values are
        /// stored even when SideNoteEnabled is null or false.
        /// </summary>
        [DataMemberAttribute(Name = "SideNoteEnabled")]
        public object SideNoteEnabled
        {
            get
            {
                return SideNoteEnabledField;
            }
            set
            {
                SideNoteEnabledField = value;
            }
        }

        [DataMemberAttribute(Name = "SideNoteCc")]
        public object SideNoteCc
        {
            get
            {
                return SideNoteCcField;
            }
            set
            {
                SideNoteCcField = value;
            }
        }

        [DataMemberAttribute(Name = "SideNoteBcc")]
        public object SideNoteBcc
        {
            get
            {
                return SideNoteBccField;
            }
            set
            {
                SideNoteBccField = value;
            }
        }

        /// <summary>
        /// SignatureUrl, SignatureImageUrl and SignatureText are stored without parsing; these
        /// accessors apply no URI or text check.
        /// </summary>
        [DataMemberAttribute(Name = "SignatureUrl")]
        public object SignatureUrl
        {
            get
            {
                return SignatureUrlField;
            }
            set
            {
                SignatureUrlField = value;
            }
        }

        [DataMemberAttribute(Name = "SignatureImageUrl")]
        public object SignatureImageUrl
        {
            get
            {
                return SignatureImageUrlField;
            }
            set
            {
                SignatureImageUrlField = value;
            }
        }

        [DataMemberAttribute(Name = "SignatureText")]
        public object SignatureText
        {
            get
            {
                return SignatureTextField;
            }
            set
            {
                SignatureTextField = value;
            }
        }

        [DataMemberAttribute(Name = "TrackProveEnabled")]
        public object TrackProveEnabled
        {
            get
            {
                return TrackProveEnabledField;
            }
            set
            {
                TrackProveEnabledField = value;
            }
        }

        /// <summary>
        /// AckRerouteAddress is stored as object; nothing here validates it as an address, and it
        /// is not combined with the receipt reroute destination above.
        /// </summary>
        [DataMemberAttribute(Name = "AckRerouteAddress")]
        public object AckRerouteAddress
        {
            get
            {
                return AckRerouteAddressField;
            }
            set
            {
                AckRerouteAddressField = value;
            }
        }

        [DataMemberAttribute(Name = "EsignSignatureAuthentication")]
        public object EsignSignatureAuthentication
        {
            get
            {
                return EsignSignatureAuthenticationField;
            }
            set
            {
                EsignSignatureAuthenticationField = value;
            }
        }

        [DataMemberAttribute(Name = "DocumentAnnotate")]
        public object DocumentAnnotate
        {
            get
            {
                return DocumentAnnotateField;
            }
            set
            {
                DocumentAnnotateField = value;
            }
        }

        [DataMemberAttribute(Name = "PrefixRegisteredToSubject")]
        public object PrefixRegisteredToSubject
        {
            get
            {
                return PrefixRegisteredToSubjectField;
            }
            set
            {
                PrefixRegisteredToSubjectField = value;
            }
        }

        /// <summary>
        /// The four Dwnld notice address members form copy and reroute pairs for large mail and
        /// secure mail; each member stays null on its own when its key is absent.
        /// </summary>
        [DataMemberAttribute(Name = "LargeMailDwnldNoticeCopyAddress")]
        public object LargeMailDwnldNoticeCopyAddress
        {
            get
            {
                return LargeMailDwnldNoticeCopyAddressField;
            }
            set
            {
                LargeMailDwnldNoticeCopyAddressField = value;
            }
        }

        [DataMemberAttribute(Name = "LargeMailDwnldNoticeRerouteAddress")]
        public object LargeMailDwnldNoticeRerouteAddress
        {
            get
            {
                return LargeMailDwnldNoticeRerouteAddressField;
            }
            set
            {
                LargeMailDwnldNoticeRerouteAddressField = value;
            }
        }

        [DataMemberAttribute(Name = "SecureMailDwnldNoticeCopyAddress")]
        public object SecureMailDwnldNoticeCopyAddress
        {
            get
            {
                return SecureMailDwnldNoticeCopyAddressField;
            }
            set
            {
                SecureMailDwnldNoticeCopyAddressField = value;
            }
        }

        [DataMemberAttribute(Name = "SecureMailDwnldNoticeRerouteAddress")]
        public object SecureMailDwnldNoticeRerouteAddress
        {
            get
            {
                return SecureMailDwnldNoticeRerouteAddressField;
            }
            set
            {
                SecureMailDwnldNoticeRerouteAddressField = value;
            }
        }

        /// <summary>
        /// SendSigningNotice binds to its own key; it is not set from SendAcknowledgement or the
        /// receipt members, since each accessor touches only its own field.
        /// </summary>
        [DataMemberAttribute(Name = "SendSigningNotice")]
        public object SendSigningNotice
        {
            get
            {
                return SendSigningNoticeField;
            }
            set
            {
                SendSigningNoticeField = value;
            }
        }

        /// <summary>
        /// RequestReadReceipt is a plain object pass-through like its neighbours; EmitDefaultValue
        /// is left at its default, so a null here is still written out when the object is
        /// serialized.
        /// </summary>
        [DataMemberAttribute(Name = "RequestReadReceipt")]
        public object RequestReadReceipt
        {
            get
            {
                return RequestReadReceiptField;
            }
            set
            {
                RequestReadReceiptField = value;
            }
        }

        /// <summary>
        /// ReceiptDispatchDelay and ReceiptDeliveryDelay, near the end of the class, are two
        /// different keys with their own fields.
        /// </summary>
        [DataMemberAttribute(Name = "ReceiptDispatchDelay")]
        public object ReceiptDispatchDelay
        {
            get
            {
                return ReceiptDispatchDelayField;
            }
            set
            {
                ReceiptDispatchDelayField = value;
            }
        }

        /// <summary>
        /// OneTimeDownload and MaxTimesFileShareDownloadPerRecipient are not cross-checked here, so
        /// both may be set at once.
        /// </summary>
        [DataMemberAttribute(Name = "OneTimeDownload")]
        public object OneTimeDownload
        {
            get
            {
                return OneTimeDownloadField;
            }
            set
            {
                OneTimeDownloadField = value;
            }
        }

        /// <summary>
        /// MaxTimesFileShareDownloadPerRecipient is object, so a count sent here is not forced into
        /// an int and must be converted, with a range check, before any arithmetic.
        /// </summary>
        [DataMemberAttribute(Name = "MaxTimesFileShareDownloadPerRecipient")]
        public object MaxTimesFileShareDownloadPerRecipient
        {
            get
            {
                return MaxTimesFileShareDownloadPerRecipientField;
            }
            set
            {
                MaxTimesFileShareDownloadPerRecipientField = value;
            }
        }

        /// <summary>
        /// Stored as object, so code expecting a flag should check for a bool before using it and
        /// treat null as not sent.
        /// </summary>
        [DataMemberAttribute(Name = "AllowSigningByNonRecipientAddress")]
        public object AllowSigningByNonRecipientAddress
        {
            get
            {
                return AllowSigningByNonRecipientAddressField;
            }
            set
            {
                AllowSigningByNonRecipientAddressField = value;
            }
        }

        [DataMemberAttribute(Name = "AttachOfferPDF")]
        public object AttachOfferPDF
        {
            get
            {
                return AttachOfferPDFField;
            }
            set
            {
                AttachOfferPDFField = value;
            }
        }

        [DataMemberAttribute(Name = "DigitalSeal")]
        public object DigitalSeal
        {
            get
            {
                return DigitalSealField;
            }
            set
            {
                DigitalSealField = value;
            }
        }

        /// <summary>
        /// RedactBcc and RedactBccTextHeader are separate keys; the header text may be present
        /// while RedactBcc is null.
        /// </summary>
        [DataMemberAttribute(Name = "RedactBcc")]
        public object RedactBcc
        {
            get
            {
                return RedactBccField;
            }
            set
            {
                RedactBccField = value;
            }
        }

        /// <summary>
        /// Redact binds only to the key Redact; the other Redact-prefixed members each have their
        /// own keys and fields.
        /// </summary>
        [DataMemberAttribute(Name = "Redact")]
        public object Redact
        {
            get
            {
                return RedactField;
            }
            set
            {
                RedactField = value;
            }
        }

        /// <summary>
        /// This member binds only to the key spelled RedactAttchmentOption; RedactAttachmentOption
        /// near the end binds to a differently spelled key, and because the names are distinct,
        /// both can exist in one contract.
        /// </summary>
        [DataMemberAttribute(Name = "RedactAttchmentOption")]
        public object RedactAttchmentOption
        {
            get
            {
                return RedactAttchmentOptionField;
            }
            set
            {
                RedactAttchmentOptionField = value;
            }
        }

        [DataMemberAttribute(Name = "RedactInstructionText")]
        public object RedactInstructionText
        {
            get
            {
                return RedactInstructionTextField;
            }
            set
            {
                RedactInstructionTextField = value;
            }
        }

        /// <summary>
        /// RedactWebPageSettings and RedactEnableWebPageSetting differ in key name and in plural
        /// form, so a payload must use each spelling exactly.
        /// </summary>
        [DataMemberAttribute(Name = "RedactWebPageSettings")]
        public object RedactWebPageSettings
        {
            get
            {
                return RedactWebPageSettingsField;
            }
            set
            {
                RedactWebPageSettingsField = value;
            }
        }

        /// <summary>
        /// The key is CurrentReadactWebSetting exactly as spelled; a payload key spelled any other
        /// way leaves this member null.
        /// </summary>
        [DataMemberAttribute(Name = "CurrentReadactWebSetting")]
        public object CurrentReadactWebSetting
        {
            get
            {
                return CurrentReadactWebSettingField;
            }
            set
            {
                CurrentReadactWebSettingField = value;
            }
        }

        /// <summary>
        /// CurrentDisappearingInkWebSetting, like the other Current-prefixed members, is object and
        /// can carry a nested value whose form the serializer decides.
        /// </summary>
        [DataMemberAttribute(Name = "CurrentDisappearingInkWebSetting")]
        public object CurrentDisappearingInkWebSetting
        {
            get
            {
                return CurrentDisappearingInkWebSettingField;
            }
            set
            {
                CurrentDisappearingInkWebSettingField = value;
            }
        }

        /// <summary>
        /// Assigning an instance of a custom class to an object member like this one and then
        /// serializing it needs that class known to the serializer, or serialization fails.
        /// </summary>
        [DataMemberAttribute(Name = "CurrentSubjectMaskSetting")]
        public object CurrentSubjectMaskSetting
        {
            get
            {
                return CurrentSubjectMaskSettingField;
            }
            set
            {
                CurrentSubjectMaskSettingField = value;
            }
        }

        /// <summary>
        /// CurrentPresetPasswordSettings is typed object, so if the payload sends a nested object
        /// here, its runtime form depends on the serializer and not on any class in this contract.
        /// </summary>
        [DataMemberAttribute(Name = "CurrentPresetPasswordSettings")]
        public object CurrentPresetPasswordSettings
        {
            get
            {
                return CurrentPresetPasswordSettingsField;
            }
            set
            {
                CurrentPresetPasswordSettingsField = value;
            }
        }

        /// <summary>
        /// GenerateEsignTransparency is kept as sent; no e-sign member in this class reads it.
        /// </summary>
        [DataMemberAttribute(Name = "GenerateEsignTransparency")]
        public object GenerateEsignTransparency
        {
            get
            {
                return GenerateEsignTransparencyField;
            }
            set
            {
                GenerateEsignTransparencyField = value;
            }
        }

        [DataMemberAttribute(Name = "SigningDestinationColor")]
        public object SigningDestinationColor
        {
            get
            {
                return SigningDestinationColorField;
            }
            set
            {
                SigningDestinationColorField = value;
            }
        }

        /// <summary>
        /// IsSigningLabel and SigningLabelValue are bound separately; the value is kept even when
        /// IsSigningLabel is null.
        /// </summary>
        [DataMemberAttribute(Name = "IsSigningLabel")]
        public object IsSigningLabel
        {
            get
            {
                return IsSigningLabelField;
            }
            set
            {
                IsSigningLabelField = value;
            }
        }

        [DataMemberAttribute(Name = "SigningLabelValue")]
        public object SigningLabelValue
        {
            get
            {
                return SigningLabelValueField;
            }
            set
            {
                SigningLabelValueField = value;
            }
        }

        /// <summary>
        /// SeparateContractPdfOption is a single object value; callers interpret whatever the
        /// payload encodes in it.
        /// </summary>
        [DataMemberAttribute(Name = "SeparateContractPdfOption")]
        public object SeparateContractPdfOption
        {
            get
            {
                return SeparateContractPdfOptionField;
            }
            set
            {
                SeparateContractPdfOptionField = value;
            }
        }

        /// <summary>
        /// CleanMetadataWord, CleanMetadataExcel, CleanMetadataPpt and CleanMetadataPdf are four
        /// independent object keys with no shared default.
        /// </summary>
        [DataMemberAttribute(Name = "CleanMetadataWord")]
        public object CleanMetadataWord
        {
            get
            {
                return CleanMetadataWordField;
            }
            set
            {
                CleanMetadataWordField = value;
            }
        }

        [DataMemberAttribute(Name = "CleanMetadataExcel")]
        public object CleanMetadataExcel
        {
            get
            {
                return CleanMetadataExcelField;
            }
            set
            {
                CleanMetadataExcelField = value;
            }
        }

        [DataMemberAttribute(Name = "CleanMetadataPpt")]
        public object CleanMetadataPpt
        {
            get
            {
                return CleanMetadataPptField;
            }
            set
            {
                CleanMetadataPptField = value;
            }
        }

        [DataMemberAttribute(Name = "CleanMetadataPdf")]
        public object CleanMetadataPdf
        {
            get
            {
                return CleanMetadataPdfField;
            }
            set
            {
                CleanMetadataPdfField = value;
            }
        }

        /// <summary>
        /// RedactBccTextHeader is stored as received; its accessors apply no formatting.
        /// </summary>
        [DataMemberAttribute(Name = "RedactBccTextHeader")]
        public object RedactBccTextHeader
        {
            get
            {
                return RedactBccTextHeaderField;
            }
            set
            {
                RedactBccTextHeaderField = value;
            }
        }

        /// <summary>
        /// DomainExtensions is a single object; if the payload sends a list, how it is stored
        /// depends on the serializer, since no collection type is declared.
        /// </summary>
        [DataMemberAttribute(Name = "DomainExtensions")]
        public object DomainExtensions
        {
            get
            {
                return DomainExtensionsField;
            }
            set
            {
                DomainExtensionsField = value;
            }
        }

        /// <summary>
        /// AttachmentTextLabel is stored as sent, with no length or null check in its accessors.
        /// </summary>
        [DataMemberAttribute(Name = "AttachmentTextLabel")]
        public object AttachmentTextLabel
        {
            get
            {
                return AttachmentTextLabelField;
            }
            set
            {
                AttachmentTextLabelField = value;
            }
        }

        [DataMemberAttribute(Name = "TrackViewViewProof")]
        public object TrackViewViewProof
        {
            get
            {
                return TrackViewViewProofField;
            }
            set
            {
                TrackViewViewProofField = value;
            }
        }

        /// <summary>
        /// ReceiptRecordTextViewInAuthEmail and ReceiptEncryptTextInAuthEmail bind to separate keys
        /// and are stored as sent.
        /// </summary>
        [DataMemberAttribute(Name = "ReceiptRecordTextViewInAuthEmail")]
        public object ReceiptRecordTextViewInAuthEmail
        {
            get
            {
                return ReceiptRecordTextViewInAuthEmailField;
            }
            set
            {
                ReceiptRecordTextViewInAuthEmailField = value;
            }
        }

        [DataMemberAttribute(Name = "ReceiptEncryptTextInAuthEmail")]
        public object ReceiptEncryptTextInAuthEmail
        {
            get
            {
                return ReceiptEncryptTextInAuthEmailField;
            }
            set
            {
                ReceiptEncryptTextInAuthEmailField = value;
            }
        }

        [DataMemberAttribute(Name = "ReceiptTrackViewed")]
        public object ReceiptTrackViewed
        {
            get
            {
                return ReceiptTrackViewedField;
            }
            set
            {
                ReceiptTrackViewedField = value;
            }
        }

        [DataMemberAttribute(Name = "RedactEnableWebPageSetting")]
        public object RedactEnableWebPageSetting
        {
            get
            {
                return RedactEnableWebPageSettingField;
            }
            set
            {
                RedactEnableWebPageSettingField = value;
            }
        }

        /// <summary>
        /// RedactAttachmentOption binds to its own key, distinct from RedactAttchmentOption above;
        /// a payload that sends only one leaves the other null.
        /// </summary>
        [DataMemberAttribute(Name = "RedactAttachmentOption")]
        public object RedactAttachmentOption
        {
            get
            {
                return RedactAttachmentOptionField;
            }
            set
            {
                RedactAttachmentOptionField = value;
            }
        }

        /// <summary>
        /// WebTrackingAccess is a bool, so a payload without it gives false, and that false cannot
        /// be told apart from an explicit false.
        /// </summary>
        [DataMemberAttribute(Name = "WebTrackingAccess")]
        public bool WebTrackingAccess
        {
            get
            {
                return WebTrackingAccessField;
            }
            set
            {
                WebTrackingAccessField = value;
            }
        }

        /// <summary>
        /// RegisteredEncryptionEnabled is object, so unlike WebTrackingAccess just above, it keeps
        /// a null state when the key is missing.
        /// </summary>
        [DataMemberAttribute(Name = "RegisteredEncryptionEnabled")]
        public object RegisteredEncryptionEnabled
        {
            get
            {
                return RegisteredEncryptionEnabledField;
            }
            set
            {
                RegisteredEncryptionEnabledField = value;
            }
        }

        /// <summary>
        /// PartnerIntegration is stored as sent and reads null when missing.
        /// </summary>
        [DataMemberAttribute(Name = "PartnerIntegration")]
        public object PartnerIntegration
        {
            get
            {
                return PartnerIntegrationField;
            }
            set
            {
                PartnerIntegrationField = value;
            }
        }

        /// <summary>
        /// "UseViaMinoZoInRegisterReply" and "UseViaMinoZoInSecureReply" are separate members
        /// and are bound independently.
        /// </summary>
        [DataMemberAttribute(Name = "UseViaMinoZoInRegisterReply")]
        public object UseViaMinoZoInRegisterReply
        {
            get
            {
                return UseViaMinoZoInRegisterReplyField;
            }
            // The setter stores the value as given, so a caller may assign any object here, and
            // the serializer writes it back out under this exact key.
            set
            {
                UseViaMinoZoInRegisterReplyField = value;
            }
        }

        [DataMemberAttribute(Name = "UseViaMinoZoInSecureReply")]
        public object UseViaMinoZoInSecureReply
        {
            get
            {
                return UseViaMinoZoInSecureReplyField;
            }
            set
            {
                UseViaMinoZoInSecureReplyField = value;
            }
        }

        /// <summary>
        /// ProviderBranding is object and is not tied to the string ServiceBrand at the top of the
        /// class; each is bound to its own key.
        /// </summary>
        [DataMemberAttribute(Name = "ProviderBranding")]
        public object ProviderBranding
        {
            get
            {
                return ProviderBrandingField;
            }
            set
            {
                ProviderBrandingField = value;
            }
        }

        /// <summary>
        /// MaskSubject and CurrentSubjectMaskSetting above are separate keys; this class does not
        /// derive one from the other.
        /// </summary>
        [DataMemberAttribute(Name = "MaskSubject")]
        public object MaskSubject
        {
            get
            {
                return MaskSubjectField;
            }
            set
            {
                MaskSubjectField = value;
            }
        }

        /// <summary>
        /// SecureMLE, ESignMLE, SecureTLS and ESignTls each have a Mask-prefixed counterpart below;
        /// all eight members are stored independently, and no accessor links a value to its
        /// counterpart.
        /// </summary>
        [DataMemberAttribute(Name = "SecureMLE")]
        public object SecureMLE
        {
            get
            {
                return SecureMLEField;
            }
            set
            {
                SecureMLEField = value;
            }
        }

        [DataMemberAttribute(Name = "ESignMLE")]
        public object ESignMLE
        {
            get
            {
                return ESignMLEField;
            }
            set
            {
                ESignMLEField = value;
            }
        }

        [DataMemberAttribute(Name = "SecureTLS")]
        public object SecureTLS
        {
            get
            {
                return SecureTLSField;
            }
            set
            {
                SecureTLSField = value;
            }
        }

        [DataMemberAttribute(Name = "ESignTls")]
        public object ESignTls
        {
            get
            {
                return ESignTlsField;
            }
            set
            {
                ESignTlsField = value;
            }
        }

        [DataMemberAttribute(Name = "SubjectInReceipt")]
        public object SubjectInReceipt
        {
            get
            {
                return SubjectInReceiptField;
            }
            set
            {
                SubjectInReceiptField = value;
            }
        }

        /// <summary>
        /// SubjectInReports and SubjectInReceipt bind to separate keys with separate fields, so a
        /// payload may set one and omit the other.
        /// </summary>
        [DataMemberAttribute(Name = "SubjectInReports")]
        public object SubjectInReports
        {
            get
            {
                return SubjectInReportsField;
            }
            set
            {
                SubjectInReportsField = value;
            }
        }

        /// <summary>
        /// Each Mask-prefixed member reads null when its key is absent, whether or not its
        /// unprefixed counterpart was sent.
        /// </summary>
        [DataMemberAttribute(Name = "MaskSecureMLE")]
        public object MaskSecureMLE
        {
            get
            {
                return MaskSecureMLEField;
            }
            set
            {
                MaskSecureMLEField = value;
            }
        }

        [DataMemberAttribute(Name = "MaskESignMLE")]
        public object MaskESignMLE
        {
            get
            {
                return MaskESignMLEField;
            }
            set
            {
                MaskESignMLEField = value;
            }
        }

        [DataMemberAttribute(Name = "MaskSecureTLS")]
        public object MaskSecureTLS
        {
            get
            {
                return MaskSecureTLSField;
            }
            set
            {
                MaskSecureTLSField = value;
            }
        }

        [DataMemberAttribute(Name = "MaskESignTls")]
        public object MaskESignTls
        {
            get
            {
                return MaskESignTlsField;
            }
            set
            {
                MaskESignTlsField = value;
            }
        }

        /// <summary>
        /// OverrideLockSettings is a plain pass-through; no accessor in this class consults it.
        /// </summary>
        [DataMemberAttribute(Name = "OverrideLockSettings")]
        public object OverrideLockSettings
        {
            get
            {
                return OverrideLockSettingsField;
            }
            set
            {
                OverrideLockSettingsField = value;
            }
        }

        /// <summary>
        /// OpenAlertSettingDefaultFooterText is not tied to FooterText or FooterEnabled at the end
        /// of the class; each is bound to its own key.
        /// </summary>
        [DataMemberAttribute(Name = "OpenAlertSettingDefaultFooterText")]
        public object OpenAlertSettingDefaultFooterText
        {
            get
            {
                return OpenAlertSettingDefaultFooterTextField;
            }
            set
            {
                OpenAlertSettingDefaultFooterTextField = value;
            }
        }

        /// <summary>
        /// The Green, Yellow and Red notify members come in triples of a bool enabled flag, an
        /// object option and an object NotifyAdminAddressToCsv value; only the bools default to
        /// false, while options and addresses default to null.
        /// </summary>
        [DataMemberAttribute(Name = "NotifyAdminEnabled_Green")]
        public bool NotifyAdminEnabled_Green
        {
            get
            {
                return NotifyAdminEnabled_GreenField;
            }
            set
            {
                NotifyAdminEnabled_GreenField = value;
            }
        }

        /// <summary>
        /// NotifyAdminOption_Green is object while the enabled flag beside it is bool, so the
        /// option can be null even when the flag is true.
        /// </summary>
        [DataMemberAttribute(Name = "NotifyAdminOption_Green")]
        public object NotifyAdminOption_Green
        {
            get
            {
                return NotifyAdminOption_GreenField;
            }
            set
            {
                NotifyAdminOption_GreenField = value;
            }
        }

        /// <summary>
        /// NotifyAdminEnabled_Yellow reads false when absent, even if NotifyAdminOption_Yellow
        /// carries a value, because the flag and the option bind separately.
        /// </summary>
        [DataMemberAttribute(Name = "NotifyAdminEnabled_Yellow")]
        public bool NotifyAdminEnabled_Yellow
        {
            get
            {
                return NotifyAdminEnabled_YellowField;
            }
            set
            {
                NotifyAdminEnabled_YellowField = value;
            }
        }

        [DataMemberAttribute(Name = "NotifyAdminOption_Yellow")]
        public object NotifyAdminOption_Yellow
        {
            get
            {
                return NotifyAdminOption_YellowField;
            }
            set
            {
                NotifyAdminOption_YellowField = value;
            }
        }

        /// <summary>
        /// NotifyAdminEnabled_Red follows the same pattern: a bool field has no null state, unlike
        /// the object-typed option beside it.
        /// </summary>
        [DataMemberAttribute(Name = "NotifyAdminEnabled_Red")]
        public bool NotifyAdminEnabled_Red
        {
            get
            {
                return NotifyAdminEnabled_RedField;
            }
            set
            {
                NotifyAdminEnabled_RedField = value;
            }
        }

        [DataMemberAttribute(Name = "NotifyAdminOption_Red")]
        public object NotifyAdminOption_Red
        {
            get
            {
                return NotifyAdminOption_RedField;
            }
            set
            {
                NotifyAdminOption_RedField = value;
            }
        }

        /// <summary>
        /// The three NotifyAdminAddressToCsv members are object, so the payload's form for them is
        /// kept as is; nothing here splits or parses the value.
        /// </summary>
        [DataMemberAttribute(Name = "NotifyAdminAddressToCsv_Green")]
        public object NotifyAdminAddressToCsv_Green
        {
            get
            {
                return NotifyAdminAddressToCsv_GreenField;
            }
            set
            {
                NotifyAdminAddressToCsv_GreenField = value;
            }
        }

        [DataMemberAttribute(Name = "NotifyAdminAddressToCsv_Yellow")]
        public object NotifyAdminAddressToCsv_Yellow
        {
            get
            {
                return NotifyAdminAddressToCsv_YellowField;
            }
            set
            {
                NotifyAdminAddressToCsv_YellowField = value;
            }
        }

        [DataMemberAttribute(Name = "NotifyAdminAddressToCsv_Red")]
        public object NotifyAdminAddressToCsv_Red
        {
            get
            {
                return NotifyAdminAddressToCsv_RedField;
            }
            set
            {
                NotifyAdminAddressToCsv_RedField = value;
            }
        }

        /// <summary>
        /// AdminReportToCSV and AdminReportEnabled each come in Daily, Weekly, Monthly and
        /// Quarterly variants, eight object members in all, each bound to its own key.
        /// </summary>
        [DataMemberAttribute(Name = "AdminReportToCSV_Daily")]
        public object AdminReportToCSV_Daily
        {
            get
            {
                return AdminReportToCSV_DailyField;
            }
            set
            {
                AdminReportToCSV_DailyField = value;
            }
        }

        [DataMemberAttribute(Name = "AdminReportToCSV_Weekly")]
        public object AdminReportToCSV_Weekly
        {
            get
            {
                return AdminReportToCSV_WeeklyField;
            }
            set
            {
                AdminReportToCSV_WeeklyField = value;
            }
        }

        [DataMemberAttribute(Name = "AdminReportToCSV_Monthly")]
        public object AdminReportToCSV_Monthly
        {
            get
            {
                return AdminReportToCSV_MonthlyField;
            }
            set
            {
                AdminReportToCSV_MonthlyField = value;
            }
        }

        [DataMemberAttribute(Name = "AdminReportToCSV_Quarterly")]
        public object AdminReportToCSV_Quarterly
        {
            get
            {
                return AdminReportToCSV_QuarterlyField;
            }
            set
            {
                AdminReportToCSV_QuarterlyField = value;
            }
        }

        /// <summary>
        /// AdminReportEnabled_Daily is object, unlike the bool NotifyAdminEnabled flags, so an
        /// absent key reads null here rather than false.
        /// </summary>
        [DataMemberAttribute(Name = "AdminReportEnabled_Daily")]
        public object AdminReportEnabled_Daily
        {
            get
            {
                return AdminReportEnabled_DailyField;
            }
            set
            {
                AdminReportEnabled_DailyField = value;
            }
        }

        [DataMemberAttribute(Name = "AdminReportEnabled_Weekly")]
        public object AdminReportEnabled_Weekly
        {
            get
            {
                return AdminReportEnabled_WeeklyField;
            }
            set
            {
                AdminReportEnabled_WeeklyField = value;
            }
        }

        [DataMemberAttribute(Name = "AdminReportEnabled_Monthly")]
        public object AdminReportEnabled_Monthly
        {
            get
            {
                return AdminReportEnabled_MonthlyField;
            }
            set
            {
                AdminReportEnabled_MonthlyField = value;
            }
        }

        [DataMemberAttribute(Name = "AdminReportEnabled_Quarterly")]
        public object AdminReportEnabled_Quarterly
        {
            get
            {
                return AdminReportEnabled_QuarterlyField;
            }
            set
            {
                AdminReportEnabled_QuarterlyField = value;
            }
        }

        /// <summary>
        /// FooterText is stored even when FooterEnabled is null or false; this class does not gate
        /// one on the other.
        /// </summary>
        [DataMemberAttribute(Name = "FooterText")]
        public object FooterText
        {
            get
            {
                return FooterTextField;
            }
            set
            {
                FooterTextField = value;
            }
        }

        /// <summary>
        /// FooterEnabled is object, so code testing it as a flag must first check that it holds a
        /// bool; null means the key was absent or sent as null.
        /// </summary>
        [DataMemberAttribute(Name = "FooterEnabled")]
        public object FooterEnabled
        {
            get
            {
                return FooterEnabledField;
            }
            set
            {
                FooterEnabledField = value;
            }
        }

        /// <summary>
        /// ReceiptDeliveryDelay is object, so a delay sent as a number and one sent as text are
        /// stored as different runtime types.
        /// </summary>
        [DataMemberAttribute(Name = "ReceiptDeliveryDelay")]
        public object ReceiptDeliveryDelay
        {
            get
            {
                return ReceiptDeliveryDelayField;
            }
            set
            {
                ReceiptDeliveryDelayField = value;
            }
        }

        /// <summary>
        /// SecureReplyEnabledFor reads null when absent; as an object, it may hold whatever form
        /// the payload uses for it.
        /// </summary>
        [DataMemberAttribute(Name = "SecureReplyEnabledFor")]
        public object SecureReplyEnabledFor
        {
            get
            {
                return SecureReplyEnabledForField;
            }
            set
            {
                SecureReplyEnabledForField = value;
            }
        }
    }

    [DataContractAttribute()]
    internal partial class UserSettingsResultContent : object
    {

        /// <summary>
        /// Middle level of the reply: UserSettingsResponse.resultContent points here, and
        /// UserApplicationSettings points down to the settings object; either level is null when
        /// its key is missing.
        /// </summary>
        private int UserIdField;

        private string UserNameField;

        private string UserAddressField;

        private UserSettingsAppSettings UserApplicationSettingsField;

        /// <summary>
        /// UserId is an int, so a missing UserId and an id of 0 look the same to callers.
        /// </summary>
        [DataMemberAttribute(Name = "UserId")]
        public int UserId
        {
            get
            {
                return UserIdField;
            }
            set
            {
                UserIdField = value;
            }
        }

        /// <summary>
        /// UserName and UserAddress are strings and read null, not empty, when missing.
        /// </summary>
        [DataMemberAttribute(Name = "UserName")]
        public string UserName
        {
            get
            {
                return UserNameField;
            }
            set
            {
                UserNameField = value;
            }
        }

        /// <summary>
        /// UserAddress is a string kept exactly as received; no format check is applied.
        /// </summary>
        [DataMemberAttribute(Name = "UserAddress")]
        public string UserAddress
        {
            get
            {
                return UserAddressField;
            }
            set
            {
                UserAddressField = value;
            }
        }

        /// <summary>
        /// Reading a setting needs a null check here first, for example
        /// resultContent?.UserApplicationSettings?.WebTrackingAccess, because a reply without
        /// UserApplicationSettings leaves this null.
        /// </summary>
        [DataMemberAttribute(Name = "UserApplicationSettings")]
        public UserSettingsAppSettings UserApplicationSettings
        {
            get
            {
                return UserApplicationSettingsField;
            }
            // Assigning a new settings object here replaces the reference; the previous object is
            // not merged with the new one.
            set
            {
                UserApplicationSettingsField = value;
            }
        }
    }

    [DataContractAttribute()]
    internal partial class UserSettingsResponse : object
    {

        /// <summary>
        /// Top level of the user-settings reply; its keys are PascalCase (Status, StatusCode,
        /// StatusText, Message, ResultContent) while the C# property names are lowercase, so only
        /// the attribute names govern binding.
        /// </summary>
        private string statusField;

        private int statusCodeField;

        private string statusTextField;

        private object messageField;

        private UserSettingsResultContent resultContentField;

        /// <summary>
        /// A payload using lowercase status, as the e-key exchange reply does, would not bind here,
        /// because key matching is case-sensitive.
        /// </summary>
        [DataMemberAttribute(Name = "Status")]
        public string status
        {
            get
            {
                return statusField;
            }
            set
            {
                statusField = value;
            }
        }

        /// <summary>
        /// StatusCode reads 0 when the key is absent, so a 0 here does not prove the payload sent a
        /// code.
        /// </summary>
        [DataMemberAttribute(Name = "StatusCode")]
        public int statusCode
        {
            get
            {
                return statusCodeField;
            }
            set
            {
                statusCodeField = value;
            }
        }

        /// <summary>
        /// StatusText and Status are separate strings; neither is derived from StatusCode in this
        /// class.
        /// </summary>
        [DataMemberAttribute(Name = "StatusText")]
        public string statusText
        {
            get
            {
                return statusTextField;
            }
            set
            {
                statusTextField = value;
            }
        }

        /// <summary>
        /// Message is typed object, unlike the typed message in the e-key exchange reply, so a
        /// string or a nested object may arrive here and must be type-checked.
        /// </summary>
        [DataMemberAttribute(Name = "Message")]
        public object message
        {
            get
            {
                return messageField;
            }
            set
            {
                messageField = value;
            }
        }

        /// <summary>
        /// ResultContent is null for a reply that omits it, so callers check it before descending
        /// into UserApplicationSettings.
        /// </summary>
        [DataMemberAttribute(Name = "ResultContent")]
        public UserSettingsResultContent resultContent
        {
            get
            {
                return resultContentField;
            }
            // This setter only swaps the reference; callers holding the previous
            // UserSettingsResultContent keep seeing their old object.
            set
            {
                resultContentField = value;
            }
        }
    }
}
