/*
 * Exposes each stored add-in option as a typed static property over one cached XML settings
 * document. Every getter passes its key to GetValue, which returns the text of the first setting
 * element with that name or, when none exists, stores and returns the Properties.Settings default;
 * System.Convert then turns the text into a bool, int or DateTime. Every setter turns its value
 * into text with ToString and passes it to SetValue, which changes only the cached document until
 * Save runs. DateTime getters map empty text to DateTime.MinValue, and five string properties add
 * a second round of XML escaping.
 */
namespace MinoZo
{
    /// PURVIEW SETTINGS
    internal static partial class MinoZoSettingsProvider
    {
        /// <summary>
        /// Returns the stored text for PurviewLabels with no conversion; assigning null throws
        /// NullReferenceException at value.ToString() before SetValue is reached, so nothing is
        /// stored.
        /// </summary>
        internal static string PurviewLabels
        {
            get
            {
                // If no setting element with this name exists yet, GetValue inserts the
                // Properties.Settings default into the cached document and returns it, so the
                // first read also adds the key.
                return GetValue("PurviewLabels");
            }
            set
            {
                // The new text replaces only the element's inner text and stays in the in-memory
                // document until Save writes the file.
                SetValue("PurviewLabels", value.ToString());
            }
        }


        /// <summary>
        /// bool.ToString writes True or False, and Convert.ToBoolean reads either back in any
        /// letter case with surrounding whitespace ignored, so the value round-trips.
        /// </summary>
        internal static bool PurviewEnabled
        {
            get
            {
                // Text other than True or False, including empty text or 1, makes
                // Convert.ToBoolean throw FormatException, and nothing in this getter catches it.
                return System.Convert.ToBoolean(GetValue("PurviewEnabled"));
            }
            set
            {
                SetValue("PurviewEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether a Purview sensitivity label is required on each outbound message.
        /// </summary>
        internal static bool PurviewRequired
        {
            // Like the other getters, this reads the first setting element named PurviewRequired;
            // any later element with the same name is neither read nor updated.
            get
            {
                return System.Convert.ToBoolean(GetValue("PurviewRequired"));
            }
            set
            {
                SetValue("PurviewRequired", value.ToString());
            }
        }


        /// <summary>
        /// Parsed by Convert.ToInt32 under the current culture: text such as 2.5 throws
        /// FormatException, and a value beyond 2147483647 throws OverflowException.
        /// </summary>
        internal static int WhoIsLookupTimeout
        {
            get
            {
                // No unit or range is applied here, so zero and negative numbers are returned
                // exactly as stored.
                return System.Convert.ToInt32(GetValue("WhoIsLookupTimeout"));
            }
            set
            {
                // Setting 30 stores the text 30, which the next read parses back to 30.
                SetValue("WhoIsLookupTimeout", value.ToString());
            }
        }


        /// <summary>
        /// Setting true stores True; a hand-edited value of " true " still reads as true because
        /// the parse trims whitespace and ignores case.
        /// </summary>
        internal static bool ShowSendRegisteredButton
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("ShowSendRegisteredButton"));
            }
            set
            {
                SetValue("ShowSendRegisteredButton", value.ToString());
            }
        }


        /// <summary>
        /// Displays the RSign Information Dialog
        /// </summary>
        internal static bool ShowSendToRSignWarning
        {
            // The name match is case-sensitive XPath equality, so an element named
            // showsendtorsignwarning would not be found and the default would be inserted beside
            // it.
            get
            {
                return System.Convert.ToBoolean(GetValue("ShowSendToRSignWarning"));
            }
            set
            {
                SetValue("ShowSendToRSignWarning", value.ToString());
            }
        }


        /// <summary>
        /// Displays the RDocs File Types Warning dialog
        /// </summary>
        internal static bool ShowRDocsFileTypesWarning
        {
            // On a freshly built file this returns whatever Initialize seeded from
            // Properties.Settings, provided that setting is user-scoped there.
            get
            {
                return System.Convert.ToBoolean(GetValue("ShowRDocsFileTypesWarning"));
            }
            set
            {
                SetValue("ShowRDocsFileTypesWarning", value.ToString());
            }
        }


        /// <summary>
        /// Displays the RDocs Information Dialog
        /// </summary>
        internal static bool ShowSendToRDocsWarning
        {
            // The getter reads the cached document, so edits another process makes to the settings
            // file after loading are not seen until the cache is dropped.
            get
            {
                return System.Convert.ToBoolean(GetValue("ShowSendToRDocsWarning"));
            }
            set
            {
                // Assigning stores the flag only in memory; if the process ends before Save, the
                // file keeps the earlier value.
                SetValue("ShowSendToRDocsWarning", value.ToString());
            }
        }


        /// <summary>
        /// A key missing from both the file and Properties.Settings yields empty text, which
        /// Convert.ToBoolean rejects with FormatException on this read.
        /// </summary>
        internal static bool LanmeLioRecommendsAsDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("LanmeLioRecommendsAsDefault"));
            }
            set
            {
                SetValue("LanmeLioRecommendsAsDefault", value.ToString());
            }
        }


        /// <summary>
        /// Determines whether to not Register messages sent to internal organization.
        /// </summary>
        internal static bool NonRegisterInternalHeaders
        {
            // Reads the NonRegisterInternalHeaders flag from the userSettings section; the first
            // access to any property may itself load, build or save the settings file.
            get
            {
                return System.Convert.ToBoolean(GetValue("NonRegisterInternalHeaders"));
            }
            set
            {
                // If SetValue fails inside, the error is logged and the previous value remains,
                // with nothing returned to tell the caller.
                SetValue("NonRegisterInternalHeaders", value.ToString());
            }
        }


        /// <summary>
        /// Determines whether to Add Registration Headers on Registration for internal or whitelist addresses.
        /// </summary>
        internal static bool NonRegisterInternalExtendedHeaders
        {
            // The first read of a missing NonRegisterInternalExtendedHeaders element stores the
            // default in memory only; the file gains it at the next Save.
            get
            {
                return System.Convert.ToBoolean(GetValue("NonRegisterInternalExtendedHeaders"));
            }
            set
            {
                SetValue("NonRegisterInternalExtendedHeaders", value.ToString());
            }
        }
        /// <summary>
        /// Stored as True or False under the key RDocsSendByFileShare; a stored 0 or 1 is not
        /// accepted and throws on read.
        /// </summary>
        internal static bool RDocsSendByFileShare
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("RDocsSendByFileShare"));
            }
            set
            {
                SetValue("RDocsSendByFileShare", value.ToString());
            }
        }


        /// <summary>
        /// Default value of RDocs Access Control for file sharing requests <br /> 
        /// 0: None<br /> 
        /// 1: Downloadable<br /> 
        /// 2: ReadOnly<br /> 
        /// 3: PreventScreenCapture
        /// </summary>
        internal static int RDocsAccessControl
        {
            // Convert.ToInt32 does not restrict the value to the listed codes, so a stored 7 or -1
            // is returned as is.
            get
            {
                return System.Convert.ToInt32(GetValue("RDocsAccessControl"));
            }
            set
            {
                // Setting 2 stores the text 2; updating an existing element keeps its name and
                // type attributes and replaces only the text.
                SetValue("RDocsAccessControl", value.ToString());
            }
        }


        /// <summary>
        /// Amount of days until a File Share expires
        /// </summary>
        internal static int RDocsExpirationDays
        {
            // Leading and trailing spaces and a sign are accepted by the parse, so a stored " +14
            // " reads as 14.
            get
            {
                return System.Convert.ToInt32(GetValue("RDocsExpirationDays"));
            }
            set
            {
                SetValue("RDocsExpirationDays", value.ToString());
            }
        }


        /// <summary>
        /// Whether file sharing expires by number of days
        /// </summary>
        internal static bool RDocsExpirationByDays
        {
            // Reads RDocsExpirationByDays with the same True or False parse as the other flags;
            // empty stored text throws FormatException.
            get
            {
                return System.Convert.ToBoolean(GetValue("RDocsExpirationByDays"));
            }
            set
            {
                SetValue("RDocsExpirationByDays", value.ToString());
            }
        }


        /// <summary>
        /// Whether messages will be sent using a tracking address.
        /// </summary>
        internal static bool SendUsingActiveTracker
        {
            // Setting a flag that has no element yet creates one whose type attribute is the full
            // type name of the matching Properties.Settings entry, such as System.Boolean.
            get
            {
                return System.Convert.ToBoolean(GetValue("SendUsingActiveTracker"));
            }
            set
            {
                SetValue("SendUsingActiveTracker", value.ToString());
            }
        }


        /// <summary>
        /// Whether the user can override whether the transmission is tracked holistically.
        /// </summary>
        internal static bool ActiveTrackingEnabled
        {
            // Reads ActiveTrackingEnabled from the first matching element; after ClearUserSettings
            // the next read rebuilds the file and returns the reseeded value.
            get
            {
                return System.Convert.ToBoolean(GetValue("ActiveTrackingEnabled"));
            }
            set
            {
                SetValue("ActiveTrackingEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether the message defaults (preselect) to be tracked held as default.
        /// </summary>
        internal static bool ActiveTrackingPreselected
        {
            // Setting false stores False, and reading it back gives false; the text is XML-escaped
            // on the way in and unescaped on the way out.
            get
            {
                return System.Convert.ToBoolean(GetValue("ActiveTrackingPreselected"));
            }
            set
            {
                SetValue("ActiveTrackingPreselected", value.ToString());
            }
        }


        /// <summary>
        /// If activity notifications are included on the tracked transmission this determines whether the recipients are notifed when the mail reaches their inbox. <br /> 
        /// 0: Never (Never Notify),<br /> 
        /// 1: Include (Allow User to Choose),<br /> 
        /// 2: Always (Always Notify)
        /// </summary>
        internal static int ActiveTrackingNotification
        {
            get
            {
                // Any integer is returned; the getter does not map values outside 0 to 2 onto one
                // of the listed codes, so a stored 5 comes back as 5.
                return System.Convert.ToInt32(GetValue("ActiveTrackingNotification"));
            }
            set
            {
                SetValue("ActiveTrackingNotification", value.ToString());
            }
        }


        /// <summary>
        /// Determines whether the Track "Include Alerts" checkbox is visible on the LanmeLio Dialog. <br /> 
        /// 0: Never: Not Shown (Never Notify),<br /> 
        /// 1: Include: Shown with User Setting Honored (Allow User to Choose),<br /> 
        /// 2: Always: Not Shown (Always Notify)
        /// </summary>
        internal static int ActiveTrackingIncludeAlert
        {
            // Codes outside 0 to 2 are not clamped here: Convert.ToInt32 returns whatever integer
            // the element holds.
            get
            {
                return System.Convert.ToInt32(GetValue("ActiveTrackingIncludeAlert"));
            }
            set
            {
                // Stores the code as decimal text, for example 1 for the middle entry in the list
                // above.
                SetValue("ActiveTrackingIncludeAlert", value.ToString());
            }
        }


        /// <summary>
        /// Read with Convert.ToInt32 from the ActiveTrackingSecurityThrottle element; empty text
        /// throws FormatException, and the default is inserted first when the element is missing.
        /// </summary>
        internal static int ActiveTrackingSecurityThrottle
        {
            get
            {
                return System.Convert.ToInt32(GetValue("ActiveTrackingSecurityThrottle"));
            }
            set
            {
                SetValue("ActiveTrackingSecurityThrottle", value.ToString());
            }
        }


        /// <summary>
        /// Whether to show the LanmeLio Activity buttons on the LanmeLio Dialog.
        /// </summary>
        internal static bool LanmeLioActivitiesEnabled
        {
            // Reads LanmeLioActivitiesEnabled; this flag and the three colour flags below are
            // stored and read independently, and nothing here ties one to another.
            get
            {
                return System.Convert.ToBoolean(GetValue("LanmeLioActivitiesEnabled"));
            }
            set
            {
                SetValue("LanmeLioActivitiesEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether to show the LanmeLio Activities - Great Judgement button on the LanmeLio Dialog.
        /// </summary>
        internal static bool LanmeLioActivitiesGreen
        {
            // Setting true stores True under LanmeLioActivitiesGreen; the value does not change
            // when LanmeLioActivitiesEnabled is changed.
            get
            {
                return System.Convert.ToBoolean(GetValue("LanmeLioActivitiesGreen"));
            }
            set
            {
                SetValue("LanmeLioActivitiesGreen", value.ToString());
            }
        }


        /// <summary>
        /// Whether to show the LanmeLio Activities - Caution button on the LanmeLio Dialog.
        /// </summary>
        internal static bool LanmeLioActivitiesYellow
        {
            // Reads LanmeLioActivitiesYellow with Convert.ToBoolean; text such as Yes in the file
            // throws FormatException here.
            get
            {
                return System.Convert.ToBoolean(GetValue("LanmeLioActivitiesYellow"));
            }
            set
            {
                SetValue("LanmeLioActivitiesYellow", value.ToString());
            }
        }


        /// <summary>
        /// Whether to show the LanmeLio Activities - Alert button on the LanmeLio Dialog.
        /// </summary>
        internal static bool LanmeLioActivitiesRed
        {
            // Reads LanmeLioActivitiesRed; the first read of a missing element inserts the default
            // into the userSettings node of the cached document.
            get
            {
                return System.Convert.ToBoolean(GetValue("LanmeLioActivitiesRed"));
            }
            set
            {
                SetValue("LanmeLioActivitiesRed", value.ToString());
            }
        }


        /// <summary>
        /// Default value for leaving Delivery failure receipts (rather than attempting to route to alternate mailboxes (Unified Inbox).
        /// </summary>
        internal static bool LeaveDeliveryFailureReceipts
        {
            // A value written by Initialize comes from the current Properties.Settings value,
            // falling back to its default only when that value is empty.
            get
            {
                return System.Convert.ToBoolean(GetValue("LeaveDeliveryFailureReceipts"));
            }
            set
            {
                SetValue("LeaveDeliveryFailureReceipts", value.ToString());
            }
        }


        /// <summary>
        /// Displays an attachment warning
        /// </summary>
        internal static bool ShowAttachmentWarning
        {
            // Reads ShowAttachmentWarning from the cached XML document; the getter does not save a
            // default it inserts.
            get
            {
                return System.Convert.ToBoolean(GetValue("ShowAttachmentWarning"));
            }
            set
            {
                SetValue("ShowAttachmentWarning", value.ToString());
            }
        }


        /// <summary>
        /// Token for authentication of RSign
        /// </summary>
        internal static string RSignAuthenticationToken
        {
            // Returns the stored token text after GetValue's one XML unescape; assigning null
            // throws NullReferenceException at value.ToString().
            get
            {
                return GetValue("RSignAuthenticationToken");
            }
            set
            {
                SetValue("RSignAuthenticationToken", value.ToString());
            }
        }


        /// <summary>
        /// Whether Registered and Certified Messages store the leaveSideNote internally to the database
        /// </summary>
        internal static bool StoreSideNote
        {
            // Reads StoreSideNote with Convert.ToBoolean, so True, true and TRUE all give true
            // while any other word throws.
            get
            {
                return System.Convert.ToBoolean(GetValue("StoreSideNote"));
            }
            set
            {
                SetValue("StoreSideNote", value.ToString());
            }
        }


        /// <summary>
        /// Whether encryption should use (remember) the password entered for the entire session. By Default this is set to true to 
        /// maintain backward compatibility.
        /// </summary>
        internal static bool EncryptionPasswordRetention
        {
            // Whatever default applies comes from Properties.Settings when the element is first
            // missing; this getter chooses no value of its own.
            get
            {
                return System.Convert.ToBoolean(GetValue("EncryptionPasswordRetention"));
            }
            set
            {
                SetValue("EncryptionPasswordRetention", value.ToString());
            }
        }


        /// <summary>
        /// Whether recipients need to enter a password before they can open the document. The default setting for this option 
        /// is No. If any of the password rules for the individual suboptions are enabled then the password will be automatically 
        /// set to require a password (The user will not be allowed to require a password if the rules for password are not strong enough).
        /// </summary>
        internal static bool LanmeLioRequiresPasswordEnabled
        {
            // Reads LanmeLioRequiresPasswordEnabled as stored; the getter itself does not consult
            // the password rule flags that follow.
            get
            {
                return System.Convert.ToBoolean(GetValue("LanmeLioRequiresPasswordEnabled"));
            }
            set
            {
                SetValue("LanmeLioRequiresPasswordEnabled", value.ToString());
            }
        }


        /// <summary>
        /// The prompt to be presented to the recipient when Requires Password is set
        /// </summary>
        internal static string LanmeLioRequiresPasswordPrompt
        {
            // Returns the prompt text with no trimming or length check; null cannot be assigned
            // because value.ToString() would throw.
            get
            {
                return GetValue("LanmeLioRequiresPasswordPrompt");
            }
            set
            {
                SetValue("LanmeLioRequiresPasswordPrompt", value.ToString());
            }
        }


        /// <summary>
        /// The minimum length of the password. The default is eight (8) characters.
        /// </summary>
        internal static int LanmeLioRequiresPasswordLength
        {
            // Read with Convert.ToInt32; a stored 8 returns 8, and no minimum is enforced, so 0 or
            // a negative length also comes back unchanged.
            get
            {
                return System.Convert.ToInt32(GetValue("LanmeLioRequiresPasswordLength"));
            }
            set
            {
                SetValue("LanmeLioRequiresPasswordLength", value.ToString());
            }
        }


        /// <summary>
        /// Whether requires the password to contain at least one (1) number. The default value is Yes.
        /// </summary>
        internal static bool LanmeLioRequiresPasswordNumber
        {
            // Reads LanmeLioRequiresPasswordNumber; the getter applies no password rule itself, it
            // only parses the True or False text.
            get
            {
                return System.Convert.ToBoolean(GetValue("LanmeLioRequiresPasswordNumber"));
            }
            set
            {
                SetValue("LanmeLioRequiresPasswordNumber", value.ToString());
            }
        }


        /// <summary>
        /// Whether requires the password to contain at least one (1) non-alphanumeric symbol. The default value is No.
        /// </summary>
        internal static bool LanmeLioRequiresPasswordSymbol
        {
            // Parses LanmeLioRequiresPasswordSymbol with Convert.ToBoolean; a missing element is
            // filled from Properties.Settings before the parse.
            get
            {
                return System.Convert.ToBoolean(GetValue("LanmeLioRequiresPasswordSymbol"));
            }
            set
            {
                SetValue("LanmeLioRequiresPasswordSymbol", value.ToString());
            }
        }


        /// <summary>
        /// Whether requires the password to contain at least one (1) upper-case letter. The default value is No.
        /// </summary>
        internal static bool LanmeLioRequiresPasswordUpperCase
        {
            // Setting true stores True for LanmeLioRequiresPasswordUpperCase; the getter returns
            // it without checking the other password flags.
            get
            {
                return System.Convert.ToBoolean(GetValue("LanmeLioRequiresPasswordUpperCase"));
            }
            set
            {
                SetValue("LanmeLioRequiresPasswordUpperCase", value.ToString());
            }
        }


        /// <summary>
        /// RightRecipientThreshold is parsed as a whole number: a stored 3 returns 3, while 3.0
        /// throws FormatException.
        /// </summary>
        internal static int RightRecipientThreshold
        {
            get
            {
                return System.Convert.ToInt32(GetValue("RightRecipientThreshold"));
            }
            set
            {
                SetValue("RightRecipientThreshold", value.ToString());
            }
        }


        /// <summary>
        /// Reads the RightRecipientTrack flag; the five RightRecipient flags after the threshold
        /// are stored as separate elements and can be set in any combination.
        /// </summary>
        internal static bool RightRecipientTrack
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("RightRecipientTrack"));
            }
            set
            {
                SetValue("RightRecipientTrack", value.ToString());
            }
        }


        /// <summary>
        /// Parses RightRecipientEncrypt; the stored text must be True or False in any letter case,
        /// or the read throws FormatException.
        /// </summary>
        internal static bool RightRecipientEncrypt
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("RightRecipientEncrypt"));
            }
            set
            {
                SetValue("RightRecipientEncrypt", value.ToString());
            }
        }


        /// <summary>
        /// Setting RightRecipientESign changes only the cached document; Save has to run for the
        /// value to survive a restart.
        /// </summary>
        internal static bool RightRecipientESign
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("RightRecipientESign"));
            }
            set
            {
                SetValue("RightRecipientESign", value.ToString());
            }
        }


        /// <summary>
        /// Reads RightRecipientUnmarked from its element; after the first read the element exists
        /// in memory even if it was absent from the file.
        /// </summary>
        internal static bool RightRecipientUnmarked
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("RightRecipientUnmarked"));
            }
            set
            {
                SetValue("RightRecipientUnmarked", value.ToString());
            }
        }


        /// <summary>
        /// Reads RightRecipientFileShare; the parse ignores surrounding whitespace, so True padded
        /// with line breaks in a hand-edited file still reads as true.
        /// </summary>
        internal static bool RightRecipientFileShare
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("RightRecipientFileShare"));
            }
            set
            {
                SetValue("RightRecipientFileShare", value.ToString());
            }
        }


        /// <summary>
        /// Determines whether you can mark and unmark individual messages as secure with proper privileges
        /// </summary>
        internal static bool MarkedUnmarkedSecureEnabled
        {
            // No permission check happens here; the getter only parses the stored True or False
            // text.
            get
            {
                return System.Convert.ToBoolean(GetValue("MarkedUnmarkedSecureEnabled"));
            }
            set
            {
                SetValue("MarkedUnmarkedSecureEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Reads RememberPassword; setting it writes True or False into the element's text and
        /// leaves its name and type attributes alone.
        /// </summary>
        internal static bool RememberPassword
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("RememberPassword"));
            }
            set
            {
                SetValue("RememberPassword", value.ToString());
            }
        }


        /// <summary>
        /// Reads EmailPassword; empty stored text, as left when the key is unknown to
        /// Properties.Settings, throws FormatException.
        /// </summary>
        internal static bool EmailPassword
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("EmailPassword"));
            }
            set
            {
                SetValue("EmailPassword", value.ToString());
            }
        }


        /// <summary>
        /// Returns the PasswordPrompt text; this key is separate from
        /// LanmeLioRequiresPasswordPrompt, and each is kept in its own element.
        /// </summary>
        internal static string PasswordPrompt
        {
            get
            {
                return GetValue("PasswordPrompt");
            }
            set
            {
                SetValue("PasswordPrompt", value.ToString());
            }
        }


        /// <summary>
        /// Reads PasswordUpperCase; it shares no storage with LanmeLioRequiresPasswordUpperCase, so
        /// setting one leaves the other unchanged.
        /// </summary>
        internal static bool PasswordUpperCase
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("PasswordUpperCase"));
            }
            set
            {
                SetValue("PasswordUpperCase", value.ToString());
            }
        }


        /// <summary>
        /// Reads PasswordNumber from the first element with that exact name; the match is
        /// case-sensitive.
        /// </summary>
        internal static bool PasswordNumber
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("PasswordNumber"));
            }
            set
            {
                SetValue("PasswordNumber", value.ToString());
            }
        }


        /// <summary>
        /// Convert.ToBoolean runs after GetValue returns, so a bad PasswordSymbol value throws to
        /// the caller instead of being logged.
        /// </summary>
        internal static bool PasswordSymbol
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("PasswordSymbol"));
            }
            set
            {
                SetValue("PasswordSymbol", value.ToString());
            }
        }


        /// <summary>
        /// PasswordLength is parsed with Convert.ToInt32; setting 12 stores 12, and no lower or
        /// upper bound is applied on either side.
        /// </summary>
        internal static int PasswordLength
        {
            get
            {
                return System.Convert.ToInt32(GetValue("PasswordLength"));
            }
            set
            {
                SetValue("PasswordLength", value.ToString());
            }
        }


        /// <summary>
        /// Reads DataShieldEnabled with the True or False parse; any other stored word throws
        /// FormatException to the caller.
        /// </summary>
        internal static bool DataShieldEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("DataShieldEnabled"));
            }
            set
            {
                SetValue("DataShieldEnabled", value.ToString());
            }
        }


        /// <summary>
        /// RecipientListRefresh is stored as decimal text; the getter applies no unit, so 0 and
        /// negatives come back unchanged.
        /// </summary>
        internal static int RecipientListRefresh
        {
            get
            {
                return System.Convert.ToInt32(GetValue("RecipientListRefresh"));
            }
            set
            {
                SetValue("RecipientListRefresh", value.ToString());
            }
        }


        /// <summary>
        /// Whether document/message is to be encrypted
        /// </summary>
        internal static bool DisappearingInkEncrypt
        {
            // Reads DisappearingInkEncrypt; this flag is stored and read apart from
            // DisappearingInkEnabled and DisappearingInkDefault.
            get
            {
                return System.Convert.ToBoolean(GetValue("DisappearingInkEncrypt"));
            }
            set
            {
                SetValue("DisappearingInkEncrypt", value.ToString());
            }
        }


        /// <summary>
        /// Whether this shows up in the LanmeLioDialog
        /// </summary>
        internal static bool DisappearingInkEnabled
        {
            // Reads DisappearingInkEnabled; a first read of a missing element inserts the default
            // in memory and returns it.
            get
            {
                return System.Convert.ToBoolean(GetValue("DisappearingInkEnabled"));
            }
            set
            {
                SetValue("DisappearingInkEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether this is preselected.
        /// </summary>
        internal static bool DisappearingInkDefault
        {
            // Setting DisappearingInkDefault true stores True, which reads back as true until it
            // is set again or the file is rebuilt.
            get
            {
                return System.Convert.ToBoolean(GetValue("DisappearingInkDefault"));
            }
            set
            {
                SetValue("DisappearingInkDefault", value.ToString());
            }
        }


        /// <summary>
        /// This is the text to be used as the link which redirects the recipient to the view service, ensure that this string starts with a protocol hyper link i.e. http://or https://
        /// </summary>
        internal static string DisappearingInkLinkText
        {
            // Returns the link text as stored; the getter does not check the protocol prefix, so
            // any text comes back.
            get
            {
                return GetValue("DisappearingInkLinkText");
            }
            set
            {
                SetValue("DisappearingInkLinkText", value.ToString());
            }
        }


        /// <summary>
        /// The default number of views when DisappearingInk is enabled. If set to -1 there is no logical value for this, and the default suboption behavior will be used, i.e. allow 0 to 5 views with a default value of zero (0). 
        /// </summary>
        internal static int DisappearingInkViews
        {
            // -1 is stored as the text -1 and parsed back to -1; the getter does not substitute
            // any other value for it.
            get
            {
                return System.Convert.ToInt32(GetValue("DisappearingInkViews"));
            }
            set
            {
                SetValue("DisappearingInkViews", value.ToString());
            }
        }


        /// <summary>
        /// The default amount of time in hours the message can remain open. If this is set to -1 there is no logical value for this and the defaulted suboption behavior will be use, i.e. set 0 (no expiration), 24 hours, 168 Hours (1 week) , 4368 hours (6 months)
        /// </summary>
        internal static int DisappearingInkViewTime
        {
            // 168 is stored as 168 and returned as 168; the getter neither checks it against the
            // listed choices nor turns it into a TimeSpan.
            get
            {
                return System.Convert.ToInt32(GetValue("DisappearingInkViewTime"));
            }
            set
            {
                SetValue("DisappearingInkViewTime", value.ToString());
            }
        }


        /// <summary>
        /// Datetime representing the time after which the encryption prompt occurs whether the user cancels function.
        /// </summary>
        internal static System.DateTime RecommendsEncryptProtectReenableTime
        {
            // Reads the stored RecommendsEncryptProtectReenableTime text; GetValue inserts the
            // Properties.Settings default first when the element is missing.
            get
            {
                string retValue = GetValue("RecommendsEncryptProtectReenableTime");
                // Empty text maps to DateTime.MinValue instead of reaching Convert.ToDateTime,
                // which throws FormatException on empty input.
                if(!string.IsNullOrEmpty(retValue))
                {
                    return System.Convert.ToDateTime(retValue);
                }
                return System.DateTime.MinValue;
            }
            set
            {
                // DateTime.ToString uses the current culture's general format, which has no
                // fractional seconds, so a later read gives the time truncated to whole seconds.
                SetValue("RecommendsEncryptProtectReenableTime", value.ToString());
            }
        }


        /// <summary>
        /// Datetime representing the time after which the encryption prompt occurs.
        /// </summary>
        internal static System.DateTime RecommendsEncryptMessageReenableTime
        {
            // Initialize seeds a DateTime setting that has no default, when its type name matches
            // the DateTimeAttributeName resource, with DateTime.MinValue.ToString(), which this
            // parses back to MinValue.
            get
            {
                string retValue = GetValue("RecommendsEncryptMessageReenableTime");
                if(!string.IsNullOrEmpty(retValue))
                {
                    // Both this parse and the setter's ToString use the current culture, so the
                    // text must be read under the culture that wrote it.
                    return System.Convert.ToDateTime(retValue);
                }
                return System.DateTime.MinValue;
            }
            set
            {
                // Setting DateTime.MinValue stores its text form, which reads back as MinValue
                // under the same culture.
                SetValue("RecommendsEncryptMessageReenableTime", value.ToString());
            }
        }


        /// <summary>
        /// Datetime representing the time after which the encryption prompt occurs.
        /// </summary>
        internal static System.DateTime RecommendsEncryptTransmissionReenableTime
        {
            // Reads RecommendsEncryptTransmissionReenableTime; a MinValue result means either that
            // nothing usable was stored or that MinValue itself was stored.
            get
            {
                string retValue = GetValue("RecommendsEncryptTransmissionReenableTime");
                if(!string.IsNullOrEmpty(retValue))
                {
                    // Text that is not a date under the current culture throws FormatException
                    // here, outside any catch.
                    return System.Convert.ToDateTime(retValue);
                }
                return System.DateTime.MinValue;
            }
            set
            {
                // The stored text carries no Kind, so a UTC value set here reads back with
                // DateTimeKind.Unspecified.
                SetValue("RecommendsEncryptTransmissionReenableTime", value.ToString());
            }
        }


        /// <summary>
        /// Datetime representing the time after which the Advanced eSign Prompt occurs
        /// </summary>
        internal static System.DateTime RecommendsESignTagsReenableTime
        {
            // Reads RecommendsESignTagsReenableTime, returning MinValue for empty text and the
            // parsed date otherwise.
            get
            {
                string retValue = GetValue("RecommendsESignTagsReenableTime");
                if(!string.IsNullOrEmpty(retValue))
                {
                    // Convert.ToDateTime accepts any date form the current culture can parse, not
                    // only the form the setter writes.
                    return System.Convert.ToDateTime(retValue);
                }
                return System.DateTime.MinValue;
            }
            set
            {
                // Assigning writes only to the cached document; the timestamp is lost if the
                // process ends before Save.
                SetValue("RecommendsESignTagsReenableTime", value.ToString());
            }
        }


        /// <summary>
        /// Datetime representing the time after which the One-Click eSignatures Prompt occurs
        /// </summary>
        internal static System.DateTime RecommendsESignOneClickReenableTime
        {
            // Reads RecommendsESignOneClickReenableTime with the same empty-text fallback to
            // DateTime.MinValue as the other reenable times.
            get
            {
                string retValue = GetValue("RecommendsESignOneClickReenableTime");
                if(!string.IsNullOrEmpty(retValue))
                {
                    return System.Convert.ToDateTime(retValue);
                }
                // This is the same MinValue that Initialize writes for an unset DateTime, so an
                // unset key and empty text give one value.
                return System.DateTime.MinValue;
            }
            set
            {
                // Setting a later time stores it as current-culture text; sub-second parts are
                // dropped by the default ToString format.
                SetValue("RecommendsESignOneClickReenableTime", value.ToString());
            }
        }


        /// <summary>
        /// Datetime representing the time after which the Document eSign Prompt occurs
        /// </summary>
        internal static System.DateTime RecommendsESignEPaperReenableTime
        {
            // Reads RecommendsESignEPaperReenableTime; a stored date outside the current culture's
            // format throws FormatException to the caller.
            get
            {
                string retValue = GetValue("RecommendsESignEPaperReenableTime");
                if(!string.IsNullOrEmpty(retValue))
                {
                    return System.Convert.ToDateTime(retValue);
                }
                return System.DateTime.MinValue;
            }
            set
            {
                // A new element created here takes its type attribute from the Properties.Settings
                // entry of the same name.
                SetValue("RecommendsESignEPaperReenableTime", value.ToString());
            }
        }


        /// <summary>
        /// Datetime representing the time after which the LeaveSideNote prompt occurs.
        /// </summary>
        internal static System.DateTime RecommendsSideNoteReenableTime
        {
            // Empty text gives DateTime.MinValue, which is earlier than any real time, so
            // comparing it with the current time finds it already past.
            get
            {
                string retValue = GetValue("RecommendsSideNoteReenableTime");
                if(!string.IsNullOrEmpty(retValue))
                {
                    return System.Convert.ToDateTime(retValue);
                }
                return System.DateTime.MinValue;
            }
            set
            {
                // Writes the time as current-culture text into the RecommendsSideNoteReenableTime
                // element of the cached document.
                SetValue("RecommendsSideNoteReenableTime", value.ToString());
            }
        }


        /// <summary>
        /// Datetime representing the time after which the Track prompt occurs.
        /// </summary>
        internal static System.DateTime RecommendsTrackReenableTime
        {
            // Reads RecommendsTrackReenableTime; GetValue inserts a missing key's default before
            // this getter tests it for empty text.
            get
            {
                string retValue = GetValue("RecommendsTrackReenableTime");
                if(!string.IsNullOrEmpty(retValue))
                {
                    // Convert.ToDateTime uses the current culture and returns a value of
                    // Unspecified kind for text without a zone.
                    return System.Convert.ToDateTime(retValue);
                }
                return System.DateTime.MinValue;
            }
            set
            {
                // A value set here and read back under the same culture equals the original only
                // if the original had no fractional seconds.
                SetValue("RecommendsTrackReenableTime", value.ToString());
            }
        }


        /// <summary>
        /// Whether a Recommends Secure or Certified Delivery prompt occurs at all, based on the time interval that the recommends secure pop-up occurs. 
        /// </summary>
        internal static bool RecommendsEncryptTransmissionEnabled
        {
            // Reads RecommendsEncryptTransmissionEnabled as a plain flag; the time interval is
            // held by the separate reenable-time properties, which this getter does not consult.
            get
            {
                return System.Convert.ToBoolean(GetValue("RecommendsEncryptTransmissionEnabled"));
            }
            set
            {
                SetValue("RecommendsEncryptTransmissionEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether a Recommends Encrypt  prompt occurs at all, based on the time interval the prompt displays
        /// </summary>
        internal static bool RecommendsEncryptMessageEnabled
        {
            // Reads RecommendsEncryptMessageEnabled; the getter does not compare against
            // RecommendsEncryptMessageReenableTime, it only parses True or False.
            get
            {
                return System.Convert.ToBoolean(GetValue("RecommendsEncryptMessageEnabled"));
            }
            set
            {
                SetValue("RecommendsEncryptMessageEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether a Recommends Advance eSign  prompt occurs at all, based on the time interval the prompt displays
        /// </summary>
        internal static bool RecommendsESignOneClickEnabled
        {
            // Reads RecommendsESignOneClickEnabled with Convert.ToBoolean; a missing element is
            // first filled with its Properties.Settings default.
            get
            {
                return System.Convert.ToBoolean(GetValue("RecommendsESignOneClickEnabled"));
            }
            set
            {
                SetValue("RecommendsESignOneClickEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether a Recommends Document eSign prompt occurs at all, based on the time interval the prompt displays
        /// </summary>
        internal static bool RecommendsESignEPaperEnabled
        {
            // Reads RecommendsESignEPaperEnabled; the stored text must be True or False in any
            // letter case.
            get
            {
                return System.Convert.ToBoolean(GetValue("RecommendsESignEPaperEnabled"));
            }
            set
            {
                SetValue("RecommendsESignEPaperEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether a RecommendsESignTags  prompt occurs at all, based on the time interval the prompt displays
        /// </summary>
        internal static bool RecommendsESignTagsEnabled
        {
            // Reads RecommendsESignTagsEnabled; setting it changes only memory until Save writes
            // the settings file.
            get
            {
                return System.Convert.ToBoolean(GetValue("RecommendsESignTagsEnabled"));
            }
            set
            {
                SetValue("RecommendsESignTagsEnabled", value.ToString());
            }
        }


        /// <summary>
        /// This value is the default name to enter for the Recommender attribute on Prompt outputs.
        /// </summary>
        internal static string RecommenderName
        {
            // Returns the RecommenderName text after GetValue's one XML unescape, with no other
            // processing in this class.
            get
            {
                return GetValue("RecommenderName");
            }
            set
            {
                SetValue("RecommenderName", value.ToString());
            }
        }


        /// <summary>
        /// Reads AdvancedSendMarked; its element is independent of AdvancedSendUnmarked, so both
        /// can be stored true at once.
        /// </summary>
        internal static bool AdvancedSendMarked
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("AdvancedSendMarked"));
            }
            set
            {
                SetValue("AdvancedSendMarked", value.ToString());
            }
        }


        /// <summary>
        /// Reads AdvancedSendUnmarked; a stored 0 or 1 is rejected by Convert.ToBoolean with
        /// FormatException.
        /// </summary>
        internal static bool AdvancedSendUnmarked
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("AdvancedSendUnmarked"));
            }
            set
            {
                SetValue("AdvancedSendUnmarked", value.ToString());
            }
        }


        /// <summary>
        /// Reads AdvancedSendEncrypt from the first element of that name under userSettings.
        /// </summary>
        internal static bool AdvancedSendEncrypt
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("AdvancedSendEncrypt"));
            }
            set
            {
                SetValue("AdvancedSendEncrypt", value.ToString());
            }
        }


        /// <summary>
        /// Setting AdvancedSendESign to false stores False, and the next read returns false.
        /// </summary>
        internal static bool AdvancedSendESign
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("AdvancedSendESign"));
            }
            set
            {
                SetValue("AdvancedSendESign", value.ToString());
            }
        }


        /// <summary>
        /// Reads AdvancedSendUnmarkedActiveTracker; this key is separate from
        /// SendUsingActiveTracker and from AdvancedSendUnmarked.
        /// </summary>
        internal static bool AdvancedSendUnmarkedActiveTracker
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("AdvancedSendUnmarkedActiveTracker"));
            }
            set
            {
                SetValue("AdvancedSendUnmarkedActiveTracker", value.ToString());
            }
        }


        /// <summary>
        /// Reads SafeSendersFileLocationEdit; the getter only parses the flag and does not touch
        /// SafeSendersFileLocation.
        /// </summary>
        internal static bool SafeSendersFileLocationEdit
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SafeSendersFileLocationEdit"));
            }
            set
            {
                SetValue("SafeSendersFileLocationEdit", value.ToString());
            }
        }


        /// <summary>
        /// Reads ShowSafeSendersButton; empty or unparsable stored text throws FormatException from
        /// this getter.
        /// </summary>
        internal static bool ShowSafeSendersButton
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("ShowSafeSendersButton"));
            }
            set
            {
                SetValue("ShowSafeSendersButton", value.ToString());
            }
        }


        /// <summary>
        /// Returns the stored path text as it is; no check is made that the file exists or that the
        /// path is rooted.
        /// </summary>
        internal static string SafeSendersFileLocation
        {
            get
            {
                return GetValue("SafeSendersFileLocation");
            }
            set
            {
                SetValue("SafeSendersFileLocation", value.ToString());
            }
        }


        /// <summary>
        /// Returns LanmeLioRecommendsFileLocation unchanged; assigning null throws
        /// NullReferenceException because the setter calls value.ToString().
        /// </summary>
        internal static string LanmeLioRecommendsFileLocation
        {
            get
            {
                return GetValue("LanmeLioRecommendsFileLocation");
            }
            set
            {
                SetValue("LanmeLioRecommendsFileLocation", value.ToString());
            }
        }


        /// <summary>
        /// Whether to hide/short circuit the Recommends Track prompt when sending a message
        /// </summary>
        internal static bool RecommendsSnoozeTrack
        {
            // Reads RecommendsSnoozeTrack; the getter does not look at RecommendsTrackEnabled or
            // at the reenable time.
            get
            {
                return System.Convert.ToBoolean(GetValue("RecommendsSnoozeTrack"));
            }
            set
            {
                SetValue("RecommendsSnoozeTrack", value.ToString());
            }
        }


        /// <summary>
        /// Whether to hide/short circuit the Recommends to Encrypt prompt when sending a message
        /// </summary>
        internal static bool RecommendsSnoozeEncrypt
        {
            // Reads RecommendsSnoozeEncrypt from its own element; a missing element gets the
            // Properties.Settings default.
            get
            {
                return System.Convert.ToBoolean(GetValue("RecommendsSnoozeEncrypt"));
            }
            set
            {
                SetValue("RecommendsSnoozeEncrypt", value.ToString());
            }
        }


        /// <summary>
        /// Whether to hide/short circuit the Recommends to eSign prompt when sending a message
        /// </summary>
        internal static bool RecommendsSnoozeESign
        {
            // Setting RecommendsSnoozeESign true stores True in the cached document until Save
            // writes it out.
            get
            {
                return System.Convert.ToBoolean(GetValue("RecommendsSnoozeESign"));
            }
            set
            {
                SetValue("RecommendsSnoozeESign", value.ToString());
            }
        }


        /// <summary>
        /// Whether to hide/short circuit the AddSideNote prompt when sending a message
        /// </summary>
        internal static bool RecommendsSnoozeSideNote
        {
            // Reads RecommendsSnoozeSideNote; Convert.ToBoolean throws on anything but True or
            // False, ignoring case and surrounding whitespace.
            get
            {
                return System.Convert.ToBoolean(GetValue("RecommendsSnoozeSideNote"));
            }
            set
            {
                SetValue("RecommendsSnoozeSideNote", value.ToString());
            }
        }


        /// <summary>
        /// Whether the RecommendsTrack prompt will occur at all on transmission
        /// </summary>
        internal static bool RecommendsTrackEnabled
        {
            // Reads RecommendsTrackEnabled; it and RecommendsTrackTimedEnabled are separate
            // elements with no link made here.
            get
            {
                return System.Convert.ToBoolean(GetValue("RecommendsTrackEnabled"));
            }
            set
            {
                SetValue("RecommendsTrackEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Reads RecommendsTrackTimedEnabled; the first read of a missing element inserts the
        /// default and returns it.
        /// </summary>
        internal static bool RecommendsTrackTimedEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("RecommendsTrackTimedEnabled"));
            }
            set
            {
                SetValue("RecommendsTrackTimedEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether the RecommendsEncryptProtect prompt will occur on a transmission.
        /// </summary>
        internal static bool RecommendsEncryptProtectEnabled
        {
            // Reads RecommendsEncryptProtectEnabled with the shared True or False parse; a stored
            // Yes throws FormatException.
            get
            {
                return System.Convert.ToBoolean(GetValue("RecommendsEncryptProtectEnabled"));
            }
            set
            {
                SetValue("RecommendsEncryptProtectEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether the RecommendsEncryptProtect prompt will occur on a transmission
        /// </summary>
        internal static bool RecommendsEncryptProtectTimedEnabled
        {
            // Reads RecommendsEncryptProtectTimedEnabled; its value is stored apart from
            // RecommendsEncryptProtectEnabled.
            get
            {
                return System.Convert.ToBoolean(GetValue("RecommendsEncryptProtectTimedEnabled"));
            }
            set
            {
                SetValue("RecommendsEncryptProtectTimedEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether to hide/short circuit the RecommendsEncryptProtect prompt when sending a message
        /// </summary>
        internal static bool RecommendsSnoozeEncryptProtect
        {
            // Reads RecommendsSnoozeEncryptProtect; setting it replaces only the element text and
            // keeps its attributes.
            get
            {
                return System.Convert.ToBoolean(GetValue("RecommendsSnoozeEncryptProtect"));
            }
            set
            {
                SetValue("RecommendsSnoozeEncryptProtect", value.ToString());
            }
        }


        /// <summary>
        /// Reads RecommendsEncryptEnabled, a key distinct from RecommendsEncryptMessageEnabled and
        /// RecommendsEncryptProtectEnabled, each with its own element.
        /// </summary>
        internal static bool RecommendsEncryptEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("RecommendsEncryptEnabled"));
            }
            set
            {
                SetValue("RecommendsEncryptEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether the RecommendsESign prompt occurs on transmission.
        /// </summary>
        internal static bool RecommendsESignEnabled
        {
            // Reads RecommendsESignEnabled; the other RecommendsESign flags are separate elements
            // and are not combined with this one here.
            get
            {
                return System.Convert.ToBoolean(GetValue("RecommendsESignEnabled"));
            }
            set
            {
                SetValue("RecommendsESignEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether the RecommendsSideNote may occur on a transmission
        /// </summary>
        internal static bool RecommendsSideNoteEnabled
        {
            // Reads RecommendsSideNoteEnabled; text other than True or False throws
            // FormatException outside any catch.
            get
            {
                return System.Convert.ToBoolean(GetValue("RecommendsSideNoteEnabled"));
            }
            set
            {
                SetValue("RecommendsSideNoteEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Reads RecommendsSideNoteTimedEnabled; a first read on a missing element inserts the
        /// default into memory only.
        /// </summary>
        internal static bool RecommendsSideNoteTimedEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("RecommendsSideNoteTimedEnabled"));
            }
            set
            {
                SetValue("RecommendsSideNoteTimedEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Determines whether the administration terminal is visible.
        /// </summary>
        internal static bool EnterpriseDeployment
        {
            // Reads EnterpriseDeployment with Convert.ToBoolean, so True or False in any letter
            // case is accepted.
            get
            {
                return System.Convert.ToBoolean(GetValue("EnterpriseDeployment"));
            }
            set
            {
                SetValue("EnterpriseDeployment", value.ToString());
            }
        }


        /// <summary>
        /// Reads MessagesRemaining as a flag, not a count: the text must be True or False, so a
        /// stored 5 throws FormatException.
        /// </summary>
        internal static bool MessagesRemaining
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("MessagesRemaining"));
            }
            set
            {
                SetValue("MessagesRemaining", value.ToString());
            }
        }


        /// <summary>
        /// Reads UpgradeLink as a flag; only True or False parse, so any other text stored here
        /// throws FormatException.
        /// </summary>
        internal static bool UpgradeLink
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("UpgradeLink"));
            }
            set
            {
                SetValue("UpgradeLink", value.ToString());
            }
        }


        /// <summary>
        /// IP address to be used in the Proxy Setting in the Administration terminal.
        /// </summary>
        internal static string ProxyIP
        {
            // Returns the ProxyIP text as stored; the getter does not parse it as an IP address or
            // check its form.
            get
            {
                return GetValue("ProxyIP");
            }
            set
            {
                SetValue("ProxyIP", value.ToString());
            }
        }


        /// <summary>
        /// ProxyPort is kept as text, not an int, so a value such as 8080 comes back as the string
        /// 8080 and is not range-checked.
        /// </summary>
        internal static string ProxyPort
        {
            get
            {
                return GetValue("ProxyPort");
            }
            set
            {
                SetValue("ProxyPort", value.ToString());
            }
        }


        /// <summary>
        /// Returns the ProxyAuth text unchanged; no conversion is made in this getter.
        /// </summary>
        internal static string ProxyAuth
        {
            get
            {
                return GetValue("ProxyAuth");
            }
            set
            {
                SetValue("ProxyAuth", value.ToString());
            }
        }


        /// <summary>
        /// Returns ProxyUserName as stored; assigning null throws NullReferenceException in the
        /// setter before anything is stored.
        /// </summary>
        internal static string ProxyUserName
        {
            get
            {
                return GetValue("ProxyUserName");
            }
            set
            {
                SetValue("ProxyUserName", value.ToString());
            }
        }


        /// <summary>
        /// Returns ProxyPassword through the same GetValue path as every other string, with no
        /// conversion.
        /// </summary>
        internal static string ProxyPassword
        {
            get
            {
                return GetValue("ProxyPassword");
            }
            set
            {
                SetValue("ProxyPassword", value.ToString());
            }
        }


        /// <summary>
        /// Not in use with latest versions of LanmeLio
        /// </summary>
        internal static string ServiceLanguage
        {
            // Still read and written through GetValue and SetValue like any other key, so a
            // missing element gets its default inserted on first read.
            get
            {
                return GetValue("ServiceLanguage");
            }
            set
            {
                SetValue("ServiceLanguage", value.ToString());
            }
        }


        /// <summary>
        /// Not in use with latest lanmeLio
        /// </summary>
        internal static string ServiceLanguageCode
        {
            // Returns ServiceLanguageCode as text; it is a separate key from the int LanguageCode
            // further down.
            get
            {
                return GetValue("ServiceLanguageCode");
            }
            set
            {
                SetValue("ServiceLanguageCode", value.ToString());
            }
        }


        /// <summary>
        /// Enterprise path for log file used widely for previous version of LanmeLio which included more logging. 
        /// </summary>
        internal static string LogFilePath
        {
            // Returns LogFilePath as stored; no folder is created and no check is made that the
            // path exists.
            get
            {
                return GetValue("LogFilePath");
            }
            set
            {
                SetValue("LogFilePath", value.ToString());
            }
        }


        /// <summary>
        /// Returns SendingData unchanged; the getter does not parse or validate its contents.
        /// </summary>
        internal static string SendingData
        {
            get
            {
                return GetValue("SendingData");
            }
            set
            {
                SetValue("SendingData", value.ToString());
            }
        }


        /// <summary>
        /// Whether Acknowledgements are preselected (Last known setting to persist across sessions holistically).
        /// </summary>
        internal static bool AcknowledgementsDefault
        {
            // Reads AcknowledgementsDefault; setting it stores True or False in memory, and Save
            // keeps it for later sessions.
            get
            {
                return System.Convert.ToBoolean(GetValue("AcknowledgementsDefault"));
            }
            set
            {
                SetValue("AcknowledgementsDefault", value.ToString());
            }
        }


        /// <summary>
        /// Whether receipts should be put back in originating folders.
        /// </summary>
        internal static bool UseReceiptsFolder
        {
            // Reads UseReceiptsFolder; it is stored separately from ReceiptsFolderEnabled, and
            // neither is derived from the other here.
            get
            {
                return System.Convert.ToBoolean(GetValue("UseReceiptsFolder"));
            }
            set
            {
                SetValue("UseReceiptsFolder", value.ToString());
            }
        }


        /// <summary>
        /// Whether to not route pop-ups because the LanmeLio Gateway is unavailable for delivery (not whether we're offline).
        /// </summary>
        internal static bool ShowOfflineDialog
        {
            // Reads ShowOfflineDialog with Convert.ToBoolean; empty text throws FormatException.
            get
            {
                return System.Convert.ToBoolean(GetValue("ShowOfflineDialog"));
            }
            set
            {
                SetValue("ShowOfflineDialog", value.ToString());
            }
        }


        /// <summary>
        /// Reads UnmarkedDefault; this key is distinct from UnmarkedPreselectDefault and
        /// UnmarkedEnabled.
        /// </summary>
        internal static bool UnmarkedDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("UnmarkedDefault"));
            }
            set
            {
                SetValue("UnmarkedDefault", value.ToString());
            }
        }


        /// <summary>
        /// Not used anymore from LanmeLio.
        /// </summary>
        internal static int LanguageCode
        {
            // Still parsed with Convert.ToInt32 on every read, so a non-numeric stored value
            // throws FormatException; a missing element is filled from Properties.Settings first.
            get
            {
                return System.Convert.ToInt32(GetValue("LanguageCode"));
            }
            set
            {
                SetValue("LanguageCode", value.ToString());
            }
        }


        /// <summary>
        /// Determines whether the requirement is to routinely ask for a read-receipt. Reads captured in either with or without LanmeLio. 
        /// </summary>
        internal static bool RegisterReplyDefault
        {
            // Reads RegisterReplyDefault; it is a separate key from RegisterReplyEnabled and from
            // the RegisterReplyPreselect pair.
            get
            {
                return System.Convert.ToBoolean(GetValue("RegisterReplyDefault"));
            }
            set
            {
                SetValue("RegisterReplyDefault", value.ToString());
            }
        }


        /// <summary>
        /// Whether to convert PDF as default.
        /// </summary>
        internal static bool OfficePDFDefault
        {
            // Reads OfficePDFDefault; OfficePDFEnabled and the ConvertPDFPreselect pair are stored
            // in their own elements.
            get
            {
                return System.Convert.ToBoolean(GetValue("OfficePDFDefault"));
            }
            set
            {
                SetValue("OfficePDFDefault", value.ToString());
            }
        }


        /// <summary>
        /// Box yet to be shown on LanmeLioDialog
        /// </summary>
        internal static bool OfficeMetadataCleanEnabled
        {
            // Reads OfficeMetadataCleanEnabled as True or False; any other text throws
            // FormatException.
            get
            {
                return System.Convert.ToBoolean(GetValue("OfficeMetadataCleanEnabled"));
            }
            set
            {
                SetValue("OfficeMetadataCleanEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether metadata is cleaned on attachments.
        /// </summary>
        internal static bool OfficeMetadataCleanDefault
        {
            // Reads OfficeMetadataCleanDefault; the MetaScrubPreselect pair below is stored under
            // other keys.
            get
            {
                return System.Convert.ToBoolean(GetValue("OfficeMetadataCleanDefault"));
            }
            set
            {
                SetValue("OfficeMetadataCleanDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads ZipDefault; ZipEnabled and the ZipPreselect pair are separate elements.
        /// </summary>
        internal static bool ZipDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("ZipDefault"));
            }
            set
            {
                SetValue("ZipDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads SendOptionsExpanded; setting it writes only to memory until Save.
        /// </summary>
        internal static bool SendOptionsExpanded
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SendOptionsExpanded"));
            }
            set
            {
                SetValue("SendOptionsExpanded", value.ToString());
            }
        }


        /// <summary>
        /// Whether the window with AntiWhaling message is yet to be presented to user.
        /// </summary>
        internal static bool FirstRun
        {
            // Setting FirstRun false stores False, which later reads return once saved, until
            // ClearUserSettings rebuilds the file from Properties.Settings.
            get
            {
                return System.Convert.ToBoolean(GetValue("FirstRun"));
            }
            set
            {
                SetValue("FirstRun", value.ToString());
            }
        }


        /// <summary>
        /// Determines whether the acknowledgement is not hard-coded, but that LanmeLio Administration enables the ticking of the either off or on.
        /// </summary>
        internal static bool AcknowledgementsEnabled
        {
            // Reads AcknowledgementsEnabled with the shared flag parse; a missing element takes
            // the Properties.Settings default.
            get
            {
                return System.Convert.ToBoolean(GetValue("AcknowledgementsEnabled"));
            }
            set
            {
                SetValue("AcknowledgementsEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Determines whether the Use Receipts Folder checkbox in the send options is visible.
        /// </summary>
        internal static bool ReceiptsFolderEnabled
        {
            // Reads ReceiptsFolderEnabled; the getter returns this stored flag only and does not
            // read UseReceiptsFolder.
            get
            {
                return System.Convert.ToBoolean(GetValue("ReceiptsFolderEnabled"));
            }
            set
            {
                SetValue("ReceiptsFolderEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Determines whether Only Secure is checked by default (preselect). 
        /// </summary>
        internal static bool SendSecureOnlyDefault
        {
            // Reads SendSecureOnlyDefault; the key differs from SendRegisteredSecureOnlyDefault,
            // and each has its own element.
            get
            {
                return System.Convert.ToBoolean(GetValue("SendSecureOnlyDefault"));
            }
            set
            {
                SetValue("SendSecureOnlyDefault", value.ToString());
            }
        }


        /// <summary>
        /// Determines whether the secure password can be auto-generated in terms of LanmeLio controlled attachment passwords. 
        /// </summary>
        internal static bool AutoPasswordEnabled
        {
            // Reads AutoPasswordEnabled; the paired AutoPasswordDefault is stored separately, and
            // neither limits the other here.
            get
            {
                return System.Convert.ToBoolean(GetValue("AutoPasswordEnabled"));
            }
            set
            {
                SetValue("AutoPasswordEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Determines whether the LanmeLio admin console allows the user control over the standard unmarked settings (or whether it is hard-coded). 
        /// </summary>
        internal static bool UnmarkedEnabled
        {
            // Reads UnmarkedEnabled from the first element of that exact, case-sensitive name.
            get
            {
                return System.Convert.ToBoolean(GetValue("UnmarkedEnabled"));
            }
            set
            {
                SetValue("UnmarkedEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether the leave side-note is shown on the LanmeLioDialog.
        /// </summary>
        internal static bool SideNoteEnabled
        {
            // Reads SideNoteEnabled; SideNoteDefault and StoreSideNote are separate keys.
            get
            {
                return System.Convert.ToBoolean(GetValue("SideNoteEnabled"));
            }
            set
            {
                SetValue("SideNoteEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Determines whether the change the PDF sending becomes visible to user
        /// </summary>
        internal static bool OfficePDFEnabled
        {
            // Reads OfficePDFEnabled; unparsable text throws FormatException to the caller rather
            // than being logged.
            get
            {
                return System.Convert.ToBoolean(GetValue("OfficePDFEnabled"));
            }
            set
            {
                SetValue("OfficePDFEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Determines whether the changing the consolidation of the attachments within a Zip is visible.
        /// </summary>
        internal static bool ZipEnabled
        {
            // Reads ZipEnabled; setting it updates only the element's text in the cached document.
            get
            {
                return System.Convert.ToBoolean(GetValue("ZipEnabled"));
            }
            set
            {
                SetValue("ZipEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether the Hand Signature method is enabled (not hard-coded).
        /// </summary>
        internal static bool eSignOffHandSignEnabled
        {
            // Keys beginning with a lower-case e are matched exactly, so an element named
            // ESignOffHandSignEnabled would be a different key.
            get
            {
                return System.Convert.ToBoolean(GetValue("eSignOffHandSignEnabled"));
            }
            set
            {
                SetValue("eSignOffHandSignEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether the One-Click signatures method is enabled (not hard-coded).
        /// </summary>
        internal static bool eSignOffMouseSignEnabled
        {
            // Reads eSignOffMouseSignEnabled; it, eSignOffMouseSignDefault and
            // eSignOffDefaultMouseSignDefault are three separate elements.
            get
            {
                return System.Convert.ToBoolean(GetValue("eSignOffMouseSignEnabled"));
            }
            set
            {
                SetValue("eSignOffMouseSignEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether the Register Reply is on at all
        /// </summary>
        internal static bool RegisterReplyEnabled
        {
            // Reads RegisterReplyEnabled with Convert.ToBoolean; a stored 1 throws
            // FormatException.
            get
            {
                return System.Convert.ToBoolean(GetValue("RegisterReplyEnabled"));
            }
            set
            {
                SetValue("RegisterReplyEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether the option pane is shown on the LanmeLioPane.
        /// </summary>
        internal static bool OptionsPanelEnabled
        {
            // Reads OptionsPanelEnabled; a first read on a missing element stores the default in
            // memory.
            get
            {
                return System.Convert.ToBoolean(GetValue("OptionsPanelEnabled"));
            }
            set
            {
                SetValue("OptionsPanelEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether the options of send option will expand automatically. 
        /// </summary>
        internal static bool SendOptionsExpandEnabled
        {
            // Reads SendOptionsExpandEnabled; SendOptionsExpanded and SendOptionsExpandEditable
            // are stored apart from it.
            get
            {
                return System.Convert.ToBoolean(GetValue("SendOptionsExpandEnabled"));
            }
            set
            {
                SetValue("SendOptionsExpandEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Reads DigitalSealEnabled; DigitalSealDefault and the DigitalSealPreselect pair are
        /// separate keys.
        /// </summary>
        internal static bool DigitalSealEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("DigitalSealEnabled"));
            }
            set
            {
                SetValue("DigitalSealEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Reads DigitalSealDefault; setting it true stores True until it is set again.
        /// </summary>
        internal static bool DigitalSealDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("DigitalSealDefault"));
            }
            set
            {
                SetValue("DigitalSealDefault", value.ToString());
            }
        }


        /// <summary>
        /// Whether the features of language encoding is enabled. 
        /// </summary>
        internal static bool LanguageEnabled
        {
            // Reads LanguageEnabled as a flag; LanguageCode and LanguageString hold their values
            // in their own elements.
            get
            {
                return System.Convert.ToBoolean(GetValue("LanguageEnabled"));
            }
            set
            {
                SetValue("LanguageEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Reads DistributorCodeEnabled; the getter does not look at DistributorCode.
        /// </summary>
        internal static bool DistributorCodeEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("DistributorCodeEnabled"));
            }
            set
            {
                SetValue("DistributorCodeEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Returns DistributorCode as text, so leading zeros survive because no numeric conversion
        /// is done.
        /// </summary>
        internal static string DistributorCode
        {
            get
            {
                return GetValue("DistributorCode");
            }
            set
            {
                SetValue("DistributorCode", value.ToString());
            }
        }


        /// <summary>
        /// Returns ReferenceCode unchanged; the ReferenceCodeFormat pattern is not applied by this
        /// getter.
        /// </summary>
        internal static string ReferenceCode
        {
            get
            {
                return GetValue("ReferenceCode");
            }
            set
            {
                SetValue("ReferenceCode", value.ToString());
            }
        }


        /// <summary>
        /// Not in used anymore as a feature on a LanmeLioDialog option pane (was not successful as a means to provide context to an ultimate enterprise deployment.
        /// </summary>
        internal static bool ReferenceCodeEnabled
        {
            // Reads ReferenceCodeEnabled with the shared True or False parse; a missing element
            // takes its default.
            get
            {
                return System.Convert.ToBoolean(GetValue("ReferenceCodeEnabled"));
            }
            set
            {
                SetValue("ReferenceCodeEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Determines whether the referenceCode is required on the LanmeLioForm.
        /// </summary>
        internal static bool ReferenceCodeRequired
        {
            // Reads ReferenceCodeRequired; it is stored apart from ReferenceCodeEnabled, so any
            // combination of the two can be stored.
            get
            {
                return System.Convert.ToBoolean(GetValue("ReferenceCodeRequired"));
            }
            set
            {
                SetValue("ReferenceCodeRequired", value.ToString());
            }
        }


        /// <summary>
        /// A regular expression containing the format for the Tracking Code, or empty if any alphanumeric with any length is valid. The value needs to be Html-Encoded.
        /// </summary>
        internal static string ReferenceCodeFormat
        {
            // Returns the pattern after GetValue's single XMLUnescape; the getter does no HTML
            // decoding and does not compile the pattern.
            get
            {
                return GetValue("ReferenceCodeFormat");
            }
            set
            {
                SetValue("ReferenceCodeFormat", value.ToString());
            }
        }


        /// <summary>
        /// Not in use anymore.
        /// </summary>
        internal static bool ReferenceCodeDefault
        {
            // Still parsed as a flag on every read, so text other than True or False throws
            // FormatException.
            get
            {
                return System.Convert.ToBoolean(GetValue("ReferenceCodeDefault"));
            }
            set
            {
                SetValue("ReferenceCodeDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads SendOptionsExpandEditable; setting it leaves SendOptionsExpanded and
        /// SendOptionsExpandEnabled untouched.
        /// </summary>
        internal static bool SendOptionsExpandEditable
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SendOptionsExpandEditable"));
            }
            set
            {
                SetValue("SendOptionsExpandEditable", value.ToString());
            }
        }


        /// <summary>
        /// Whether the Unmarked is yet to be preselected (i.e. turned off). 
        /// </summary>
        internal static bool UnmarkedPreselectEnabled
        {
            // Reads UnmarkedPreselectEnabled; setting it true stores True and false stores False.
            get
            {
                return System.Convert.ToBoolean(GetValue("UnmarkedPreselectEnabled"));
            }
            set
            {
                SetValue("UnmarkedPreselectEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether the unmarked is selected as a default. 
        /// </summary>
        internal static bool UnmarkedPreselectDefault
        {
            // Reads UnmarkedPreselectDefault; its Enabled partner is stored in another element and
            // is not consulted here.
            get
            {
                return System.Convert.ToBoolean(GetValue("UnmarkedPreselectDefault"));
            }
            set
            {
                SetValue("UnmarkedPreselectDefault", value.ToString());
            }
        }


        /// <summary>
        /// Whether the SideNote option is defaulted.
        /// </summary>
        internal static bool SideNoteDefault
        {
            // Reads SideNoteDefault; a stored value with surrounding whitespace still parses.
            get
            {
                return System.Convert.ToBoolean(GetValue("SideNoteDefault"));
            }
            set
            {
                SetValue("SideNoteDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads ConvertPDFPreselectEnabled; a missing element is first filled with the
        /// Properties.Settings default.
        /// </summary>
        internal static bool ConvertPDFPreselectEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("ConvertPDFPreselectEnabled"));
            }
            set
            {
                SetValue("ConvertPDFPreselectEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Reads ConvertPDFPreselectDefault; text other than True or False throws FormatException.
        /// </summary>
        internal static bool ConvertPDFPreselectDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("ConvertPDFPreselectDefault"));
            }
            set
            {
                SetValue("ConvertPDFPreselectDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads MetaScrubPreselectEnabled; setting it changes memory only until Save.
        /// </summary>
        internal static bool MetaScrubPreselectEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("MetaScrubPreselectEnabled"));
            }
            set
            {
                SetValue("MetaScrubPreselectEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether the box holding the option to verify the metadata is clean or not, is automatically checked. 
        /// </summary>
        internal static bool MetaScrubPreselectDefault
        {
            // Reads MetaScrubPreselectDefault from its own element, separate from
            // OfficeMetadataCleanDefault.
            get
            {
                return System.Convert.ToBoolean(GetValue("MetaScrubPreselectDefault"));
            }
            set
            {
                SetValue("MetaScrubPreselectDefault", value.ToString());
            }
        }


        /// <summary>
        /// Elements are appended under userSettings in the order keys are first seeded or read, not
        /// in the order properties are declared here.
        /// </summary>
        internal static bool ZipPreselectDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("ZipPreselectDefault"));
            }
            set
            {
                SetValue("ZipPreselectDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads ZipPreselectEnabled with Convert.ToBoolean; a stored 0 throws FormatException.
        /// </summary>
        internal static bool ZipPreselectEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("ZipPreselectEnabled"));
            }
            set
            {
                SetValue("ZipPreselectEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether the auto password option (for additional security password amongst groups) is preselected.
        /// </summary>
        internal static bool AutoPasswordDefault
        {
            // Reads AutoPasswordDefault; setting it true does not change AutoPasswordEnabled.
            get
            {
                return System.Convert.ToBoolean(GetValue("AutoPasswordDefault"));
            }
            set
            {
                SetValue("AutoPasswordDefault", value.ToString());
            }
        }


        /// <summary>
        /// Not in use anymore as a previous branding
        /// </summary>
        internal static bool SecurMailStandardLocalDefault
        {
            // Still read and parsed like any other flag, so a missing element gets its default
            // inserted on first read.
            get
            {
                return System.Convert.ToBoolean(GetValue("SecurMailStandardLocalDefault"));
            }
            set
            {
                SetValue("SecurMailStandardLocalDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads SecurMailStandardLocalEnabled; its Default partner is stored separately.
        /// </summary>
        internal static bool SecurMailStandardLocalEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SecurMailStandardLocalEnabled"));
            }
            set
            {
                SetValue("SecurMailStandardLocalEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Reads SecurMailAdvancedTLSDefault as True or False; any other text throws
        /// FormatException.
        /// </summary>
        internal static bool SecurMailAdvancedTLSDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SecurMailAdvancedTLSDefault"));
            }
            set
            {
                SetValue("SecurMailAdvancedTLSDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads SecurMailAdvancedTLSEnabled; setting it writes only to the cached document.
        /// </summary>
        internal static bool SecurMailAdvancedTLSEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SecurMailAdvancedTLSEnabled"));
            }
            set
            {
                SetValue("SecurMailAdvancedTLSEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Not in use anymore as a previous branding subject option.
        /// </summary>
        internal static bool SecurMailPreselectDefault
        {
            // Parsed on each read with Convert.ToBoolean; setting it still creates or updates its
            // element.
            get
            {
                return System.Convert.ToBoolean(GetValue("SecurMailPreselectDefault"));
            }
            set
            {
                SetValue("SecurMailPreselectDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads SecurMailPreselectEnabled from the first element with that name.
        /// </summary>
        internal static bool SecurMailPreselectEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SecurMailPreselectEnabled"));
            }
            set
            {
                SetValue("SecurMailPreselectEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Reads eSignOffPreselectDefault; setting it false stores False.
        /// </summary>
        internal static bool eSignOffPreselectDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("eSignOffPreselectDefault"));
            }
            set
            {
                SetValue("eSignOffPreselectDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads eSignOffPreselectEnabled; its Default partner above is stored in its own element.
        /// </summary>
        internal static bool eSignOffPreselectEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("eSignOffPreselectEnabled"));
            }
            set
            {
                SetValue("eSignOffPreselectEnabled", value.ToString());
            }
        }

        /// <summary>
        /// Reads eSignOffCapabilityDefault with the shared flag parse; empty text throws
        /// FormatException.
        /// </summary>
        internal static bool eSignOffCapabilityDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("eSignOffCapabilityDefault"));
            }
            set
            {
                SetValue("eSignOffCapabilityDefault", value.ToString());
            }
        }

        /// <summary>
        /// Reads eSignOffCapabilityEnabled; the getter does not look at the Preselect or Default
        /// keys.
        /// </summary>
        internal static bool eSignOffCapabilityEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("eSignOffCapabilityEnabled"));
            }
            set
            {
                SetValue("eSignOffCapabilityEnabled", value.ToString());
            }
        }

        /// <summary>
        /// Whether "Hand Singature" is preselected.
        /// </summary>
        internal static bool eSignOffHandSignDefault
        {
            // Reads eSignOffHandSignDefault; eSignOffDefaultHandSignDefault further down is a
            // different key with its own element.
            get
            {
                return System.Convert.ToBoolean(GetValue("eSignOffHandSignDefault"));
            }
            set
            {
                SetValue("eSignOffHandSignDefault", value.ToString());
            }
        }


        /// <summary>
        /// Whether "Mouse Signature" is preselected.
        /// </summary>
        internal static bool eSignOffMouseSignDefault
        {
            // Reads eSignOffMouseSignDefault; it shares no storage with
            // eSignOffDefaultMouseSignDefault.
            get
            {
                return System.Convert.ToBoolean(GetValue("eSignOffMouseSignDefault"));
            }
            set
            {
                SetValue("eSignOffMouseSignDefault", value.ToString());
            }
        }

        /// <summary>
        /// Reads RegisterReplyPreselectEnabled; a missing element is seeded in memory from the
        /// Properties.Settings default.
        /// </summary>
        internal static bool RegisterReplyPreselectEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("RegisterReplyPreselectEnabled"));
            }
            set
            {
                SetValue("RegisterReplyPreselectEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Reads RegisterReplyPreselectDefault; setting it true stores True until changed.
        /// </summary>
        internal static bool RegisterReplyPreselectDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("RegisterReplyPreselectDefault"));
            }
            set
            {
                SetValue("RegisterReplyPreselectDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads DigitalSealPreselectDefault with Convert.ToBoolean, accepting True or False in any
        /// case.
        /// </summary>
        internal static bool DigitalSealPreselectDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("DigitalSealPreselectDefault"));
            }
            set
            {
                SetValue("DigitalSealPreselectDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads DigitalSealPreselectEnabled; setting it replaces only the element text.
        /// </summary>
        internal static bool DigitalSealPreselectEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("DigitalSealPreselectEnabled"));
            }
            set
            {
                SetValue("DigitalSealPreselectEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether a random-generated password is preselected, or if the user or domain policy requires the control of a password. 
        /// </summary>
        internal static bool SystemGeneratedPasswordDefault
        {
            // Reads SystemGeneratedPasswordDefault; it can be stored true while
            // SystemGeneratedPasswordEnabled is false, since nothing here links them.
            get
            {
                return System.Convert.ToBoolean(GetValue("SystemGeneratedPasswordDefault"));
            }
            set
            {
                SetValue("SystemGeneratedPasswordDefault", value.ToString());
            }
        }


        /// <summary>
        /// Whether the system generated password can occur at all. When it is desirable to reuse common password across multiple deployments.
        /// </summary>
        internal static bool SystemGeneratedPasswordEnabled
        {
            // Reads SystemGeneratedPasswordEnabled as a plain flag; a stored Yes throws
            // FormatException.
            get
            {
                return System.Convert.ToBoolean(GetValue("SystemGeneratedPasswordEnabled"));
            }
            set
            {
                SetValue("SystemGeneratedPasswordEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Returns PDFData as stored text; the getter does not decode or parse it.
        /// </summary>
        internal static string PDFData
        {
            get
            {
                return GetValue("PDFData");
            }
            set
            {
                SetValue("PDFData", value.ToString());
            }
        }


        /// <summary>
        /// Returns DigitalSealAddress unchanged; no address format is checked.
        /// </summary>
        internal static string DigitalSealAddress
        {
            get
            {
                return GetValue("DigitalSealAddress");
            }
            set
            {
                SetValue("DigitalSealAddress", value.ToString());
            }
        }


        /// <summary>
        /// Controls the authentication of the user when there are multiple LanmeLio accounts on an Outlook Account.
        /// </summary>
        internal static string UserAccount
        {
            // Returns the UserAccount text as stored; assigning null throws NullReferenceException
            // in the setter.
            get
            {
                return GetValue("UserAccount");
            }
            set
            {
                SetValue("UserAccount", value.ToString());
            }
        }


        /// <summary>
        /// Returns ReferenceCodeFileLocation unchanged; the path is not checked for existence.
        /// </summary>
        internal static string ReferenceCodeFileLocation
        {
            get
            {
                return GetValue("ReferenceCodeFileLocation");
            }
            set
            {
                SetValue("ReferenceCodeFileLocation", value.ToString());
            }
        }


        /// <summary>
        /// Not in use anymore.
        /// </summary>
        internal static string ClientCodeDefault
        {
            // Still served through GetValue, so reading it inserts its default when the element is
            // missing.
            get
            {
                return GetValue("ClientCodeDefault");
            }
            set
            {
                SetValue("ClientCodeDefault", value.ToString());
            }
        }


        /// <summary>
        /// Whether the default signature is one-click
        /// </summary>
        internal static bool eSignOffDefaultMouseSignDefault
        {
            // Reads eSignOffDefaultMouseSignDefault; it is stored apart from
            // eSignOffDefaultMethodSelection, which holds text.
            get
            {
                return System.Convert.ToBoolean(GetValue("eSignOffDefaultMouseSignDefault"));
            }
            set
            {
                SetValue("eSignOffDefaultMouseSignDefault", value.ToString());
            }
        }


        /// <summary>
        /// Returns the method selection as text, not an enum, so any string stored there comes back
        /// unchanged.
        /// </summary>
        internal static string eSignOffDefaultMethodSelection
        {
            get
            {
                return GetValue("eSignOffDefaultMethodSelection");
            }
            set
            {
                SetValue("eSignOffDefaultMethodSelection", value.ToString());
            }
        }


        /// <summary>
        /// Reads UseSendRegisteredButton, a separate key from ShowSendRegisteredButton.
        /// </summary>
        internal static bool UseSendRegisteredButton
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("UseSendRegisteredButton"));
            }
            set
            {
                SetValue("UseSendRegisteredButton", value.ToString());
            }
        }


        /// <summary>
        /// Yet to be shown on the LanmeLioDialog. 
        /// </summary>
        internal static bool ReferenceCodeSubjectEnabled
        {
            // Its partner below is spelled ReferencecodeSubjectDefault, and the case-sensitive
            // lookup treats that spelling as its own key.
            get
            {
                return System.Convert.ToBoolean(GetValue("ReferenceCodeSubjectEnabled"));
            }
            set
            {
                SetValue("ReferenceCodeSubjectEnabled", value.ToString());
            }
        }


        /// <summary>
        /// The lower-case c is part of the stored name, so an element named
        /// ReferenceCodeSubjectDefault would not match this key.
        /// </summary>
        internal static bool ReferencecodeSubjectDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("ReferencecodeSubjectDefault"));
            }
            set
            {
                SetValue("ReferencecodeSubjectDefault", value.ToString());
            }
        }


        /// <summary>
        /// String Name of Language being sent
        /// </summary>
        internal static string LanguageString
        {
            // Returns LanguageString as stored text; it is independent of the int LanguageCode.
            get
            {
                return GetValue("LanguageString");
            }
            set
            {
                SetValue("LanguageString", value.ToString());
            }
        }


        /// <summary>
        /// Whether tags the signature default
        /// </summary>
        internal static bool eSignOffDefaultTagSignDefault
        {
            // Reads eSignOffDefaultTagSignDefault; eSignOffTagSignDefault below is a separate key.
            get
            {
                return System.Convert.ToBoolean(GetValue("eSignOffDefaultTagSignDefault"));
            }
            set
            {
                SetValue("eSignOffDefaultTagSignDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads eSignOffTagSignDefault; setting it does not touch eSignOffDefaultTagSignDefault.
        /// </summary>
        internal static bool eSignOffTagSignDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("eSignOffTagSignDefault"));
            }
            set
            {
                SetValue("eSignOffTagSignDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads eSignOffTagSignEnabled with the shared True or False parse.
        /// </summary>
        internal static bool eSignOffTagSignEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("eSignOffTagSignEnabled"));
            }
            set
            {
                SetValue("eSignOffTagSignEnabled", value.ToString());
            }
        }

        /// <summary>
        /// Reads eSignOffDefaultHandSignDefault; a stored 1 throws FormatException.
        /// </summary>
        internal static bool eSignOffDefaultHandSignDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("eSignOffDefaultHandSignDefault"));
            }
            set
            {
                SetValue("eSignOffDefaultHandSignDefault", value.ToString());
            }
        }


        /// <summary>
        /// The doubled Enabled is part of the key, so the element must be named
        /// SignaturePadEnabledEnabled exactly.
        /// </summary>
        internal static bool SignaturePadEnabledEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SignaturePadEnabledEnabled"));
            }
            set
            {
                SetValue("SignaturePadEnabledEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Whether Signaturepad is preselected and defaulted within the session.
        /// </summary>
        internal static bool SignaturePadEnabledDefault
        {
            // Reads SignaturePadEnabledDefault; setting it writes only to memory until Save.
            get
            {
                return System.Convert.ToBoolean(GetValue("SignaturePadEnabledDefault"));
            }
            set
            {
                SetValue("SignaturePadEnabledDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads SignaturePadUsePreselectDefault from its own element.
        /// </summary>
        internal static bool SignaturePadUsePreselectDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SignaturePadUsePreselectDefault"));
            }
            set
            {
                SetValue("SignaturePadUsePreselectDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads SignaturePadUsePreselectEnabled; a missing element gets its default on first read.
        /// </summary>
        internal static bool SignaturePadUsePreselectEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SignaturePadUsePreselectEnabled"));
            }
            set
            {
                SetValue("SignaturePadUsePreselectEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Returns SignaturePadName as text; no lookup by that name is done here.
        /// </summary>
        internal static string SignaturePadName
        {
            get
            {
                return GetValue("SignaturePadName");
            }
            set
            {
                SetValue("SignaturePadName", value.ToString());
            }
        }


        /// <summary>
        /// Reads SecureEcontractPreselectDefault; unparsable text throws FormatException.
        /// </summary>
        internal static bool SecureEcontractPreselectDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SecureEcontractPreselectDefault"));
            }
            set
            {
                SetValue("SecureEcontractPreselectDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads SecureEcontractPreselectEnabled, stored separately from its Default partner.
        /// </summary>
        internal static bool SecureEcontractPreselectEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SecureEcontractPreselectEnabled"));
            }
            set
            {
                SetValue("SecureEcontractPreselectEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Reads ShowMinoZoUserInterface with Convert.ToBoolean; a missing element is seeded from
        /// Properties.Settings.
        /// </summary>
        internal static bool ShowMinoZoUserInterface
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("ShowMinoZoUserInterface"));
            }
            set
            {
                SetValue("ShowMinoZoUserInterface", value.ToString());
            }
        }


        /// <summary>
        /// Determines whether the pricing is yet to be shown on the registration pop-up
        /// </summary>
        internal static bool ShowPricingInformationDialog
        {
            // Reads ShowPricingInformationDialog; it is stored apart from PricingDialogShowAgain,
            // and neither changes the other.
            get
            {
                return System.Convert.ToBoolean(GetValue("ShowPricingInformationDialog"));
            }
            set
            {
                SetValue("ShowPricingInformationDialog", value.ToString());
            }
        }



        /// <summary>
        /// Determines whether the Apps button is yet to be shown on the LanmeLioDialog
        /// </summary>
        internal static bool ShowAppsButton
        {
            // Reads ShowAppsButton; setting it false stores False.
            get
            {
                return System.Convert.ToBoolean(GetValue("ShowAppsButton"));
            }
            set
            {
                SetValue("ShowAppsButton", value.ToString());
            }
        }


        /// <summary>
        /// Reads ShowLanmeLioDialogBox; text other than True or False throws FormatException.
        /// </summary>
        internal static bool ShowLanmeLioDialogBox
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("ShowLanmeLioDialogBox"));
            }
            set
            {
                SetValue("ShowLanmeLioDialogBox", value.ToString());
            }
        }
        /// <summary>
        /// Returns the dialog text after one XML unescape in GetValue; unlike the Whaling messages
        /// it gets no second unescape.
        /// </summary>
        internal static string PricingInformationDialogText
        {
            get
            {
                return GetValue("PricingInformationDialogText");
            }
            set
            {
                SetValue("PricingInformationDialogText", value.ToString());
            }
        }


        /// <summary>
        /// Reads PricingDialogShowAgain; setting it changes memory only until Save.
        /// </summary>
        internal static bool PricingDialogShowAgain
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("PricingDialogShowAgain"));
            }
            set
            {
                SetValue("PricingDialogShowAgain", value.ToString());
            }
        }


        /// <summary>
        /// Returns DomainExtension as text, without adding or removing a leading dot.
        /// </summary>
        internal static string DomainExtension
        {
            get
            {
                return GetValue("DomainExtension");
            }
            set
            {
                SetValue("DomainExtension", value.ToString());
            }
        }


        /// <summary>
        /// Returns eSignOffOnlyService as text, while the flag eSignOffOnlyEnabled below holds its
        /// own on or off value.
        /// </summary>
        internal static string eSignOffOnlyService
        {
            get
            {
                return GetValue("eSignOffOnlyService");
            }
            set
            {
                SetValue("eSignOffOnlyService", value.ToString());
            }
        }


        /// <summary>
        /// Whether the "eSign Only Service" is enabled
        /// </summary>
        internal static bool eSignOffOnlyEnabled
        {
            // Reads eSignOffOnlyEnabled; it does not check whether eSignOffOnlyService holds any
            // text.
            get
            {
                return System.Convert.ToBoolean(GetValue("eSignOffOnlyEnabled"));
            }
            set
            {
                SetValue("eSignOffOnlyEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Determines whether the Needs Attachment flag is checked on esignOffOnly Options.
        /// </summary>
        internal static bool eSignOffNeedsAttachment
        {
            // Reads eSignOffNeedsAttachment with the shared flag parse.
            get
            {
                return System.Convert.ToBoolean(GetValue("eSignOffNeedsAttachment"));
            }
            set
            {
                SetValue("eSignOffNeedsAttachment", value.ToString());
            }
        }


        /// <summary>
        /// Reads SendButtonSeal; SendButtonSealBanner and SendButtonSealInternal are stored under
        /// other keys.
        /// </summary>
        internal static bool SendButtonSeal
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SendButtonSeal"));
            }
            set
            {
                SetValue("SendButtonSeal", value.ToString());
            }
        }


        /// <summary>
        /// Reads SendButtonSealBanner; a stored 0 throws FormatException.
        /// </summary>
        internal static bool SendButtonSealBanner
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SendButtonSealBanner"));
            }
            set
            {
                SetValue("SendButtonSealBanner", value.ToString());
            }
        }


        /// <summary>
        /// Reads LargeMailSendDialogPreselectDefault; its Enabled partner is a separate element.
        /// </summary>
        internal static bool LargeMailSendDialogPreselectDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("LargeMailSendDialogPreselectDefault"));
            }
            set
            {
                SetValue("LargeMailSendDialogPreselectDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads LargeMailSendDialogPreselectEnabled; setting it replaces only the element text.
        /// </summary>
        internal static bool LargeMailSendDialogPreselectEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("LargeMailSendDialogPreselectEnabled"));
            }
            set
            {
                SetValue("LargeMailSendDialogPreselectEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Reads LargeMailAutosendEnabled; LargeMailAutosendSize is read through its own property.
        /// </summary>
        internal static bool LargeMailAutosendEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("LargeMailAutosendEnabled"));
            }
            set
            {
                SetValue("LargeMailAutosendEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Parsed with Convert.ToInt32, so a value above 2147483647 throws OverflowException, and
        /// no unit is applied.
        /// </summary>
        internal static int LargeMailAutosendSize
        {
            get
            {
                return System.Convert.ToInt32(GetValue("LargeMailAutosendSize"));
            }
            set
            {
                SetValue("LargeMailAutosendSize", value.ToString());
            }
        }


        /// <summary>
        /// Reads LargeMailEnabled; a missing element is filled from the Properties.Settings
        /// default.
        /// </summary>
        internal static bool LargeMailEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("LargeMailEnabled"));
            }
            set
            {
                SetValue("LargeMailEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Reads LargeMailDefault; setting it true stores True.
        /// </summary>
        internal static bool LargeMailDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("LargeMailDefault"));
            }
            set
            {
                SetValue("LargeMailDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads LargeMailAutosendDefault from its own element, apart from
        /// LargeMailAutosendEnabled.
        /// </summary>
        internal static bool LargeMailAutosendDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("LargeMailAutosendDefault"));
            }
            set
            {
                SetValue("LargeMailAutosendDefault", value.ToString());
            }
        }


        /// <summary>
        /// Returns LargeMailEmailAddress as text; no address format is checked.
        /// </summary>
        internal static string LargeMailEmailAddress
        {
            get
            {
                return GetValue("LargeMailEmailAddress");
            }
            set
            {
                SetValue("LargeMailEmailAddress", value.ToString());
            }
        }


        /// <summary>
        /// Returns LargeMailPassword through the same GetValue path as other strings, with no
        /// conversion.
        /// </summary>
        internal static string LargeMailPassword
        {
            get
            {
                return GetValue("LargeMailPassword");
            }
            set
            {
                SetValue("LargeMailPassword", value.ToString());
            }
        }


        /// <summary>
        /// Returns LargeMailAuthenticationToken unchanged; it is a separate key from
        /// RSignAuthenticationToken.
        /// </summary>
        internal static string LargeMailAuthenticationToken
        {
            get
            {
                return GetValue("LargeMailAuthenticationToken");
            }
            set
            {
                SetValue("LargeMailAuthenticationToken", value.ToString());
            }
        }


        /// <summary>
        /// whether the features Non-Register to non-compliant networks is enabled
        /// </summary>
        internal static bool NonRegisterInternal
        {
            // Reads NonRegisterInternal; NonRegisterInternalHeaders and
            // NonRegisterInternalExtended are separate flags.
            get
            {
                return System.Convert.ToBoolean(GetValue("NonRegisterInternal"));
            }
            set
            {
                SetValue("NonRegisterInternal", value.ToString());
            }
        }


        /// <summary>
        /// Not in use anymore
        /// </summary>
        internal static string NonRegisterInternalDomains
        {
            // Still read through GetValue, so a missing element gets its default inserted; the
            // text is returned without splitting.
            get
            {
                return GetValue("NonRegisterInternalDomains");
            }
            set
            {
                SetValue("NonRegisterInternalDomains", value.ToString());
            }
        }

        /// <summary>
        /// Whether the features of Extended Non-Register to non-compliant networks is enabled
        /// </summary>
        internal static bool NonRegisterInternalExtended
        {
            // Reads NonRegisterInternalExtended; setting it does not change NonRegisterInternal.
            get
            {
                return System.Convert.ToBoolean(GetValue("NonRegisterInternalExtended"));
            }
            set
            {
                SetValue("NonRegisterInternalExtended", value.ToString());
            }
        }

        /// <summary>
        /// Not in use anymore
        /// </summary>
        internal static string NonRegisterInternalExtendedDomains
        {
            // Returns the domain list as one unsplit string, after GetValue's single XML unescape.
            get
            {
                return GetValue("NonRegisterInternalExtendedDomains");
            }
            set
            {
                SetValue("NonRegisterInternalExtendedDomains", value.ToString());
            }
        }

        /// <summary>
        /// Reads SendButtonSealInternal with the shared flag parse.
        /// </summary>
        internal static bool SendButtonSealInternal
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SendButtonSealInternal"));
            }
            set
            {
                SetValue("SendButtonSealInternal", value.ToString());
            }
        }


        /// <summary>
        /// Returns SendButtonSealDomains as one string; the getter does not split or validate it.
        /// </summary>
        internal static string SendButtonSealDomains
        {
            get
            {
                return GetValue("SendButtonSealDomains");
            }
            set
            {
                SetValue("SendButtonSealDomains", value.ToString());
            }
        }

        /// <summary>
        /// Reads ShowMinoZoLogoOnForms; text other than True or False throws FormatException.
        /// </summary>
        internal static bool ShowMinoZoLogoOnForms
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("ShowMinoZoLogoOnForms"));
            }
            set
            {
                SetValue("ShowMinoZoLogoOnForms", value.ToString());
            }
        }


        /// <summary>
        /// Reads SecureFullEnabled; SecureFullSystemPassword and SecureFullEmailPassword are
        /// separate flags.
        /// </summary>
        internal static bool SecureFullEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SecureFullEnabled"));
            }
            set
            {
                SetValue("SecureFullEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Reads SendRegisteredOnlyDefault; a missing element takes its default on first read.
        /// </summary>
        internal static bool SendRegisteredOnlyDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SendRegisteredOnlyDefault"));
            }
            set
            {
                SetValue("SendRegisteredOnlyDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads SendRegisteredSecureOnlyDefault; it can be stored true alongside
        /// SendRegisteredOnlyDefault, as nothing here excludes one by the other.
        /// </summary>
        internal static bool SendRegisteredSecureOnlyDefault
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SendRegisteredSecureOnlyDefault"));
            }
            set
            {
                SetValue("SendRegisteredSecureOnlyDefault", value.ToString());
            }
        }


        /// <summary>
        /// Reads SecureFullSystemPassword; setting it writes only to memory until Save.
        /// </summary>
        internal static bool SecureFullSystemPassword
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SecureFullSystemPassword"));
            }
            set
            {
                SetValue("SecureFullSystemPassword", value.ToString());
            }
        }


        /// <summary>
        /// Reads SecureFullEmailPassword; both it and SecureFullSystemPassword can hold true at
        /// once.
        /// </summary>
        internal static bool SecureFullEmailPassword
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SecureFullEmailPassword"));
            }
            set
            {
                SetValue("SecureFullEmailPassword", value.ToString());
            }
        }


        /// <summary>
        /// Reads UseSubjectStrings with Convert.ToBoolean; empty text throws FormatException.
        /// </summary>
        internal static bool UseSubjectStrings
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("UseSubjectStrings"));
            }
            set
            {
                SetValue("UseSubjectStrings", value.ToString());
            }
        }


        /// <summary>
        /// Reads BccSender; the getter does not consult BccAddress.
        /// </summary>
        internal static bool BccSender
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("BccSender"));
            }
            set
            {
                SetValue("BccSender", value.ToString());
            }
        }


        /// <summary>
        /// Returns BccAddress as text; it is not checked for address form.
        /// </summary>
        internal static string BccAddress
        {
            get
            {
                return GetValue("BccAddress");
            }
            set
            {
                SetValue("BccAddress", value.ToString());
            }
        }


        /// <summary>
        /// This is the endpoint for passwords. Notice: The user isn't allowed to edit this value.
        /// </summary>
        internal static string RESTPasswordEndpointAddress
        {
            // Returns the endpoint text as stored; the property has a setter like the others, so
            // code can overwrite the value.
            get
            {
                return GetValue("RESTPasswordEndpointAddress");
            }
            set
            {
                SetValue("RESTPasswordEndpointAddress", value.ToString());
            }
        }


        /// <summary>
        /// Returns RESTAPIEndpointAddress unchanged; no URI parsing or validation is done.
        /// </summary>
        internal static string RESTAPIEndpointAddress
        {
            get
            {
                return GetValue("RESTAPIEndpointAddress");
            }
            set
            {
                SetValue("RESTAPIEndpointAddress", value.ToString());
            }
        }


        /// <summary>
        /// Returns LargeMailEndpointAddress as text; a malformed value is not detected by this
        /// getter.
        /// </summary>
        internal static string LargeMailEndpointAddress
        {
            get
            {
                return GetValue("LargeMailEndpointAddress");
            }
            set
            {
                SetValue("LargeMailEndpointAddress", value.ToString());
            }
        }


        /// <summary>
        /// Returns RESTUserSettingsEndpointAddress as text through GetValue.
        /// </summary>
        internal static string RESTUserSettingsEndpointAddress
        {
            get
            {
                return GetValue("RESTUserSettingsEndpointAddress");
            }
            set
            {
                SetValue("RESTUserSettingsEndpointAddress", value.ToString());
            }
        }


        /// <summary>
        /// Returns RESTAccountAutoLoginEndpointAddress unchanged; a missing element is filled with
        /// its default.
        /// </summary>
        internal static string RESTAccountAutoLoginEndpointAddress
        {
            get
            {
                return GetValue("RESTAccountAutoLoginEndpointAddress");
            }
            set
            {
                SetValue("RESTAccountAutoLoginEndpointAddress", value.ToString());
            }
        }


        /// <summary>
        /// Returns RESTSendToRDocsEndpointAddress as text; a missing element gets its default on
        /// first read.
        /// </summary>
        internal static string RESTSendToRDocsEndpointAddress
        {
            get
            {
                return GetValue("RESTSendToRDocsEndpointAddress");
            }
            set
            {
                SetValue("RESTSendToRDocsEndpointAddress", value.ToString());
            }
        }


        /// <summary>
        /// Returns RESTAdvancedRSignEndpointAddress; assigning null throws NullReferenceException
        /// in the setter.
        /// </summary>
        internal static string RESTAdvancedRSignEndpointAddress
        {
            get
            {
                return GetValue("RESTAdvancedRSignEndpointAddress");
            }
            set
            {
                SetValue("RESTAdvancedRSignEndpointAddress", value.ToString());
            }
        }


        /// <summary>
        /// Reads BrandEnabled; BrandText is stored separately and read through its own property.
        /// </summary>
        internal static bool BrandEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("BrandEnabled"));
            }
            set
            {
                SetValue("BrandEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Returns BrandText after one XML unescape in GetValue.
        /// </summary>
        internal static string BrandText
        {
            get
            {
                return GetValue("BrandText");
            }
            set
            {
                SetValue("BrandText", value.ToString());
            }
        }

        /// <summary>
        /// Reads SignSequential with the shared True or False parse.
        /// </summary>
        internal static bool SignSequential
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("SignSequential"));
            }
            set
            {
                SetValue("SignSequential", value.ToString());
            }
        }


        /// <summary>
        /// Reads BrandPulldownEnabled; the label and brand list are separate string keys.
        /// </summary>
        internal static bool BrandPulldownEnabled
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("BrandPulldownEnabled"));
            }
            set
            {
                SetValue("BrandPulldownEnabled", value.ToString());
            }
        }


        /// <summary>
        /// Returns BrandPulldownLabel as text after GetValue's unescape.
        /// </summary>
        internal static string BrandPulldownLabel
        {
            get
            {
                return GetValue("BrandPulldownLabel");
            }
            set
            {
                SetValue("BrandPulldownLabel", value.ToString());
            }
        }


        /// <summary>
        /// Returns BrandPulldownBrands as one string; no splitting into a list is done here.
        /// </summary>
        internal static string BrandPulldownBrands
        {
            get
            {
                return GetValue("BrandPulldownBrands");
            }
            set
            {
                SetValue("BrandPulldownBrands", value.ToString());
            }
        }


        /// <summary>
        /// Reads FeatureEnableSimpleMAPI; a missing element is seeded from Properties.Settings on
        /// first read.
        /// </summary>
        internal static bool FeatureEnableSimpleMAPI
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("FeatureEnableSimpleMAPI"));
            }
            set
            {
                SetValue("FeatureEnableSimpleMAPI", value.ToString());
            }
        }


        /// <summary>
        /// Reads FeatureEnableInbox; unparsable text throws FormatException.
        /// </summary>
        internal static bool FeatureEnableInbox
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("FeatureEnableInbox"));
            }
            set
            {
                SetValue("FeatureEnableInbox", value.ToString());
            }
        }


        /// <summary>
        /// Reads FeatureEnableSentItems; setting it changes memory only until Save.
        /// </summary>
        internal static bool FeatureEnableSentItems
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("FeatureEnableSentItems"));
            }
            set
            {
                SetValue("FeatureEnableSentItems", value.ToString());
            }
        }

        /// <summary>
        /// Reads ShowAdvancedESignLink with Convert.ToBoolean.
        /// </summary>
        internal static bool ShowAdvancedESignLink
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("ShowAdvancedESignLink"));
            }
            set
            {
                SetValue("ShowAdvancedESignLink", value.ToString());
            }
        }


        /// <summary>
        /// Contains the default FirstName for LargeMail Send
        /// </summary>
        internal static string LargeMailFirstName
        {
            // Returns LargeMailFirstName as stored; assigning null throws NullReferenceException.
            get
            {
                return GetValue("LargeMailFirstName");
            }
            set
            {
                SetValue("LargeMailFirstName", value.ToString());
            }
        }


        /// <summary>
        /// Contains the default LastName for LargeMail Send
        /// </summary>
        internal static string LargeMailLastName
        {
            // Returns LargeMailLastName as stored, separate from LargeMailFirstName.
            get
            {
                return GetValue("LargeMailLastName");
            }
            set
            {
                SetValue("LargeMailLastName", value.ToString());
            }
        }


        /// <summary>
        /// Whether to clone attached LanmeLio contracts into a separate user-specified folder.
        /// </summary>
        internal static bool UseContractsFolder
        {
            // Reads UseContractsFolder; no folder path is held or checked by this getter.
            get
            {
                return System.Convert.ToBoolean(GetValue("UseContractsFolder"));
            }
            set
            {
                SetValue("UseContractsFolder", value.ToString());
            }
        }


        /// <summary>
        /// Show the RecommendsSecureReply text
        /// </summary>
        internal static bool AntiWhalingPhishingAlert
        {
            // Reads AntiWhalingPhishingAlert as a flag; the Whaling message texts are read through
            // their own properties.
            get
            {
                return System.Convert.ToBoolean(GetValue("AntiWhalingPhishingAlert"));
            }
            set
            {
                SetValue("AntiWhalingPhishingAlert", value.ToString());
            }
        }

        /// <summary>
        /// Reads ShowRegistrationWizard; a missing element is filled with its default.
        /// </summary>
        internal static bool ShowRegistrationWizard
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("ShowRegistrationWizard"));
            }
            set
            {
                SetValue("ShowRegistrationWizard", value.ToString());
            }
        }

        /// <summary>
        /// Reads LargeMailRegistered; setting it true stores True.
        /// </summary>
        internal static bool LargeMailRegistered
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("LargeMailRegistered"));
            }
            set
            {
                SetValue("LargeMailRegistered", value.ToString());
            }
        }

        /// <summary>
        /// Reads EncryptionMethodPassword with the shared flag parse.
        /// </summary>
        internal static bool EncryptionMethodPassword
        {
            get
            {
                return System.Convert.ToBoolean(GetValue("EncryptionMethodPassword"));
            }
            set
            {
                SetValue("EncryptionMethodPassword", value.ToString());
            }
        }

        internal static string WhalingReplyWarningMessage
        {
            get
            {
                // GetValue already unescapes the stored text once; this second XMLUnescape pairs
                // with the extra XMLEscape in the setter.
                return XMLUtilities.XMLUnescape(GetValue("WhalingReplyWarningMessage"));
            }
            set
            {
                // The text is escaped here and again inside SetValue, so the element holds it
                // escaped twice.
                SetValue("WhalingReplyWarningMessage", XMLUtilities.XMLEscape(value.ToString()));
            }
        }

        internal static string WhalingForwardWarningMessage
        {
            get
            {
                // Same double unescape as the reply warning; a default inserted by GetValue on a
                // missing key is also unescaped twice on its first read.
                return XMLUtilities.XMLUnescape(GetValue("WhalingForwardWarningMessage"));
            }
            set
            {
                // The message is escaped before SetValue escapes it again, so the file holds two
                // layers of escaping.
                SetValue("WhalingForwardWarningMessage", XMLUtilities.XMLEscape(value.ToString()));
            }
        }

        internal static string WhalingReplyCautionMessage
        {
            get
            {
                // Second XMLUnescape on top of GetValue's, matching the setter's extra XMLEscape.
                return XMLUtilities.XMLUnescape(GetValue("WhalingReplyCautionMessage"));
            }
            set
            {
                // Escaped here and again in SetValue, the same two layers the reading side
                // removes.
                SetValue("WhalingReplyCautionMessage", XMLUtilities.XMLEscape(value.ToString()));
            }
        }

        internal static string WhalingForwardCautionMessage
        {
            get
            {
                // Unescapes a second time, pairing with the extra escape applied by this
                // property's setter.
                return XMLUtilities.XMLUnescape(GetValue("WhalingForwardCautionMessage"));
            }
            set
            {
                // Adds the outer escape layer before SetValue adds the inner one.
                SetValue("WhalingForwardCautionMessage", XMLUtilities.XMLEscape(value.ToString()));
            }
        }

        /// <summary>
        /// Contains the SecurMail standard local default for EncryptionPassowrd Method
        /// </summary>
        internal static string SecurMailCustomPassword
        {
            get
            {
                // Unlike most string settings, this one gets a second XMLUnescape here, matching
                // the setter's extra XMLEscape.
                return XMLUtilities.XMLUnescape(GetValue("SecurMailCustomPassword"));
            }
            set
            {
                // Escaped here and again in SetValue before being stored as element text.
                SetValue("SecurMailCustomPassword", XMLUtilities.XMLEscape(value.ToString()));
            }
        }
    }
}
