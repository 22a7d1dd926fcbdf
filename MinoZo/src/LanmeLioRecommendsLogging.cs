/*
 * Keeps usage counts for rule-driven sends in one shared object,
 * Connect.Globals.LanmeLioRecommendsLoggingInfo, and stores it as Base64 text of UTF-8 JSON in a
 * file under the machine-wide application data folder. LoadLanmeLioRecommendsLogFile fills the
 * global from that file, or builds a fresh object through InitLoggingClass when the file is absent
 * or cannot be read. SaveLanmeLioRecommendsFile writes the global back, and
 * ArchiveLanmeLioRecommendsFile moves the current file aside and starts a new period. The rule
 * conversions turn a RuleHandler into a RuleResult and then into an element string, which the
 * granular Init helpers store next to each rule. The lookup and increment helpers find a counter
 * row by action label, rule name or rule action and add one to it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.ServiceModel;
using MinoZo.Properties;
using System.Runtime.Serialization.Json;

namespace MinoZo
{
    /// <summary>
    /// Static helpers that build, load, save, archive and reset the usage statistics kept in
    /// Connect.Globals.LanmeLioRecommendsLoggingInfo. Every method catches its own exceptions and logs
    /// them, so callers see a false, empty, -1 or null result rather than a throw.
    /// </summary>
    class LanmeLioRecommendsLogging
    {
        #region Constructors
        /// <summary>
        /// The class holds no state of its own; all shared data lives on Connect.Globals, and the
        /// constructor does nothing.
        /// </summary>
        internal LanmeLioRecommendsLogging() { }
        #endregion

        #region LoggingFunctions


        /// <summary>
        /// Builds every section of info in place: header first, then the send summaries, then the
        /// four granular rule lists. Each helper catches and logs its own exceptions, so a section
        /// that fails to build is left as it was (null on a new object) and does not turn the
        /// result false. The granular helpers read Connect.Globals.RulesList; if it is null those
        /// four sections stay unset, and if it is empty they come out as empty lists.
        /// </summary>
        internal static bool InitLoggingClass(ref LanmeLioRecommendsLoggingInfo info)
        {
            bool bRet = true;
            try
            {
                // The header comes first; its PeriodEnd is what LoadLanmeLioRecommendsLogFile
                // later compares against the current time.
                InitLogRecordData(ref info);
                InitRegisteredSummary(ref info);
                InitNormalSends(ref info);
                // InitGranularRuleAuto takes the rules whose Prompt is Require; the next three
                // take the rules whose Prompt is Recommend, each building its own GranularData
                // objects so their totals count apart.
                InitGranularRuleAuto(ref info);
                InitGranularPromptTaken(ref info);
                InitGranularPromptDeclined(ref info);
                InitGranularPermanentDecline(ref info);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Returns the full path of the current log file, creating the program folder and the
        /// subfolder inside CommonApplicationData when they are missing. On any exception it logs
        /// and returns an empty string, which the load and save methods treat as having no file.
        /// </summary>
        internal static string GetLanmeLioRecommendsFilePath()
        {
            string filepath = "";
            try
            {
                // CommonApplicationData is shared by every user of the machine, so all users read
                // and write the same log file, and creating folders there needs write access to
                // it.
                var AppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                string LanmeLioAttributeFolder = "";

                string MinoZoFolder = System.IO.Path.Combine(AppData, MinoZo.Properties.Resources.MinoZo);
                if (!System.IO.Directory.Exists(MinoZoFolder))
                {
                    System.IO.Directory.CreateDirectory(MinoZoFolder);
                }
                // If the program folder is still absent after the create call,
                // LanmeLioAttributeFolder stays empty and the combine below yields just the file
                // name.
                if (System.IO.Directory.Exists(MinoZoFolder))
                {
                    LanmeLioAttributeFolder = System.IO.Path.Combine(MinoZoFolder, MinoZo.Properties.Resources.LanmeLioRecommendsAttributeName);
                    if (!System.IO.Directory.Exists(LanmeLioAttributeFolder))
                    {
                        System.IO.Directory.CreateDirectory(LanmeLioAttributeFolder);
                    }
                }

                // The path is built from three resource strings: program folder, subfolder and
                // file name. ArchiveLanmeLioRecommendsFile repeats this build and has to use the
                // same resources.
                filepath = System.IO.Path.Combine(LanmeLioAttributeFolder, MinoZo.Properties.Resources.LanmeLioRecommendsLogFile);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
                filepath = "";
            }
            return filepath;
        }
        internal static bool UploadLanmeLioRecommendsLogFile()
        {
            bool ret = false;
            return ret;
        }

        /// <summary>
        /// Fills Connect.Globals.LanmeLioRecommendsLoggingInfo from the saved file. Every path ends
        /// with the global set: either to the decoded file contents, or to a fresh object from
        /// InitLoggingClass when there is no path, no file, empty text, empty decoded text, a null
        /// deserialization or any exception. The global is null only when InitLoggingClass returns
        /// false, so later callers must allow for that. A bad file is deleted, and the fresh object
        /// is not written until the next save.
        /// </summary>
        internal static void LoadLanmeLioRecommendsLogFile()
        {
            // Computed before the try so the catch block can delete the same file;
            // GetLanmeLioRecommendsFilePath returns an empty string on failure rather than
            // throwing.
            string filepath = GetLanmeLioRecommendsFilePath();
            try
            {
                if (!string.IsNullOrEmpty(filepath))
                {
                    if (System.IO.File.Exists(filepath))
                    {
                        // The file holds Base64 text of the UTF-8 JSON written by
                        // SaveLanmeLioRecommendsFile, so both sides must keep the same encoding
                        // steps.
                        string FileText = System.IO.File.ReadAllText(filepath, Encoding.UTF8);
                        // An empty file is handled like a malformed one: it is deleted and a fresh
                        // object replaces it.
                        if (!string.IsNullOrEmpty(FileText))
                        {
                            // something is in the file
                            // decode all base64
                            // Hmm - format might have been wrong in the file, so check the deserialization
                            string DecodedText = Utilities.Base64Decode(FileText);
                            // If Base64 decoding yields nothing, the file is treated as malformed
                            // in the else branch below.
                            if (!string.IsNullOrEmpty(DecodedText))
                            {
                                // The decoded JSON must match the LanmeLioRecommendsLoggingInfo
                                // contract; a null result sends control to the delete-and-rebuild
                                // branch.
                                LanmeLioRecommendsLoggingInfo logdata = JsonDataHelper.Deserialize<LanmeLioRecommendsLoggingInfo>(DecodedText, Encoding.UTF8);
                                if(logdata != null) {
                                    // The global is set before PeriodEnd is parsed. If
                                    // LogRecordData or PeriodEnd is missing or cannot be parsed,
                                    // the exception reaches the catch below, which deletes the
                                    // file and replaces this global with fresh data.
                                    Connect.Globals.LanmeLioRecommendsLoggingInfo = logdata;
                                    // check time periodend
                                    System.DateTime end = System.DateTime.Parse(logdata.LogRecordData.PeriodEnd);
                                    // if now is after periodend, then upload
                                    if (System.DateTime.Compare(end, System.DateTime.Now.ToUniversalTime()) < 0)
                                    {
                                        // Compare is below zero when PeriodEnd is earlier than now
                                        // in UTC; with the 14-day period set by InitLogRecordData,
                                        // this runs on the first load more than 14 days after the
                                        // period began. The return value is not checked, and the
                                        // loaded data stays as the global either way.
                                        UploadLanmeLioRecommendsLogFile();
                                    }
                                } else {
                                    // The old file is deleted, and the new data is not saved here.
                                    // It only reaches disk on the next call to
                                    // SaveLanmeLioRecommendsFile.
                                    System.IO.File.Delete(filepath);                                    
                                    // Here the text decoded but did not deserialize into an
                                    // object, so it is handled like a malformed file.
                                    logdata = new LanmeLioRecommendsLoggingInfo();
                                    bool bRet = InitLoggingClass(ref logdata);
                                    // A failed init leaves the global null rather than half-built.
                                    if (!bRet) logdata = null;
                                    Connect.Globals.LanmeLioRecommendsLoggingInfo = logdata;
                                }  
                           }
                            else
                            {
                                // file is malformed
                                // delete the file
                                // create a new one 
                                System.IO.File.Delete(filepath);
                                
                                //init the global LanmeLioRecommendsLoggingInfo object
                                LanmeLioRecommendsLoggingInfo logdata = new LanmeLioRecommendsLoggingInfo();
                                bool bRet = InitLoggingClass(ref logdata);
                                if (!bRet) logdata = null;
                                Connect.Globals.LanmeLioRecommendsLoggingInfo = logdata;
                            }
                        }
                        else
                        {
                            // file is malformed
                            // delete the file
                            // create a new one 
                            System.IO.File.Delete(filepath);

                            // init the global LanmeLioRecommendsLoggingInfo object
                            LanmeLioRecommendsLoggingInfo logdata = new LanmeLioRecommendsLoggingInfo();
                            bool bRet = InitLoggingClass(ref logdata);
                            if (!bRet) logdata = null;
                            Connect.Globals.LanmeLioRecommendsLoggingInfo = logdata;
                        }
                    }
                    else
                    {
                        // file does not exist
                        // create a new one
                        // init the global LanmeLioRecommendsLoggingInfo object
                        LanmeLioRecommendsLoggingInfo logdata = new LanmeLioRecommendsLoggingInfo();
                        // No file yet: a fresh object is built in memory only.
                        bool bRet = InitLoggingClass(ref logdata);
                        if (!bRet) logdata = null;
                        Connect.Globals.LanmeLioRecommendsLoggingInfo = logdata;
                    }
                }
                else
                {
                    // init the global LanmeLioRecommendsLoggingInfo object
                    LanmeLioRecommendsLoggingInfo logdata = new LanmeLioRecommendsLoggingInfo();
                    // Reached when no path could be built. The data then stays in memory until a
                    // save finds a path, because SaveLanmeLioRecommendsFile also stops on an empty
                    // path.
                    bool bRet = InitLoggingClass(ref logdata);
                    if (!bRet) logdata = null;
                    Connect.Globals.LanmeLioRecommendsLoggingInfo = logdata;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from reading, decoding, deserializing or parsing PeriodEnd lands
                // here, including one thrown after the global was already set from the file.
                Logger.LogException(ex, new object[] { ex.Message });
                // file is malformed
                // delete the file
                // create a new one 
                if (System.IO.File.Exists(filepath))
                {
                    // File.Exists returns false for an empty path, so nothing is deleted when no
                    // path could be built.
                    System.IO.File.Delete(filepath);
                }

                // init the global LanmeLioRecommendsLoggingInfo object
                LanmeLioRecommendsLoggingInfo logdata = new LanmeLioRecommendsLoggingInfo();
                // Replaces any global that was set from the file before the exception, so a
                // half-checked object does not stay in use.
                bool bRet = InitLoggingClass(ref logdata);
                if (!bRet) logdata = null;
                Connect.Globals.LanmeLioRecommendsLoggingInfo = logdata;
            }
        }
        /// <summary>
        /// Save the data to the recommends log file
        /// </summary>
        /// <returns>bool true if save worked, false otherwise</returns>
        internal static bool SaveLanmeLioRecommendsFile()
        {
            // Returns true only after WriteAllText finishes; an empty Base64 result or an empty
            // path leaves it false without writing.
            bool ret = false;
            try
            {
                // Serializes the whole global to UTF-8 JSON; the Base64 step below must mirror the
                // Utilities.Base64Decode call in LoadLanmeLioRecommendsLogFile.
                string resultString = JsonDataHelper.Serialize(Connect.Globals.LanmeLioRecommendsLoggingInfo, Encoding.UTF8);
                // base 64 encode
                string encodedString = Utilities.Base64Encode(resultString);
                if(!string.IsNullOrEmpty(encodedString)) {
                    // get the file path
                    string filepath = GetLanmeLioRecommendsFilePath();
                    if(!string.IsNullOrEmpty(filepath)) {
                        // WriteAllText replaces the file's contents, so each save writes the full
                        // current object and the previous contents are gone.
                        System.IO.File.WriteAllText(filepath, encodedString, Encoding.UTF8);
                        ret = true;
                    }                        
                }                        
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Save the data to the recommends log file
        /// </summary>
        /// <returns>bool true if save worked, false otherwise</returns>
        internal static bool SaveLanmeLioRecommendsFile(out string filePath)
        {
            // An out parameter must be assigned on every path, so it starts empty. It is set to
            // the computed path before writing, so when WriteAllText fails the method returns
            // false but filePath still names the target file.
            filePath = "";
            bool ret = false;
            try
            {
                string resultString = JsonDataHelper.Serialize(Connect.Globals.LanmeLioRecommendsLoggingInfo, Encoding.UTF8);
                // base 64 encode
                string encodedString = Utilities.Base64Encode(resultString);
                if (!string.IsNullOrEmpty(encodedString))
                {
                    // get the file path
                    filePath = GetLanmeLioRecommendsFilePath();
                    // Matches the one-argument overload step for step; only the path is handed
                    // back.
                    if (!string.IsNullOrEmpty(filePath))
                    {
                        System.IO.File.WriteAllText(filePath, encodedString, Encoding.UTF8);
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Archive the current log file - move it to the previous log file and start a new one
        /// </summary>
        /// <returns></returns>
        internal static bool ArchiveLanmeLioRecommendsFile()
        {
            // Moves the current log file to the archive name from LanmeLioRecommendsLogFile1,
            // replacing any earlier archive, then puts a fresh object into the global and saves
            // it. Only one archived file is kept. The result reflects only InitLoggingClass; the
            // save result is not checked.
            bool ret = false;
            try
            {
                // Builds the same folders as GetLanmeLioRecommendsFilePath. The folder logic has to
                // stay in step with that method so both see the same current file.
                var AppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                string LoggingFolder = "";

                string MinoZoFolder = System.IO.Path.Combine(AppData, MinoZo.Properties.Resources.MinoZo);
                if (!System.IO.Directory.Exists(MinoZoFolder))
                {
                    System.IO.Directory.CreateDirectory(MinoZoFolder);
                }
                if (System.IO.Directory.Exists(MinoZoFolder))
                {
                    LoggingFolder = System.IO.Path.Combine(MinoZoFolder, MinoZo.Properties.Resources.LanmeLioRecommendsAttributeName);
                    if (!System.IO.Directory.Exists(LoggingFolder))
                    {
                        System.IO.Directory.CreateDirectory(LoggingFolder);
                    }
                }

                string logFilePath = System.IO.Path.Combine(LoggingFolder, MinoZo.Properties.Resources.LanmeLioRecommendsLogFile);
                string OldLogFilePath = System.IO.Path.Combine(LoggingFolder, MinoZo.Properties.Resources.LanmeLioRecommendsLogFile1);

                if (!string.IsNullOrEmpty(logFilePath))
                {
                    // When no current file exists nothing is moved, but a fresh period is still
                    // started and saved.
                    if (System.IO.File.Exists(logFilePath))
                    {
                        // if OldLogFilePath exists, delete it
                        if (System.IO.File.Exists(OldLogFilePath))
                        {
                            // File.Move throws when the destination already exists, so the old
                            // archive has to be removed before the move.
                            System.IO.File.Delete(OldLogFilePath);
                        }

                        // move the logfilepath contents to the oldlogfilepath
                        System.IO.File.Move(logFilePath, OldLogFilePath);


                        // delete the logfilepath
                        System.IO.File.Delete(logFilePath);
                    }
                    // currentlogfilepath
                    LanmeLioRecommendsLoggingInfo logdata = new LanmeLioRecommendsLoggingInfo();
                    // Starts a new period: PeriodStart is now and PeriodEnd 14 days on, and the
                    // granular lists are rebuilt from the current RulesList.
                    bool bRet = InitLoggingClass(ref logdata);
                    if (bRet)
                    {
                        ret = true;
                    }
                    else
                    {
                        // run error
                        logdata = null;
                        ret = false;
                    }

                    // On a failed init the global becomes null before the save runs.
                    Connect.Globals.LanmeLioRecommendsLoggingInfo = logdata;
                    // save new file to the disk
                    SaveLanmeLioRecommendsFile();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
                ret = false;
            }

            return ret;
        }
        #endregion

        #region Ui_Rule_Conversions

        /// <summary>
        /// Builds one element string for a rule: the tag and attribute names come from resources,
        /// Name and Word are inserted as they are, and each enum becomes a resource string or a
        /// letter. Enum values without a case, including each None, give an empty attribute value.
        /// Any exception, such as from a null result, gives an empty string, and the granular Init
        /// helpers then skip the rule. For example, priority B, property Subject, where Contains,
        /// action Track, format None and prompt Recommend give priority "B", format "" and resource
        /// strings for the rest.
        /// </summary>
        internal static string MakeRuleFromRuleResult(RuleResult result)
        {
            string sResult = "";
            try
            {
                sResult = @"<" + MinoZo.Properties.Resources.RuleAttributeName + " " +
                       MinoZo.Properties.Resources.NameAttributeName + "=\"" + result.Name + "\" " +
                       MinoZo.Properties.Resources.WordAttributeName + "=\"" + result.Word + "\"";

                string strRule = "";
                // Priority is written as its bare letter A to E rather than as a resource string.
                switch (result.Priority)
                {
                    case RulePriority.A:
                        strRule = "A";
                        break;
                    case RulePriority.B:
                        strRule = "B";
                        break;
                    case RulePriority.C:
                        strRule = "C";
                        break;
                    case RulePriority.D:
                        strRule = "D";
                        break;
                    case RulePriority.E:
                        strRule = "E";
                        break;
                    case RulePriority.None:
                    default:
                        strRule = "";
                        break;
                }
                sResult += @" " + MinoZo.Properties.Resources.PriorityAttributeName + "=\"" + strRule + "\"";

                switch (result.Property)
                {
                    case RuleProperty.AttachmentName:
                        strRule = MinoZo.Properties.Resources.AttachmentNameAttributeName;
                        break;
                    case RuleProperty.Subject:
                        strRule = MinoZo.Properties.Resources.SubjectAttributeName;
                        break;
                    case RuleProperty.Body:
                        strRule = MinoZo.Properties.Resources.BodyAttributeName;
                        break;
                    case RuleProperty.Importance:
                        strRule = MinoZo.Properties.Resources.ImportanceAttributeName;
                        break;
                    case RuleProperty.AttachmentType:
                        strRule = MinoZo.Properties.Resources.AttachmentTypeAttributeName;
                        break;
                    case RuleProperty.CC:
                        strRule = MinoZo.Properties.Resources.CcAttributeName;
                        break;
                    case RuleProperty.BCC:
                        strRule = MinoZo.Properties.Resources.BccAttributeName;
                        break;
                    case RuleProperty.None:
                    default:
                        strRule = "";
                        break;
                }
                sResult += @" " + MinoZo.Properties.Resources.PropertyAttributeName + "=\"" + strRule + "\"";

                switch (result.Where)
                {
                    case RuleWhere.Contains:
                        strRule = MinoZo.Properties.Resources.ContainsAttributeName;
                        break;
                    case RuleWhere.Start:
                        strRule = MinoZo.Properties.Resources.StartAttributeName;
                        break;
                    case RuleWhere.None:
                    default:
                        strRule = "";
                        break;
                }
                sResult += @" " + MinoZo.Properties.Resources.WhereAttributename + "=\"" + strRule + "\"";

                // RuleAction.DisappearingInk has no case here and falls to the default, giving an
                // empty action value.
                switch (result.Action)
                {
                    case RuleAction.EncryptMessage:
                        strRule = MinoZo.Properties.Resources.EncryptMessageLevelAttributeName;
                        break;
                    case RuleAction.EncryptTransmission:
                        strRule = MinoZo.Properties.Resources.EncryptTransmissionAttributeName;
                        break;
                    case RuleAction.ESign:
                        strRule = MinoZo.Properties.Resources.ESignAttributeName;
                        break;
                    case RuleAction.Track:
                        strRule = MinoZo.Properties.Resources.TrackAttributeName;
                        break;
                    case RuleAction.SideNote:
                        strRule = MinoZo.Properties.Resources.SideNoteAttributeName;
                        break;
                    case RuleAction.None:
                    default:
                        strRule = "";
                        break;
                }

                sResult += @" " + MinoZo.Properties.Resources.ActionAttributeName + "=\"" + strRule + "\"";

                // Only the Amex, CreditCard and SocialSecurity formats are named; any other format
                // gives an empty value.
                switch (result.Format)
                {
                    case RuleFormat.Amex:
                        strRule = MinoZo.Properties.Resources.AmexAttributeName;
                        break;
                    case RuleFormat.CreditCard:
                        strRule = MinoZo.Properties.Resources.CreditCardAttributeName;
                        break;
                    case RuleFormat.SocialSecurity:
                        strRule = MinoZo.Properties.Resources.SocialSecurityAttributeName;
                        break;
                    case RuleFormat.None:
                    default:
                        strRule = "";
                        break;
                }
                sResult += @" " + MinoZo.Properties.Resources.FormatAttributeName + "=\"" + strRule + "\"";

                switch (result.Prompt)
                {
                    case RulePrompt.Recommend:
                        strRule = MinoZo.Properties.Resources.RecommendAttributeName;
                        break;
                    case RulePrompt.Require:
                        strRule = MinoZo.Properties.Resources.RequireAttributeName;
                        break;
                    case RulePrompt.None:
                    default:
                        strRule = "";
                        break;
                }
                sResult += @" " + MinoZo.Properties.Resources.PromptAttributeName + "=\"" + strRule + "\"";

                // The element closes with a separate end tag after a single space, not with a
                // self-closing tag.
                sResult += @" > </" + MinoZo.Properties.Resources.RuleAttributeName + ">";
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
                sResult = "";
            }

            return sResult;
        }

        /// <summary>
        /// Copies the shared rule fields from the handler and sets PromptString empty and Success
        /// true. A null handler throws inside the try, is logged and gives null; the granular Init
        /// helpers then skip the rule.
        /// </summary>
        internal static RuleResult MakeRuleResultFromRuleHandler(RuleHandler r)
        {
            RuleResult result = null;
            try {

                result = new RuleResult();
                result.Action = r.Action;
                result.Format = r.Format;
                result.Name = r.Name;
                result.Priority = r.Priority;
                result.Prompt = r.Prompt;
                result.PromptString = "";
                result.Property = r.Property;
                result.Success = true;
                result.Where = r.Where;
                result.Word = r.Word;
            } catch(System.Exception ex) {
                Logger.LogException(ex, new object[] {ex.Message});
                result = null;
            }

            return (result);
        }

        /// <summary>
        /// The reverse copy: PromptString and Success are not copied. Unlike the method above, a
        /// null input is checked up front and logged at Error level instead of going through the
        /// catch.
        /// </summary>
        internal static RuleHandler MakeRuleHandlerFromRuleResult(RuleResult r)
        {
            RuleHandler result = null;
            try
            {
                if (r != null)
                {
                    result = new RuleHandler();
                    result.Action = r.Action;
                    result.Format = r.Format;
                    result.Name = r.Name;
                    result.Priority = r.Priority;
                    result.Prompt = r.Prompt;
                    result.Property = r.Property;
                    result.Where = r.Where;
                    result.Word = r.Word;                    
                }
                else
                {
                    Logger.LogInfo(eLogLevel.Error, "RuleResult r is null");
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
                result = null;
            }

            return result;
        }

        #endregion

        #region NormalProcessing
        /// <summary>
        /// Maps a handler's action to the lowercase label that IncrementRegisteredSend switches on
        /// and that FindNormalSendRuleInList matches, ignoring case, against the rows built by
        /// InitNormalSends. SideNote and DisappearingInk both give "sidenote"; None, unknown
        /// actions and a null handler give "".
        /// </summary>
        internal static string MakeActionStringFromRuleHandler(RuleHandler handler)
        {
            string result = "";
            try {                
                switch (handler.Action)
                {
                    case RuleAction.Track:
                        result = "registered";
                        break;
                    case RuleAction.EncryptMessage:
                        result = "message encryption";
                        break;
                    case RuleAction.EncryptTransmission:
                        result = "transmission encryption";
                        break;
                    case RuleAction.ESign:
                        result = "esign";
                        break;
                    case RuleAction.SideNote:
                        result = "sidenote";
                        break;
                    case RuleAction.DisappearingInk:
                        result = "sidenote";
                        break;
                    case RuleAction.None:
                    default:
                        result = "";
                        break;
                    }
                    
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Linear search that returns the index of the first row whose RuleAction equals action,
        /// ignoring case under the current culture, or -1. For example, "message encryption"
        /// matches "Message Encryption" at index 1 in each list built by InitNormalSends. A null
        /// list, or a null RuleAction met before a match, throws inside the try and also gives -1.
        /// </summary>
        internal static int FindNormalSendRuleInList(List<RecommendsRuleResult> list, string action)
        {
            int result = -1;
            try
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].RuleAction.Equals(action, StringComparison.CurrentCultureIgnoreCase))
                    {
                        result = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Adds one to the row's Total, so a Total of 3 becomes 4. An index of -1 from a failed
        /// lookup, or any out-of-range index, throws inside the try and gives false with nothing
        /// changed.
        /// </summary>
        internal static bool IncrementNormalSendRuleInList(ref List<RecommendsRuleResult> list, int index)
        {
            bool result = false;
            try
            {
                RecommendsRuleResult value = list[index];
                // The compound assignment adds one, and its result, already one higher, is
                // assigned again, so the net change is exactly one.
                value.Total = value.Total += 1;
                // Storing the row back at the same index keeps the list holding the updated
                // object.
                list[index] = value;
                result = true;
            }
            catch (Exception ex )
            {
                Logger.LogException(ex, new object[] { ex.Message });
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Adds one to the RegisteredSummary counter named by action and to TotalRegistered. The
        /// action is matched in lower case, so "SideNote" and "sidenote" count alike; "disappearing
        /// ink" also counts as SideNote, and an unmatched or empty action changes nothing.
        /// </summary>
        internal static bool IncrementRegisteredSend(string action)
        {
            bool result = false;
            bool incrementMaster = false;
            if (!string.IsNullOrEmpty(action))
            {
                // These reads sit outside the try, so the global must be set before calling;
                // LoadLanmeLioRecommendsLogFile can leave it null, and a null global throws to the
                // caller.
                LanmeLioRecommendsLoggingInfo loggingInfo = Connect.Globals.LanmeLioRecommendsLoggingInfo;
                RegisteredSends summary = loggingInfo.RegisteredSummary;

                try
                {
                    // ToLower uses the current culture; the case labels are the strings
                    // MakeActionStringFromRuleHandler returns, plus "disappearing ink" and
                    // "fileshare".
                    switch (action.ToLower())
                    {
                        case "registered":
                            summary.Registered = summary.Registered += 1;
                            incrementMaster = true;
                            break;
                        case "message encryption":
                            summary.MessageEncryption = summary.MessageEncryption += 1;
                            incrementMaster = true;
                            break;
                        case "transmission encryption":
                            summary.TransmissionEncryption = summary.TransmissionEncryption += 1;
                            incrementMaster = true;
                            break;
                        case "esign":
                            summary.Esign = summary.Esign += 1;
                            incrementMaster = true;
                            break;
                        case "sidenote":
                        case "disappearing ink":
                            summary.SideNote = summary.SideNote += 1;
                            incrementMaster = true;
                            break;
                        case "fileshare":
                            summary.FileShare = summary.FileShare += 1;
                            incrementMaster = true;
                            break;
                    }

                    if (incrementMaster)
                    {
                        // TotalRegistered moves only together with one specific counter, and
                        // InitRegisteredSummary starts all at zero, so it stays the sum of the six
                        // counters while these are the only updates.
                        summary.TotalRegistered = summary.TotalRegistered += 1;

                        loggingInfo.RegisteredSummary = summary;

                        // Writing the object back onto the global keeps the change visible to
                        // SaveLanmeLioRecommendsFile, which serializes the global.
                        Connect.Globals.LanmeLioRecommendsLoggingInfo = loggingInfo;
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, new object[] { ex.Message });
                    result = false;
                }
            }

            return result;
        }
        #endregion
        #region Granular Processing
        /// <summary>
        /// Returns the index of the first entry whose rule name equals name, ignoring case, or -1.
        /// If two rules share a name, only the first is found. A null list, or an entry with a null
        /// Rule or Name met before a match, gives -1 through the catch.
        /// </summary>
        internal static int FindGranularRuleInList(List<GranularData> list, string name )
        {
            int result = -1;
            try
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Rule.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                    {
                        result = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Matches on the rule's action instead of its name; several rules can share an action, and
        /// this returns only the lowest matching index.
        /// </summary>
        internal static int FindGranularRuleInList(List<GranularData> list, RuleAction action)
        {
            int result = -1;
            try
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Rule.Action == action)
                    {
                        result = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
                result = -1;
            }
            return result;
        }
        /// <summary>
        /// Same pattern as IncrementNormalSendRuleInList for granular entries: one is added to the
        /// entry's Total, and a bad index gives false.
        /// </summary>
        internal static bool IncrementGranularRuleInList(ref List<GranularData> list, int index)
        {
            bool result = false;
            try
            {
                GranularData value = list[index];
                value.Total = value.Total += 1;
                list[index] = value;
                result = true;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
                result = false;
            }

            return result;
        }
        #endregion

        #region HelperFunctions

        /// <summary>
        /// Starts a new logging period: PeriodStart is the current UTC time and PeriodEnd that time
        /// plus 14.0 days, both written in the "g" short date and time pattern, which drops seconds
        /// and follows the current culture. PeriodEnd is read back with DateTime.Parse on load, so
        /// the written text has to stay parseable by it. LoggingVersion is the text "1", and User
        /// comes from Connect.Globals.DefaultEmailAddress.
        /// </summary>
        private static void InitLogRecordData(ref LanmeLioRecommendsLoggingInfo info)
        {
            try {            
                LogRecordData LogRecordData = new LogRecordData();
                LogRecordData.AddinVersion = Utilities.AssemblyVersion;
                LogRecordData.LoggingVersion = 1.ToString();
                LogRecordData.PeriodStart = System.DateTime.Now.ToUniversalTime().ToString("g");
                LogRecordData.PeriodEnd = (System.DateTime.Now.ToUniversalTime().AddDays(14.0).ToString("g"));
                LogRecordData.User = Connect.Globals.DefaultEmailAddress;
                info.LogRecordData = LogRecordData;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
        }
        /// <summary>
        /// All seven counters start at zero; IncrementRegisteredSend is the code that raises them.
        /// </summary>
        private static void InitRegisteredSummary(ref LanmeLioRecommendsLoggingInfo info)
        {
            try
            {
                RegisteredSends RegisteredSummary = new RegisteredSends();
                RegisteredSummary.TotalRegistered = 0;
                RegisteredSummary.Registered = 0;
                RegisteredSummary.MessageEncryption = 0;
                RegisteredSummary.TransmissionEncryption = 0;
                RegisteredSummary.Esign = 0;
                RegisteredSummary.SideNote = 0;
                RegisteredSummary.FileShare = 0;
                info.RegisteredSummary = RegisteredSummary;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
        }

        /// <summary>
        /// Builds three lists, RuleAuto, RuleTaken and RuleDeclined, each with the same six rows in
        /// the same order: Registered, Message Encryption, Transmission Encryption, Esign, SideNote
        /// and FileShare, all at zero. A new row object is made for every entry, so the lists share
        /// no rows and an increment in one leaves the others alone. The per-list totals are not set
        /// here and keep their default of zero.
        /// </summary>
        private static void InitNormalSends(ref LanmeLioRecommendsLoggingInfo info)
        {
            try
            {
                NormalSends NormalSummary = new NormalSends();
                NormalSummary.RuleAuto = new List<RecommendsRuleResult>();
                RecommendsRuleResult row = new RecommendsRuleResult();
                // Row labels are title case while action strings are lowercase;
                // FindNormalSendRuleInList ignores case, so they still match.
                row.RuleAction = "Registered";
                row.Total = 0;
                NormalSummary.RuleAuto.Add(row);
                NormalSummary.TotalNormal = 0;
                row = new RecommendsRuleResult();
                row.RuleAction = "Message Encryption";
                row.Total = 0;
                NormalSummary.RuleAuto.Add(row);
                row = new RecommendsRuleResult();
                row.RuleAction = "Transmission Encryption";
                row.Total = 0;
                NormalSummary.RuleAuto.Add(row);
                row = new RecommendsRuleResult();
                row.RuleAction = "Esign";
                row.Total = 0;
                NormalSummary.RuleAuto.Add(row);
                row = new RecommendsRuleResult();
                row.RuleAction = "SideNote";
                row.Total = 0;
                NormalSummary.RuleAuto.Add(row);
                row = new RecommendsRuleResult();
                row.RuleAction = "FileShare";
                row.Total = 0;
                NormalSummary.RuleAuto.Add(row);


                NormalSummary.RuleTaken = new List<RecommendsRuleResult>();
                row = new RecommendsRuleResult();
                row.RuleAction = "Registered";
                row.Total = 0;
                NormalSummary.RuleTaken.Add(row);
                row = new RecommendsRuleResult();
                row.RuleAction = "Message Encryption";
                row.Total = 0;
                NormalSummary.RuleTaken.Add(row);
                row = new RecommendsRuleResult();
                row.RuleAction = "Transmission Encryption";
                row.Total = 0;
                NormalSummary.RuleTaken.Add(row);
                row = new RecommendsRuleResult();
                row.RuleAction = "Esign";
                row.Total = 0;
                NormalSummary.RuleTaken.Add(row);
                row = new RecommendsRuleResult();
                row.RuleAction = "SideNote";
                row.Total = 0;
                NormalSummary.RuleTaken.Add(row);
                row = new RecommendsRuleResult();
                row.RuleAction = "FileShare";
                row.Total = 0;
                NormalSummary.RuleTaken.Add(row);

                NormalSummary.RuleDeclined = new List<RecommendsRuleResult>();
                row = new RecommendsRuleResult();
                row.RuleAction = "Registered";
                row.Total = 0;
                NormalSummary.RuleDeclined.Add(row);
                row = new RecommendsRuleResult();
                row.RuleAction = "Message Encryption";
                row.Total = 0;
                NormalSummary.RuleDeclined.Add(row);
                row = new RecommendsRuleResult();
                row.RuleAction = "Transmission Encryption";
                row.Total = 0;
                NormalSummary.RuleDeclined.Add(row);
                row = new RecommendsRuleResult();
                row.RuleAction = "Esign";
                row.Total = 0;
                NormalSummary.RuleDeclined.Add(row);
                row = new RecommendsRuleResult();
                row.RuleAction = "SideNote";
                row.Total = 0;
                NormalSummary.RuleDeclined.Add(row);
                row = new RecommendsRuleResult();
                row.RuleAction = "FileShare";
                row.Total = 0;
                NormalSummary.RuleDeclined.Add(row);
                info.NormalSummary = NormalSummary;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
        }
        /// <summary>
        /// Collects each rule whose Prompt is Require into RuleAuto with a zero count. Each entry
        /// keeps a reference to the RuleHandler from Connect.Globals.RulesList together with its
        /// element string; rules whose conversion fails or gives empty text are left out. A null
        /// RulesList throws inside the try and leaves info.RuleAuto as it was.
        /// </summary>
        private static void InitGranularRuleAuto(ref LanmeLioRecommendsLoggingInfo info)
        {
            try
            {
                GranularRuleResults results = new GranularRuleResults();
                results.RulesList = new List<GranularData>();

                List<RuleHandler> list = Connect.Globals.RulesList;
                foreach (RuleHandler r in list)
                {

                    if (r.Prompt == RulePrompt.Require)
                    {
                        GranularData data = new GranularData();
                        data.Total = 0;
                        data.Rule = r;
                        RuleResult res = MakeRuleResultFromRuleHandler(r);

                        if (res != null)
                        {
                            data.RuleText = MakeRuleFromRuleResult(res);
                            if (!string.IsNullOrEmpty(data.RuleText))
                            {
                                results.RulesList.Add(data);
                            }
                        }
                    }
                }
                // Total starts at zero rather than as a sum of the entries, all of which are zero
                // here anyway.
                results.Total = 0;
                info.RuleAuto = results;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
        }

        /// <summary>
        /// Same build as InitGranularRuleAuto, but for rules whose Prompt is Recommend, stored as
        /// RulePromptTaken.
        /// </summary>
        private static void InitGranularPromptTaken(ref LanmeLioRecommendsLoggingInfo info)
        {
            try
            {
                GranularRuleResults results = new GranularRuleResults();
                results.RulesList = new List<GranularData>();

                List<RuleHandler> list = Connect.Globals.RulesList;
                foreach (RuleHandler r in list)
                {

                    if (r.Prompt == RulePrompt.Recommend)
                    {
                        GranularData data = new GranularData();
                        data.Total = 0;
                        data.Rule = r;
                        RuleResult res = MakeRuleResultFromRuleHandler(r);

                        if (res != null)
                        {
                            data.RuleText = MakeRuleFromRuleResult(res);
                            if (!string.IsNullOrEmpty(data.RuleText))
                            {
                                results.RulesList.Add(data);
                            }
                        }
                    }
                }
                results.Total = 0;
                info.RulePromptTaken = results;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
        }

        /// <summary>
        /// Uses the same Recommend filter as InitGranularPromptTaken, so both lists hold the same
        /// rules, but with separate GranularData objects so taken and declined counts stay apart;
        /// the RuleHandler objects themselves are shared.
        /// </summary>
        private static void InitGranularPromptDeclined(ref LanmeLioRecommendsLoggingInfo info)
        {
            try
            {
                GranularRuleResults results = new GranularRuleResults();
                results.RulesList = new List<GranularData>();

                List<RuleHandler> list = Connect.Globals.RulesList;
                foreach (RuleHandler r in list)
                {

                    if (r.Prompt == RulePrompt.Recommend)
                    {
                        GranularData data = new GranularData();
                        data.Total = 0;
                        data.Rule = r;
                        RuleResult res = MakeRuleResultFromRuleHandler(r);

                        if (res != null)
                        {
                            data.RuleText = MakeRuleFromRuleResult(res);
                            if (!string.IsNullOrEmpty(data.RuleText))
                            {
                                results.RulesList.Add(data);
                            }
                        }
                    }
                }
                results.Total = 0;
                info.RulePromptDeclined = results;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
        }

        /// <summary>
        /// Again the Recommend rules, stored as RulePermanentDecline with their own entries and
        /// zero counts.
        /// </summary>
        private static void InitGranularPermanentDecline(ref LanmeLioRecommendsLoggingInfo info)
        {
            try
            {
                GranularRuleResults results = new GranularRuleResults();
                results.RulesList = new List<GranularData>();

                List<RuleHandler> list = Connect.Globals.RulesList;
                foreach (RuleHandler r in list)
                {

                    if (r.Prompt == RulePrompt.Recommend)
                    {
                        GranularData data = new GranularData();
                        data.Total = 0;
                        data.Rule = r;
                        RuleResult res = MakeRuleResultFromRuleHandler(r);

                        if (res != null)
                        {
                            data.RuleText = MakeRuleFromRuleResult(res);
                            if (!string.IsNullOrEmpty(data.RuleText))
                            {
                                results.RulesList.Add(data);
                            }
                        }
                    }
                }
                results.Total = 0;
                info.RulePermanentDecline = results;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
        }

        #endregion
    }
}
