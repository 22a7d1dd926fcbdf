/*
 * Reads the add-in's configuration, rule, domain and recipient files and copies their values into
 * MinoZoSettingsProvider and the shared lists on Connect.Globals. Each public Get... loader checks
 * that its file exists and reads it whole. For the encoded files it Base64-decodes the text first.
 * It then loads an XmlDocument and passes it to a private Parse... method. That method walks the
 * root element's children and reads their attributes through ParseXNodeAttributes.
 * GetInitialSettings overlays the configuration file on the current provider values and then calls
 * ResolveConfigFileConflicts, which clears combinations that cannot be on together. Some loaders
 * clear their shared list before parsing and others only append, so calling a loader twice has a
 * different effect for each list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace MinoZo
{   
    /// <summary>
    /// Static helpers that read the add-in's local XML, rule, domain and sender-list files into
    /// MinoZoSettingsProvider and Connect.Globals. Every public entry point catches and logs its
    /// own exceptions, so a bad or missing file leaves the earlier values in place instead of
    /// stopping start-up.
    /// </summary>
    internal class XMLUtilities
    {
        /// <summary>
        /// All members are static and keep their state in MinoZoSettingsProvider and
        /// Connect.Globals, so an instance of this class carries nothing of its own.
        /// </summary>
        internal XMLUtilities()
        {
        }

        #region XML Methods
        /// <summary>
        /// Parses the given XML text and returns the child nodes of its first node, or null when
        /// the text is empty or cannot be parsed. The string overload of ReturnNodeList removes
        /// Environment.NewLine pairs before parsing. A null input makes its Replace call throw
        /// before that overload's own try; the exception is caught here, so the caller still gets
        /// null.
        /// </summary>
        internal static XmlNodeList GetUserSettingsList(string input)
        {
            XmlNodeList userSettings = null;

            try
            {
                userSettings = ReturnNodeList(input);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }

            return userSettings;
        }

        #region XMLParsing

        /// <summary>
        /// Decodes a Base64 file into XML and hands it to ParseVerifiedRecipientsFile, which
        /// appends to Connect.Globals.VerifiedRecipientsList without clearing it first. A missing
        /// file does nothing and logs nothing. A read, decode or XML error is logged and leaves the
        /// list as it was.
        /// </summary>
        internal static void GetVerifiedRecipientsSettings(string filePath)
        {
            var xmlDoc = new XmlDocument();
            try
            {
                if (File.Exists(filePath))
                {
                    // The reader is closed at the end of this block, before parsing starts, so the
                    // file handle is released even when the parse below fails.
                    using (StreamReader sReader = new StreamReader(filePath))
                    {
                        string inputText = sReader.ReadToEnd();
                        string outputText = Utilities.Base64Decode(inputText);
                        // LoadXml throws on text that is not well-formed XML, so a file that did
                        // not decode to XML ends in the catch below without touching any list.
                        xmlDoc.LoadXml(outputText);
                    }

                    if (xmlDoc.HasChildNodes)
                    {
                        ParseVerifiedRecipientsFile(xmlDoc);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Loads the Base64-encoded LanmeLio Recommends rules file for the given language. Before
        /// decoding, it compares the file with the stock file for that language. Any difference
        /// sets Connect._modifiedLanmeLioRecommendsFile.
        /// </summary>
        internal static void GetRulesSettings(string filePath, string lang)
        {
            var xmlDoc = new XmlDocument();
            try
            {
                if (File.Exists(filePath))
                {
					// A null or empty language falls back to Resources.EnglishCode. Lowercasing
					// afterwards lets the switch below match an upper-case code such as "DE" as
					// well as "de".
					if (string.IsNullOrEmpty(lang))
					{
						lang = MinoZo.Properties.Resources.EnglishCode;
					}
					lang = lang.ToLower();
                    using (StreamReader sReader = new StreamReader(filePath))
                    {
                        string inputText = sReader.ReadToEnd();
                        #region Modification Exposure Reset
                        // Utilities.GetFileChecksum receives the text exactly as read, so the
                        // stored values below are compared against the encoded file. Re-encoding
                        // the same XML with different line breaks would change the checksum's
                        // input.
                        string fileChecksum = Utilities.GetFileChecksum(inputText);
                        // Every branch of the switch below overwrites this starting value. It is
                        // the same text as the "en" and default branches, so a language with no
                        // case of its own is checked against the same value as "en".
                        string defaultChecksum = "A0AFA73C6E63709F6DBE6750A33F6E0320D61D553808BD645A25348E2C29F137E0FF7C24F6E4B83646613CAE3886267515DB09B8520BB4934F25AC9790046309";
                        // Only the ten listed codes have their own stored value. The match is
                        // exact and case-sensitive, which is why lang was lowercased above.
                        switch (lang)
                        {
                            case "en":
                                defaultChecksum = "A0AFA73C6E63709F6DBE6750A33F6E0320D61D553808BD645A25348E2C29F137E0FF7C24F6E4B83646613CAE3886267515DB09B8520BB4934F25AC9790046309";
                                break;
                            case "de":
                                defaultChecksum = "203282216D9257D90C7CC3F289D73C3FED8BC0219991B48C24B9D4F1A4AAABE02E09AC4EED3CCC267628C6397DEB8DAC403439CF0EE9786A6EFA88CCCDA79944";
                                break;
                            case "nl":
                                defaultChecksum = "5FCAFC9A51B1D78192F5FC5AD69B3EAD12A028A518C8C87C9ADAD502DE1FD7ABD09E030206EF11CF824DC6CCCC6A6336DFBAFC0D0092E74335B65BE4FDE3C6DC";
                                break;
                            case "es":
                                defaultChecksum = "28592DC984AB3912F29D1FDD91EDAB8379D1EAD74CDBD2014B320DE8420AA09322B0258E2C88BF6F9501EA44804D543EBDFF3EBFDBD9C2C7C58620892B929E14";
                                break;
                            case "fr":
                                defaultChecksum = "EA7ACC11D291C34AE69401BC9334ED0C4BB33531351FE7B6F8CCC898A207066EAD0A594D0F8097D1A2134D4A001BC3E99312FFEA26A5481D8A0F5AD300140E28";
                                break;
                            case "da":
                                defaultChecksum = "2F0ECB147074F9526256888C9775DE37922BD14F117A918ED1B140B962203ACF10343D53D13F14045DE09816CE5483C1ECCD28B470127D1903FA9B628366CD68";
                                break;
                            case "sw":
                                defaultChecksum = "857753DADC1CFE92E3753994A35309E83FB7E52215AE00D3A41D82110D6FC8176D7E718BD4248444A61F371F747F80E655D40C3C87075F9FE9AB6B8121DFFF23";
                                break;
                            case "it":
                                defaultChecksum = "706AC9B426AFC39E4001F5C485F9BF5CDC5E40683B72CC270B44A1BE997D14B3B03DBBC0EBFFA44080538CE2EDA8956B60B6C0A46661BDFB1B4E352744473AA4";
                                break;
                            case "pt":
                                defaultChecksum = "77E30A971953B8324132BB66DAD6AE23C3A66622A64CFD4EF73DECA4A46B6C6CC598613EAAF0698AE49F82DAE2EEA9DCAC82C647A06EDB2C77ACBCB0C8EB5CD7";
                                break;
                            case "pl":
                                defaultChecksum = "45AA24C9DC73500C7078B4156774C0DC65C6FA8AC47BEAD58CB2F14AF1AA98CDFB79DE7F29AF473A551F4701CE8863F1A4082D5C4C4341CE39C085851DBFF0B9";
                                break;
                            default:
                                defaultChecksum = "A0AFA73C6E63709F6DBE6750A33F6E0320D61D553808BD645A25348E2C29F137E0FF7C24F6E4B83646613CAE3886267515DB09B8520BB4934F25AC9790046309";
                                break;
                        }
                        // A mismatch only ever sets the flag to true. This method never sets it
                        // back to false, so once a modified file has been seen the flag stays set
                        // for later calls.
                        if (fileChecksum != defaultChecksum)
                        {
                            Connect._modifiedLanmeLioRecommendsFile = true;
                        }
                        #endregion
                        // Decoding runs whether or not the checksum matched, so a modified rules
                        // file is still loaded. The flag only records the difference.
                        string outputText = Utilities.Base64Decode(inputText);
                        xmlDoc.LoadXml(outputText);
                    }

                    if (xmlDoc.HasChildNodes)
                    {
                        // ParseRulesFile appends to Connect.Globals.RulesList and leaves out rules
                        // that IsRuleADuplicateRule matches against rules already in it.
                        ParseRulesFile(xmlDoc);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Decodes the Base64 domain file and hands it to ParseDomainsFile, which replaces the
        /// three domain lists on Connect.Globals. The lists are replaced only after a successful
        /// load, so a missing or unreadable file keeps the lists from the previous call.
        /// </summary>
        internal static void GetDomainAgesSettings(string filePath)
        {
            var xmlDoc = new XmlDocument();
            try
            {
                if (File.Exists(filePath))
                {
                    using (StreamReader sReader = new StreamReader(filePath))
                    {
                        string inputText = sReader.ReadToEnd();
                        string outputText = Utilities.Base64Decode(inputText);
                        xmlDoc.LoadXml(outputText);
                    }

                    if (xmlDoc.HasChildNodes)
                    {
                        ParseDomainsFile(xmlDoc);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Reads a Base64 file of plain text lines, not XML, into a new list of trimmed terms and
        /// assigns it to Connect.Globals.domainCreationList. Lines are split on Environment.NewLine
        /// only, and empty lines are dropped before trimming. For example, decoded text "abc",
        /// newline, newline, " def " gives the two terms "abc" and "def".
        /// </summary>
        internal static void GetDomainCreationDateTerms(string filePath)
        {
            List<string> list = new List<string>();

            try
            {
                if (File.Exists(filePath))
                {
                    using (StreamReader sReader = new StreamReader(filePath))
                    {
                        string inputText = sReader.ReadToEnd();
                        string outputText = Utilities.Base64Decode(inputText);
			            string[] lines = outputText.Split(new string[] {Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries);
						// The list is published only when the decoded text held at least one
						// non-empty line. An empty file therefore leaves the earlier list in place
						// instead of clearing it.
						if (lines.Length != 0)
						{
							foreach(var line in lines)
							{
								var term = line.Trim();
								list.Add(term);
							}

							// A new list object is assigned instead of refilling the old one, so
							// code still holding the old reference keeps seeing the old terms.
							Connect.Globals.domainCreationList = list;
						}
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Loads the Send by LanmeLio rules file. Unlike the rules and domains files, this one is
        /// plain XML with no Base64 step. Missing files and empty documents are logged instead of
        /// skipped silently.
        /// </summary>
        internal static void GetSendByLanmeLioRulesSettings(string filePath)
        {
            var xmlDoc = new XmlDocument();
            try
            {
                if (File.Exists(filePath))
                {
                    using (StreamReader sReader = new StreamReader(filePath))
                    {
                        string inputText = sReader.ReadToEnd();
                        // LoadXml throws on malformed text. The catch below logs it, and
                        // Connect.Globals.SendByLanmeLioRulesList is left unchanged.
                        xmlDoc.LoadXml(inputText);
                    }

                    if (xmlDoc.HasChildNodes)
                    {
                        // Because the parser only appends, calling this method twice with the same
                        // file lists each rule twice.
                        ParseSendByLanmeLioRuleFile(xmlDoc);
                    }
                    else
                    {
                        string message = "No child nodes for " + filePath + Environment.NewLine + xmlDoc.InnerXml;
                        Logger.LogInfo(eLogLevel.Info, message);
                    }
                }
                else
                {
                    Logger.LogInfo(eLogLevel.Error, "Send by LanmeLio Rules file does not exist at " + filePath);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Loads the plain, not Base64, safe-senders XML and rebuilds
        /// Connect.Globals.SafeSendersList from it. The list is cleared only after the document has
        /// loaded, so a missing or malformed file keeps the previous entries instead of leaving the
        /// list empty.
        /// </summary>
        internal static void GetSafeSendersSettings(string filePath)
        {
            var xmlDoc = new XmlDocument();
            try
            {
                if (File.Exists(filePath))
                {
                    using (StreamReader sReader = new StreamReader(filePath))
                    {
                        string inputText = sReader.ReadToEnd();
                        xmlDoc.LoadXml(inputText);
                    }

                    if (xmlDoc.HasChildNodes)
                    {
                        // Clearing here, rather than inside ParseSafeSendersFile, is what makes a
                        // reload replace the entries instead of adding duplicates. It happens even
                        // if the parser then finds no senders element, which leaves the list
                        // empty.
                        Connect.Globals.SafeSendersList.Clear();
                        ParseSafeSendersFile(xmlDoc);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Loads the plain XML right-recipient rules file into
        /// Connect.Globals.RightRecipientRulesList with the same load-then-clear order as
        /// GetSafeSendersSettings. A missing or malformed file keeps the previous rules.
        /// </summary>
        internal static void GetRightRecipientSafeSendersSettings(string filePath)
        {
            var xmlDoc = new XmlDocument();
            try
            {
                if (File.Exists(filePath))
                {
                    using (StreamReader sReader = new StreamReader(filePath))
                    {
                        string inputText = sReader.ReadToEnd();
                        xmlDoc.LoadXml(inputText);
                    }

                    if (xmlDoc.HasChildNodes)
                    {
                        // Cleared only after loading succeeds, so the previous rules survive a
                        // parse error. They do not survive a well-formed file that lacks the
                        // expected rules element, which leaves the list empty.
                        Connect.Globals.RightRecipientRulesList.Clear();
                        ParseRightRecipientsSafeSendersFile(xmlDoc);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Replaces the five XML special characters with entities so the text can be placed inside
        /// XML. On a null input the first Replace throws; the exception is logged and an empty
        /// string is returned. The result is also written to the debug output.
        /// </summary>
        internal static string XMLEscape(string inputXML)
        {
            // Starts empty and is assigned only after the last replacement, so a failure part-way
            // returns an empty string, not partly escaped text.
            string outputXML = "";
            try
            {
                // Add `&amp;` to the string first
                var escaped = inputXML.Replace("&", "&amp;");

                // Then `&lt;` and `&gt;` 
                escaped = escaped.Replace("<", "&lt;");
                // The ampersand is replaced first, before any entity is written. Otherwise the "&"
                // in "&lt;" would be escaped again into "&amp;lt;". For example, "a<b" becomes
                // "a&lt;b".
                escaped = escaped.Replace(">", "&gt;");

                // Then `&quot;` and `&apos;`
                escaped = escaped.Replace(@"\""", "&quot;");
                // A backslash-quote pair is turned into one entity before bare quotes are handled.
                // For example, \" becomes &quot; and not \&quot;.
                escaped = escaped.Replace(@"""", "&quot;");
                // The apostrophe comes last, and no earlier step writes one, so its position in
                // the order has no effect. For example, "it's <b>" becomes "it&apos;s &lt;b&gt;".
                outputXML = escaped.Replace(@"'", "&apos;");
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }

            // Written even when escaping failed, in which case an empty line goes to the debug
            // output.
            Debug.WriteLine(outputXML);
            return outputXML;
        }

        /// <summary>
        /// Reverses XMLEscape for the five standard entities. When the input is null it logs and
        /// returns an empty string. A round trip keeps literal entity text intact: "&amp;lt;"
        /// escapes to "&amp;amp;lt;" and unescapes back to "&amp;lt;".
        /// </summary>
        internal static string XMLUnescape(string inputXML)
        {
            // As in XMLEscape, the result is assigned only after the last replacement, so a
            // failure returns an empty string.
            string outputXML = "";
            try
            {
                // The first four replacements produce only quote and bracket characters, which
                // cannot start another entity, so their order among themselves does not change the
                // result.
                var unescaped = inputXML.Replace("&apos;", @"'");

                unescaped = unescaped.Replace("&quot;", @"""");
                unescaped = unescaped.Replace("&gt;", ">");
                unescaped = unescaped.Replace("&lt;", "<");
                // &amp; is decoded last, so the text "&amp;lt;" becomes "&lt;" and not "<".
                // Decoding it first would unescape twice.
                outputXML = unescaped.Replace("&amp;", "&");
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }

            Debug.WriteLine(outputXML);
            return outputXML;
        }
        #endregion

        /// <summary>
        /// Builds the key text from the minozo_public_key resource. It parses the resource as XML
        /// and appends the Value of each child of the root element, each followed by a line break.
        /// Text and CDATA children carry their content in Value; element children have a null Value
        /// and add only the line break. A parse error is logged and an empty string is returned.
        /// </summary>
        internal static string GetPublicKeyString()
        {
			string key = "";

			try
			{
				var doc = new XmlDocument();
				doc.LoadXml(MinoZo.Properties.Resources.minozo_public_key);
				System.Text.StringBuilder keyStringBuilder = new System.Text.StringBuilder();
				// The XmlDocument overload returns null, after logging, when the root has no
				// children. The Count check then throws, and the catch returns the still-empty
				// key.
				XmlNodeList keyList = ReturnNodeList(doc);
				if (keyList.Count > 0)
				{
					foreach (XmlNode node in keyList)
					{
						keyStringBuilder.AppendLine(node.Value);
					}
				}

				key = keyStringBuilder.ToString();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}

			return key;
		}

		/// <summary>
		/// Brings the internal-domain, seal and Bcc flags into a consistent state after settings
		/// are loaded. It first turns off each feature whose domain list or address is empty, then
		/// resolves overlaps. Either non-register option turns SendButtonSeal off, and the extended
		/// option wins over the plain one. Finally, the one non-register option still on has its
		/// domains passed through Utilities.CheckInternalDomains, and it is turned off if the
		/// result is empty. For example, with both non-register options on and domains in each,
		/// only the extended option stays on, its domains are checked, and SendButtonSeal is off.
		/// </summary>
		internal static void CheckInternalDomainSendingLogic()
		{
			try
			{
				// The empty-list checks run first so that a feature that is on but has no domains
				// is off before it can switch SendButtonSeal off below.
				if (MinoZoSettingsProvider.SendButtonSealInternal &&
					string.IsNullOrEmpty(MinoZoSettingsProvider.SendButtonSealDomains))
				{
					// SendButtonSealInternal with no seal domains has nothing to compare against,
					// so it is turned off. SendButtonSeal itself is not changed by this step.
					MinoZoSettingsProvider.SendButtonSealInternal = false;
				}

				if (MinoZoSettingsProvider.NonRegisterInternal &&
					string.IsNullOrEmpty(MinoZoSettingsProvider.NonRegisterInternalDomains))
				{
					MinoZoSettingsProvider.NonRegisterInternal = false;
				}

				if (MinoZoSettingsProvider.NonRegisterInternalExtended &&
					string.IsNullOrEmpty(MinoZoSettingsProvider.NonRegisterInternalExtendedDomains))
				{
					MinoZoSettingsProvider.NonRegisterInternalExtended = false;
				}

				if (MinoZoSettingsProvider.BccSender &&
				   string.IsNullOrEmpty(MinoZoSettingsProvider.BccAddress))
				{
					// BccSender with an empty BccAddress is turned off.
					MinoZoSettingsProvider.BccSender = false;
				}

				// Both non-register checks turn off SendButtonSeal itself, not just
				// SendButtonSealInternal, so the whole seal feature goes off.
				if (MinoZoSettingsProvider.NonRegisterInternal &&
					MinoZoSettingsProvider.SendButtonSeal)
				{
					MinoZoSettingsProvider.SendButtonSeal = false;
				}

				if (MinoZoSettingsProvider.NonRegisterInternalExtended &&
					MinoZoSettingsProvider.SendButtonSeal)
				{
					MinoZoSettingsProvider.SendButtonSeal = false;
				}

				// After this step at most one of the two non-register options is on, which is why
				// the block below uses else if.
				if (MinoZoSettingsProvider.NonRegisterInternal &&
					MinoZoSettingsProvider.NonRegisterInternalExtended)
				{
					MinoZoSettingsProvider.NonRegisterInternal = false;
				}

				if (MinoZoSettingsProvider.NonRegisterInternal)
				{
					// The domain text is replaced by what Utilities.CheckInternalDomains returns.
					// When the returned text is empty, the option is turned off.
					MinoZoSettingsProvider.NonRegisterInternalDomains = Utilities.CheckInternalDomains(MinoZoSettingsProvider.NonRegisterInternalDomains);

					if (string.IsNullOrEmpty(MinoZoSettingsProvider.NonRegisterInternalDomains))
					{
						MinoZoSettingsProvider.NonRegisterInternal = false;
					}
				}
				else if (MinoZoSettingsProvider.NonRegisterInternalExtended)
				{
					MinoZoSettingsProvider.NonRegisterInternalExtendedDomains = Utilities.CheckInternalDomains(MinoZoSettingsProvider.NonRegisterInternalExtendedDomains);

					if (string.IsNullOrEmpty(MinoZoSettingsProvider.NonRegisterInternalExtendedDomains))
					{
						MinoZoSettingsProvider.NonRegisterInternalExtended = false;
					}
				}

			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}

		/// <summary>
		/// Restores the built-in defaults. It resets the VSTO Settings.Default store and the
		/// provider's user settings, assigns a default to each provider property below, and finally
		/// calls MinoZoSettingsProvider.Save. Only the FirstRun step has its own try block. An
		/// exception from any other assignment therefore propagates to the caller, and Save is not
		/// reached.
		/// </summary>
		internal static void SetDefaultSettings()
		{
			#region Microsoft VSTO Settings
			//Microsoft VSTO Settings
			MinoZo.Properties.Settings.Default.Reset();
			#endregion
			#region Outlook Add-In Settings
			//Outlook Add-In Settings
			MinoZoSettingsProvider.ResetUserSettings();
			#region Purview Settings
			//Purview Settings
			MinoZoSettingsProvider.PurviewEnabled = false;
			// Purview starts off with no labels. The Purview entry in the settings file can turn
			// it on and supply a comma-separated label list.
			MinoZoSettingsProvider.PurviewRequired = false;
			MinoZoSettingsProvider.PurviewLabels = "";
			// The timeout of 3 is also the fallback GetIntSetting uses for an unparsable count in
			// the WhoIsLookupTimeout entry of ParseSettingsFile.
			MinoZoSettingsProvider.WhoIsLookupTimeout = 3;

			#endregion
			#region DataShield settings
			//Attachment file type DataShield warning
			MinoZoSettingsProvider.ShowAttachmentWarning = true;

			//On send eSign registered send DataShield warning
			MinoZoSettingsProvider.ShowSendToRSignWarning = true;
			#endregion
			#region RDocs settings	
			//RDocs Settings 
			MinoZoSettingsProvider.RDocsSendByFileShare = false;
			MinoZoSettingsProvider.ShowRDocsFileTypesWarning = true;
			MinoZoSettingsProvider.ShowSendToRDocsWarning = true;
			// The RDocs values 1 and 30 match the fallbacks ParseSettingsFile passes to
			// GetIntSetting for the access and days attributes. An unparsable value in the file
			// therefore gives the same result as these defaults.
			MinoZoSettingsProvider.RDocsAccessControl = 1;
			MinoZoSettingsProvider.RDocsExpirationDays = 30;
			MinoZoSettingsProvider.RDocsExpirationByDays = true;
			#endregion
			#region LanmeLioActivities Settings			
			//LanmeLioActivities settings
			MinoZoSettingsProvider.LanmeLioActivitiesEnabled = true;
			// Green and yellow start on and red starts off. The LanmeLioActivities entry in the
			// settings file changes each color only when that color's own attribute is present.
			MinoZoSettingsProvider.LanmeLioActivitiesGreen = true;
			MinoZoSettingsProvider.LanmeLioActivitiesYellow = true;
			MinoZoSettingsProvider.LanmeLioActivitiesRed = false;
			#endregion
			#region Active Tracking settings
			MinoZoSettingsProvider.ActiveTrackingEnabled = true;
			MinoZoSettingsProvider.ActiveTrackingPreselected = true;
			// The enum members are stored as ints. ParseSettingsFile reads these three as plain
			// integers from the file, with its own literal fallbacks 6, 2 and 2 instead of these
			// enum members.
			MinoZoSettingsProvider.ActiveTrackingIncludeAlert = Convert.ToInt32(ActiveTrackingIncludeAlert.GYR);
			MinoZoSettingsProvider.ActiveTrackingNotification = Convert.ToInt32(ActiveTrackingNotification.NotifyForUniqueIPOpening);
			MinoZoSettingsProvider.ActiveTrackingSecurityThrottle = Convert.ToInt32(ActiveTrackingSecurityThrottle.Medium);
			#endregion
			#region LanmeLio Recommends Settings			
			//LanmeLioRecommends settings
			MinoZoSettingsProvider.RecommenderName = "";
			MinoZoSettingsProvider.LanmeLioRecommendsAsDefault = false;
			#endregion
			#region LanmeLioRequiresPassword Settings			
			//LanmeLioRequiresPassword settings
			MinoZoSettingsProvider.LanmeLioRequiresPasswordEnabled = false;
			MinoZoSettingsProvider.LanmeLioRequiresPasswordLength = 8;
			MinoZoSettingsProvider.LanmeLioRequiresPasswordNumber = true;
			MinoZoSettingsProvider.LanmeLioRequiresPasswordSymbol = true;
			MinoZoSettingsProvider.LanmeLioRequiresPasswordUpperCase = true;
			// The prompt comes from the InsertUniquePassword resource. The file's
			// LanmeLioRequiresPassword entry overrides it only when a prompt attribute is present.
			MinoZoSettingsProvider.LanmeLioRequiresPasswordPrompt = MinoZo.Properties.Resources.InsertUniquePassword;
			#endregion
			#region OfflineSend Settings			
			MinoZoSettingsProvider.ShowOfflineDialog = true;
			#endregion
			#region Main send options Settings
			#region Feature-Enable Settings

			// The three FeatureEnable flags start true. The FeatureEnable entry in the settings
			// file resets any missing attribute back to true, so an absent attribute never turns
			// one of these features off.
			MinoZoSettingsProvider.FeatureEnableSimpleMAPI = true;
			MinoZoSettingsProvider.FeatureEnableSentItems = true;
			MinoZoSettingsProvider.FeatureEnableInbox = true;
			#endregion
			#region receipt options
			MinoZoSettingsProvider.AcknowledgementsDefault = true;
			MinoZoSettingsProvider.AcknowledgementsEnabled = true;

			// Receipts Folder
			MinoZoSettingsProvider.UseReceiptsFolder = true;
			MinoZoSettingsProvider.ReceiptsFolderEnabled = true;
			MinoZoSettingsProvider.LeaveDeliveryFailureReceipts = true;
			#endregion
			#region eDelviery options

			MinoZoSettingsProvider.UnmarkedDefault = true;
			MinoZoSettingsProvider.UnmarkedEnabled = true;
			// The Pre-select Default values start false here. ResolveConfigFileConflicts clears
			// the Unmarked, SecurMail and eSignOff preselects together when more than one of them
			// ends up true.
			MinoZoSettingsProvider.UnmarkedPreselectDefault = false;
			MinoZoSettingsProvider.UnmarkedPreselectEnabled = true;

			MinoZoSettingsProvider.SideNoteDefault = true;
			MinoZoSettingsProvider.SideNoteEnabled = true;

			MinoZoSettingsProvider.OfficePDFDefault = true;
			MinoZoSettingsProvider.OfficePDFEnabled = true;
			MinoZoSettingsProvider.ConvertPDFPreselectDefault = false;
			MinoZoSettingsProvider.ConvertPDFPreselectEnabled = true;

			MinoZoSettingsProvider.OfficeMetadataCleanDefault = true;
			MinoZoSettingsProvider.OfficeMetadataCleanEnabled = true;
			MinoZoSettingsProvider.MetaScrubPreselectDefault = false;
			MinoZoSettingsProvider.MetaScrubPreselectEnabled = true;

			MinoZoSettingsProvider.ZipDefault = true;
			MinoZoSettingsProvider.ZipEnabled = true;
			MinoZoSettingsProvider.ZipPreselectDefault = false;
			MinoZoSettingsProvider.ZipPreselectEnabled = true;



			#endregion
			#region SecuLanmelio settings
			// EncryptionMethodPassword starts true. The settings-file entry of the same name also
			// resets it to true when its enabled attribute is missing.
			MinoZoSettingsProvider.EncryptionPasswordRetention = true;
			MinoZoSettingsProvider.SecurMailStandardLocalDefault = true;
			MinoZoSettingsProvider.SecurMailStandardLocalEnabled = true;
			MinoZoSettingsProvider.SecurMailAdvancedTLSDefault = true;
			MinoZoSettingsProvider.SecurMailAdvancedTLSEnabled = true;
			MinoZoSettingsProvider.AutoPasswordDefault = true;
			MinoZoSettingsProvider.AutoPasswordEnabled = true;
			MinoZoSettingsProvider.SecurMailPreselectDefault = false;
			MinoZoSettingsProvider.SecurMailPreselectEnabled = true;
			MinoZoSettingsProvider.SystemGeneratedPasswordDefault = true;
			MinoZoSettingsProvider.SystemGeneratedPasswordEnabled = true;
			MinoZoSettingsProvider.EncryptionMethodPassword = true;
			// The custom password text starts empty. Only a SecurMailCustomPassword entry with
			// text also fills Connect.Globals.Password.
			MinoZoSettingsProvider.SecurMailCustomPassword = "";
			#endregion
			#region MarkedUnmarked Secure
			MinoZoSettingsProvider.MarkedUnmarkedSecureEnabled = false;
			MinoZoSettingsProvider.RememberPassword = false;
			MinoZoSettingsProvider.EmailPassword = false;
			// PasswordPrompt and PasswordLength take the values Settings.Default holds after the
			// Reset at the top of this method.
			MinoZoSettingsProvider.PasswordPrompt = MinoZo.Properties.Settings.Default.PasswordPrompt;
			MinoZoSettingsProvider.PasswordLength = MinoZo.Properties.Settings.Default.PasswordLength;
			MinoZoSettingsProvider.PasswordUpperCase = true;
			MinoZoSettingsProvider.PasswordNumber = true;
			MinoZoSettingsProvider.PasswordSymbol = true;
			#endregion
			#region eSignOff settings
			MinoZoSettingsProvider.ShowAdvancedESignLink = true;
			MinoZoSettingsProvider.SignSequential = false;

			MinoZoSettingsProvider.eSignOffCapabilityDefault = true;
			MinoZoSettingsProvider.eSignOffCapabilityEnabled = true;

			MinoZoSettingsProvider.eSignOffHandSignDefault = true;
			MinoZoSettingsProvider.eSignOffHandSignEnabled = true;
			MinoZoSettingsProvider.eSignOffDefaultHandSignDefault = true;
			// The default method is set from the HandSign resource. This agrees with
			// eSignOffDefaultHandSignDefault being true while the mouse and tag Default flags are
			// false.
			MinoZoSettingsProvider.eSignOffDefaultMethodSelection = MinoZo.Properties.Resources.HandSign;

			MinoZoSettingsProvider.eSignOffMouseSignDefault = true;
			MinoZoSettingsProvider.eSignOffMouseSignEnabled = true;
			MinoZoSettingsProvider.eSignOffDefaultMouseSignDefault = false;

			MinoZoSettingsProvider.eSignOffTagSignDefault = true;
			MinoZoSettingsProvider.eSignOffTagSignEnabled = true;
			MinoZoSettingsProvider.eSignOffDefaultTagSignDefault = false;

			MinoZoSettingsProvider.eSignOffPreselectDefault = false;
			MinoZoSettingsProvider.eSignOffPreselectEnabled = true;

			MinoZoSettingsProvider.SecureEcontractPreselectDefault = false;
			MinoZoSettingsProvider.SecureEcontractPreselectEnabled = true;


			MinoZoSettingsProvider.RegisterReplyDefault = true;
			MinoZoSettingsProvider.RegisterReplyEnabled = true;
			MinoZoSettingsProvider.RegisterReplyPreselectDefault = false;
			MinoZoSettingsProvider.RegisterReplyPreselectEnabled = true;
			MinoZoSettingsProvider.eSignOffNeedsAttachment = false;

			#endregion

			// These are the values a SendDialogWide entry overrides. A parsable
			// ReferenceCodeFormat entry also sets SendOptionsExpanded true once parsing is done.
			MinoZoSettingsProvider.OptionsPanelEnabled = true;
			MinoZoSettingsProvider.SendOptionsExpandEnabled = true;
			MinoZoSettingsProvider.SendOptionsExpandEditable = true;
			MinoZoSettingsProvider.SendOptionsExpanded = false;

			#region DigitalSeal Settings
			MinoZoSettingsProvider.DigitalSealDefault = true;
			MinoZoSettingsProvider.DigitalSealEnabled = true;
			MinoZoSettingsProvider.DigitalSealPreselectDefault = false;
			MinoZoSettingsProvider.DigitalSealPreselectEnabled = true;
			#endregion
			#region Distributor code settings
			MinoZoSettingsProvider.DistributorCodeEnabled = true;
			// DistributorCode starts empty. The settings file stores it only in the form returned
			// by Utilities.GetEncodedString.
			MinoZoSettingsProvider.DistributorCode = "";
			#endregion
			#region Language settings
			MinoZoSettingsProvider.LanguageEnabled = true;
			MinoZoSettingsProvider.LanguageString = MinoZo.Properties.Resources.EnglishCode;
			// A Language entry in the settings file later replaces LanguageString. When that
			// entry's language attribute is empty, it falls back to
			// Utilities.GetTwoLetterISOLanguageName rather than this English code.
			MinoZoSettingsProvider.LanguageCode = Connect.Globals.GetDefaultLanguageCode;

			MinoZoSettingsProvider.ServiceLanguage = MinoZo.Properties.Resources.RPortal;
			MinoZoSettingsProvider.ServiceLanguageCode = "";
			#endregion



			#region ReferenceCode setting
			MinoZoSettingsProvider.ReferenceCodeDefault = true;
			MinoZoSettingsProvider.ReferenceCodeEnabled = true;
			MinoZoSettingsProvider.ReferencecodeSubjectDefault = false;
			MinoZoSettingsProvider.ReferenceCodeSubjectEnabled = true;
			// ReferenceCodeFormat is held as text. "0" is also what ParseSettingsFile writes when
			// the file's format value is absent or does not parse.
			MinoZoSettingsProvider.ReferenceCodeFormat = "0";
			MinoZoSettingsProvider.ReferenceCodeRequired = false;
			MinoZoSettingsProvider.ReferenceCode = "";
			#endregion

			#region Sending and pdf process data settings
			MinoZoSettingsProvider.ReferenceCodeFileLocation = "";
			MinoZoSettingsProvider.ClientCodeDefault = "";
			MinoZoSettingsProvider.SendingData = "";
			MinoZoSettingsProvider.PDFData = "";
			#endregion



			#region SignaturePad settings
			MinoZoSettingsProvider.SignaturePadEnabledDefault = true;
			MinoZoSettingsProvider.SignaturePadEnabledEnabled = true;
			MinoZoSettingsProvider.SignaturePadUsePreselectDefault = false;
			MinoZoSettingsProvider.SignaturePadUsePreselectEnabled = true;
			#endregion



			#region SendRegistered settings
			MinoZoSettingsProvider.SendSecureOnlyDefault = false;
			MinoZoSettingsProvider.UseSendRegisteredButton = true;
			MinoZoSettingsProvider.ShowMinoZoUserInterface = true;
			#endregion
			#region eSignOffOnly Settings
			MinoZoSettingsProvider.eSignOffOnlyService = "";
			MinoZoSettingsProvider.eSignOffOnlyEnabled = false;

			#endregion
			#region  Send Registered Only and combined Settings
			// These two are written to Settings.Default directly, not through
			// MinoZoSettingsProvider.
			MinoZo.Properties.Settings.Default.SendRegisteredOnlyDefault = false;
			MinoZo.Properties.Settings.Default.SendRegisteredSecureOnlyDefault = false;
			#endregion

			#region Domain Extension
			MinoZoSettingsProvider.DomainExtension = "";
			#endregion

			// ShowAppsButton starts on and ShowLanmeLioDialogBox off. ResolveConfigFileConflicts
			// turns the Apps button off when the file enables the dialog box.
			MinoZoSettingsProvider.ShowAppsButton = true;
			MinoZoSettingsProvider.ShowLanmeLioDialogBox = false;

			#region Pricing Information Dialog Settings
			MinoZoSettingsProvider.ShowPricingInformationDialog = false;
			MinoZoSettingsProvider.PricingInformationDialogText = "";
			MinoZoSettingsProvider.PricingDialogShowAgain = true;
			#endregion

			#region SendButtonSeal Settings
			// The seal flags and the non-register options start off.
			// CheckInternalDomainSendingLogic only ever sets these flags to false, so with empty
			// domain lists they stay off.
			MinoZoSettingsProvider.SendButtonSeal = false;
			MinoZoSettingsProvider.SendButtonSealBanner = true;
			MinoZoSettingsProvider.SendButtonSealDomains = "";
			MinoZoSettingsProvider.SendButtonSealInternal = false;
			#endregion

			#region Large Mail Settings
			MinoZoSettingsProvider.LargeMailDefault = true;
			MinoZoSettingsProvider.LargeMailEnabled = true;

			MinoZoSettingsProvider.LargeMailSendDialogPreselectDefault = false;
			MinoZoSettingsProvider.LargeMailSendDialogPreselectEnabled = true;

			MinoZoSettingsProvider.LargeMailAutosendEnabled = true;

			MinoZoSettingsProvider.LargeMailAutosendDefault = true;

			// The autosend size is parsed from the LargeMailAutoSendDefaultSize resource text. A
			// non-numeric resource makes Convert.ToInt32 throw, and with no try here that stops
			// the method before Save.
			MinoZoSettingsProvider.LargeMailAutosendSize = Convert.ToInt32(MinoZo.Properties.Resources.LargeMailAutoSendDefaultSize);

			MinoZoSettingsProvider.LargeMailEndpointAddress = "";
			MinoZoSettingsProvider.RESTAPIEndpointAddress = "";
			MinoZoSettingsProvider.RESTPasswordEndpointAddress = "";
			MinoZoSettingsProvider.RESTUserSettingsEndpointAddress = "";
			MinoZoSettingsProvider.RESTAccountAutoLoginEndpointAddress = "";
			MinoZoSettingsProvider.RESTSendToRDocsEndpointAddress = "";
			MinoZoSettingsProvider.RESTAdvancedRSignEndpointAddress = "";
			#endregion

			MinoZoSettingsProvider.ShowRegistrationWizard = true;

			#region Non-register internal extended Settings
			MinoZoSettingsProvider.NonRegisterInternal = false;
			MinoZoSettingsProvider.NonRegisterInternalDomains = "";
			MinoZoSettingsProvider.NonRegisterInternalHeaders = true;
			MinoZoSettingsProvider.NonRegisterInternalExtended = false;
			MinoZoSettingsProvider.NonRegisterInternalExtendedDomains = "";
			MinoZoSettingsProvider.NonRegisterInternalExtendedHeaders = true;
			#endregion

			#region brands pulldown Settings
			// The brand pull-down fields start empty and off. In this class InitBrandsArray is
			// called only from the BrandPulldown entry, so Connect.Globals.BrandsHeaders is not
			// changed here.
			MinoZoSettingsProvider.BrandPulldownBrands = "";
			MinoZoSettingsProvider.BrandPulldownLabel = "";
			MinoZoSettingsProvider.BrandPulldownEnabled = false;
			#endregion

			#region Anti-Whaling Settings
			MinoZoSettingsProvider.AntiWhalingPhishingAlert = true;
			MinoZoSettingsProvider.WhalingForwardCautionMessage = "";
			MinoZoSettingsProvider.WhalingForwardWarningMessage = "";
			MinoZoSettingsProvider.WhalingReplyCautionMessage = "";
			MinoZoSettingsProvider.WhalingReplyWarningMessage = "";
			#endregion

			#region Safe Senders button
			MinoZoSettingsProvider.ShowSafeSendersButton = true;
			MinoZoSettingsProvider.UseContractsFolder = true;
			#endregion

			#region Safe Senders file location
			MinoZoSettingsProvider.SafeSendersFileLocationEdit = true;
			#endregion

			#endregion
			#endregion

			try
			{
				// FirstRun is cleared inside its own try. A failure reading or writing it is
				// logged, and the remaining defaults are still assigned and saved.
				if (MinoZoSettingsProvider.FirstRun)
				{
					MinoZoSettingsProvider.FirstRun = false;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
			#region Secure Full Settings
			MinoZoSettingsProvider.SecureFullEnabled = false;
			MinoZoSettingsProvider.SecureFullSystemPassword = true;
			MinoZoSettingsProvider.SecureFullEmailPassword = true;

			MinoZoSettingsProvider.ShowMinoZoLogoOnForms = true;

			MinoZoSettingsProvider.UseSubjectStrings = false;

			// BccSender starts off with an empty address, which already meets the rule in
			// CheckInternalDomainSendingLogic that BccSender needs a Bcc address.
			MinoZoSettingsProvider.BccSender = false;
			MinoZoSettingsProvider.BccAddress = "";

			#endregion

			MinoZoSettingsProvider.BrandEnabled = false;
			MinoZoSettingsProvider.BrandText = "";

			#region Enterprise Deployment

			MinoZoSettingsProvider.EnterpriseDeployment = false;
			MinoZoSettingsProvider.MessagesRemaining = true;
			MinoZoSettingsProvider.UpgradeLink = true;
			#endregion
			#region Proxy Settings
			// The proxy fields are cleared here. In this class Utilities.InitProxy is called only
			// from the Proxy entry of the settings file, not from this method.
			MinoZoSettingsProvider.ProxyIP = "";
			MinoZoSettingsProvider.ProxyPort = "";
			MinoZoSettingsProvider.ProxyAuth = "";
			MinoZoSettingsProvider.ProxyUserName = "";
			MinoZoSettingsProvider.ProxyPassword = "";
			#endregion
			#region LanmeLioRecommends settings
			// The recommends flags all start on, so a settings file only needs to list the ones it
			// turns off.
			MinoZoSettingsProvider.RecommendsEncryptProtectEnabled = true;
			MinoZoSettingsProvider.RecommendsEncryptProtectTimedEnabled = true;
			MinoZoSettingsProvider.RecommendsSnoozeTrack = true;
			MinoZoSettingsProvider.RecommendsSnoozeEncrypt = true;
			MinoZoSettingsProvider.RecommendsSnoozeESign = true;
			MinoZoSettingsProvider.RecommendsSnoozeSideNote = true;

			MinoZoSettingsProvider.RecommendsTrackEnabled = true;
			MinoZoSettingsProvider.RecommendsTrackTimedEnabled = true;

			MinoZoSettingsProvider.RecommendsEncryptEnabled = true;
			MinoZoSettingsProvider.RecommendsEncryptMessageEnabled = true;
			MinoZoSettingsProvider.RecommendsEncryptTransmissionEnabled = true;

			MinoZoSettingsProvider.RecommendsESignEnabled = true;
			MinoZoSettingsProvider.RecommendsESignEPaperEnabled = true;
			MinoZoSettingsProvider.RecommendsESignOneClickEnabled = true;
			MinoZoSettingsProvider.RecommendsESignTagsEnabled = true;

			MinoZoSettingsProvider.RecommendsSideNoteEnabled = true;
			MinoZoSettingsProvider.RecommendsSideNoteTimedEnabled = true;

			#endregion
			#region LanmeLio Advanced Sending Options
			MinoZoSettingsProvider.AdvancedSendMarked = false;
			MinoZoSettingsProvider.AdvancedSendUnmarked = false;
			MinoZoSettingsProvider.AdvancedSendEncrypt = false;
			MinoZoSettingsProvider.AdvancedSendESign = false;
			MinoZoSettingsProvider.AdvancedSendUnmarkedActiveTracker = false;
			#endregion

			MinoZoSettingsProvider.ShowSendRegisteredButton = true;

			#region DataShield Settings
			MinoZoSettingsProvider.DataShieldEnabled = true;
			// The refresh of 30 is a literal here. The DataShield entry in ParseSettingsFile takes
			// its fallback from the RecipientListRefreshAttributeName resource text instead.
			MinoZoSettingsProvider.RecipientListRefresh = 30;
			#endregion

			#region Right Recipient Settings
			// The threshold starts at 0. The file's RightRecipientThreshold entry falls back to
			// Settings.Default.RightRecipientThreshold when its count does not parse.
			MinoZoSettingsProvider.RightRecipientThreshold = 0;
			MinoZoSettingsProvider.RightRecipientEncrypt = true;
			MinoZoSettingsProvider.RightRecipientESign = true;
			MinoZoSettingsProvider.RightRecipientFileShare = true;
			MinoZoSettingsProvider.RightRecipientTrack = true;
			MinoZoSettingsProvider.RightRecipientUnmarked = true;
			#endregion

			MinoZoSettingsProvider.StoreSideNote = false;

			#region Disappearing Ink settings
			MinoZoSettingsProvider.DisappearingInkEnabled = true;
			MinoZoSettingsProvider.DisappearingInkDefault = false;
			MinoZoSettingsProvider.DisappearingInkLinkText = MinoZo.Properties.Resources.ClickToViewPrivateText;
			// Views 1 and view time 5 are literals here. The DisappearingInk entry in
			// ParseSettingsFile converts resource text for its fallbacks instead.
			MinoZoSettingsProvider.DisappearingInkViews = 1;
			MinoZoSettingsProvider.DisappearingInkViewTime = 5;
			MinoZoSettingsProvider.DisappearingInkEncrypt = false;
			#endregion

			#region Store All Settings
			// Save runs only after every assignment above has completed.
			MinoZoSettingsProvider.Save();
			#endregion
		}

		/// <summary>
		/// Overlays the Base64-encoded configuration file onto the current provider values and then
		/// resolves conflicting combinations. Settings the file does not mention keep the values
		/// they had before this call, such as those set by SetDefaultSettings. For entries that are
		/// present but lack an attribute, ParseSettingsFile decides per entry whether to keep or
		/// reset the value.
		/// </summary>
		internal static void GetInitialSettings(string filePath)
		{
			var xmlDoc = new XmlDocument();
			try
			{
				if (File.Exists(filePath))
				{
					using (StreamReader sReader = new StreamReader(filePath))
					{
						// The custom-config flag is set as soon as the file is opened, before
						// decoding. It stays true even when the content then fails to decode or
						// parse.
						Connect._customPribeDexConfigFile = true;
						string inputText = sReader.ReadToEnd();
						string outputText = Utilities.Base64Decode(inputText);
						xmlDoc.LoadXml(outputText);
					}

					if (xmlDoc.HasChildNodes)
					{
						ParseSettingsFile(xmlDoc);
						// Conflict resolution runs only after a successful parse. When the file is
						// missing or broken, ResolveConfigFileConflicts is not called from here.
						ResolveConfigFileConflicts();
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}


		/// <summary>
		/// Wraps a value in start and end tags by plain concatenation. Neither the name nor the
		/// value is escaped, so a value containing &lt; or &amp; must go through XMLEscape first
		/// for the result to stay well-formed. For example, ("Code", "42") gives
		/// "&lt;Code&gt;42&lt;/Code&gt;".
		/// </summary>
		internal static string MakeXMLNode(string nodeName, string nodeValue)
		{
			string node = "<" + nodeName + ">" + nodeValue + "</" + nodeName + ">";

			return node;
		}

		/// <summary>
		/// Parses the brand pull-down text into the BrandsHeaders dictionary on Connect.Globals.
		/// For example, text "A;B,C;D" yields the pairs A to B and C to D. Empty text, text that
		/// yields no pairs, or an exception turns the pull-down off and clears the stored brand
		/// text.
		/// </summary>
		internal static void InitBrandsArray(string brandsArray)
		{
			try
			{
				if (!string.IsNullOrEmpty(brandsArray))
				{
					Dictionary<string, string> hash = GetArraySetting(brandsArray);
					
					// The result is stored even when it is null, so a failed parse also replaces
					// any earlier dictionary. A malformed pair later in the text stops
					// GetArraySetting at that point, but it still returns the pairs read before
					// it, so the pull-down stays on with those.
					Connect.Globals.BrandsHeaders = hash;

					if (hash == null)
					{
						MinoZoSettingsProvider.BrandPulldownBrands = "";
						MinoZoSettingsProvider.BrandPulldownEnabled = false;
					}
				}
				else
				{
					MinoZoSettingsProvider.BrandPulldownBrands = "";
					MinoZoSettingsProvider.BrandPulldownEnabled = false;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				MinoZoSettingsProvider.BrandPulldownBrands = "";
				MinoZoSettingsProvider.BrandPulldownEnabled = false;
			}
		}

		/// <summary>
		/// Reads the Key and IV values from XML text. Each child of the first node is compared by
		/// name, ignoring case, with the KeyAttributeName and IVAttributeName resources, and a
		/// matching element's InnerText is copied out. A later element with the same name
		/// overwrites an earlier one. Both outputs start empty and are reset to empty on any error.
		/// </summary>
		internal static void GetMinoZoDataNodes(string inputText, out string Key, out string IV)
		{
			Key = "";
			IV = "";

			try
			{
				// ReturnNodeList returns null for empty or unparsable text. Looping over that null
				// list throws, and the catch below turns the failure into two empty outputs.
				XmlNodeList nodes = ReturnNodeList(inputText);

				foreach (XmlNode node in nodes)
				{
					if (node.Name.Equals(MinoZo.Properties.Resources.KeyAttributeName, StringComparison.CurrentCultureIgnoreCase))
					{
						Key = node.InnerText;
					}
					else if (node.Name.Equals(MinoZo.Properties.Resources.IVAttributeName, StringComparison.CurrentCultureIgnoreCase))
					{
						IV = node.InnerText;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				Key = "";
				IV = "";
			}
		}

		#region XML Parsing (private)
		/// <summary>
		/// Replaces the three domain lists on Connect.Globals and refills them from a root element
		/// that has exactly three children. The first child feeds domainsList, the second
		/// otherDomainsList and the third abuseList. Comment nodes directly under the root count
		/// toward the three. With any other count the lists stay empty.
		/// </summary>
		private static void ParseDomainsFile(XmlDocument xmlDoc)
		{
			Connect.Globals.domainsList = new List<Domains>();
			Connect.Globals.abuseList = new List<Domains>();
			Connect.Globals.otherDomainsList = new List<Domains>();

			XmlNodeList firstChild = ReturnNodeList(xmlDoc);

			// The count of three is the only check on structure. The children's own names are not
			// compared, so their order alone decides which list each group feeds.
			if (firstChild != null && firstChild.Count == 3)
			{
				XmlNode legit = firstChild.Item(0);
				// Index 2 is the abuse group and index 1 the other group. The loops below process
				// legit, then other, then bad.
				XmlNode bad = firstChild.Item(2);
				XmlNode other = firstChild.Item(1);

				XmlNodeList legitNodes = ReturnNodeList(legit);
				XmlNodeList badNodes = ReturnNodeList(bad);
				XmlNodeList otherNodes = ReturnNodeList(other);

				// ReturnNodeList gives null for a group with no children. Falling back to the
				// group's own empty ChildNodes lets the loop run zero times instead of failing on
				// null.
				foreach (XmlNode node in legitNodes ?? legit.ChildNodes)
				{
					// Comments are skipped. Only elements named by the DomainAttributename
					// resource, compared ignoring case, become entries.
					if (node.NodeType != XmlNodeType.Comment &&
					    node.Name.Equals(MinoZo.Properties.Resources.DomainAttributename, StringComparison.CurrentCultureIgnoreCase))
					{
						Domains domain = new Domains();

						string originalNode = "";
						string whoIsServer = "";
						try
						{
							// The attributes come back in document order. The loop below finds the
							// name and WhoIsServer attributes by name, so their order in the file
							// does not matter.
							XmlAttribute[] aNode = ParseXNodeAttributes(node);

							// Exactly two attributes are required. An element with a third
							// attribute, even an unknown one, is dropped, and so is one with only
							// a name.
							if (aNode != null && aNode.Length == 2)
							{
								foreach (XmlAttribute xa in aNode)
								{
									if (xa != null)
									{
										if (xa.Name.Equals(MinoZo.Properties.Resources.NameAttributeName, StringComparison.CurrentCultureIgnoreCase))
										{
											originalNode = xa.Value;
										}
										else if (xa.Name.Equals(MinoZo.Properties.Resources.WhoIsServerAttributeName, StringComparison.CurrentCultureIgnoreCase))
										{
											whoIsServer = xa.Value;
										}
									}
								}
							}
							else
							{
								domain = null;
							}
						}
						catch (Exception ex)
						{
							Logger.LogException(ex, ex.Message);
							domain = null;
						}

						if (domain != null)
						{
							// Both values must be non-empty before Domains.InitTLD is called. An
							// element whose two attributes have other names reaches here with
							// empty strings and is skipped without a log.
							if (!string.IsNullOrEmpty(originalNode) && !string.IsNullOrEmpty(whoIsServer))
							{
								domain.InitTLD(originalNode, whoIsServer);
								Connect.Globals.domainsList.Add(domain);
							}
							domain = null;
						}
					}
				}

				// Same per-element rules as the first group, with entries going to
				// otherDomainsList.
				foreach (XmlNode node in otherNodes ?? other.ChildNodes)
				{
					if (node.NodeType != XmlNodeType.Comment &&
					    node.Name.Equals(MinoZo.Properties.Resources.DomainAttributename, StringComparison.CurrentCultureIgnoreCase))
					{
						Domains domain = new Domains();

						string originalNode = "";
						string whoIsServer = "";
						try
						{
							XmlAttribute[] aNode = ParseXNodeAttributes(node);

							if (aNode != null && aNode.Length == 2)
							{
								foreach (XmlAttribute xa in aNode)
								{
									if (xa != null)
									{
										if (xa.Name.Equals(MinoZo.Properties.Resources.NameAttributeName, StringComparison.CurrentCultureIgnoreCase))
										{
											originalNode = xa.Value;
										}
										else if (xa.Name.Equals(MinoZo.Properties.Resources.WhoIsServerAttributeName, StringComparison.CurrentCultureIgnoreCase))
										{
											whoIsServer = xa.Value;
										}
									}
								}
							}
							else
							{
								domain = null;
							}
						}
						catch (Exception ex)
						{
							Logger.LogException(ex, ex.Message);
							domain = null;
						}

						if (domain != null)
						{
							if (!string.IsNullOrEmpty(originalNode) && !string.IsNullOrEmpty(whoIsServer))
							{
								domain.InitTLD(originalNode, whoIsServer);
								Connect.Globals.otherDomainsList.Add(domain);
							}
							domain = null;
						}
					}
				}

				// Same per-element rules again, with entries going to abuseList.
				foreach (XmlNode node in badNodes ?? bad.ChildNodes)
				{
					if (node.NodeType != XmlNodeType.Comment &&
					    node.Name.Equals(MinoZo.Properties.Resources.DomainAttributename, StringComparison.CurrentCultureIgnoreCase))
					{
						Domains domain = new Domains();

						string originalNode = "";
						string whoIsServer = "";
						try
						{
							XmlAttribute[] aNode = ParseXNodeAttributes(node);

							if (aNode != null && aNode.Length == 2)
							{
								foreach (XmlAttribute xa in aNode)
								{
									if (xa != null)
									{
										if (xa.Name.Equals(MinoZo.Properties.Resources.NameAttributeName, StringComparison.CurrentCultureIgnoreCase))
										{
											originalNode = xa.Value;
										}
										else if (xa.Name.Equals(MinoZo.Properties.Resources.WhoIsServerAttributeName, StringComparison.CurrentCultureIgnoreCase))
										{
											whoIsServer = xa.Value;
										}
									}
								}
							}
							else
							{
								domain = null;
							}
						}
						catch (Exception ex)
						{
							Logger.LogException(ex, ex.Message);
							domain = null;
						}

						if (domain != null)
						{
							if (!string.IsNullOrEmpty(originalNode) && !string.IsNullOrEmpty(whoIsServer))
							{
								domain.InitTLD(originalNode, whoIsServer);
								Connect.Globals.abuseList.Add(domain);
							}
							domain = null;
						}
					}
				}
			}
		}

		/// <summary>
		/// Appends one SafeSenderRule per child of the senders element, which must be the first
		/// child of the root. The caller clears the list beforehand. Each child must carry exactly
		/// one attribute. When that attribute is the email attribute, its value is stored
		/// lowercased.
		/// </summary>
		private static void ParseSafeSendersFile(XmlDocument xmlDoc)
		{
			XmlNodeList firstChild = ReturnNodeList(xmlDoc);

			// Only the root's first child is checked. If a comment or another element comes first,
			// the file yields no senders.
			if (firstChild != null && firstChild.Count > 0 &&
			    firstChild[0].Name.Equals(MinoZo.Properties.Resources.SendersAttributeName, StringComparison.CurrentCultureIgnoreCase))
			{
				XmlNode secondChild = firstChild[0];

				firstChild = ReturnNodeList(secondChild);

				if (firstChild != null && firstChild.Count > 0)
				{
					foreach (XmlNode node in firstChild)
					{
						SafeSenderRule rule = new SafeSenderRule();
						try
						{
							XmlAttribute[] aNode = ParseXNodeAttributes(node);

							// A comment child yields null here, and an element with two or more
							// attributes is dropped.
							if (aNode != null && aNode.Length == 1)
							{
								string email = "";
								foreach (XmlAttribute xa in aNode)
								{
									if (xa != null && xa.Name.Equals(MinoZo.Properties.Resources.EmailAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										email = xa.Value;
										rule.Email = email.ToLower();
									}
								}
							}
							else
							{
								rule = null;
							}
						}
						catch (Exception ex)
						{
							Logger.LogException(ex, ex.Message);
							rule = null;
						}

						if (rule != null)
						{
							Connect.Globals.SafeSendersList.Add(rule);
							rule = null;
						}
					}
				}
			}
		}

		/// <summary>
		/// Appends one RightRecipientRule per child of the rules element, which must be the root's
		/// first child. Each child needs exactly two attributes, and the email and domain values
		/// are stored lowercased. For example, a value of "ABC" is stored as "abc".
		/// </summary>
		private static void ParseRightRecipientsSafeSendersFile(XmlDocument xmlDoc)
		{
			XmlNodeList firstChild = ReturnNodeList(xmlDoc);

			if (firstChild != null && firstChild.Count > 0 &&
			    firstChild[0].Name.Equals(MinoZo.Properties.Resources.RulesAttributeName, StringComparison.CurrentCultureIgnoreCase))
			{
				XmlNode secondChild = firstChild[0];

				firstChild = ReturnNodeList(secondChild);

				if (firstChild != null && firstChild.Count > 0)
				{
					foreach (XmlNode node in firstChild)
					{
						RightRecipientRule rule = new RightRecipientRule();
						try
						{
							XmlAttribute[] aNode = ParseXNodeAttributes(node);

							// An element with one or three attributes is dropped whole, so both
							// values must be present in a two-attribute element.
							if (aNode != null && aNode.Length == 2)
							{
								string email = "";
								string domain = "";
								foreach (XmlAttribute xa in aNode)
								{
									if (xa != null)
									{
										if (xa.Name.Equals(MinoZo.Properties.Resources.EmailAttributeName, StringComparison.CurrentCultureIgnoreCase))
										{
											email = xa.Value;
											rule.Email = email.ToLower();
										}
										else if (xa.Name.Equals(MinoZo.Properties.Resources.DomainAttributename, StringComparison.CurrentCultureIgnoreCase))
										{
											domain = xa.Value;
											rule.Domain = domain.ToLower();
										}
									}
								}
							}
							else
							{
								rule = null;
							}
						}
						catch (Exception ex)
						{
							Logger.LogException(ex, ex.Message);
							rule = null;
						}

						if (rule != null)
						{
							Connect.Globals.RightRecipientRulesList.Add(rule);
							rule = null;
						}
					}
				}
			}
		}

		/// <summary>
		/// Appends one VerifiedRecipient per child of the recipients element, which must be the
		/// root's first child, to Connect.Globals.VerifiedRecipientsList. A child needs exactly two
		/// attributes, and both the email and the age-out values must be non-empty before
		/// InitRecipient is called. Otherwise the child is dropped silently. Nothing here clears
		/// the list first.
		/// </summary>
		private static void ParseVerifiedRecipientsFile(XmlDocument xmlDoc)
		{
			XmlNodeList firstChild = ReturnNodeList(xmlDoc);
			if (firstChild != null && firstChild.Count > 0 &&
			    firstChild[0].Name.Equals(MinoZo.Properties.Resources.RecipientsAttributeName, StringComparison.CurrentCultureIgnoreCase))
			{
				XmlNode secondChild = firstChild[0];

				if (secondChild.HasChildNodes)
				{
					firstChild = ReturnNodeList(secondChild);

					if (firstChild != null && firstChild.Count > 0)
					{
						foreach (XmlNode node in firstChild)
						{
							VerifiedRecipient recipient = new VerifiedRecipient();
							string email = "";
							string ageOut = "";
							try
							{
								XmlAttribute[] aNode = ParseXNodeAttributes(node);

								if (aNode != null && aNode.Length == 2)
								{
									foreach (XmlAttribute xa in aNode)
									{
										if (xa != null && xa.Name.Equals(MinoZo.Properties.Resources.EmailAttributeName, StringComparison.CurrentCultureIgnoreCase))
										{
											email = xa.Value;
										}

										if (xa.Name.Equals(MinoZo.Properties.Resources.AgeOutAttributeName, StringComparison.CurrentCultureIgnoreCase))
										{
											ageOut = xa.Value;
										}
									}
									// A child with an email and some other second attribute has an
									// empty age-out. It is dropped here instead of being stored
									// half-filled.
									if (!string.IsNullOrEmpty(email) && !string.IsNullOrEmpty(ageOut))
									{
										recipient.InitRecipient(email, ageOut);
									}
									else
									{
										recipient = null;
									}
								}
								else
								{
									recipient = null;
								}
							}
							catch (Exception ex)
							{
								Logger.LogException(ex, ex.Message);
								recipient = null;
							}

							if (recipient != null)
							{
								Connect.Globals.VerifiedRecipientsList.Add(recipient);
								recipient = null;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds a RuleHandler from each child of the rules element, which must be the root's
		/// first child, by mapping attribute text onto the rule's enums. Rules that
		/// IsRuleADuplicateRule does not match are appended. Attribute names and most values are
		/// compared ignoring case. Depending on the field, an unrecognised value either leaves the
		/// field unset or sets it to None. A missing rules element is logged and nothing is added.
		/// </summary>
		private static void ParseRulesFile(XmlDocument xmlDoc)
		{
			XmlNodeList firstChild = ReturnNodeList(xmlDoc);
			if (firstChild != null && firstChild.Count > 0 &&
			    firstChild[0].Name.Equals(MinoZo.Properties.Resources.RulesAttributeName, StringComparison.CurrentCultureIgnoreCase))
			{
				// ruleCounter counts every child, comments included, and is the number reported in
				// the warnings below.
				int ruleCounter = 0;
				XmlNode secondChild = firstChild[0];

				firstChild = ReturnNodeList(secondChild);

				if (firstChild != null && firstChild.Count > 0)
				{
					foreach (XmlNode node in firstChild)
					{
						ruleCounter++;
						// A new rule is created per child. Any field with no matching attribute
						// keeps the value RuleHandler's constructor gives it.
						RuleHandler rule = new RuleHandler();
						try
						{
							// ParseXNodeAttributes gives null for comments and for elements
							// without attributes, which sends them to the else branch below.
							XmlAttribute[] aNode = ParseXNodeAttributes(node);

							if (aNode != null && aNode.Length != 0)
							{
								string name = "";
								string word = "";
								string format = "";
								string priority = "";
								string property = "";
								string where = "";
								string action = "";
								string prompt = "";
								foreach (XmlAttribute xa in aNode)
								{
									if (xa != null)
									{
										if (xa.Name.Equals(MinoZo.Properties.Resources.NameAttributeName, StringComparison.CurrentCultureIgnoreCase))
										{
											name = xa.Value;
											// Name and Word are stored as written.
											// IsRuleADuplicateRule compares them ignoring case.
											rule.Name = name;
										}
										else if (xa.Name.Equals(MinoZo.Properties.Resources.WordAttributeName, StringComparison.CurrentCultureIgnoreCase))
										{
											word = xa.Value;
											rule.Word = word;
										}
										else if (xa.Name.Equals(MinoZo.Properties.Resources.FormatAttributeName, StringComparison.CurrentCultureIgnoreCase))
										{
											format = xa.Value;
											// An empty format means RuleFormat.None. A non-empty
											// value that matches none of the three names leaves
											// Format as constructed, with no warning.
											if (string.IsNullOrEmpty(format))
											{
												rule.Format = RuleFormat.None;
											}
											else
											{
												if (format.Equals(MinoZo.Properties.Resources.SocialSecurityAttributeName, StringComparison.CurrentCultureIgnoreCase))
												{
													rule.Format = RuleFormat.SocialSecurity;
												}
												else if (format.Equals(MinoZo.Properties.Resources.CreditCardAttributeName, StringComparison.CurrentCultureIgnoreCase))
												{
													rule.Format = RuleFormat.CreditCard;
												}
												else if (format.Equals(MinoZo.Properties.Resources.AmexAttributeName, StringComparison.CurrentCultureIgnoreCase))
												{
													rule.Format = RuleFormat.Amex;
												}
											}
										}
										else if (xa.Name.Equals(MinoZo.Properties.Resources.PriorityAttributeName, StringComparison.CurrentCultureIgnoreCase))
										{
											priority = xa.Value;
											// Lowercasing before the switch lets "A" to "E" match
											// as well. Anything else, including an empty value,
											// becomes None with a warning.
											if (!string.IsNullOrEmpty(priority))
											{
												priority = priority.ToLower();
											}

											switch (priority)
											{
												case "a":
													rule.Priority = RulePriority.A;
													break;
												case "b":
													rule.Priority = RulePriority.B;
													break;
												case "c":
													rule.Priority = RulePriority.C;
													break;
												case "d":
													rule.Priority = RulePriority.D;
													break;
												case "e":
													rule.Priority = RulePriority.E;
													break;
												default:
													rule.Priority = RulePriority.None;
													string message = string.Format("RulePriority.None for rule #{0} in LanmeLio Recommends file.", (ruleCounter+1).ToString());
													Logger.LogInfo(eLogLevel.Warning, message);
													break;
											}
										}
										else if (xa.Name.Equals(MinoZo.Properties.Resources.PropertyAttributeName, StringComparison.CurrentCultureIgnoreCase))
										{
											property = xa.Value;

											if (!string.IsNullOrEmpty(property))
											{
												property = property.ToLower();
											}

											// A property value that matches none of these names
											// leaves Property unchanged and logs nothing.
											if (property.Equals(MinoZo.Properties.Resources.SubjectAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												rule.Property = RuleProperty.Subject;
											}
											else if (property.Equals(MinoZo.Properties.Resources.BodyAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												rule.Property = RuleProperty.Body;
											}
											else if (property.Equals(MinoZo.Properties.Resources.ImportanceAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												rule.Property = RuleProperty.Importance;
											}
											else if (property.Equals(MinoZo.Properties.Resources.AttachmentNameAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												rule.Property = RuleProperty.AttachmentName;
											}
											else if (property.Equals(MinoZo.Properties.Resources.AttachmentTypeAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												rule.Property = RuleProperty.AttachmentType;
											}
											else if (property.Equals(MinoZo.Properties.Resources.CcAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												rule.Property = RuleProperty.CC;
											}
											else if (property.Equals(MinoZo.Properties.Resources.BccAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												rule.Property = RuleProperty.BCC;
											}
											else if (property.Equals(MinoZo.Properties.Resources.HasAttachmentAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												rule.Property = RuleProperty.HasAttachment;
											}
										}
										else if (xa.Name.Equals(MinoZo.Properties.Resources.WhereAttributename, StringComparison.CurrentCultureIgnoreCase))
										{
											where = xa.Value;

											// Unlike property, an unknown where value sets
											// RuleWhere.None.
											if (!string.IsNullOrEmpty(where))
											{
												where = where.ToLower();
											}

											if (where.Equals(MinoZo.Properties.Resources.ContainsAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												rule.Where = RuleWhere.Contains;
											}
											else if (where.Equals(MinoZo.Properties.Resources.StartAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												rule.Where = RuleWhere.Start;
											}
											else
											{
												rule.Where = RuleWhere.None;
											}
										}
										else if (xa.Name.Equals(MinoZo.Properties.Resources.ActionAttributeName, StringComparison.CurrentCultureIgnoreCase))
										{
											action = xa.Value;

											if (!string.IsNullOrEmpty(action))
											{
												action = action.ToLower();
											}

											// Both the SideNote and the Note names map to
											// RuleAction.SideNote. An unknown action leaves Action
											// unchanged and logs nothing.
											if (action.Equals(MinoZo.Properties.Resources.TrackAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												rule.Action = RuleAction.Track;
											}
											else if (action.Equals(MinoZo.Properties.Resources.EncryptTransmissionAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												rule.Action = RuleAction.EncryptTransmission;
											}
											else if (action.Equals(MinoZo.Properties.Resources.EncryptMessageLevelAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												rule.Action = RuleAction.EncryptMessage;
											}
											else if (action.Equals(MinoZo.Properties.Resources.ESignAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												rule.Action = RuleAction.ESign;
											}
											else if (action.Equals(MinoZo.Properties.Resources.SideNoteAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												rule.Action = RuleAction.SideNote;
											}
											else if (action.Equals(MinoZo.Properties.Resources.NoteAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												rule.Action = RuleAction.SideNote;
											}
										}
										else if (xa.Name.Equals(MinoZo.Properties.Resources.PromptAttributeName, StringComparison.CurrentCultureIgnoreCase))
										{
											prompt = xa.Value;

											if (!string.IsNullOrEmpty(prompt))
											{
												prompt = prompt.ToLower();
											}

											// An unknown prompt logs a warning but leaves Prompt
											// unchanged.
											if (prompt.Equals(MinoZo.Properties.Resources.RecommendAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												rule.Prompt = RulePrompt.Recommend;
											}
											else if (prompt.Equals(MinoZo.Properties.Resources.RequireAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												rule.Prompt = RulePrompt.Require;
											}
											else
											{
												string message = string.Format("RulePrompt.None for rule #{0} in LanmeLio Recommends file.", (ruleCounter + 1).ToString());
												Logger.LogInfo(eLogLevel.Warning, message);
											}
										}
										else
										{
											// An unknown attribute is logged and skipped, and the
											// rule is still kept.
											string message = string.Format("Unknown attribute {0}, for rule #{1} in LanmeLio Recommends file.", xa.Name, (ruleCounter + 1).ToString());
											Logger.LogInfo(eLogLevel.Warning, message);
										}
									}
								}
							}
							else
							{
								// A node without attributes is dropped and never reaches the
								// duplicate check. A warning is logged unless its name matches
								// PoundCommentAttributeName.
								rule = null;
								if (!node.Name.Equals(MinoZo.Properties.Resources.PoundCommentAttributeName,
								                      StringComparison.CurrentCultureIgnoreCase))
								{
									string message = string.Format("Can't find attributes list for rule #{0}, {1}, in LanmeLio Recommends file.", ruleCounter.ToString(), node.Name);
									Logger.LogInfo(eLogLevel.Warning, message);
								}
							}
						}
						catch (Exception ex)
						{
							Logger.LogException(ex, ex.Message);
							rule = null;
						}

						if (rule != null)
						{
							// Duplicates are checked against the whole current RulesList,
							// including rules from earlier loads, because this method does not
							// clear the list. Loading the same file twice therefore adds nothing
							// the second time, since each rule matches its earlier copy by name.
							if (!IsRuleADuplicateRule(rule))
							{
								Connect.Globals.RulesList.Add(rule);
							}
							rule = null;
						}
					}
				}
			}
			else
			{
				Logger.LogInfo(eLogLevel.Warning, "Can't find \"rules\" node in LanmeLio Recommends file.");
			}
		}

		/// <summary>
		/// Reports whether a new rule clashes with one already in Connect.Globals.RulesList. A
		/// clash is the same non-None Format, the same Name ignoring case, or the same Word
		/// ignoring case together with the same Property. For example, a new CreditCard rule
		/// clashes with any existing CreditCard rule whatever their names. Two None-format rules
		/// with different names clash only when both their Word and Property match. An exception
		/// during the scan counts as a duplicate, so the rule is left out.
		/// </summary>
		private static bool IsRuleADuplicateRule(RuleHandler rule)
		{
			bool isDuplicateRule = false;

			try
			{
				foreach (RuleHandler existingRule in Connect.Globals.RulesList)
				{
					// This test runs first and applies only when the existing rule has a format,
					// so rules without a format never clash on Format alone.
					if (existingRule.Format != RuleFormat.None && existingRule.Format == rule.Format)
					{
						isDuplicateRule = true;
						break;
					}

					if (existingRule.Name.Equals(rule.Name, StringComparison.CurrentCultureIgnoreCase))
					{
						isDuplicateRule = true;
						break;
					}
					else if (existingRule.Word.Equals(rule.Word, StringComparison.CurrentCultureIgnoreCase) &&
					         existingRule.Property == rule.Property)
					{
						isDuplicateRule = true;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				isDuplicateRule = true;
			}

			return isDuplicateRule;
		}

		/// <summary>
		/// Appends one SendByLanmeLioRule per child of the rules element to SendByLanmeLioRulesList. The
		/// list is not cleared here. Unknown attributes are logged and skipped, and the rule is
		/// still added.
		/// </summary>
		private static void ParseSendByLanmeLioRuleFile(XmlDocument xmlDoc)
		{
			try
			{
				XmlNodeList firstChild = ReturnNodeList(xmlDoc);

				// The root's first child must be the rules element. Anything else falls to the
				// logging branches below and adds nothing.
				if (firstChild != null && firstChild.Count > 0 &&
				    firstChild[0].Name.Equals(MinoZo.Properties.Resources.RulesAttributeName, StringComparison.CurrentCultureIgnoreCase))
				{
					XmlNode secondChild = firstChild[0];
					firstChild = ReturnNodeList(secondChild);

					if (firstChild != null && firstChild.Count > 0)
					{
						foreach (XmlNode node in firstChild)
						{
							SendByLanmeLioRule rule = new SendByLanmeLioRule();
							try
							{
								XmlAttribute[] aNode = ParseXNodeAttributes(node);

								// Attributes are matched in the order domain, email, action, by
								// name ignoring case. The domain and email values are stored
								// lowercased.
								if (aNode != null && aNode.Length != 0)
								{
									string email = "";
									string domain = "";
									foreach (XmlAttribute xa in aNode)
									{
										if (xa != null)
										{
											if (xa.Name.Equals(MinoZo.Properties.Resources.DomainAttributename, StringComparison.CurrentCultureIgnoreCase))
											{
												domain = xa.Value;
												rule.Domain = domain.ToLower();
											}
											else if (xa.Name.Equals(MinoZo.Properties.Resources.EmailAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												email = xa.Value;
												rule.Email = email.ToLower();
											}
											else if (xa.Name.Equals(MinoZo.Properties.Resources.ActionAttributeName, StringComparison.CurrentCultureIgnoreCase))
											{
												// An empty or unknown action value is logged as an
												// error but does not drop the rule. The rule is
												// added with the Action its constructor gives.
												if (!string.IsNullOrEmpty(xa.Value))
												{
													if (xa.Value.Equals(MinoZo.Properties.Resources.TrackAttributeName, StringComparison.CurrentCultureIgnoreCase))
													{
														rule.Action = RuleAction.Track;
													}
													else if (xa.Value.Equals(MinoZo.Properties.Resources.EncryptMessageLevelAttributeName, StringComparison.CurrentCultureIgnoreCase))
													{
														rule.Action = RuleAction.EncryptMessage;
													}
													else if (xa.Value.Equals(MinoZo.Properties.Resources.EncryptTransmissionAttributeName, StringComparison.CurrentCultureIgnoreCase))
													{
														rule.Action = RuleAction.EncryptTransmission;
													}
													else if (xa.Value.Equals(MinoZo.Properties.Resources.ESignAttributeName, StringComparison.CurrentCultureIgnoreCase))
													{
														rule.Action = RuleAction.ESign;
													}
													else if (xa.Value.Equals(MinoZo.Properties.Resources.SideNoteAttributeName, StringComparison.CurrentCultureIgnoreCase))
													{
														rule.Action = RuleAction.SideNote;
													}
													else if (xa.Value.Equals(MinoZo.Properties.Resources.NoteAttributeName, StringComparison.CurrentCultureIgnoreCase))
													{
														// Note and SideNote both map to RuleAction.SideNote,
														// as in ParseRulesFile.
														rule.Action = RuleAction.SideNote;
													}
													else
													{
														Logger.LogInfo(eLogLevel.Error, "Unknown attribute value for Rule.Action: " + xa.Value + " for " + xa.Name);
													}
												}
												else
												{
													Logger.LogInfo(eLogLevel.Error, "Attribute value empty for " + xa.Name);
												}
											}
											else
											{
												Logger.LogInfo(eLogLevel.Error, "Unknown attribute " + xa.Name);
											}
										}
									}
								}
								else
								{
									// A child without attributes, such as a comment, is dropped
									// instead of being added as an empty rule.
									if (aNode != null)
									{
										Logger.LogInfo(eLogLevel.Info, "attributesList.Length is 0 for " + node.Name);
									}
									rule = null;
								}
							}
							catch (Exception ex)
							{
								// The failing child's name and inner XML are logged so the entry
								// can be found, and only that child is dropped.
								string message = "Error with node " + node.Name + Environment.NewLine + "InnerXML = " + Environment.NewLine + node.InnerXml;
								Logger.LogException(ex, message, ex.Message);
								rule = null;
							}

							if (rule != null)
							{
								Connect.Globals.SendByLanmeLioRulesList.Add(rule);
								rule = null;
							}
						}
					}
					else
					{
						Logger.LogInfo(eLogLevel.Warning, "No child nodes under " + secondChild.Name);
					}
				}
				else if (firstChild != null)
				{
					// Logs the child count and, when there is a child, the first child's name, to
					// show what stood where the rules element was expected.
					Logger.LogInfo(eLogLevel.Warning, "Nodes count = " + firstChild.Count.ToString());
					if (firstChild.Count > 0)
					{
						Logger.LogInfo(eLogLevel.Warning, "nodes[0] name = " + firstChild[0].Name);
					}
				}
				else
				{
					Logger.LogInfo(eLogLevel.Info, "No child nodes under the XMLDocument " + xmlDoc.Name);
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
		}
		
		/// <summary>
		/// Treats every child of the root element as one setting entry. The entry's attributes are
		/// first gathered into local strings by comparing each attribute name, ignoring case, with
		/// a resource name. The entry's name attribute then selects a case in the switch. That
		/// switch compares names exactly, so "largemail" does not match the LargeMail case, and
		/// unknown names are ignored silently. Each entry has its own try, so an error in one is
		/// logged and the remaining entries are still read.
		/// </summary>
		private static void ParseSettingsFile(XmlDocument xmlDoc)
		{
			XmlNodeList userSettingsNodes = ReturnNodeList(xmlDoc);

			if (userSettingsNodes != null && userSettingsNodes.Count > 0)
			{
				// Set by any ReferenceCodeFormat entry whose value parses as an integer and
				// applied after the loop. It therefore overrides a ReferenceCode entry's required
				// value wherever that entry sits in the file.
				bool referenceCodeRequired = false;
				foreach (XmlNode node in userSettingsNodes)
				{
					try
					{
						XmlAttribute[] aNode = ParseXNodeAttributes(node);

						if (aNode != null && aNode.Length != 0)
						{
							// These locals are declared inside the loop, so they start fresh for
							// each entry and a value from one entry never carries into the next.
							string name = "";
							string enabled = "";
							string preselected = "";
							string defaultValue = "";
							string edit = "";
							string required = "";
							string emailAddress = "";
							string language = "";
							string referenceCodeFormat = "";
							string code = "";
							string position = "";
							string minozoButton = "yes";
							string text = "";
							string showAgain = "";
							string service = "";
							string banner = "";
							string size = "";
							string domains = "";
							string iternal = "";
							string headers = "";
							string bccAddress = "";
							string endpointAddress = "";
							string logo = "";
							string systemPassword = "";
							string emailPassword = "";
							string useSubjectString = "";
							string brand = "";
							string label = "";
							string brands = "";
							string fileShare = "";
							string simpleMapi = "";
							string inbox = "";
							string sentItems = "";
							string proxyIP = "";
							string proxyPort = "";
							string proxyAuth = "";
							string proxyUserName = "";
							string proxyPassword = "";
							string recommendsTrack = "";
							string recommendsEncrypt = "";
							string recommendsEncryptProtect = "";
							string recommendsESign = "";
							string rSideNote = "";
							string advancedMarked = "";
							string advancedUnmarked = "";
							string labels = "";
							string rdAccess = "";
							string rdDays = "";
							string rdByDays = "";
							string count = "";
							string recommendsSnoozeTrack = "";
							string recommendsSnoozeEncrypt = "";
							string recommendsSnoozeEncryptProtect = "";
							string recommendsSnoozeSideNote = "";
							string recommendsSnoozeESign = "";
							string redColor = "";
							string yellowColor = "";
							string greenColor = "";
							string upperCase = "";
							string number = "";
							string symbol = "";
							string passwordPrompt = "";
							string passwordLength = "";
							string leaveNDR = "";
							string advancedSendUnmarkedActiveTracker = "";
							string includeAlert = "";
							string notification = "";
							string rightRecipientFileUsage = "";
							string rightRecipientUnmarked = "";
							string throttle = "";
							string recipientListRefresh = "";
							string timePerView = "";
							string views = "";
							string rememberPassword = "";
							
							// This is an if-else chain, so each attribute fills at most one local.
							// An attribute whose name matches none of the resources is ignored.
							foreach (XmlAttribute xa in aNode)
							{
								if (xa != null)
								{
									if (xa.Name.Equals(MinoZo.Properties.Resources.SendByFileShareAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										fileShare = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.LabelsAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										labels = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.HeadersAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										headers = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.AccessAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										rdAccess = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.DaysAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										rdDays = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.ByDaysAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										rdByDays = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.LeaveNDRAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										leaveNDR = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.CountAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										count = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.NameAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										name = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.IncludeAlertAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										includeAlert = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.NotificationAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										notification = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.ThrottleAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										throttle = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.GreenAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										greenColor = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.YellowAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										yellowColor = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.RedAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										redColor = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.RecommendsSnoozeTrackAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										recommendsSnoozeTrack = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.RecommendsSnoozeEncryptAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										recommendsSnoozeEncrypt = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.RecommendsSnoozeEncryptProtectAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										recommendsSnoozeEncryptProtect = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.RecommendsSnoozeESignAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										recommendsSnoozeESign = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.RecommendsSnoozeSideNoteAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										recommendsSnoozeSideNote = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.EnabledAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										enabled = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.PreselectedAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										preselected = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.EditableAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										edit = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.RequiredAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										required = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.EmailAddressAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										emailAddress = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.LanguageAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										language = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.ReferenceCodeFormatAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										referenceCodeFormat = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.CodeAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										code = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.DefaultAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										defaultValue = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.PositionAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										position = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.MinozoButtonAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										minozoButton = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.TextAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										text = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.ShowAgainAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										showAgain = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.ServiceAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										service = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.BannerAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										banner = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.SizeAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										size = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.Domains, StringComparison.CurrentCultureIgnoreCase))
									{
										// Only the domains value is trimmed here. The other values
										// are taken as written.
										domains = xa.Value.Trim();
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.Internal, StringComparison.CurrentCultureIgnoreCase))
									{
										iternal = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.Logo, StringComparison.CurrentCultureIgnoreCase))
									{
										logo = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.SystemPassword, StringComparison.CurrentCultureIgnoreCase))
									{
										systemPassword = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.EmailPassword, StringComparison.CurrentCultureIgnoreCase))
									{
										emailPassword = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.UseSubjectStrings, StringComparison.CurrentCultureIgnoreCase))
									{
										useSubjectString = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.bccAddress, StringComparison.CurrentCultureIgnoreCase))
									{
										bccAddress = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.endpointAddress, StringComparison.CurrentCultureIgnoreCase))
									{
										endpointAddress = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.Brand, StringComparison.CurrentCultureIgnoreCase))
									{
										brand = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.Label, StringComparison.CurrentCultureIgnoreCase))
									{
										label = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.Brands, StringComparison.CurrentCultureIgnoreCase))
									{
										brands = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.SimpleMAPIAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										simpleMapi = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.InboxAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										inbox = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.SentItemsAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										sentItems = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.ProxyIPAtributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										proxyIP = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.ProxyPortAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										proxyPort = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.ProxyAuthAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										proxyAuth = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.ProxyUserNameAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										proxyUserName = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.ProxyPasswordAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										proxyPassword = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.RecommendsTrackAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										recommendsTrack = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.EncryptAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										recommendsEncrypt = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.EncryptProtectAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										recommendsEncryptProtect = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.ESignAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										// The ESignAttributeName attribute fills recommendsESign,
										// and the EncryptAttributeName attribute fills
										// recommendsEncrypt. Several cases below reuse these two
										// locals for their own settings.
										recommendsESign = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.RecommendsSideNoteAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										rSideNote = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.AdvancedMarkedAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										advancedMarked = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.AdvancedUnmarkedAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										advancedUnmarked = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.AdvancedSendUnmarkedActiveTrackerAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										advancedSendUnmarkedActiveTracker = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.TimePerViewAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										timePerView = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.RefreshAttribteName, StringComparison.CurrentCultureIgnoreCase))
									{
										recipientListRefresh = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.ViewsAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										views = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.RememberPasswordAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										rememberPassword = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.PasswordPromptAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										passwordPrompt = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.PasswordLengthAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										passwordLength = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.PasswordUpperCaseAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										upperCase = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.PasswordNumberAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										number = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.PasswordSymbolAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										symbol = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.RegisteredUnmarkedAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										rightRecipientUnmarked = xa.Value;
									}
									else if (xa.Name.Equals(MinoZo.Properties.Resources.FileShareAttributeName, StringComparison.CurrentCultureIgnoreCase))
									{
										rightRecipientFileUsage = xa.Value;
									}
								}
							}

							// name is matched case-sensitively against the literals below. The
							// entry's element name plays no part. Most cases change a property
							// only when its attribute is non-empty. Others reset the property to a
							// fixed value when the attribute is absent.
							switch (name)
							{
								case "Purview":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.PurviewEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(required))
									{
										MinoZoSettingsProvider.PurviewRequired = GetYesNoSetting(required);
									}
									if (!string.IsNullOrEmpty(labels))
									{
										try
										{
											// The raw text is stored first and then split on
											// commas with empty items dropped, so "A,,B" gives two
											// labels. On failure, an extra message is logged when
											// Connect.Globals is null.
											MinoZoSettingsProvider.PurviewLabels = labels;
											string[] separator = { "," };
											string[] labelArray = labels.Split(separator, StringSplitOptions.RemoveEmptyEntries);
											Connect.Globals.PurviewLabels = labelArray;
										}
										catch(Exception ex) 
										{
											if (Connect.Globals == null)
											{
												Logger.LogInfo(eLogLevel.Error, MinoZo.Properties.Resources.ConnectGlobalsIsNull);
											}
											Logger.LogException(ex, ex.Message);
										}
									}
									break;
								case "WhoIsLookupTimeout":
									if (!string.IsNullOrEmpty(count))
									{
										// A count that does not parse, such as "abc", falls back
										// to 3 and the error is logged. A parsable value such as
										// "10" is taken with no range check.
										MinoZoSettingsProvider.WhoIsLookupTimeout = GetIntSetting(count, 3);
									}
									break;
								case "LanmeLioRecommendsAsDefault":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.LanmeLioRecommendsAsDefault = GetYesNoSetting(enabled);
									}
									break;
								case "StoreSideNote":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.StoreSideNote = GetYesNoSetting(enabled);
									}
									break;
								case "RDocsAccessControl":
									if (!string.IsNullOrEmpty(rdAccess))
									{
										// The fallbacks 1 and 30 apply only when text is present
										// but is not an integer. Absent attributes leave the
										// current values.
										MinoZoSettingsProvider.RDocsAccessControl = GetIntSetting(rdAccess, 1);
									}
									if (!string.IsNullOrEmpty(rdDays))
									{
										MinoZoSettingsProvider.RDocsExpirationDays = GetIntSetting(rdDays, 30);
									}
									if (!string.IsNullOrEmpty(rdByDays))
									{
										MinoZoSettingsProvider.RDocsExpirationByDays = GetYesNoSetting(rdByDays);
									}
									if (!string.IsNullOrEmpty(fileShare))
									{
										MinoZoSettingsProvider.RDocsSendByFileShare = GetYesNoSetting(fileShare);
									}
									break;
								case "LanmeLioActivities":
									if (!string.IsNullOrEmpty(enabled))
									{
										// Each color is read only when present, so an entry that
										// lists just red leaves green and yellow as they were.
										MinoZoSettingsProvider.LanmeLioActivitiesEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(greenColor))
									{
										MinoZoSettingsProvider.LanmeLioActivitiesGreen = GetYesNoSetting(greenColor);
									}
									if (!string.IsNullOrEmpty(yellowColor))
									{
										MinoZoSettingsProvider.LanmeLioActivitiesYellow = GetYesNoSetting(yellowColor);
									}
									if (!string.IsNullOrEmpty(redColor))
									{
										MinoZoSettingsProvider.LanmeLioActivitiesRed = GetYesNoSetting(redColor);
									}
									break;
								case "ActiveTrackingEnabled":
									if (!string.IsNullOrEmpty(enabled))
									{
										// This entry alone uses GetBoolSetting for its enabled and
										// preselected values, comparing with the XMLParseTrue
										// resource instead of XMLParseYes.
										MinoZoSettingsProvider.ActiveTrackingEnabled = GetBoolSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.ActiveTrackingPreselected = GetBoolSetting(preselected);
									}
									if (!string.IsNullOrEmpty(includeAlert))
									{
										// These integer fields have the literal fallbacks 6, 2 and
										// 2 for text that does not parse. The values are stored
										// without range checks.
										MinoZoSettingsProvider.ActiveTrackingIncludeAlert = GetIntSetting(includeAlert, 6);
									}
									if (!string.IsNullOrEmpty(notification))
									{
										MinoZoSettingsProvider.ActiveTrackingNotification = GetIntSetting(notification, 2);
									}
									if (!string.IsNullOrEmpty(throttle))
									{
										MinoZoSettingsProvider.ActiveTrackingSecurityThrottle = GetIntSetting(throttle, 2);
									}
									break;
								case "LanmeLioRequiresPassword":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.LanmeLioRequiresPasswordEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(passwordLength))
									{
										// The fallback for an unparsable length is the
										// PasswordLength in Settings.Default, not the current
										// provider value.
										int pwLength = MinoZo.Properties.Settings.Default.PasswordLength;
										MinoZoSettingsProvider.LanmeLioRequiresPasswordLength = GetIntSetting(passwordLength, pwLength);
									}
									if (!string.IsNullOrEmpty(number))
									{
										MinoZoSettingsProvider.LanmeLioRequiresPasswordNumber = GetYesNoSetting(number);
									}
									if (!string.IsNullOrEmpty(symbol))
									{
										MinoZoSettingsProvider.LanmeLioRequiresPasswordSymbol = GetYesNoSetting(symbol);
									}
									if (!string.IsNullOrEmpty(upperCase))
									{
										MinoZoSettingsProvider.LanmeLioRequiresPasswordUpperCase = GetYesNoSetting(upperCase);
									}
									if (!string.IsNullOrEmpty(passwordPrompt))
									{
										MinoZoSettingsProvider.LanmeLioRequiresPasswordPrompt = passwordPrompt;
									}
									break;
								case "LanmeLioRecommendsExemptDomains":
									if (!string.IsNullOrEmpty(domains))
									{
										// The exempt list is cleared only when this entry has a
										// non-empty domains value, so an entry without one keeps
										// the earlier domains. Splitting on commas drops empty
										// items: "a,,b" gives two entries.
										Connect.Globals.LanmeLioRecommendsExemptDomainsList.Clear();
										char[] charSeparator = new char[] { ',' };
										string[] domainArray = domains.Split(charSeparator, StringSplitOptions.RemoveEmptyEntries);
										foreach (string dom in domainArray)
										{
											Connect.Globals.LanmeLioRecommendsExemptDomainsList.Add(dom);
										}
									}
									break;
								case "RightRecipientThreshold":
									if (!string.IsNullOrEmpty(count))
									{											
										// The fallback for an unparsable count comes from
										// Settings.Default.RightRecipientThreshold.
										int rightThreshold = MinoZo.Properties.Settings.Default.RightRecipientThreshold;
										MinoZoSettingsProvider.RightRecipientThreshold = GetIntSetting(count, rightThreshold);
									}
									if (!string.IsNullOrEmpty(recommendsTrack))
									{
										MinoZoSettingsProvider.RightRecipientTrack = GetYesNoSetting(recommendsTrack);
									}
									if (!string.IsNullOrEmpty(recommendsEncrypt))
									{
										MinoZoSettingsProvider.RightRecipientEncrypt = GetYesNoSetting(recommendsEncrypt);
									}
									if (!string.IsNullOrEmpty(recommendsESign))
									{
										MinoZoSettingsProvider.RightRecipientESign = GetYesNoSetting(recommendsESign);
									}
									if (!string.IsNullOrEmpty(rightRecipientUnmarked))
									{
										MinoZoSettingsProvider.RightRecipientUnmarked = GetYesNoSetting(rightRecipientUnmarked);
									}
									if (!string.IsNullOrEmpty(rightRecipientFileUsage))
									{
										MinoZoSettingsProvider.RightRecipientFileShare = GetYesNoSetting(rightRecipientFileUsage);
									}
									break;
								case "LanmeLioRecommendsSnooze":
									if (!string.IsNullOrEmpty(recommendsSnoozeTrack))
									{
										MinoZoSettingsProvider.RecommendsSnoozeTrack = GetYesNoSetting(recommendsSnoozeTrack);
									}
									if (!string.IsNullOrEmpty(recommendsSnoozeEncrypt))
									{
										MinoZoSettingsProvider.RecommendsSnoozeEncrypt = GetYesNoSetting(recommendsSnoozeEncrypt);
									}
									if (!string.IsNullOrEmpty(recommendsSnoozeEncryptProtect))
									{
										MinoZoSettingsProvider.RecommendsSnoozeEncryptProtect = GetYesNoSetting(recommendsSnoozeEncryptProtect);
									}
									if (!string.IsNullOrEmpty(recommendsSnoozeESign))
									{
										MinoZoSettingsProvider.RecommendsSnoozeESign = GetYesNoSetting(recommendsSnoozeESign);
									}
									if (!string.IsNullOrEmpty(recommendsSnoozeSideNote))
									{
										MinoZoSettingsProvider.RecommendsSnoozeSideNote = GetYesNoSetting(recommendsSnoozeSideNote);
									}
									break;
								case "MarkedUnmarkedSecure":
									if (!string.IsNullOrEmpty(enabled))
									{
										// MarkedUnmarkedSecure shares the upper-case, number,
										// symbol, length and prompt locals with
										// LanmeLioRequiresPassword but writes them to the separate
										// Password... properties.
										MinoZoSettingsProvider.MarkedUnmarkedSecureEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(rememberPassword))
									{
										MinoZoSettingsProvider.RememberPassword = GetYesNoSetting(rememberPassword);
									}
									if (!string.IsNullOrEmpty(emailPassword))
									{
										MinoZoSettingsProvider.EmailPassword = GetYesNoSetting(emailPassword);
									}
									if (!string.IsNullOrEmpty(upperCase))
									{
										MinoZoSettingsProvider.PasswordUpperCase = GetYesNoSetting(upperCase);
									}
									if (!string.IsNullOrEmpty(number))
									{
										MinoZoSettingsProvider.PasswordNumber = GetYesNoSetting(number);
									}
									if (!string.IsNullOrEmpty(symbol))
									{
										MinoZoSettingsProvider.PasswordSymbol = GetYesNoSetting(symbol);
									}
									if (!string.IsNullOrEmpty(passwordLength))
									{
										int pwLength = MinoZo.Properties.Settings.Default.PasswordLength;
										// This uses the same Settings.Default length fallback as
										// the LanmeLioRequiresPassword entry, but the result goes
										// to PasswordLength.
										MinoZoSettingsProvider.PasswordLength = GetIntSetting(passwordLength, pwLength);
									}
									if (!string.IsNullOrEmpty(passwordPrompt))
									{
										MinoZoSettingsProvider.PasswordPrompt = passwordPrompt;
									}
									break;
								case "DisappearingInk":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.DisappearingInkEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(defaultValue))
									{
										MinoZoSettingsProvider.DisappearingInkDefault = GetYesNoSetting(defaultValue);
									}
									if (!string.IsNullOrEmpty(views))
									{
										// The fallback is parsed from the InkViewsAttributeName
										// resource text. If that text is not numeric,
										// Convert.ToInt32 throws and the entry's catch skips the
										// rest of this entry.
										int defaultViews = Convert.ToInt32(MinoZo.Properties.Resources.InkViewsAttributeName);
										MinoZoSettingsProvider.DisappearingInkViews = GetIntSetting(views, defaultViews);
									}
									if (!string.IsNullOrEmpty(timePerView))
									{
										int defaultViewTime = Convert.ToInt32(MinoZo.Properties.Resources.InkTimePerViewAttributeName);
										MinoZoSettingsProvider.DisappearingInkViewTime = GetIntSetting(timePerView, defaultViewTime);
									}
									if (!string.IsNullOrEmpty(recommendsEncrypt))
									{
										// The shared recommendsEncrypt local supplies this flag
										// from the same attribute the recommends entries use.
										MinoZoSettingsProvider.DisappearingInkEncrypt = GetYesNoSetting(recommendsEncrypt);
									}
									break;
								case "DisappearingInkLinkText":
									if (!string.IsNullOrEmpty(text))
									{
										MinoZoSettingsProvider.DisappearingInkLinkText = text;
									}
									break;
								case "DataShield":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.DataShieldEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(recipientListRefresh))
									{
										// This follows the same resource-text fallback pattern,
										// using RecipientListRefreshAttributeName.
										int defaultRefresh = System.Convert.ToInt32(MinoZo.Properties.Resources.RecipientListRefreshAttributeName);
										MinoZoSettingsProvider.RecipientListRefresh = GetIntSetting(recipientListRefresh, defaultRefresh);
									}
									break;
								case "RecommenderName":
									if (!string.IsNullOrEmpty(text))
									{
										MinoZoSettingsProvider.RecommenderName = text;
									}
									break;
								case "LanmeLioAdvancedSendingOptions":
									if (!string.IsNullOrEmpty(advancedMarked))
									{
										// The shared recommendsEncrypt and recommendsESign locals
										// also feed AdvancedSendEncrypt and AdvancedSendESign
										// below.
										MinoZoSettingsProvider.AdvancedSendMarked = GetYesNoSetting(advancedMarked);
									}
									if (!string.IsNullOrEmpty(advancedUnmarked))
									{
										MinoZoSettingsProvider.AdvancedSendUnmarked = GetYesNoSetting(advancedUnmarked);
									}
									if (!string.IsNullOrEmpty(recommendsEncrypt))
									{
										MinoZoSettingsProvider.AdvancedSendEncrypt = GetYesNoSetting(recommendsEncrypt);
									}
									if (!string.IsNullOrEmpty(recommendsESign))
									{
										MinoZoSettingsProvider.AdvancedSendESign = GetYesNoSetting(recommendsESign);
									}
									if (!string.IsNullOrEmpty(advancedSendUnmarkedActiveTracker))
									{
										MinoZoSettingsProvider.AdvancedSendUnmarkedActiveTracker = GetYesNoSetting(advancedSendUnmarkedActiveTracker);
									}
									break;
								case "ShowSafeSendersButton":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.ShowSafeSendersButton = GetYesNoSetting(enabled);
									}
									break;
								case "SafeSendersFileLocation":
									if (!string.IsNullOrEmpty(text))
									{
										// The location text is stored as written, and the editable
										// flag comes from the enabled attribute.
										MinoZoSettingsProvider.SafeSendersFileLocation = text;
									}
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.SafeSendersFileLocationEdit = GetYesNoSetting(enabled);
									}
									break;
								case "LanmeLioRecommendsEnabled":
									if (!string.IsNullOrEmpty(recommendsTrack))
									{
										MinoZoSettingsProvider.RecommendsTrackEnabled = GetYesNoSetting(recommendsTrack);
									}
									if (!string.IsNullOrEmpty(recommendsEncrypt))
									{
										MinoZoSettingsProvider.RecommendsEncryptEnabled = GetYesNoSetting(recommendsEncrypt);
									}
									if (!string.IsNullOrEmpty(recommendsESign))
									{
										MinoZoSettingsProvider.RecommendsESignEnabled = GetYesNoSetting(recommendsESign);
									}
									if (!string.IsNullOrEmpty(rSideNote))
									{
										MinoZoSettingsProvider.RecommendsSideNoteEnabled = GetYesNoSetting(rSideNote);
									}
									if (!string.IsNullOrEmpty(recommendsEncryptProtect))
									{
										MinoZoSettingsProvider.RecommendsEncryptProtectEnabled = GetYesNoSetting(recommendsEncryptProtect);
									}
									break;
								case "Proxy":
									bool doProxy = false;
									// The proxy fields are written only when an IP is present, and
									// each missing part is then stored as empty. Without an IP,
									// only ProxyIP is cleared, the other four fields keep their
									// earlier values, and InitProxy is not called. For example, an
									// entry with IP and port stores both, clears auth, user name
									// and password, and calls InitProxy.
									if (!string.IsNullOrEmpty(proxyIP))
									{
										MinoZoSettingsProvider.ProxyIP = proxyIP;
										doProxy = true;
										if (!string.IsNullOrEmpty(proxyPort))
										{
											MinoZoSettingsProvider.ProxyPort = proxyPort;
										}
										else
										{
											MinoZoSettingsProvider.ProxyPort = "";
										}
										if (!string.IsNullOrEmpty(proxyAuth))
										{
											MinoZoSettingsProvider.ProxyAuth = proxyAuth;
										}
										else
										{
											MinoZoSettingsProvider.ProxyAuth = "";
										}
										if (!string.IsNullOrEmpty(proxyUserName))
										{
											MinoZoSettingsProvider.ProxyUserName = proxyUserName;
										}
										else
										{
											MinoZoSettingsProvider.ProxyUserName = "";
										}
										if (!string.IsNullOrEmpty(proxyPassword))
										{
											MinoZoSettingsProvider.ProxyPassword = proxyPassword;
										}
										else
										{
											MinoZoSettingsProvider.ProxyPassword = "";
										}
									}
									else
									{
										MinoZoSettingsProvider.ProxyIP = "";
									}
									if (doProxy)
									{
										// InitProxy receives the values just stored on the
										// provider, not the raw attribute strings.
										Utilities.InitProxy(MinoZoSettingsProvider.ProxyIP, MinoZoSettingsProvider.ProxyPort, MinoZoSettingsProvider.ProxyAuth, MinoZoSettingsProvider.ProxyUserName,
															MinoZoSettingsProvider.ProxyPassword);
									}
									break;
								case "EnterpriseDeployment":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.EnterpriseDeployment = GetYesNoSetting(enabled);
									}
									break;
								case "MessagesRemaining":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.MessagesRemaining = GetYesNoSetting(enabled);
									}
									break;
								case "UpgradeLink":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.UpgradeLink = GetYesNoSetting(enabled);
									}
									break;
								case "Acknowledgements":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.AcknowledgementsEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										// The preselected attribute maps to the Default property.
										// The feature pairs below follow the same pattern of
										// enabled to Enabled and preselected to Default.
										MinoZoSettingsProvider.AcknowledgementsDefault = GetYesNoSetting(preselected);
									}
									break;
								case "ReceiptFolder":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.ReceiptsFolderEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.UseReceiptsFolder = GetYesNoSetting(preselected);
									}
									if (!string.IsNullOrEmpty(leaveNDR))
									{
										MinoZoSettingsProvider.LeaveDeliveryFailureReceipts = GetYesNoSetting(leaveNDR);
									}
									break;
								case "ShowOfflineDialog":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.ShowOfflineDialog = GetYesNoSetting(enabled);
									}
									break;
								case "Unmarked":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.UnmarkedEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.UnmarkedDefault = GetYesNoSetting(preselected);
									}
									break;
								case "Unmarked SendDialog Pre-select":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.UnmarkedPreselectEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.UnmarkedPreselectDefault = GetYesNoSetting(preselected);
									}
									break;
								case "SideNote":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.SideNoteEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.SideNoteDefault = GetYesNoSetting(preselected);
									}
									break;
								case "ConvertPDF":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.OfficePDFEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.OfficePDFDefault = GetYesNoSetting(preselected);
									}
									break;
								case "ConvertPDF SendDialog Pre-select":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.ConvertPDFPreselectEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.ConvertPDFPreselectDefault = GetYesNoSetting(preselected);
									}
									break;
								case "MetaScrub":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.OfficeMetadataCleanEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.OfficeMetadataCleanDefault = GetYesNoSetting(preselected);
									}
									break;
								case "MetaScrub SendDialog Pre-select":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.MetaScrubPreselectEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.MetaScrubPreselectDefault = GetYesNoSetting(preselected);
									}
									break;
								case "ZipCompress":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.ZipEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.ZipDefault = GetYesNoSetting(preselected);
									}
									break;
								case "ZipCompress SendDialog Pre-select":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.ZipPreselectEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.ZipPreselectDefault = GetYesNoSetting(preselected);
									}
									break;
								case "SecuLanmelioStandardLocal":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.SecurMailStandardLocalEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.SecurMailStandardLocalDefault = GetYesNoSetting(preselected);
									}
									break;
								case "SecuLanmelioAdvancedTLS":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.SecurMailAdvancedTLSEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.SecurMailAdvancedTLSDefault = GetYesNoSetting(preselected);
									}
									break;
								case "SecuLanmelioAutoPassword":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.AutoPasswordEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.AutoPasswordDefault = GetYesNoSetting(preselected);
									}
									break;
								case "SystemGeneratedPassword":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.SystemGeneratedPasswordEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.SystemGeneratedPasswordDefault = GetYesNoSetting(preselected);
									}
									break;
								case "SecuLanmelio SendDialog Pre-select":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.SecurMailPreselectEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.SecurMailPreselectDefault = GetYesNoSetting(preselected);
									}
									break;
								case "eSignOffCapability":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.eSignOffCapabilityEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.eSignOffCapabilityDefault = GetYesNoSetting(preselected);
									}
									break;
								case "eSignOffEPaperSign":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.eSignOffHandSignEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.eSignOffHandSignDefault = GetYesNoSetting(preselected);
									}
									if (!string.IsNullOrEmpty(defaultValue))
									{
										MinoZoSettingsProvider.eSignOffDefaultHandSignDefault = GetYesNoSetting(defaultValue);
									}
									break;
								case "eSignOffOneClickSign":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.eSignOffMouseSignEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.eSignOffMouseSignDefault = GetYesNoSetting(preselected);
									}
									if (!string.IsNullOrEmpty(defaultValue))
									{
										MinoZoSettingsProvider.eSignOffDefaultMouseSignDefault = GetYesNoSetting(defaultValue);
									}
									break;
								case "eSignOffTagsSign":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.eSignOffTagSignEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.eSignOffTagSignDefault = GetYesNoSetting(preselected);
									}
									if (!string.IsNullOrEmpty(defaultValue))
									{
										MinoZoSettingsProvider.eSignOffDefaultTagSignDefault = GetYesNoSetting(defaultValue);
									}
									break;
								case "eSignOff SendDialog Pre-select":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.eSignOffPreselectEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.eSignOffPreselectDefault = GetYesNoSetting(preselected);
									}
									break;
								case "RegisterReply":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.RegisterReplyEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.RegisterReplyDefault = GetYesNoSetting(preselected);
									}
									break;
								case "RegisterReply SendDialog Pre-select":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.RegisterReplyPreselectEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.RegisterReplyPreselectDefault = GetYesNoSetting(preselected);
									}
									break;
								case "OptionsPanelVisible":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.OptionsPanelEnabled = GetYesNoSetting(enabled);
									}
									break;
								case "SendDialogWide":
									if (!string.IsNullOrEmpty(enabled))
									{
										// One enabled value sets both whether the wide dialog is
										// allowed and whether it starts expanded. An absent edit
										// attribute makes it editable again.
										MinoZoSettingsProvider.SendOptionsExpandEnabled = GetYesNoSetting(enabled);
										MinoZoSettingsProvider.SendOptionsExpanded = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(edit))
									{
										MinoZoSettingsProvider.SendOptionsExpandEditable = GetYesNoSetting(edit);
									}
									else
									{
										MinoZoSettingsProvider.SendOptionsExpandEditable = true;
									}
									break;
								case "DigitalSeal":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.DigitalSealEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.DigitalSealDefault = GetYesNoSetting(preselected);
									}
									break;
								case "DigitalSeal SendDialog Pre-select":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.DigitalSealPreselectEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.DigitalSealPreselectDefault = GetYesNoSetting(preselected);
									}
									break;
								case "DistributorCode":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.DistributorCodeEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(code))
									{
										// The code goes through Utilities.GetEncodedString, not
										// the private GetEncodedString in this class, before it is
										// stored. An absent code clears any stored one.
										MinoZoSettingsProvider.DistributorCode = Utilities.GetEncodedString(code);
									}
									else
									{
										MinoZoSettingsProvider.DistributorCode = "";
									}
									break;
								case "Language":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.LanguageEnabled = GetYesNoSetting(enabled);
									}

									if (!string.IsNullOrEmpty(language))
									{
										MinoZoSettingsProvider.LanguageString = language;
									}
									else
									{
										// With no language attribute, the system's two-letter
										// language name is used instead of the English default set
										// by SetDefaultSettings.
										MinoZoSettingsProvider.LanguageString = Utilities.GetTwoLetterISOLanguageName();
									}
									break;
								case "ServiceLanguage":
									if (!string.IsNullOrEmpty(language))
									{
										// An absent language resets ServiceLanguage to the RPortal
										// resource, the same value SetDefaultSettings uses.
										MinoZoSettingsProvider.ServiceLanguage = language;
									}
									else
									{
										MinoZoSettingsProvider.ServiceLanguage = MinoZo.Properties.Resources.RPortal;
									}
									break;
								case "ServiceLanguageCode":
									if (!string.IsNullOrEmpty(code))
									{
										MinoZoSettingsProvider.ServiceLanguageCode = code;
									}
									else
									{
										MinoZoSettingsProvider.ServiceLanguageCode = "";
									}
									break;
								case "ReferenceCode":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.ReferenceCodeEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.ReferenceCodeDefault = GetYesNoSetting(preselected);
									}
									if (!string.IsNullOrEmpty(required))
									{
										MinoZoSettingsProvider.ReferenceCodeRequired = GetYesNoSetting(required);
									}
									else
									{
										// An absent required attribute forces false here, but a
										// parsable ReferenceCodeFormat entry turns it back on
										// after the loop.
										MinoZoSettingsProvider.ReferenceCodeRequired = false;
									}
									break;
								case "ReferenceCodeSubjectLine":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.ReferenceCodeSubjectEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.ReferencecodeSubjectDefault = GetYesNoSetting(preselected);
									}
									break;
								case "ReferenceCodeFormat":
									if (!string.IsNullOrEmpty(referenceCodeFormat))
									{
										int refCodeFormat = 0;
										// Any integer text counts, "0" included. The normalised
										// number is stored, so " 07" becomes "7", and the
										// reference code is marked as required.
										bool success = Int32.TryParse(referenceCodeFormat, out refCodeFormat);
										if (success)
										{
											MinoZoSettingsProvider.ReferenceCodeFormat = refCodeFormat.ToString();
											referenceCodeRequired = true;
										}
										else
										{
											// Non-integer text stores "0" and does not mark the
											// code as required.
											MinoZoSettingsProvider.ReferenceCodeFormat = "0";
										}
									}
									else
									{
										MinoZoSettingsProvider.ReferenceCodeFormat = "0";
									}
									break;
								case "SignaturePadEnabled":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.SignaturePadEnabledEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.SignaturePadEnabledDefault = GetYesNoSetting(preselected);
									}
									break;
								case "SignaturePadUse":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.SignaturePadUsePreselectEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.SignaturePadUsePreselectDefault = GetYesNoSetting(preselected);
									}
									break;
								case "Secure eContract":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.SecureEcontractPreselectEnabled = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.SecureEcontractPreselectDefault = GetYesNoSetting(preselected);
									}
									break;
								case "ShowMinoZoUserInterface":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.ShowMinoZoUserInterface = GetYesNoSetting(enabled);
									}
									break;
								case "LanmeLioDialogBox":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.ShowLanmeLioDialogBox = GetYesNoSetting(enabled);
									}
									break;
								case "AppsButton":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.ShowAppsButton = GetYesNoSetting(enabled);
									}
									break;
								case "InformationalDialog":
									if (!string.IsNullOrEmpty(enabled))
									{
										// An absent text attribute replaces any earlier text with
										// the PricingInformationDialogDefaultText resource, unlike
										// the empty string set by SetDefaultSettings.
										MinoZoSettingsProvider.ShowPricingInformationDialog = GetYesNoSetting(enabled);
									}
									if (!string.IsNullOrEmpty(text))
									{
										MinoZoSettingsProvider.PricingInformationDialogText = text;
									}
									else
									{
										MinoZoSettingsProvider.PricingInformationDialogText =
											MinoZo.Properties.Resources.PricingInformationDialogDefaultText;
									}
									if (!string.IsNullOrEmpty(showAgain))
									{
										MinoZoSettingsProvider.PricingDialogShowAgain = GetYesNoSetting(showAgain);
									}
									break;
								case "SendeSignOffOnly":
									if (!string.IsNullOrEmpty(enabled))
									{
										// This entry clears the flag and the service when their
										// attributes are missing instead of keeping the earlier
										// values.
										MinoZoSettingsProvider.eSignOffOnlyEnabled = GetYesNoSetting(enabled);
									}
									else
									{
										MinoZoSettingsProvider.eSignOffOnlyEnabled = false;
									}
									if (!string.IsNullOrEmpty(service))
									{
										MinoZoSettingsProvider.eSignOffOnlyService = service;
									}
									else
									{
										MinoZoSettingsProvider.eSignOffOnlyService = "";
									}
									break;
								case "DomainExtension":
									if (!string.IsNullOrEmpty(text))
									{
										// A leading dot is added when it is missing, so "com" is
										// stored as ".com" and ".com" stays as it is.
										if (!text.StartsWith("."))
										{
											text = "." + text;
										}
										MinoZoSettingsProvider.DomainExtension = text;
									}
									break;
								case "RequiredAttachmenteSignOff":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.eSignOffNeedsAttachment = GetYesNoSetting(enabled);
									}
									else
									{
										MinoZoSettingsProvider.eSignOffNeedsAttachment = false;
									}
									break;
								case "SendButtonSeal":
									// From this case on, most entries reset each missing attribute
									// to a fixed value instead of keeping the earlier one. A
									// SendButtonSeal entry with only enabled therefore also turns
									// the banner on and clears the internal flag and the domains.
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.SendButtonSeal = GetYesNoSetting(enabled);
									}
									else
									{
										MinoZoSettingsProvider.SendButtonSeal = false;
									}
									if (!string.IsNullOrEmpty(banner))
									{
										MinoZoSettingsProvider.SendButtonSealBanner = GetYesNoSetting(banner);
									}
									else
									{
										MinoZoSettingsProvider.SendButtonSealBanner = true;
									}
									if (!string.IsNullOrEmpty(iternal))
									{
										MinoZoSettingsProvider.SendButtonSealInternal = GetYesNoSetting(iternal);
									}
									else
									{
										MinoZoSettingsProvider.SendButtonSealInternal = false;
									}
									// The domains value was trimmed when it was read.
									// CheckInternalDomainSendingLogic later turns
									// SendButtonSealInternal off if this ends up empty.
									if (!string.IsNullOrEmpty(domains))
									{
										MinoZoSettingsProvider.SendButtonSealDomains = domains;
									}
									else
									{
										MinoZoSettingsProvider.SendButtonSealDomains = "";
									}
									break;
								case "LargeMail":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.LargeMailEnabled = GetYesNoSetting(enabled);
									}
									else
									{
										// An absent enabled or preselected attribute means false
										// here, although SetDefaultSettings starts both LargeMail
										// flags at true.
										MinoZoSettingsProvider.LargeMailEnabled = false;
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.LargeMailDefault = GetYesNoSetting(preselected);
									}
									else
									{
										MinoZoSettingsProvider.LargeMailDefault = false;
									}
									break;
								case "LargeMailSendDialogPreselect":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.LargeMailSendDialogPreselectEnabled =
											GetYesNoSetting(enabled);
									}
									else
									{
										MinoZoSettingsProvider.LargeMailSendDialogPreselectEnabled = false;
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.LargeMailSendDialogPreselectDefault =
											GetYesNoSetting(
												preselected);
									}
									else
									{
										MinoZoSettingsProvider.LargeMailSendDialogPreselectDefault = false;
									}
									break;
								case "LargeMailAutomaticSend":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.LargeMailAutosendEnabled = GetYesNoSetting(enabled);
									}
									else
									{
										MinoZoSettingsProvider.LargeMailAutosendEnabled = false;
									}
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.LargeMailAutosendDefault = GetYesNoSetting(preselected);
									}
									else
									{
										MinoZoSettingsProvider.LargeMailAutosendDefault = false;
									}
									if (!string.IsNullOrEmpty(size))
									{
										// Both the fallback for an unparsable size and the value
										// for an absent size come from the
										// LargeMailAutoSendDefaultSize resource text.
										int defaultLargeMailAutoSendSize = Convert.ToInt32(MinoZo.Properties.Resources.LargeMailAutoSendDefaultSize);
										MinoZoSettingsProvider.LargeMailAutosendSize = GetIntSetting(size, defaultLargeMailAutoSendSize);
									}
									else
									{
										MinoZoSettingsProvider.LargeMailAutosendSize = Convert.ToInt32(MinoZo.Properties.Resources.LargeMailAutoSendDefaultSize);
									}
									break;
								case "NonRegisterInternal":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.NonRegisterInternal = GetYesNoSetting(enabled);
									}
									else
									{
										MinoZoSettingsProvider.NonRegisterInternal = false;
									}
									if (!string.IsNullOrEmpty(domains))
									{
										// The domains are stored unchecked here. When the option
										// is on, CheckInternalDomainSendingLogic runs them through
										// Utilities.CheckInternalDomains after parsing.
										MinoZoSettingsProvider.NonRegisterInternalDomains = domains;
									}
									else
									{
										MinoZoSettingsProvider.NonRegisterInternalDomains = "";
									}
									if (!string.IsNullOrEmpty(headers))
									{
										MinoZoSettingsProvider.NonRegisterInternalHeaders = GetYesNoSetting(headers);
									}
									else
									{
										MinoZoSettingsProvider.NonRegisterInternalHeaders = true;
									}
									break;
								case "NonRegisterInternalExt":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.NonRegisterInternalExtended = GetYesNoSetting(enabled);
									}
									else
									{
										MinoZoSettingsProvider.NonRegisterInternalExtended = false;
									}
									if (!string.IsNullOrEmpty(domains))
									{
										MinoZoSettingsProvider.NonRegisterInternalExtendedDomains = domains;
									}
									else
									{
										MinoZoSettingsProvider.NonRegisterInternalExtendedDomains = "";
									}
									if (!string.IsNullOrEmpty(headers))
									{
										MinoZoSettingsProvider.NonRegisterInternalExtendedHeaders = GetYesNoSetting(headers);
									}
									else
									{
										MinoZoSettingsProvider.NonRegisterInternalExtendedHeaders = true;
									}
									break;
								case "SendSecureOnly":
									if (!string.IsNullOrEmpty(preselected))
									{
										// These send-only entries read only the preselected
										// attribute, so an enabled attribute on them has no
										// effect.
										MinoZoSettingsProvider.SendSecureOnlyDefault = GetYesNoSetting(preselected);
									}
									break;
								case "SendRegisteredOnly":
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.SendRegisteredOnlyDefault = GetYesNoSetting(preselected);
									}
									// This is always true because minozoButton starts as "yes".
									// It runs for every SendRegisteredOnly node, whether or not
									// the attribute is present.
									if (!string.IsNullOrEmpty(minozoButton))
									{
										MinoZoSettingsProvider.UseSendRegisteredButton = GetYesNoSetting(minozoButton);
									}
									break;
								case "SendRegisteredAndSecureOnly":
									if (!string.IsNullOrEmpty(preselected))
									{
										MinoZoSettingsProvider.SendRegisteredSecureOnlyDefault = GetYesNoSetting(preselected);
									}
									break;
								case "SecureFullOptions":
									if (!string.IsNullOrEmpty(enabled))
									{
										// Missing values revert to the same fixed values
										// SetDefaultSettings uses: secure full off, logo and both
										// password options on, subject strings off.
										MinoZoSettingsProvider.SecureFullEnabled = GetYesNoSetting(enabled);
									}
									else
									{
										MinoZoSettingsProvider.SecureFullEnabled = false;
									}
									if (!string.IsNullOrEmpty(logo))
									{
										MinoZoSettingsProvider.ShowMinoZoLogoOnForms = GetYesNoSetting(logo);
									}
									else
									{
										MinoZoSettingsProvider.ShowMinoZoLogoOnForms = true;
									}
									if (!string.IsNullOrEmpty(emailPassword))
									{
										MinoZoSettingsProvider.SecureFullEmailPassword = GetYesNoSetting(emailPassword);
									}
									else
									{
										MinoZoSettingsProvider.SecureFullEmailPassword = true;
									}
									if (!string.IsNullOrEmpty(systemPassword))
									{
										MinoZoSettingsProvider.SecureFullSystemPassword = GetYesNoSetting(systemPassword);
									}
									else
									{
										MinoZoSettingsProvider.SecureFullSystemPassword = true;
									}
									if (!string.IsNullOrEmpty(useSubjectString))
									{
										MinoZoSettingsProvider.UseSubjectStrings = GetYesNoSetting(useSubjectString);
									}
									else
									{
										MinoZoSettingsProvider.UseSubjectStrings = false;
									}
									break;
								case "BccSender":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.BccSender = GetYesNoSetting(enabled);
									}
									else
									{
										MinoZoSettingsProvider.BccSender = false;
									}
									if (!string.IsNullOrEmpty(bccAddress))
									{
										MinoZoSettingsProvider.BccAddress = bccAddress;
									}
									else
									{
										// An absent address also forces BccSender off, overriding
										// whatever the enabled attribute set a few lines earlier.
										MinoZoSettingsProvider.BccAddress = "";
										MinoZoSettingsProvider.BccSender = false;
									}
									break;
								case "LargeMailEndpointAddress":
									if (!string.IsNullOrEmpty(endpointAddress))
									{
										// Each endpoint entry stores its address as written or
										// clears it when absent. No format check is made.
										MinoZoSettingsProvider.LargeMailEndpointAddress = endpointAddress;
									}
									else
									{
										MinoZoSettingsProvider.LargeMailEndpointAddress = "";
									}
									break;
								case "RESTPasswordEndpointAddress":
									if(!string.IsNullOrEmpty(endpointAddress))
									{
										MinoZoSettingsProvider.RESTPasswordEndpointAddress = endpointAddress;
									}
									else
									{
										MinoZoSettingsProvider.RESTPasswordEndpointAddress = "";
									}
									break;
								case "RESTAPIEndpointAddress":
									if (!string.IsNullOrEmpty(endpointAddress))
									{
										MinoZoSettingsProvider.RESTAPIEndpointAddress = endpointAddress;
									}
									else
									{
										MinoZoSettingsProvider.RESTAPIEndpointAddress = "";
									}
									break;
								case "RESTUserSettingsEndpointAddress":
									if (!string.IsNullOrEmpty(endpointAddress))
									{
										MinoZoSettingsProvider.RESTUserSettingsEndpointAddress = endpointAddress;
									}
									else
									{
										MinoZoSettingsProvider.RESTUserSettingsEndpointAddress = "";
									}
									break;
								case "RESTAccountAutoLoginEndpointAddress":
									if (!string.IsNullOrEmpty(endpointAddress))
									{
										MinoZoSettingsProvider.RESTAccountAutoLoginEndpointAddress = endpointAddress;
									}
									else
									{
										MinoZoSettingsProvider.RESTAccountAutoLoginEndpointAddress = "";
									}
									break;
								case "RESTSendToRDocsEndpointAddress":
									if (!string.IsNullOrEmpty(endpointAddress))
									{
										MinoZoSettingsProvider.RESTSendToRDocsEndpointAddress = endpointAddress;
									}
									else
									{
										MinoZoSettingsProvider.RESTSendToRDocsEndpointAddress = "";
									}
									break;
								case "RESTAdvancedRSignEndpointAddress":
									if (!string.IsNullOrEmpty(endpointAddress))
									{
										MinoZoSettingsProvider.RESTAdvancedRSignEndpointAddress = endpointAddress;
									}
									else
									{
										MinoZoSettingsProvider.RESTAdvancedRSignEndpointAddress = "";
									}
									break;
								case "Brand":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.BrandEnabled = GetYesNoSetting(enabled);
									}
									else
									{
										MinoZoSettingsProvider.BrandEnabled = false;
									}
									if (!string.IsNullOrEmpty(text))
									{
										MinoZoSettingsProvider.BrandText = text;
									}
									else
									{
										MinoZoSettingsProvider.BrandText = "";
										// Brand text is required: without it, BrandEnabled is
										// forced off even when enabled said yes.
										MinoZoSettingsProvider.BrandEnabled = false;
									}
									break;
								case "SerialSign":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.SignSequential = GetYesNoSetting(enabled);
									}
									else
									{
										MinoZoSettingsProvider.SignSequential = false;
									}
									break;
								case "BrandPulldown":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.BrandPulldownEnabled = GetYesNoSetting(enabled);
									}
									else
									{
										MinoZoSettingsProvider.BrandPulldownEnabled = false;
									}
									if (!string.IsNullOrEmpty(label))
									{
										// The XML parser has already decoded one level of entities
										// in the attribute value, and XMLUnescape removes a second
										// level, so "&amp;amp;" in the file ends up as "&".
										MinoZoSettingsProvider.BrandPulldownLabel = XMLUnescape(label);
									}
									else
									{
										MinoZoSettingsProvider.BrandPulldownLabel = "";
										MinoZoSettingsProvider.BrandPulldownEnabled = false;
									}
									if (!string.IsNullOrEmpty(brands))
									{
										// The trimmed brand text is stored before InitBrandsArray
										// parses it. That call can clear the text again and turn
										// the pull-down off when no pairs come out.
										MinoZoSettingsProvider.BrandPulldownBrands = brands.Trim();
										InitBrandsArray(MinoZoSettingsProvider.BrandPulldownBrands);
									}
									else
									{
										MinoZoSettingsProvider.BrandPulldownBrands = "";
										MinoZoSettingsProvider.BrandPulldownEnabled = false;
									}
									break;
								case "FeatureEnable":
									if (!string.IsNullOrEmpty(simpleMapi))
									{
										MinoZoSettingsProvider.FeatureEnableSimpleMAPI = GetYesNoSetting(simpleMapi);
									}
									else
									{
										// Each FeatureEnable flag reverts to true when its
										// attribute is absent.
										MinoZoSettingsProvider.FeatureEnableSimpleMAPI = true;
									}
									if (!string.IsNullOrEmpty(inbox))
									{
										MinoZoSettingsProvider.FeatureEnableInbox = GetYesNoSetting(inbox);
									}
									else
									{
										MinoZoSettingsProvider.FeatureEnableInbox = true;
									}
									if (!string.IsNullOrEmpty(sentItems))
									{
										MinoZoSettingsProvider.FeatureEnableSentItems = GetYesNoSetting(sentItems);
									}
									else
									{
										MinoZoSettingsProvider.FeatureEnableSentItems = true;
									}
									break;
								case "ShowAdvancedESignLink":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.ShowAdvancedESignLink = GetYesNoSetting(enabled);
									}
									else
									{
										MinoZoSettingsProvider.ShowAdvancedESignLink = true;
									}
									break;
								case "UseContractsFolder":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.UseContractsFolder = GetYesNoSetting(enabled);
									}
									else
									{
										MinoZoSettingsProvider.UseContractsFolder = true;
									}
									break;
								case "AntiWhalingPhishingAlert":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.AntiWhalingPhishingAlert = GetYesNoSetting(enabled);
									}
									else
									{
										MinoZoSettingsProvider.AntiWhalingPhishingAlert = true;
									}
									break;
								case "ShowRegistrationWizard":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.ShowRegistrationWizard = GetYesNoSetting(enabled);
									}
									else
									{
										MinoZoSettingsProvider.ShowRegistrationWizard = true;
									}
									break;
								case "WhalingReplyCautionMessage":
									if (!string.IsNullOrEmpty(text))
									{
										// Unescaped as for the brand label, one level beyond the
										// parser's own decoding.
										MinoZoSettingsProvider.WhalingReplyCautionMessage = XMLUnescape(text);
									}
									else
									{
										MinoZoSettingsProvider.WhalingReplyCautionMessage = "";
									}
									break;
								case "WhalingForwardCautionMessage":
									if (!string.IsNullOrEmpty(text))
									{
										MinoZoSettingsProvider.WhalingForwardCautionMessage = XMLUnescape(text);
									}
									else
									{
										MinoZoSettingsProvider.WhalingForwardCautionMessage = "";
									}
									break;
								case "WhalingReplyWarningMessage":
									if (!string.IsNullOrEmpty(text))
									{
										MinoZoSettingsProvider.WhalingReplyWarningMessage = XMLUnescape(text);
									}
									else
									{
										MinoZoSettingsProvider.WhalingReplyWarningMessage = "";
									}
									break;
								case "WhalingForwardWarningMessage":
									if (!string.IsNullOrEmpty(text))
									{
										MinoZoSettingsProvider.WhalingForwardWarningMessage = XMLUnescape(text);
									}
									else
									{
										MinoZoSettingsProvider.WhalingForwardWarningMessage = "";
									}
									break;
								case "EncryptionMethodPassword":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.EncryptionMethodPassword = GetYesNoSetting(enabled);
									}
									else
									{
										MinoZoSettingsProvider.EncryptionMethodPassword = true;
									}
									break;
								case "SecurMailCustomPassword":
									if (!string.IsNullOrEmpty(text))
									{
										MinoZoSettingsProvider.SecurMailCustomPassword = text;
										// The stored text is what RSADecrypt receives, and its
										// result goes to Connect.Globals.Password. If RSADecrypt
										// throws, the entry's catch logs it, and the text stored
										// on the line above stays.
										Crypto cr = new Crypto();
										Connect.Globals.Password = cr.RSADecrypt(MinoZoSettingsProvider.SecurMailCustomPassword);
									}
									else
									{
										MinoZoSettingsProvider.SecurMailCustomPassword = "";
									}
									break;
								case "EncryptionPasswordRetention":
									if (!string.IsNullOrEmpty(enabled))
									{
										MinoZoSettingsProvider.EncryptionPasswordRetention = GetYesNoSetting(enabled);
									}
									else
									{
										MinoZoSettingsProvider.EncryptionPasswordRetention = true;
									}
									break;
							}
						}
					}
					catch (Exception ex)
					{
						Logger.LogException(ex, ex.Message);
					}
				}
				// This is applied once after all entries, so the result does not depend on where
				// the ReferenceCodeFormat entry sits in the file. It also expands the send
				// options.
				if (referenceCodeRequired)
				{
					MinoZoSettingsProvider.ReferenceCodeRequired = true;
					MinoZoSettingsProvider.SendOptionsExpanded = true;
				}
			}
		}

		/// <summary>
		/// Clears settings that cannot be on together once the configuration file has been applied.
		/// It runs CheckInternalDomainSendingLogic first and then a fixed sequence of rules, each
		/// reading the results of the ones before it. For example, with Unmarked, SecurMail and
		/// DigitalSeal preselected, the first rule counts two and clears Unmarked, SecurMail and
		/// eSignOff. The DigitalSeal rule then finds SecurMail already off and leaves DigitalSeal
		/// preselected.
		/// </summary>
		private static void ResolveConfigFileConflicts()
		{
			CheckInternalDomainSendingLogic();

			//Not allow more than one option to be automatically preselected has they can conflict
			int sendDialogPreselectCount = 0;
			if (MinoZoSettingsProvider.UnmarkedPreselectDefault)
			{
				sendDialogPreselectCount++;
			}

			if (MinoZoSettingsProvider.SecurMailPreselectDefault)
			{
				sendDialogPreselectCount++;
			}

			if (MinoZoSettingsProvider.eSignOffPreselectDefault)
			{
				sendDialogPreselectCount++;
			}

			// Once two or more are on, all three are turned off, not just the extras, so the
			// dialog opens with none of them preselected.
			if (sendDialogPreselectCount > 1)
			{
				MinoZoSettingsProvider.UnmarkedPreselectDefault = false;
				MinoZoSettingsProvider.SecurMailPreselectDefault = false;
				MinoZoSettingsProvider.eSignOffPreselectDefault = false;
			}

			// Both of the pair are cleared, not just one of them.
			if (MinoZoSettingsProvider.DigitalSealPreselectDefault && MinoZoSettingsProvider.SecurMailPreselectDefault)
			{
				MinoZoSettingsProvider.SecurMailPreselectDefault = false;
				MinoZoSettingsProvider.DigitalSealPreselectDefault = false;
			}

			// A StandardLocal default forces ZipDefault off. The reverse is not checked.
			if (MinoZoSettingsProvider.SecurMailStandardLocalDefault)
			{
				MinoZoSettingsProvider.ZipDefault = false;
			}

			// A preselected registered reply turns off the capability, hand-sign and mouse-sign
			// defaults. The tag-sign default is left as it is.
			if (MinoZoSettingsProvider.RegisterReplyPreselectDefault)
			{
				MinoZoSettingsProvider.eSignOffCapabilityDefault = false;
				MinoZoSettingsProvider.eSignOffHandSignDefault = false;
				MinoZoSettingsProvider.eSignOffMouseSignDefault = false;
			}

			// Disabling the capability also disables hand and mouse signing. Tag signing is not
			// changed here.
			if (!MinoZoSettingsProvider.eSignOffCapabilityEnabled)
			{
				MinoZoSettingsProvider.eSignOffHandSignEnabled = false;
				MinoZoSettingsProvider.eSignOffMouseSignEnabled = false;
			}

			// Automatic passwords are turned off unless at least one of the two encryption modes
			// is enabled.
			if (!MinoZoSettingsProvider.SecurMailStandardLocalEnabled && !MinoZoSettingsProvider.SecurMailAdvancedTLSEnabled)
			{
				MinoZoSettingsProvider.AutoPasswordEnabled = false;
			}

			// When automatic passwords are not the default, the system-generated password is both
			// un-defaulted and disabled.
			if (!MinoZoSettingsProvider.AutoPasswordDefault)
			{
				MinoZoSettingsProvider.SystemGeneratedPasswordDefault = false;
				MinoZoSettingsProvider.SystemGeneratedPasswordEnabled = false;
			}

			// Hiding the send-registered button also hides the MinoZo user interface.
			if (!MinoZoSettingsProvider.UseSendRegisteredButton)
			{
				MinoZoSettingsProvider.ShowMinoZoUserInterface = false;
			}

			//One Reg with Marked/Unmarked not supported toolbar mapi apps
			if (MinoZoSettingsProvider.ShowLanmeLioDialogBox && MinoZoSettingsProvider.ShowAppsButton)
			{
				MinoZoSettingsProvider.ShowAppsButton = false;
			}

			//Salesforce.com configuration setting stipulate that cannot use these options.
			if (MinoZoSettingsProvider.BrandPulldownEnabled)
			{
				MinoZoSettingsProvider.SecurMailPreselectDefault = false;
				MinoZoSettingsProvider.SecurMailStandardLocalDefault = false;
				MinoZoSettingsProvider.SecurMailAdvancedTLSDefault = false;
				// This reads BrandPulldownEnabled after the BrandPulldown entry and
				// InitBrandsArray have had their chance to clear it, so only a pull-down still on
				// after parsing forces these four defaults off.
				MinoZoSettingsProvider.LargeMailDefault = false;
			}
		}

		/// <summary>
		/// Returns true only for text equal, ignoring case, to the XMLParseYes resource. Any other
		/// text, including empty or null, gives false, so a mistyped value reads as no.
		/// </summary>
		private static bool GetYesNoSetting(string setting)
		{
			bool value = false;

			if (!string.IsNullOrEmpty(setting) && setting.Equals(MinoZo.Properties.Resources.XMLParseYes, StringComparison.CurrentCultureIgnoreCase))
			{
				value = true;
			}

			return value;
		}

		/// <summary>
		/// Works like GetYesNoSetting but compares with the XMLParseTrue resource. In this class
		/// only the ActiveTrackingEnabled entry uses it.
		/// </summary>
		private static bool GetBoolSetting(string setting)
		{
			bool value = false;

			if (!string.IsNullOrEmpty(setting) && setting.Equals(MinoZo.Properties.Resources.XMLParseTrue, StringComparison.CurrentCultureIgnoreCase))
			{
				value = true;
			}

			return value;
		}

		/// <summary>
		/// Parses text with Convert.ToInt32 and returns initializer when the text is empty or the
		/// conversion throws, after logging. For example, "15" gives 15, while "15.5" or "abc"
		/// gives initializer. A value beyond the Int32 range throws OverflowException and also
		/// gives initializer. Negative numbers are accepted.
		/// </summary>
		private static int GetIntSetting(string setting, int initializer)
		{
			int value = initializer;
			if (!string.IsNullOrEmpty(setting))
			{
				try
				{
					value = Convert.ToInt32(setting);
				}
				catch (Exception ex)
				{
					Logger.LogException(ex, ex.Message);
				}
			}

			return value;
		}

		/// <summary>
		/// Turns "key;value,key;value" text into a dictionary, trimming and unescaping each part.
		/// Items are split on commas with empty items dropped, then each item is split on
		/// semicolons. For example, " A ; B ,C;D" gives A to B and C to D. It returns null for
		/// empty text or text with no items. A pair without a semicolon, or a repeated key, throws,
		/// and the catch returns the pairs added up to that point.
		/// </summary>
		private static Dictionary<string,string> GetArraySetting(string setting)
		{
			Dictionary<string, string> hash = null;

			if (!string.IsNullOrEmpty(setting))
			{
				try
				{
					string[] commaSeparator = { "," };
					string[] semiSeparator = { ";" };
					string[] brandArray = setting.Split(commaSeparator, StringSplitOptions.RemoveEmptyEntries);
					if (brandArray.Length != 0)
					{
						hash = new Dictionary<string, string>();
						foreach(var pair in brandArray)
						{
							// StringSplitOptions.None keeps empty parts, so "A;" gives an empty
							// value, and "A;B;C" uses A and B and ignores C.
							string[] pairParts = pair.Split(semiSeparator, StringSplitOptions.None);
							hash.Add(XMLUnescape(pairParts[0].Trim()), XMLUnescape(pairParts[1].Trim()));
						}
					}
				}
				catch (Exception ex)
				{
					Logger.LogException(ex, ex.Message);
				}
			}

			return hash;
		}

		/// <summary>
		/// Returns the child nodes of the document's root element, comments included. It logs an
		/// error and returns null when the document is null, has no root, or the root is empty.
		/// Callers in this class test that null before indexing into the list.
		/// </summary>
		private static XmlNodeList ReturnNodeList(XmlDocument xmlDoc)		//DOC
		{
			XmlNodeList nodeList = null;

			if (xmlDoc != null)
			{
				try
				{
					if (xmlDoc.DocumentElement != null)
					{
						if (xmlDoc.DocumentElement.HasChildNodes)
						{
							// ChildNodes is a live list of the root's children, so a caller sees
							// later changes made to the document.
							nodeList = xmlDoc.DocumentElement.ChildNodes;
						}
						else
						{
							Logger.LogInfo(eLogLevel.Error, 
							               "xmlDoc.DocumentElement has no child nodes" + Environment.NewLine + xmlDoc.InnerXml);
						}
					}
					else
					{
						Logger.LogInfo(eLogLevel.Error, "xmlDoc.DocumentElement is null");
					}
				}
				catch (Exception ex)
				{
					nodeList = null;
					Logger.LogException(ex, ex.Message);
				}
			}
			else
			{
				Logger.LogInfo(eLogLevel.Error, "xmlDoc is null");
			}

			return nodeList;
		}

		/// <summary>
		/// Parses XML text after removing Environment.NewLine sequences and returns the children of
		/// the document's first node. The text is expected to begin with its root element, since
		/// FirstChild is used rather than DocumentElement. A null input throws from Replace before
		/// the try and reaches the caller.
		/// </summary>
		private static XmlNodeList ReturnNodeList(string xmlInput)
		{
			// Removing the line breaks also removes them from text content, so multi-line element
			// text comes back joined onto one line.
			string inputTextNoCRLF = xmlInput.Replace(Environment.NewLine, "");
			var xmlDoc = new XmlDocument();
			XmlNodeList nodeList = null;
			if (inputTextNoCRLF != "")
			{
				try
				{
					xmlDoc.LoadXml(inputTextNoCRLF);
					nodeList = xmlDoc.FirstChild.ChildNodes;
				}
				catch (Exception ex)
				{
					nodeList = null;
					Logger.LogException(ex, ex.Message);
				}
			}
			xmlDoc = null;

			return nodeList;
		}

		/// <summary>
		/// Returns the element's children, or null when the element is null or has none. Unlike the
		/// document overload, it logs nothing for an empty element.
		/// </summary>
		private static XmlNodeList ReturnNodeList(XmlElement element)
		{
			XmlNodeList nodeList = null;
			if (element != null)
			{
				try
				{
					if (element.HasChildNodes)
					{
						nodeList = element.ChildNodes;
					}
					else
					{
						nodeList = null;
					}
				}
				catch (Exception ex)
				{
					nodeList = null;
					Logger.LogException(ex, ex.Message);
				}
			}

			return nodeList;
		}

		/// <summary>
		/// Returns the children of the document's first node, whatever kind of node that is. A
		/// document with no nodes makes FirstChild null, the access throws, and null is returned
		/// after logging.
		/// </summary>
		private static XmlNodeList ReturnFirstChildNodeList(XmlDocument xmlDoc)
		{
			XmlNodeList nodeList = null;
			if (xmlDoc != null)
			{
				try
				{
					nodeList = xmlDoc.FirstChild.ChildNodes;
				}
				catch (Exception ex)
				{
					nodeList = null;
					Logger.LogException(ex, ex.Message);
				}
			}

			return nodeList;
		}

		/// <summary>
		/// The parsers use this overload for nested nodes such as the rules or senders element. It
		/// returns null for a null node or one without children, and callers either test for that
		/// or fall back to the node's own empty ChildNodes.
		/// </summary>
		private static XmlNodeList ReturnNodeList(XmlNode node)
		{
			XmlNodeList nodeList = null;
			if (node != null)
			{
				try
				{
					if (node.HasChildNodes)
					{
						nodeList = node.ChildNodes;
					}
					else
					{
						nodeList = null;
					}
				}
				catch (Exception ex)
				{
					nodeList = null;
					Logger.LogException(ex, ex.Message);
				}
			}

			return nodeList;
		}

		/// <summary>
		/// Parses the text and returns every element with the given tag name at any depth, in
		/// document order. Empty text gives null, and a parse error is logged and also gives null.
		/// Unlike the single-string overload, line breaks are kept.
		/// </summary>
		private static XmlNodeList ReturnNodeList(string xml, string nodeTagName)
		{
			var xmlDoc = new XmlDocument();
			XmlNodeList nodeList = null;
			if (xml != "")
			{
				try
				{
					xmlDoc.LoadXml(xml);
					nodeList = xmlDoc.GetElementsByTagName(nodeTagName);
				}
				catch (Exception ex)
				{
					nodeList = null;
					Logger.LogException(ex, ex.Message);
				}
			}
			xmlDoc = null;

			return nodeList;
		}

		/// <summary>
		/// Runs the same tag search on an already loaded document. Setting the parameter to null
		/// only clears the local copy; the returned list still refers to the document.
		/// </summary>
		private static XmlNodeList ReturnNodeList(XmlDocument xmlDoc, string nodeTagName)
		{
			XmlNodeList nodeList = null;
			if (xmlDoc != null)
			{
				try
				{
					nodeList = xmlDoc.GetElementsByTagName(nodeTagName);
				}
				catch (Exception ex)
				{
					nodeList = null;
					Logger.LogException(ex, ex.Message);
				}
			}
			xmlDoc = null;

			return nodeList;
		}

		/// <summary>
		/// Encodes the text as Base64 over its ASCII bytes, so "ab" gives "YWI=". Characters
		/// outside ASCII are replaced by "?" before encoding. A null input throws inside the try
		/// and returns an empty string after logging.
		/// </summary>
		private static string GetEncodedString(string strInput)
		{
			string value = "";
			try
			{
				byte[] bytes = System.Text.Encoding.ASCII.GetBytes(strInput);
				value = Convert.ToBase64String(bytes);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				value = "";
			}

			return value;
		}

		/// <summary>
		/// Returns the node's children directly. A null node throws, and a node without children
		/// gives an empty list, not the null the ReturnNodeList overloads give.
		/// </summary>
		private static XmlNodeList ParseNode(XmlNode Node)//NODE
		{
			return Node.ChildNodes;
		}

		/// <summary>
		/// Copies a node's attributes into an array in document order. It returns null for a null
		/// node, a comment, a node with no attribute collection such as a text node, or an element
		/// with no attributes, and the parsers use that null to drop a child. It never returns an
		/// empty array.
		/// </summary>
		private static XmlAttribute[] ParseXNodeAttributes(XmlNode Node)//NODE
		{
			XmlAttribute[] attributesList = null;
			if (Node != null)
			{
				if (Node.NodeType != XmlNodeType.Comment)
				{
					if (Node.Attributes != null)
					{
						if (Node.Attributes.Count > 0)
						{
							int attributesCount = Node.Attributes.Count;
							attributesList = new XmlAttribute[attributesCount];

							try
							{
								for (int i = 0; i < attributesCount; i++)
								{
									attributesList[i] = Node.Attributes[i];
								}
							}
							catch (Exception ex)
							{
								Logger.LogException(ex, ex.Message);
							}
						}
					}
				}
			}

			return attributesList;
		}

		/// <summary>
		/// Returns the values of the first attributesCount attributes as strings, in a new array of
		/// exactly that size. When the node has fewer attributes, the read past the end throws and
		/// is logged, and the slots from there on stay null. For a null node, a comment or a node
		/// without attributes, every slot stays null. For example, a count of 3 on an element with
		/// two attributes gives the first value, the second value and null.
		/// </summary>
		private static string[] ParseXNodeAttributes(XmlNode Node, int attributesCount)//NODE
		{
			string[] attributesList =  new string[attributesCount];

			if (Node != null)
			{
				if (Node.NodeType != XmlNodeType.Comment)
				{
					if (Node.Attributes != null)
					{
						if (Node.Attributes.Count > 0)
						{
							try
							{
								for (int i = 0; i < attributesCount; i++)
								{
									attributesList[i] = Node.Attributes[i].Value;
								}
							}
							catch (Exception ex)
							{
								Logger.LogException(ex, ex.Message);
							}
						}
					}
				}
			}

			return attributesList;
		}

		/// <summary>
		/// Returns the values of the node's first three attributes, and any slot not read stays an
		/// empty string. An element with two attributes gives both values and "" after the logged
		/// error. A null node or one without attributes gives three empty strings.
		/// </summary>
		private static string[] GetLanguageNodeAttributes(XmlNode Node)//NODE
		{
			string[] attributesList = {"", "", ""};

			try
			{
				attributesList[0] = Node.Attributes[0].Value;
				attributesList[1] = Node.Attributes[1].Value;
				attributesList[2] = Node.Attributes[2].Value;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}

			return attributesList;
		}

		/// <summary>
		/// Builds a string array with one row per node, in list order, and two columns holding the
		/// node's first two attribute values. A node with fewer than two attributes, or a comment
		/// or text node, throws at its row. The error is logged, and that row's unread cells and
		/// every later row stay null. A null list throws at Count, before the try, and reaches the
		/// caller.
		/// </summary>
		private static Array ParseNodeAttributes(XmlNodeList Nodes)//NODELIST
		{
			int count = Nodes.Count;

			// Array.CreateInstance gives a rectangular array of count rows and two columns, so
			// cells are read with GetValue(row, column) rather than by jagged indexing.
			Array list = Array.CreateInstance(typeof(string), count, 2);

			try
			{
				int i = 0;
				foreach (XmlNode node in Nodes)
				{
					list.SetValue(node.Attributes[0].Value, i, 0);
					list.SetValue(node.Attributes[1].Value, i, 1);
					i++;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}

			return list;
		}
		#endregion
		#endregion

	}
}
