namespace MinoZo
{
    using Microsoft.Office.Interop.Outlook;
    using Redemption;
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using AddressEntries = Redemption.AddressEntries;
    using AddressEntry = Redemption.AddressEntry;
    using Exception = System.Exception;

    internal static class RDOUtils
    {
        /// <summary>
        /// Character offsets into a hex entry ID string.
        /// </summary>
        private const int DL_ID_LENGTH = 0x4e;
        private const int DL_ID_START_INDEX = 0x48;
        private static string className = "RDOUtils:";
        /// <summary>
        /// Passed for optional COM parameters so Outlook and Redemption apply their defaults.
        /// </summary>
        private static readonly object _missing = Missing.Value;

        /// <summary>
        /// Turns a multi-byte MAPI value delivered as object[] into a continuous hex string with no
        /// separators, two characters per byte.
        /// </summary>
        internal static string ArrayToString(object input)
        {
            string result;
            string methodName = className + "ArrayToString";
            string strPropValue = string.Empty;
            int index = 0;
            try
            {
                // Non-array input returns an empty string. Null input throws on GetType, and the
                // catch also returns an empty string.
                if (input.GetType().IsArray)
                {
                    // Only an object[] passes this cast. Any other array type, such as byte[],
                    // throws here, and the catch below returns an empty string.
                    object[] objArray = (object[])input;
                    for (index = 0; index < objArray.Length; index++)
                    {
                        // Each byte becomes exactly two uppercase hex digits: a zero is prefixed
                        // and the last two characters are kept. For example 10 gives "A", then
                        // "0A", then "0A", and 255 gives "FF", then "0FF", then "FF".
                        strPropValue = strPropValue + ("0" + Convert.ToByte(objArray[index]).ToString("X")).Substring(("0" + Convert.ToByte(objArray[index]).ToString("X")).Length - 2);
                    }
                }
                result = strPropValue;
            }
            catch (Exception exception)
            {
                // On failure the hex built so far is returned, so a bad element part-way through
                // gives a truncated string, not an empty one.
                Logger.LogException(exception, new object[] { "ArrayToString" });
                result = strPropValue;
            }
            return result;
        }

        /// <summary>
        /// Sets the body format, the internet encoding override, the editor format and TNEF use in
        /// sequence. If one assignment throws, the earlier ones stay applied and the rest are
        /// skipped; the error is only logged.
        /// </summary>
        internal static void ForceHTMLFormat(ref RDOMail mail)
        {
            try
            {
                mail.BodyFormat = (int)OlBodyFormat.olFormatHTML;
                // 0x160000 is ENCODING_PREFERENCE (0x20000) plus ENCODING_MIME (0x40000) plus
                // BODY_ENCODING_TEXT_AND_HTML (0x100000). It asks for MIME output carrying both
                // text and HTML bodies.
                mail[PR_InetMailOverrideFormat] = 0x160000;
                // 2 is EDITOR_FORMAT_HTML, so the editor format matches the HTML body format set
                // above.
                mail[PR_MSG_EDITOR_FORMAT] = EDITOR_FORMAT_HTML;
                // Turning TNEF off makes the message go out as plain MIME rather than a
                // TNEF-wrapped message.
                mail[UseTNEF] = false;
            }
            catch (Exception exception)
            {
                Logger.LogException(exception, new object[] { exception.Message });
            }
        }

        /// <summary>
        /// Converts a value by PropType. PT_I2 returns Int32 and PT_LONG returns Int64, so the .NET
        /// type is one size wider than the MAPI type. PT_DOUBLE, PT_BINARY, PT_UNICODE and the
        /// other types not listed return null, and so does any failed conversion.
        /// </summary>
        internal static object GetPropValue(object value, int propType)
        {
            string methodName = className + "GetPropValue";
            try
            {
                if (propType.Equals((int)PropType.PT_BOOLEAN))
                {
                    return Convert.ToBoolean(value);
                }
                if (propType.Equals((int)PropType.PT_CURRENCY))
                {
                    return Convert.ToDecimal(value);
                }
                if (propType.Equals((int)PropType.PT_FLOAT))
                {
                    return Convert.ToDouble(value);
                }
                if (propType.Equals((int)PropType.PT_I2))
                {
                    return Convert.ToInt32(value);
                }
                if (propType.Equals((int)PropType.PT_LONG))
                {
                    return Convert.ToInt64(value);
                }
                if (propType.Equals((int)PropType.PT_STRING8))
                {
                    return Convert.ToString(value);
                }
                if (propType.Equals((int)PropType.PT_SYSTIME))
                {
                    return Convert.ToDateTime(value);
                }
                return null;
            }
            catch (Exception exception)
            {
                Logger.LogException(exception, new object[] { "GetPropValue" });
                return null;
            }
        }

        /// <summary>
        /// Reads a raw value taken from a MAPI table row and converts it according to the property
        /// type in propTag. Missing or mismatched values are replaced by defaults, so callers can
        /// use the result without further type checks.
        /// </summary>
        internal static object GetRowValue(object row, int propTag)
        {
            string methodName = className + "GetRowValue";
            object value = null;
            int propType = 0;
            // The low 16 bits of a MAPI property tag hold its type. For example PR_SUBJECT 3604510
            // is 0x0037001E, which masks to 0x1E, a PT_STRING8 string.
            propType = propTag & 0xffff;
            try
            {
                // Types not listed here (currency, float, multi-valued and so on) fall through, so
                // the method returns null for them.
                switch (propType)
                {
                    case PT_BOOLEAN:
                        // Types are matched by CLR type name. A value whose runtime type does not
                        // match the tag's type gets a neutral default: false, "", 0,
                        // DateTime.MinValue or "".
                        if (row.GetType().Name.Equals("Boolean", StringComparison.CurrentCultureIgnoreCase))
                        {
                            value = Convert.ToBoolean(row);
                        }
                        else
                        {
                            value = false;
                        }
                        break;

                    // PT_STRING8 (0x1E) and PT_UNICODE (0x1F) both come back as a .NET string.
                    case PT_STRING8:
                    case PT_UNICODE:
                        if (row.GetType().Name.Equals("String", StringComparison.CurrentCultureIgnoreCase))
                        {
                            value = Convert.ToString(row);
                        }
                        else
                        {
                            value = "";
                        }
                        break;

                    // PT_I2 (2) and PT_LONG (3) share this branch; the boxed CLR type, not the
                    // tag, decides whether Int16, Int32 or Int64 is returned.
                    case PT_I2:
                    case PT_LONG:
                        if (row.GetType().Name.Equals("Int16", StringComparison.CurrentCultureIgnoreCase))
                        {
                            value = Convert.ToInt16(row);
                        }
                        else if (row.GetType().Name.Equals("Int32", StringComparison.CurrentCultureIgnoreCase))
                        {
                            int intValue = Convert.ToInt32(row);
                            // A table cell for a missing property can hold the error code 8004010F
                            // (MAPI_E_NOT_FOUND) instead of a value. ToString("X") of that
                            // negative Int32 gives exactly "8004010F", and it is reported as 0 so
                            // callers do not mistake it for data.
                            if (intValue.ToString("X").Equals("8004010F", StringComparison.CurrentCultureIgnoreCase))
                            {
                                value = 0;
                            }
                            else
                            {
                                value = intValue;
                            }
                        }
                        else if (row.GetType().Name.Equals("Int64", StringComparison.CurrentCultureIgnoreCase))
                        {
                            value = Convert.ToInt64(row);
                        }
                        else
                        {
                            value = 0;
                        }
                        break;

                    case PT_DOUBLE:
                        if (row.GetType().Name.Equals("Double", StringComparison.CurrentCultureIgnoreCase))
                        {
                            value = Convert.ToDouble(row);
                        }
                        else if (row.GetType().Name.Equals("Single", StringComparison.CurrentCultureIgnoreCase))
                        {
                            value = Convert.ToSingle(row);
                        }
                        else
                        {
                            value = 0;
                        }
                        break;

                    case PT_SYSTIME:
                        if (row.GetType().Name.Equals("DateTime", StringComparison.CurrentCultureIgnoreCase))
                        {
                            value = Convert.ToDateTime(row);
                        }
                        else
                        {
                            value = DateTime.MinValue;
                        }
                        break;

                    // Binary cells may arrive as object[] or byte[], and both become a hex string.
                    // Other shapes give "".
                    case PT_BINARY:
                        if (row.GetType().Name.Equals("Object[]", StringComparison.CurrentCultureIgnoreCase))
                        {
                            value = ArrayToString(row);
                        }
                        else if (row.GetType().Name.Equals("Byte[]", StringComparison.CurrentCultureIgnoreCase))
                        {
                            value = Utilities.ByteArrayToHex(row as byte[]);
                        }
                        else
                        {
                            value = "";
                        }
                        break;
                }
            }
            catch (Exception exception)
            {
                // After a failure the value set before the exception is returned, which is null if
                // nothing was assigned.
                Logger.LogException(exception, new object[] { "GetRowValue" });
            }
            return value;
        }

        /// <summary>
        /// Returns false only for an attachment that passes every check below; everything else,
        /// including failures, returns true.
        /// </summary>
        internal static bool IsEmbeddedAttachment(RDOAttachment att)
        {
            // The default is true, so any exception or unreadable property leaves the attachment
            // counted as embedded, never as a real file.
            bool isEmbedded = true;
            try
            {
                // Embedded items, by-reference and OLE attachments, and anything with a
                // Content-Location or Content-ID (such as inline images), are treated as embedded
                // without reading further properties.
                if (((att.Type != rdoAttachmentType.olEmbeddedItem) && (att.Type != rdoAttachmentType.olByReference)) && (((att.Type != rdoAttachmentType.olOLE) && string.IsNullOrEmpty(att.ContentLocation)) && string.IsNullOrEmpty(att.ContentID)))
                {
                    object attachMethod = null;
                    try
                    {
                        attachMethod = att[PR_ATTACH_METHOD];
                        // A PR_ATTACH_METHOD that is missing or not an int leaves the result at
                        // true.
                        if ((attachMethod != null) && attachMethod is int)
                        {
                            if ((((int)attachMethod) != 6) || (((int)attachMethod) != 5))
                            {
                                object attachFlags = null;
                                try
                                {
                                    attachFlags = att[PR_ATTACH_FLAGS];
                                    // An attachment is classed as a real file only when
                                    // PR_ATTACH_FLAGS is absent or is an int other than 4.
                                    if ((((attachFlags != null) && (attachFlags is int)) && (((int)attachFlags) != 4)) || (attachFlags == null))
                                    {
                                        isEmbedded = false;
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.LogException(exception, new object[] { exception.Message });
            }
            return isEmbedded;
        }

        /// <summary>
        /// Returns true only when the folder's store reports Unicode support; every failure path
        /// returns false.
        /// </summary>
        internal static bool IsUnicodeStore(RDOFolder folder)
        {
            bool isUnicode = true;
            try
            {
                // A missing PR_STORE_SUPPORT_MASK or a non-int value throws here, and the catch
                // treats the store as non-Unicode.
                int supportMask = (int)folder[PR_STORE_SUPPORT_MASK];
                // 0x40000 is STORE_UNICODE_OK (262144); the store is Unicode only when that bit is
                // set in the support mask.
                if ((supportMask & STORE_UNICODE_OK) == STORE_UNICODE_OK)
                {
                    return isUnicode;
                }
                isUnicode = false;
            }
            catch
            {
                isUnicode = false;
            }
            return isUnicode;
        }

        /// <summary>
        /// Counts attachments that IsEmbeddedAttachment does not treat as embedded, i.e. files the
        /// user actually attached.
        /// </summary>
        internal static int NonEmbeddedAttachmentsCount(RDOAttachments atts)
        {
            int count = 0;
            RDOAttachment attachment = null;
            try
            {
                // Redemption collections are 1-based, so the loop runs from 1 to Count inclusive.
                // Count is read again on every pass.
                for (int i = 1; i <= atts.Count; i++)
                {
                    attachment = atts[i];
                    if ((attachment != null) && !IsEmbeddedAttachment(attachment))
                    {
                        count++;
                    }
                    // Each attachment's COM reference is released inside the loop so wrappers do
                    // not build up on messages with many attachments.
                    Marshal.ReleaseComObject(attachment);
                    attachment = null;
                }
                return count;
            }
            catch (Exception exception)
            {
                // On failure the count reached so far is returned.
                Logger.LogException(exception, new object[] { exception.Message });
                return count;
            }
        }

        /// <summary>
        /// Builds the full property tag for the tracking property named "PribeDexSentMail" in the
        /// public-strings set, with a type that matches the store.
        /// </summary>
        internal static int MinoZo_Property_Tag(RDOFolder folder)
        {
            int propTag = 0;
            try
            {
                // The named property is resolved with PT_UNICODE on Unicode stores and with
                // PT_STRING8 otherwise, so the same name gives a different tag depending on the
                // store. Both tags share the same ID in the high word.
                if (IsUnicodeStore(folder))
                {
                    return GetPropTag(folder, "PribeDexSentMail", PropType.PT_UNICODE);
                }
                propTag = GetPropTag(folder, "PribeDexSentMail", PropType.PT_STRING8);
            }
            catch (Exception exception)
            {
                // Returns 0 when the name cannot be resolved.
                Logger.LogException(exception, new object[] { exception.Message });
            }
            return propTag;
        }

        internal static string MinoZo_DASL_Property_Tag(RDOFolder folder)
        {
            // Same namespace as DASL_PUBLIC_STRINGS followed by the property name. The path has no
            // type suffix, unlike PR_DASL_MINOZO_USERPROP_TAG and its ANSI variant.
            return "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/" + "PribeDexSentMail";
        }
        internal static int GetPropTag(RDOMail msg, object propName, PropType propType)
        {
            return GetPropTag(msg, propName, propType, "");
        }
        /// <summary>
        /// Named-property IDs are specific to a store, so the tag is valid only for the store that
        /// holds msg.
        /// </summary>
        internal static int GetPropTag(RDOMail msg, object propName, PropType propType, string propSet)
        {
            if (string.IsNullOrEmpty(propSet))
            {
                // An empty or null property set means PS_PUBLIC_STRINGS.
                propSet = "{00020329-0000-0000-C000-000000000046}";
            }
            // GetIDsFromNames returns the ID in the high word with a zero type, and the OR fills
            // in the low word. For example ID 0x80010000 with PT_UNICODE 0x1F gives 0x8001001F.
            return (msg.GetIDsFromNames(propSet, propName) | Convert.ToInt32(propType));
        }
        internal static int GetPropTag(RDOFolder folder, object propName, PropType propType)
        {
            return GetPropTag(folder, propName, propType, "");
        }
        internal static int GetPropTag(RDOFolder folder, object propName, PropType propType, string propSet)
        {
            if (string.IsNullOrEmpty(propSet))
            {
                propSet = "{00020329-0000-0000-C000-000000000046}";
            }
            // Same composition as the message overload: the ID from the folder's store in the high
            // word, the type in the low word.
            return (folder.GetIDsFromNames(propSet, propName) | Convert.ToInt32(propType));
        }

        /// <summary>
        /// Adds a case-insensitive content restriction on propTag to an existing AND restriction.
        /// Every added clause must match for a row to pass.
        /// </summary>
        internal static void AddRestriction(ref RestrictionAnd rstrAnd, int propTag, string value)
        {
            RestrictionContent content = null;
            content = (RestrictionContent) rstrAnd.Add(RestrictionKind.RES_CONTENT);
            content.ulFuzzyLevel = ContentFuzzyLevel.FL_IGNORECASE;
            content.ulPropTag = propTag;
            content.lpProp = value;
        }

        /// <summary>
        /// Expands an address-book distribution list recipient into its member addresses joined by
        /// the recipients separator, including members of nested lists. Returns "" when the
        /// recipient has no address entry or no members, or on failure.
        /// </summary>
        internal static string ProcessGALDL(RDORecipient recip)
        {
            string memberAddresses = "";
            try
            {
                RDOAddressEntry addressEntry = recip.AddressEntry;
                if (addressEntry != null)
                {
                    RDOAddressEntries members = addressEntry.Members;
                    if (members != null)
                    {
                        ProcessMembers(members, ref memberAddresses);
                        members = null;
                        addressEntry = null;
                        string separator = Properties.Resources.RecipientsSeparator;
                        // Each member is appended as separator plus address, so the combined
                        // string always starts with one separator. Removing it here gives "a",
                        // separator, "b" rather than separator, "a", separator, "b".
                        if (memberAddresses.StartsWith(separator))
                        {
                            memberAddresses = memberAddresses.Substring(separator.Length);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.LogException(exception, new object[] { exception.Message });
            }
            return memberAddresses;
        }

        /// <summary>
        /// Same expansion as the RDORecipient overload, through the Safe* wrappers.
        /// </summary>
        internal static string ProcessGALDL(SafeRecipient recip)
        {
            string memberAddresses = "";
            try
            {
                AddressEntry addressEntry = recip.AddressEntry;
                if (addressEntry != null)
                {
                    // The as-cast gives null when Members is not an AddressEntries collection, and
                    // the recipient is then left unexpanded ("").
                    AddressEntries members = addressEntry.Members as AddressEntries;
                    if (members != null)
                    {
                        ProcessMembers(members, ref memberAddresses);
                        members = null;
                        addressEntry = null;
                        string separator = Properties.Resources.RecipientsSeparator;
                        if (memberAddresses.StartsWith(separator))
                        {
                            memberAddresses = memberAddresses.Substring(separator.Length);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.LogException(exception, new object[] { exception.Message });
            }
            return memberAddresses;
        }

        /// <summary>
        /// Expands a personal distribution list from the contacts folder into the
        /// recipients-separator-joined addresses of its members.
        /// </summary>
        internal static string ProcessPDL(RDORecipient recip)
        {
            string memberAddresses = "";
            string separator = Properties.Resources.RecipientsSeparator;
            try
            {
                string entryID = recip.EntryID;
                // The personal list's Outlook entry ID is taken from inside the recipient's entry
                // ID. The first 72 hex characters are skipped, and the length of Length minus 78
                // ends 6 characters before the end. For example a 200-character ID gives
                // characters 72 to 193. A shorter ID throws and the catch returns "".
                string entryIdString = entryID.Substring(DL_ID_START_INDEX, entryID.Length - DL_ID_LENGTH);
                // Without the global Outlook session the list cannot be opened, and "" is
                // returned.
                if (Connect.Globals != null)
                {
                    DistListItem outlookDL = (DistListItem)Connect.Globals.OlNameSpace.GetItemFromID(entryIdString, _missing);
                    if (outlookDL != null)
                    {
                        // This overload expands the list through ProcessSafePDLMembers; the
                        // SafeRecipient overload uses ProcessPDLMembers.
                        ProcessSafePDLMembers(outlookDL, ref memberAddresses);
                        outlookDL = null;
                        if (memberAddresses.StartsWith(separator))
                        {
                            memberAddresses = memberAddresses.Substring(separator.Length);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.LogException(exception, new object[] { exception.Message });
                // On any failure the partly built list is discarded, so the caller gets either the
                // complete expansion or "".
                memberAddresses = "";
            }
            return memberAddresses;
        }

        /// <summary>
        /// Same as the RDORecipient overload but uses ProcessPDLMembers for the members.
        /// </summary>
        internal static string ProcessPDL(SafeRecipient recip)
        {
            string memberAddresses = "";
            string separator = Properties.Resources.RecipientsSeparator;
            try
            {
                string entryID = recip.EntryID;
                string entryIdString = entryID.Substring(DL_ID_START_INDEX, entryID.Length - DL_ID_LENGTH);
                if (Connect.Globals != null)
                {
                    DistListItem outlookDL = (DistListItem)Connect.Globals.OlNameSpace.GetItemFromID(entryIdString, _missing);
                    if (outlookDL != null)
                    {
                        ProcessPDLMembers(outlookDL, ref memberAddresses);
                        outlookDL = null;
                        if (memberAddresses.StartsWith(separator))
                        {
                            memberAddresses = memberAddresses.Substring(separator.Length);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.LogException(exception, new object[] { exception.Message });
                memberAddresses = "";
            }
            return memberAddresses;
        }


        /// <summary>
        /// Appends the address of every member of an RDO address-entry collection to
        /// memberAddresses. It recurses into address-book lists and opens personal lists through
        /// Outlook. A null collection appends nothing.
        /// </summary>
        private static void ProcessMembers(RDOAddressEntries safAddressEntries, ref string memberAddresses)
        {
            int count = 0;
            RDOAddressEntries nestedMembers = null;
            RDOAddressEntry entry = null;
            DistListItem item = null;
            string separator = Properties.Resources.RecipientsSeparator;
            if (safAddressEntries != null)
            {
                try
                {
                    // A failing Count is logged and treated as 0, so nothing is appended.
                    count = safAddressEntries.Count;
                }
                catch (Exception exception)
                {
                    Logger.LogException(exception, new object[] { exception.Message });
                    count = 0;
                }
            }
            nestedMembers = null;
            entry = null;
            item = null;
            separator = Properties.Resources.RecipientsSeparator;
            try
            {
                if (count > 0)
                {
                    // Address entries are 1-based; the loop covers 1 to Count inclusive.
                    for (int i = 1; i <= count; i++)
                    {
                        entry = null;
                        item = null;
                        entry = safAddressEntries.Item(i);
                        if (entry != null)
                        {
                            int displayType = entry.DisplayType;
                            // Nested address-book lists are expanded recursively into the same
                            // memberAddresses string, so their members appear in line at this
                            // position.
                            if (displayType == Convert.ToInt32(OlDisplayType.olDistList))
                            {
                                nestedMembers = entry.Members;
                                ProcessMembers(nestedMembers, ref memberAddresses);
                                nestedMembers = null;
                            }
                            else if (displayType == Convert.ToInt32(OlDisplayType.olPrivateDistList))
                            {
                                if (Connect.Globals != null)
                                {
                                    string entryIdString = "";
                                    string entryID = entry.EntryID;
                                    // A personal list inside a list is located with the same 72
                                    // and 78 offsets as in ProcessPDL.
                                    entryIdString = entryID.Substring(DL_ID_START_INDEX, entryID.Length - DL_ID_LENGTH);
                                    item = (DistListItem)Connect.Globals.OlNameSpace.GetItemFromID(entryIdString, _missing);
                                    ProcessPDLMembers(item, ref memberAddresses);
                                }
                                else
                                {
                                    // Without the global session a personal sub-list is skipped
                                    // and only logged; the other members are still added.
                                    Logger.LogInfo(eLogLevel.Error, Properties.Resources.ConnectGlobalsIsNull, new object[0]);
                                }
                            }
                            else
                            {
                                string address = "";
                                address = entry.SMTPAddress;
                                // The SMTP address is preferred; the raw Address is used when
                                // there is no SMTP address, for example for a non-Exchange entry.
                                if (string.IsNullOrEmpty(address))
                                {
                                    address = entry.Address;
                                }
                                // Every address is prefixed with the separator; the top-level
                                // callers strip the first one.
                                memberAddresses = memberAddresses + separator + address;
                            }
                        }
                    }
                }
                return;
            }
            catch (Exception exception)
            {
                // An exception stops the walk, but addresses already appended stay in
                // memberAddresses.
                Logger.LogException(exception, new object[] { exception.Message });
                return;
            }
            finally
            {
                nestedMembers = null;
                entry = null;
                item = null;
            }
        }

        /// <summary>
        /// Same walk as the RDO overload over Safe AddressEntries; the personal list ID comes from
        /// entry.ID rather than EntryID.
        /// </summary>
        private static void ProcessMembers(AddressEntries safAddressEntries, ref string memberAddresses)
        {
            int count = 0;
            AddressEntries nestedMembers = null;
            AddressEntry entry = null;
            DistListItem item = null;
            string separator = Properties.Resources.RecipientsSeparator;
            if (safAddressEntries != null)
            {
                try
                {
                    count = safAddressEntries.Count;
                }
                catch (Exception exception)
                {
                    Logger.LogException(exception, new object[] { exception.Message });
                    count = 0;
                }
            }
            nestedMembers = null;
            entry = null;
            item = null;
            separator = Properties.Resources.RecipientsSeparator;
            try
            {
                if (count > 0)
                {
                    for (int i = 1; i <= count; i++)
                    {
                        entry = null;
                        item = null;
                        entry = safAddressEntries.Item(i);
                        if (entry != null)
                        {
                            int displayType = entry.DisplayType;
                            if (displayType == Convert.ToInt32(OlDisplayType.olDistList))
                            {
                                // A Members value that is not an AddressEntries collection becomes
                                // null, and the recursive call then appends nothing.
                                nestedMembers = entry.Members as AddressEntries;
                                ProcessMembers(nestedMembers, ref memberAddresses);
                                nestedMembers = null;
                            }
                            else if (displayType == Convert.ToInt32(OlDisplayType.olPrivateDistList))
                            {
                                if (Connect.Globals != null)
                                {
                                    string entryIdString = "";
                                    string entryID = entry.ID;
                                    entryIdString = entryID.Substring(DL_ID_START_INDEX, entryID.Length - DL_ID_LENGTH);
                                    item = (DistListItem)Connect.Globals.OlNameSpace.GetItemFromID(entryIdString, _missing);
                                    ProcessPDLMembers(item, ref memberAddresses);
                                }
                                else
                                {
                                    Logger.LogInfo(eLogLevel.Error, Properties.Resources.ConnectGlobalsIsNull, new object[0]);
                                }
                            }
                            else
                            {
                                string address = "";
                                address = entry.SMTPAddress;
                                if (string.IsNullOrEmpty(address))
                                {
                                    address = entry.Address;
                                }
                                memberAddresses = memberAddresses + separator + address;
                            }
                        }
                    }
                }
                return;
            }
            catch (Exception exception)
            {
                Logger.LogException(exception, new object[] { exception.Message });
                return;
            }
            finally
            {
                nestedMembers = null;
                entry = null;
                item = null;
            }
        }

        /// <summary>
        /// Appends the members of a personal distribution list, read through Redemption RDO, to
        /// memberAddresses. It does nothing when the global session is missing or the list cannot
        /// be opened.
        /// </summary>
        private static void ProcessPDLMembers(DistListItem outlookDL, ref string memberAddresses)
        {
            DistListItem item = null;
            RDODistListItem rdoDL = null;
            RDOAddressEntry member = null;
            RDOAddressEntries members = null;
            string separator = Properties.Resources.RecipientsSeparator;
            if (Connect.Globals != null)
            {
                if (outlookDL != null)
                {
                    try
                    {
                        // The Outlook list is reopened through the Redemption session by its
                        // EntryID. The as-cast yields null when the item is not a distribution
                        // list, and then nothing is appended.
                        rdoDL = Connect.Globals.RDOSession.GetMessageFromID(outlookDL.EntryID, _missing, _missing) as RDODistListItem;
                    }
                    catch (Exception exception)
                    {
                        Logger.LogException(exception, new object[] { exception.Message });
                        rdoDL = null;
                    }
                }
                if (rdoDL != null)
                {
                    try
                    {
                        // GetMember is 1-based, up to MemberCount inclusive.
                        int memberCount = rdoDL.MemberCount;
                        if (memberCount > 0)
                        {
                            for (int i = 1; i <= memberCount; i++)
                            {
                                member = rdoDL.GetMember(i);
                                int displayType = member.DisplayType;
                                // Nested address-book lists go through ProcessMembers, and nested
                                // personal lists come back here recursively.
                                if (displayType == Convert.ToInt32(OlDisplayType.olDistList))
                                {
                                    members = member.Members;
                                    ProcessMembers(members, ref memberAddresses);
                                }
                                else if (displayType == Convert.ToInt32(OlDisplayType.olPrivateDistList))
                                {
                                    string entryIdString = "";
                                    string entryID = member.EntryID;
                                    entryIdString = entryID.Substring(DL_ID_START_INDEX, entryID.Length - DL_ID_LENGTH);
                                    item = (DistListItem)Connect.Globals.OlNameSpace.GetItemFromID(entryIdString, _missing);
                                    ProcessPDLMembers(item, ref memberAddresses);
                                }
                                else
                                {
                                    string address = "";
                                    address = member.SMTPAddress;
                                    if (string.IsNullOrEmpty(address))
                                    {
                                        address = member.Address;
                                    }
                                    memberAddresses = memberAddresses + separator + address;
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // A failing member ends the loop; addresses gathered before it are kept.
                        Logger.LogException(exception, new object[] { exception.Message });
                    }
                }
            }
            item = null;
            rdoDL = null;
            member = null;
            members = null;
        }

        /// <summary>
        /// Appends the members of a personal distribution list, read through Redemption's
        /// SafeDistList wrapper, to memberAddresses.
        /// </summary>
        private static void ProcessSafePDLMembers(DistListItem outlookDL, ref string memberAddresses)
        {
            string entryID = outlookDL.EntryID;
            // Reads outlookDL.EntryID and Connect.Globals before the null checks below.
            RDODistListItem rdoDL = Connect.Globals.RDOSession.GetMessageFromID(entryID, _missing, _missing) as RDODistListItem;
            RDOAddressEntries oneOffMembers = rdoDL.OneOffMembers;
            RDOAddressEntry oneOffMember = null;
            // This loop only writes each one-off member's display type to debug output; it adds
            // nothing to memberAddresses.
            for (int i = 1; i <= oneOffMembers.Count; i++)
            {
                oneOffMember = oneOffMembers.Item(i);
                System.Diagnostics.Debug.WriteLine(oneOffMember.DisplayType.ToString());
                oneOffMember = null;
            }
            oneOffMember = null;
            rdoDL = null;
            oneOffMembers = null;
            DistListItem item = null;
            SafeDistList aDL = null;
            AddressEntry entry = null;
            AddressEntries members = null;
            SafeRecipient member = null;
            string separator = Properties.Resources.RecipientsSeparator;
            if (Connect.Globals != null)
            {
                if (outlookDL != null)
                {
                    try
                    {
                        aDL = RedemptionLoader.new_SafeDistList();
                        // The Safe wrapper needs the session's AuthKey before Item is assigned.
                        aDL.AuthKey = Connect.Globals.AuthKey;
                        aDL.Item = outlookDL;
                    }
                    catch (Exception exception)
                    {
                        Logger.LogException(exception, new object[] { exception.Message });
                        aDL = null;
                    }
                }
                if (aDL != null)
                {
                    try
                    {
                        // Members are read through SafeDistList, 1-based up to MemberCount
                        // inclusive.
                        int memberCount = aDL.MemberCount;
                        if (memberCount > 0)
                        {
                            for (int j = 1; j <= memberCount; j++)
                            {
                                member = aDL.GetMember(j);
                                entry = member.AddressEntry;
                                // The display type comes from each member's address entry, so a
                                // member with no entry throws and ends the loop through the catch
                                // below.
                                int displayType = entry.DisplayType;
                                if (displayType == Convert.ToInt32(OlDisplayType.olDistList))
                                {
                                    members = entry.Members as AddressEntries;
                                    ProcessMembers(members, ref memberAddresses);
                                }
                                else if (displayType == Convert.ToInt32(OlDisplayType.olPrivateDistList))
                                {
                                    string entryIdString = "";
                                    string memberID = entry.ID;
                                    entryIdString = memberID.Substring(DL_ID_START_INDEX, memberID.Length - DL_ID_LENGTH);
                                    item = (DistListItem)Connect.Globals.OlNameSpace.GetItemFromID(entryIdString, _missing);
                                    ProcessPDLMembers(item, ref memberAddresses);
                                }
                                else
                                {
                                    string address = "";
                                    address = entry.SMTPAddress;
                                    if (string.IsNullOrEmpty(address))
                                    {
                                        address = entry.Address;
                                    }
                                    memberAddresses = memberAddresses + separator + address;
                                }
                                entry = null;
                                member = null;
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // As in the other walkers, a failure keeps the addresses already appended.
                        Logger.LogException(exception, new object[] { exception.Message });
                    }
                }
            }
            item = null;
            aDL = null;
            entry = null;
            members = null;
            member = null;
        }

        /// <summary>
        /// Numeric display types as used by Redemption address entries. Distribution lists are 1
        /// and personal lists are 5.
        /// </summary>
        internal enum DisplayType
        {
            rdoAgent = 3,
            rdoDistList = 1,
            rdoForum = 2,
            rdoOrganization = 4,
            rdoPrivateDistList = 5,
            rdoRemoteUser = 6,
            rdoUser = 0
        }

        /// <summary>
        /// Icon index values for replied (0x105) and forwarded (0x106) messages.
        /// </summary>
        internal enum IconIndex
        {
            Forward = 0x106,
            Reply = 0x105,
            ReplyAll = 0x105
        }

        /// <summary>
        /// MAPI property type codes; each one forms the low word of a property tag. PT_MV_FLAG
        /// (0x1000) is ORed onto a base type to make it multi-valued.
        /// </summary>
        internal enum PropType
        {
            PT_BINARY = 0x102,
            PT_BOOLEAN = 11,
            PT_CURRENCY = 6,
            PT_DOUBLE = 5,
            PT_FLOAT = 4,
            PT_I2 = 2,
            PT_LONG = 3,
            PT_MV_FLAG = 0x1000,
            PT_STRING8 = 30,
            PT_SYSTIME = 0x40,
            PT_UNICODE = 0x1f
        }
        #region MAPI Properties
        #region MAPI Property Sets
        /// <summary>
        /// MAPI public string property set {00020329-0000-0000-C000-000000000046}
        /// </summary>
        internal const string PS_PUBLIC_STRINGS = "{00020329-0000-0000-C000-000000000046}";

        /// <summary>
        /// MAPI Calender/Appt property set {00062002-0000-0000-C000-000000000046}
        /// </summary>
        internal const string PS_APPT = "{00062002-0000-0000-C000-000000000046}";

        /// <summary>
        /// MAPI Tasks property set {00062003-0000-0000-C000-000000000046}
        /// </summary>
        internal const string PS_TASK = "{00062003-0000-0000-C000-000000000046}";

        /// <summary>
        /// MAPI Contacts property set {00062004-0000-0000-C000-000000000046}
        /// </summary>
        internal const string PS_CONTACT = "{00062004-0000-0000-C000-000000000046}";

        /// <summary>
        /// MAPI Distribution List property set {00062008-0000-0000-C000-000000000046}
        /// </summary>
        internal const string PS_OL_GENERAL = "{00062008-0000-0000-C000-000000000046}";

        /// <summary>
        /// MAPI Sticky Note property set {0006200E-0000-0000-C000-000000000046}
        /// </summary>
        internal const string PS_STICKY_NOTE = "{0006200E-0000-0000-C000-000000000046}";

        /// <summary>
        /// MAPI Journal property set {0006200A-0000-0000-C000-000000000046}
        /// </summary>
        internal const string PS_JOURNAL = "{0006200A-0000-0000-C000-000000000046}";

        /// <summary>
        /// MAPI GlobalObjectID property set
        /// </summary>
        internal const string PS_GLOBAL_OBJECT_ID = "{6ED8DA90-450B-101B-98DA-00AA003F1305}";
        #endregion MAPI Property Sets

        #region DASL Property Sets
        /// <summary>
        /// SchemaPath of MAPI public_strings property 
        /// </summary>
        internal const string DASL_PUBLIC_STRINGS = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/";
     
        /// <summary>
        /// SchemaPath of MAPI Tasks property set 
        /// </summary>
        internal const string DASL_TASKS = "http://schemas.microsoft.com/mapi/id/{00062003-0000-0000-C000-000000000046}/";

        /// <summary>
        /// SchemaPath of MAPI Appointments property set 
        /// </summary>
        internal const string DASL_APPTS = "http://schemas.microsoft.com/mapi/id/{00062002-0000-0000-C000-000000000046}/";

        /// <summary>
        /// Reference Id of MAPI percent complete
        /// </summary>
        internal const string PR_DASL_PERCENT_COMPLETE = "81020005";

        /// <summary>
        /// Reference Id of MAPI status
        /// </summary>
        internal const string PR_DASL_STATUS = "81010003";
       
        /// <summary>
        /// Reference Id of MAPI C CPITotaskComplete
        /// </summary>
        internal const string PR_DASL_COMPLETE = "811C000B";

        /// <summary>
        /// SchemaPath of MAPI Location
        /// </summary>
        internal const string PR_DASL_LOCATION = "urn:schemas:calendar:location";
      
        /// <summary>
        /// SchemaPath of MAPI start date
        /// </summary>
        internal const string PR_DASL_START = "urn:schemas:calendar:dtstart";
        
        /// <summary>
        /// SchemaPath of MAPI end date
        /// </summary>
        internal const string PR_DASL_END = "urn:schemas:calendar:dtend";
      
        /// <summary>
        /// SchemaPath of MAPI common start
        /// </summary>
        internal const string PR_DASL_COMMON_START = "http://schemas.microsoft.com/mapi/id/{00062008-0000-0000-C000-000000000046}/85160040";
      
        /// <summary>
        /// SchemaPath of MAPI common end
        /// </summary>
        internal const string PR_DASL_COMMON_END = "http://schemas.microsoft.com/mapi/id/{00062008-0000-0000-C000-000000000046}/85170040";
      
        /// <summary>
        /// SchemaPath of MAPI reminder
        /// </summary>
        internal const string PR_DASL_REMINDER_TIME = "urn:schemas:calendar:remindernexttime";
     
        /// <summary>
        /// SchemaPath of MAPI flagduedate
        /// </summary>
        internal const string PR_DASL_FLAG_DUE_BY = "urn:schemas:httpmail:reply-by";
     
        /// <summary>
        /// Reference Id of MAPI Invite Sent
        /// </summary>
        internal const string PR_DASL_INVITE_SENT = "8229000B";
     
        /// <summary>
        /// Reference Id of MAPI Response Status
        /// </summary>
        internal const string PR_DASL_RESPONSE_STATUS = "82180003";

        /// <summary>
        /// SchemaPath of MAPI outlook hide attachments
        /// </summary>
        internal const string PR_DASL_HIDE_ATTACHMENTS = "http://schemas.microsoft.com/mapi/id/{00062008-0000-0000-C000-000000000046}/8514000B";
      
        /// <summary>
        /// SchemaPath of MAPI junkemailmove stamp property
        /// </summary>
        internal const string PR_DASL_JUNK_MAIL_MOVE_STAMP = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/http://schemas.microsoft.com/exchange/junkemailmovestamp";

        /// <summary>
        /// SchemaPath of MAPI attachment content-id
        /// </summary>
        internal const string PR_DASL_ATTACH_CONTENT_ID = "urn:schemas:mailheader:content-id";
      
        /// <summary>
        /// SchemaPath of MAPI attachment MIME type
        /// </summary>
        internal const string PR_DASL_ATTACH_MIME_TAG = "http://schemas.microsoft.com/mapi/proptag/0x370E001E";
      
        /// <summary>
        /// SchemaPath of MAPI MinoZo custom property
        /// </summary>
        internal const string PR_DASL_MINOZO_USERPROP_TAG = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/PribeDexSentMail/0x0000001F";

        /// <summary>
        /// SchemaPath of MAPI MinoZo custom property ANSI
        /// </summary>
        internal const string PR_DASL_MINOZO_USERPROP_TAG_ANSI = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/PribeDexSentMail/0x0000001E";

        /// <summary>
        /// SchemaPath of MAPI normalized_subject
        /// </summary>
        internal const string PR_DASL_NORMALIZED_SUBJECT = "http://schemas.microsoft.com/mapi/proptag/0x0E1D001F";
        
        /// <summary>
        /// SchemaPath of MAPI messages conversation index
        /// </summary>
        internal const string PR_DASL_CONVERSATION_INDEX = "urn:schemas:mailheader:thread-index";
      
        /// <summary>
        /// SchemaPath of MAPI attachment content data
        /// </summary>
        internal const string PR_DASL_ATTACH_DATA_BIN = "http://schemas.microsoft.com/mapi/proptag/0x37010102";
        #endregion DASL Property Sets

        #region MAPI Property Sets
        /// <summary>
        /// The property that indicates the last verb that was executed on a message.
        /// </summary>
        internal const int PR_LAST_VERB_EXECUTED = 276889603;

        /// <summary>
        /// The property that indicates the time when a verb is executed on a message. This property is correlated with the 
        /// PR_LAST_VERB_EXECUTED property to indicate the time that the last verb was executed. 
        /// </summary>
        internal const int PR_LAST_VERB_EXECUTION_TIME = 276955200;

        /// <summary>
        /// Value to specify outlook forward last verb execution value
        /// </summary>
        internal const int EXCHIVERB_FORWARD = 104;
      
        /// <summary>
        /// Value to specify outlook reply to all last verb execution value
        /// </summary>
        internal const int EXCHIVERB_REPLYTOALL = 103;
      
        /// <summary>
        /// Value to specify outlook reply to sender last verb execution value
        /// </summary>
        internal const int EXCHIVERB_REPLYTOSENDER = 102;
      
        /// <summary>
        /// MAPI Unmodified flag
        /// </summary>
        internal const int PR_UNMODIFIED_FLAG = 2;
      
        /// <summary>
        /// MAPI addrtype
        /// </summary>
        internal const int PR_ADDRTYPE = 805437470;
       
        /// <summary>
        /// MAPI account
        /// </summary>
        internal const int PR_ACCOUNT = 973078558;
      
        /// <summary>
        /// MAPI subject
        /// </summary>
        internal const int PR_SUBJECT = 3604510;
       
        /// <summary>
        /// MAPI normalized subject
        /// </summary>
        internal const int PR_NORMALIZED_SUBJECT_W = 236781599;
      
        /// <summary>
        /// MAPI longterm entryid from table
        /// </summary>
        internal const int PR_LONGTERM_ENTRYID_FROM_TABLE = 1718616322;
       
        /// <summary>
        /// MAPI entryid
        /// </summary>
        internal const int PR_ENTRYID = 268370178;
      
        /// <summary>
        /// MAPI Last modification time
        /// </summary>
        internal const int PR_LAST_MODIFICATION_TIME = 805830720;
       
        /// <summary>
        /// MAPI change key
        /// </summary>
        internal const int PR_CHANGE_KEY = 1709310210;
       
        /// <summary>
        /// MAPI last modifier name
        /// </summary>
        internal const int PR_LAST_MODIFIER_NAME = 1073348638;
      
        /// <summary>
        /// MAPI Delivery time
        /// </summary>
        internal const int PR_MESSAGE_DELIVERY_TIME = 235274304;
      
        /// <summary>
        /// MAPI Message size
        /// </summary>
        internal const int PR_MESSAGE_SIZE = 235405315;
       
        /// <summary>
        /// MAPI Message sensitivity
        /// </summary>
        internal const int PR_SENSITIVITY = 3538947;
      
        /// <summary>
        /// MAPI Message class
        /// </summary>
        internal const int PR_MESSAGE_CLASS = 1703966;
      
        /// <summary>
        /// MAPI Message importance
        /// </summary>
        internal const int PR_IMPORTANCE = 1507331;
      
        /// <summary>
        /// MAPI response requested
        /// </summary>
        internal const int PR_RESPONSE_REQUESTED = 6488075;
      
        /// <summary>
        /// MAPI body
        /// </summary>
        internal const int PR_BODY = 268435486;
      
        /// <summary>
        /// MAPI named properties
        /// </summary>
        internal const int PR_HAS_NAMED_PROPERTIES = 1716125707;
      
        /// <summary>
        /// MAPI conversation topic
        /// </summary>
        internal const int PR_CONVERSATION_TOPIC = 7340062;
      
        /// <summary>
        /// MAPI Internet message ID
        /// </summary>
        internal const int PR_INTERNET_MESSAGE_ID = 271908894;
      
        /// <summary>
        /// MAPI Record Key
        /// </summary>
        internal const int PR_RECORD_KEY = 267976962;
      
        /// <summary>
        /// MAPI has attachments flag
        /// </summary>
        internal const int PR_HASATTACH = 236650507;

        /// <summary>
        /// SchemaPath of MAPI hasattachments
        /// </summary>
        internal const string PR_HASATTACH_DASL = "http://schemas.microsoft.com/mapi/proptag/0x0E1B000B";
       
        /// <summary>
        /// MAPI message flags
        /// </summary>
        internal const int PR_MESSAGE_FLAGS = 235339779;
      
        /// <summary>
        /// MAPI sender email address
        /// </summary>
        internal const int PR_SENDER_EMAIL_ADDRESS = 203358238;
       
        /// <summary>
        /// MAPI icon index
        /// </summary>
        internal const int PR_ICON_INDEX = 276824067;
      
        /// <summary>
        /// MAPI transport message headers
        /// </summary>
        internal const int PR_TRANSPORT_MESSAGE_HEADERS = 8192031;
       
        /// <summary>
        /// MAPI message to me
        /// </summary>
        internal const int PR_MESSAGE_TO_ME = 5701643;
      
        /// <summary>
        /// MAPI sender name
        /// </summary>
        internal const int PR_SENDER_NAME = 203030558;
       
        /// <summary>
        /// MAPI client submit time
        /// </summary>
        internal const int PR_CLIENT_SUBMIT_TIME = 3735616;
      
        /// <summary>
        /// MAPI e-mail address, must be of type String.
        /// </summary>
        internal const int PR_EMAIL = 972947486;
      
        /// <summary>
        /// MAPI to specify whether item is flagged or not
        /// </summary>
        internal const int PR_FLAG_STATUS = 277872643;
      
        /// <summary>
        /// MAPI flag icon
        /// </summary>
        internal const int PR_FLAG_ICON = 278200323;
      
        /// <summary>
        /// MAPI x.400 proxy addresses.
        /// </summary>
        internal const int PR_EMS_AB_PROXY_ADDRESSES = -2146496482;
       
        /// <summary>
        /// MAPI received by name
        /// </summary>
        internal const int PR_RECEIVED_BY_NAME = 4194334;
      
        /// <summary>
        /// MAPI display to
        /// </summary>
        internal const int PR_DISPLAY_TO = 235143198;
      
        /// <summary>
        /// MAPI display cc
        /// </summary>
        internal const int PR_DISPLAY_CC = 235077662;
      
        /// <summary>
        /// MAPI display bcc
        /// </summary>
        internal const int PR_DISPLAY_BCC = 235012126;
      
        /// <summary>
        /// MAPI property prefix
        /// </summary>
        internal const int PR_DISPLAY_NAME_PREFIX = 977600542;
      
        /// <summary>
        /// MAPI display name
        /// </summary>
        internal const int PR_DISPLAY_NAME = 805371934;
      
        /// <summary>
        /// MAPI Given Name
        /// </summary>
        internal const int PR_GIVEN_NAME = 973471774;
      
        /// <summary>
        /// MAPI middle name
        /// </summary>
        internal const int PR_MIDDLE_NAME = 977535006;
      
        /// <summary>
        /// MAPI Surname
        /// </summary>
        internal const int PR_SURNAME = 974192670;
      
        /// <summary>
        /// MAPI Generation
        /// </summary>
        internal const int PR_GENERATION = 973406238;
      
        /// <summary>
        /// MAPI mobile telephone number
        /// </summary>
        internal const int PR_MOBILE_TELEPHONE_NUMBER = 974913566;
      
        /// <summary>
        /// MAPI radio telephone number
        /// </summary>
        internal const int PR_RADIO_TELEPHONE_NUMBER = 974979102;
      
        /// <summary>
        /// MAPI pager telephone number
        /// </summary>
        internal const int PR_PAGER_TELEPHONE_NUMBER = 975241246;
      
        /// <summary>
        /// MAPI business telephone number
        /// </summary>
        internal const int PR_BUSINESS_TELEPHONE_NUMBER = 973602846;
      
        /// <summary>
        /// MAPI business2 telephone number
        /// </summary>
        internal const int PR_BUSINESS2_TELEPHONE_NUMBER = 974848030;
      
        /// <summary>
        /// MAPI business fax
        /// </summary>
        internal const int PR_BUSINESS_FAX_NUMBER = 975437854;
      
        /// <summary>
        /// MAPI business home page
        /// </summary>
        internal const int PR_BUSINESS_HOME_PAGE = 978386974;
      
        /// <summary>
        /// MAPI personal home page
        /// </summary>
        internal const int PR_PERSONAL_HOME_PAGE = 978321438;
      
        /// <summary>
        /// MAPI FTP site
        /// </summary>
        internal const int PR_FTP_SITE = 978059294;
      
        /// <summary>
        /// MAPI home phone number
        /// </summary>
        internal const int PR_HOME_TELEPHONE_NUMBER = 973668382;
      
        /// <summary>
        /// MAPI home phone number
        /// </summary>
        internal const int PR_HOME2_TELEPHONE_NUMBER = 976158750;
      
        /// <summary>
        /// MAPI home fax number
        /// </summary>
        internal const int PR_HOME_FAX_NUMBER = 975503390;
      
        /// <summary>
        /// MAPI other phone number
        /// </summary>
        internal const int PR_OTHER_TELEPHONE_NUMBER = 975110174;
      
        /// <summary>
        /// MAPI home address city
        /// </summary>
        internal const int PR_HOME_ADDRESS_CITY = 978911262;
      
        /// <summary>
        /// MAPI home personal address
        /// </summary>
        internal const int PR_HOME_ADDRESS_COUNTRY = 978976798;
      
        /// <summary>
        /// MAPI home personal address
        /// </summary>
        internal const int PR_HOME_ADDRESS_POSTAL_CODE = 979042334;
      
        /// <summary>
        /// MAPI home personal address
        /// </summary>
        internal const int PR_HOME_ADDRESS_POST_OFFICE_BOX = 979238942;
    
        /// <summary>
        /// MAPI home personal address
        /// </summary>
        internal const int PR_HOME_ADDRESS_STATE_OR_PROVINCE = 979107870;
      
        /// <summary>
        /// MAPI home personal address
        /// </summary>
        internal const int PR_HOME_ADDRESS_STREET = 979173406;
      
        /// <summary>
        /// MAPI other address
        /// </summary>
        internal const int PR_OTHER_ADDRESS_CITY = 979304478;
      
        /// <summary>
        /// MAPI other address
        /// </summary>
        internal const int PR_OTHER_ADDRESS_COUNTRY = 979370014;
      
        /// <summary>
        /// MAPI other address
        /// </summary>
        internal const int PR_OTHER_ADDRESS_POSTAL_CODE = 979435550;
      
        /// <summary>
        /// MAPI other address
        /// </summary>
        internal const int PR_OTHER_ADDRESS_POST_OFFICE_BOX = 979632158;
      
        /// <summary>
        /// MAPI other address
        /// </summary>
        internal const int PR_OTHER_ADDRESS_STATE_OR_PROVINCE = 979501086;
    
        /// <summary>
        /// MAPI other address
        /// </summary>
        internal const int PR_OTHER_ADDRESS_STREET = 979566622;
      
        /// <summary>
        /// MAPI title
        /// </summary>
        internal const int PR_TITLE = 974585886;
      
        /// <summary>
        /// MAPI company name
        /// </summary>
        internal const int PR_COMPANY_NAME = 974520350;
      
        /// <summary>
        /// MAPI department name
        /// </summary>
        internal const int PR_DEPARTMENT_NAME = 974651422;
      
        /// <summary>
        /// MAPI office location
        /// </summary>
        internal const int PR_OFFICE_LOCATION = 974716958;
      
        /// <summary>
        /// MAPI First.Last name of the manager
        /// </summary>
        internal const int PR_MANAGER_NAME = 978190366;
      
        /// <summary>
        /// MAPI assistant
        /// </summary>
        internal const int PR_ASSISTANT = 976224286;
      
        /// <summary>
        /// MAPI assistant phone number
        /// </summary>
        internal const int PR_ASSISTANT_TELEPHONE_NUMBER = 976093214;
      
        /// <summary>
        /// MAPI phone number
        /// </summary>
        internal const int PR_CALLBACK_TELEPHONE_NUMBER = 973209630;
      
        /// <summary>
        /// MAPI phone number
        /// </summary>
        internal const int PR_CAR_TELEPHONE_NUMBER = 975044638;
      
        /// <summary>
        /// MAPI phone number
        /// </summary>
        internal const int PR_COMPANY_MAIN_PHONE_NUMBER = 978780190;
      
        /// <summary>
        /// MAPI phone number
        /// </summary>
        internal const int PR_ISDN_NUMBER = 976027678;
      
        /// <summary>
        /// MAPI phone number
        /// </summary>
        internal const int PR_PRIMARY_FAX_NUMBER = 975372318;
      
        /// <summary>
        /// MAPI phone number
        /// </summary>
        internal const int PR_PRIMARY_TELEPHONE_NUMBER = 974782494;
      
        /// <summary>
        /// MAPI phone number
        /// </summary>
        internal const int PR_TELEX_NUMBER = 975962142;
      
        /// <summary>
        /// MAPI phone number
        /// </summary>
        internal const int PR_TTYTDD_PHONE_NUMBER = 977993758;
      
        /// <summary>
        /// MAPI profession
        /// </summary>
        internal const int PR_PROFESSION = 977666078;
      
        /// <summary>
        /// MAPI nickname
        /// </summary>
        internal const int PR_NICKNAME = 978255902;
      
        /// <summary>
        /// MAPI birth day
        /// </summary>
        internal const int PR_BIRTHDAY = 977403968;
      
        /// <summary>
        /// MAPI spouse name
        /// </summary>
        internal const int PR_SPOUSE_NAME = 977797150;
      
        /// <summary>
        /// MAPI wedding anniversary day
        /// </summary>
        internal const int PR_WEDDING_ANNIVERSARY = 977338432;
      
        /// <summary>
        /// MAPI computer network name
        /// </summary>
        internal const int PR_COMPUTER_NETWORK_NAME = 977862686;
      
        /// <summary>
        /// MAPI children names
        /// </summary>
        internal const int PR_CHILDRENS_NAMES = 978849822;
      
        /// <summary>
        /// MAPI customer id
        /// </summary>
        internal const int PR_CUSTOMER_ID = 977928222;
      
        /// <summary>
        /// MAPI gender indicator
        /// </summary>
        internal const int PR_GENDER = 978124802;
      
        /// <summary>
        /// MAPI government id number
        /// </summary>
        internal const int PR_GOVERNMENT_ID_NUMBER = 973537310;
      
        /// <summary>
        /// MAPI hobbies
        /// </summary>
        internal const int PR_HOBBIES = 977469470;
      
        /// <summary>
        /// MAPI language
        /// </summary>
        internal const int PR_LANGUAGE = 973864990;
      
        /// <summary>
        /// MAPI location
        /// </summary>
        internal const int PR_LOCATION = 973930526;
      
        /// <summary>
        /// MAPI Organization ID Number
        /// </summary>
        internal const int PR_ORGANIZATIONAL_ID_NUMBER = 974127134;

        /// <summary>
        /// Outlook property to get the attachment photo
        /// </summary>
        internal const int PR_ATTACHMENT_CONTACTPHOTO = 2147418123;

        /// <summary>
        /// MAPI conversation start date
        /// </summary>
        internal const int PR_START_DATE = 6291520;
      
        /// <summary>
        /// MAPI conversation end date
        /// </summary>
        internal const int PR_END_DATE = 6357056;
      
        /// <summary>
        /// MAPI MAPI recipients flags.
        /// </summary>
        internal const long PR_RECIPIENT_FLAGS = 1432158211L;
      
        /// <summary>
        /// MAPI renditions entry ID 
        /// </summary>
        internal const int PR_ADDITIONAL_REN_ENTRYIDS = 0x36d81102;
      
        /// <summary>
        /// MAPI attachment data
        /// </summary>
        internal const int PR_ATTACH_DATA_BIN = 922812674;
      
        /// <summary>
        /// MAPI attachment MIME tag
        /// </summary>
        internal const int PR_ATTACH_MIME_TAG = 923664414;
      
        /// <summary>
        /// MAPI flag to specify hidden attachment
        /// </summary>
        internal const int PR_ATTACHMENT_HIDDEN = 2147352587;
      
        /// <summary>
        /// MAPI attachment content ID
        /// </summary>
        internal const int PR_ATTACH_CONTENT_ID = 923926558;
      
        /// <summary>
        /// MAPI property to specify Outlook inline attachment
        /// </summary>
        internal const int PR_RENDERING_POSITION = 923467779;
      
        /// <summary>
        /// SchemaPath of MAPI Microsoft Link ID
        /// </summary>
        internal const int PR_ATTACHMENT_LINKID = 2147090435;
      
        /// <summary>
        /// MAPI Attachment extension
        /// </summary>
        internal const int PR_ATTACH_EXTENSION = 922943518;
      
        /// <summary>
        /// MAPI Attachment content location
        /// </summary>
        internal const int PR_ATTACH_CONTENT_LOCATION = 923992094;
      
        /// <summary>
        /// MAPI Attachment method
        /// </summary>
        internal const int PR_ATTACH_METHOD = 923074563;
      
        /// <summary>
        /// MAPI Attachment flags
        /// </summary>
        internal const int PR_ATTACH_FLAGS = 924057603;
      
        /// <summary>
        /// MAPI Attachment flags
        /// </summary>
        internal const int PR_ATTACHMENT_FLAGS = 2147287043;
      
        /// <summary>
        /// Outlook item level icon - PR_Hide_Item_Attachments
        /// </summary>
        internal const int PR_Hide_Item_Attachments = 34068;
      
        /// <summary>
        /// Email Address - SMTP
        /// </summary>
        internal const int PR_Contact_EmailAddress1 = 32899;
      
        /// <summary>
        /// Email display name
        /// </summary>
        internal const int PR_Contact_EmailDisplay1 = 32896;
      
        /// <summary>
        /// Email original display name
        /// </summary>
        internal const int PR_Contact_EmailOriginalDisplay1 = 32900;
       
        /// <summary>
        /// Email Entry ID
        /// </summary>
        internal const int PR_Contact_EmailEntryID1 = 32901;
      
        /// <summary>
        /// Email Address - SMTP
        /// </summary>
        internal const int PR_Contact_EmailAddress2 = 32915;
       
        /// <summary>
        /// Email display name
        /// </summary>
        internal const int PR_Contact_EmailDisplay2 = 32912;
      
        /// <summary>
        /// Email original display name
        /// </summary>
        internal const int PR_Contact_EmailOriginalDisplay2 = 32916;
      
        /// <summary>
        /// Email Entry ID
        /// </summary>
        internal const int PR_Contact_EmailEntryID2 = 32917;
      
        /// <summary>
        /// Email Address - SMTP
        /// </summary>
        internal const int PR_Contact_EmailAddress3 = 32931;
      
        /// <summary>
        /// Email display name
        /// </summary>
        internal const int PR_Contact_EmailDisplay3 = 32928;
      
        /// <summary>
        /// Email original display name
        /// </summary>
        internal const int PR_Contact_EmailOriginalDisplay3 = 32932;
      
        /// <summary>
        /// Email Entry ID
        /// </summary>
        internal const int PR_Contact_EmailEntryID3 = 32933;
      
        /// <summary>
        /// Email Type
        /// </summary>
        internal const int PR_Contact_EmailType1 = 32898;
      
        /// <summary>
        /// Email Type
        /// </summary>
        internal const int PR_Contact_EmailType2 = 32914;
      
        /// <summary>
        /// Email Type
        /// </summary>
        internal const int PR_Contact_EmailType3 = 32930;
      
        /// <summary>
        /// SchemaPath of MAPI Microsoft user field-1
        /// </summary>
        internal const int PR_Contact_UserField1 = 32847;
      
        /// <summary>
        /// SchemaPath of MAPI Microsoft user field-2
        /// </summary>
        internal const int PR_Contact_UserField2 = 32848;
      
        /// <summary>
        /// SchemaPath of MAPI Microsoft user field-3
        /// </summary>
        internal const int PR_Contact_UserField3 = 32849;
      
        /// <summary>
        /// SchemaPath of MAPI Microsoft user field-4
        /// </summary>
        internal const int PR_Contact_UserField4 = 32850;
      
        /// <summary>
        /// SchemaPath of MAPI Microsoft contact street
        /// </summary>
        internal const int PR_Contact_Street = 32837;
      
        /// <summary>
        /// SchemaPath of MAPI Microsoft contact city
        /// </summary>
        internal const int PR_Contact_City = 32838;
      
        /// <summary>
        /// SchemaPath of MAPI Microsoft contact state
        /// </summary>
        internal const int PR_Contact_State = 32839;
      
        /// <summary>
        /// SchemaPath of MAPI Microsoft contact zip
        /// </summary>
        internal const int PR_Contact_Zip = 32840;
      
        /// <summary>
        /// SchemaPath of MAPI Microsoft contact country
        /// </summary>
        internal const int PR_Contact_Country = 32841;
      
        /// <summary>
        /// SchemaPath of MAPI Microsoft home address
        /// </summary>
        internal const int PR_Contact_HomeAddress = 32794;
      
        /// <summary>
        /// SchemaPath of MAPI Microsoft business address
        /// </summary>
        internal const int PR_Contact_BusAddress = 32795;
     
        /// <summary>
        /// Business Address City
        /// </summary>
        internal const int PR_Contact_BusinessAddressCity = 32838;
       
        /// <summary>
        /// Business Address Street
        /// </summary>
        internal const int PR_Contact_BusinessAddressStreet = 32837;
      
        /// <summary>
        /// Business Address State
        /// </summary>
        internal const int PR_Contact_BusinessAddressState = 32839;
      
        /// <summary>
        /// Business Address Country
        /// </summary>
        internal const int PR_Contact_BusinessAddressCountry = 32841;
      
        /// <summary>
        /// Business Address Postalcode
        /// </summary>
        internal const int PR_Contact_BusinessAddressPostalCode = 32840;
      
        /// <summary>
        /// Business Address Post office Box
        /// </summary>
        internal const int PR_Contact_BusinessAddressPostOfficeBox = 32842;
      
        /// <summary>
        /// SchemaPath of MAPI Microsoft selected mailing address
        /// </summary>
        internal const int PR_Contact_SelectedMailingAddress = 32802;
      
        /// <summary>
        /// SchemaPath of MAPI Microsoft contact full name
        /// </summary>
        internal const int PR_Contact_Full_Name = 32773;
      
        /// <summary>
        /// Show Selected File as Field In Contact
        /// </summary>
        internal const int PR_Contact_FileAs = 32773;
      
        /// <summary>
        /// Show Selected File as Field In Contact Flag
        /// </summary>
        internal const int PR_Contact_FileAsFlag = 32774;
       
        /// <summary>
        /// MAPI Keywords property
        /// </summary>
        internal const string PR_Contact_Categories = "Keywords";

        /// <summary>
        /// SchemaPath of MAPI Microsoft Contact Address Book List
        /// </summary>
        internal const int PR_Contact_AddressBookList = 32808;
      
        /// <summary>
        /// SchemaPath of MAPI Microsoft Contact Address Book Type
        /// </summary>
        internal const int PR_Contact_AddressBookType = 32809;
      
        /// <summary>
        /// SchemaPath of MAPI Microsoft Contact Private
        /// </summary>
        internal const int PR_Contact_Private = 34054;

        /// <summary>
        /// SchemaPath of MAPI Microsoft personal website address
        /// </summary>
        internal const int PR_Contact_WebPage = 32811;
      
        /// <summary>
        /// SchemaPath of MAPI Microsoft IM address
        /// </summary>
        internal const int PR_Contact_IMAddress = 32866;
      
        /// <summary>
        /// SchemaPath of MAPI Microsoft internet free/busy address
        /// </summary>
        internal const int PR_Contact_InternetFreeBusyAddress = 32984;

        /// <summary>
        /// Contact Reminder Time
        /// </summary>
        internal const int PR_Contact_ReminderTime = 34050;
      
        /// <summary>
        /// Alternate Calendar Sender
        /// </summary>
        internal const int MAPI_ALT_SENDER = 34177;
      
        /// <summary>
        /// SchemaPath of Send Representing Entry-ID
        /// </summary>
        internal const int PR_SENT_REPRESENTING_ENTRYID = 4260098;
      
        /// <summary>
        /// SchemaPath of Send Representing Name
        /// </summary>
        internal const int PR_SENT_REPRESENTING_NAME = 4325406;
      
        /// <summary>
        /// SchemaPath of Send Representing Email Address
        /// </summary>
        internal const int PR_SENT_REPRESENTING_EMAIL_ADDRESS = 6619166;
      
        /// <summary>
        /// SchemaPath of Send Representing Address Type
        /// </summary>
        internal const int PR_SENT_REPRESENTING_ADDRTYPE = 6553630;

        /// <summary>
        /// Store Container class
        /// </summary>
        internal const int PR_CONTAINER_CLASS = 907214878;
      
        /// <summary>
        /// Folder Creation time
        /// </summary>
        internal const int PR_CREATION_TIME = 805765184;
      
        /// <summary>
        /// Folder xview info for default view
        /// </summary>
        internal const int PR_FOLDER_XVIEWINFO_E = 920649986;
      
        /// <summary>
        /// Folder view flags
        /// </summary>
        internal const int PR_FOLDER_VIEWFLAGS = 920715267;
      
        /// <summary>
        /// Folder default view Entryid
        /// </summary>
        internal const int PR_DEFAULT_VIEW_ENTRYID = 907411714;
      
        /// <summary>
        /// Additional properties to folder user properties
        /// </summary>
        internal const int PR_USERFIELDS = 920846594;

        /// <summary>
        /// Store support mask
        /// </summary>
        internal const int PR_STORE_SUPPORT_MASK = 873267203;
      
        /// <summary>
        /// Store valid stream for Non ASCII(Unicode)
        /// </summary>
        internal const int STORE_UNICODE_OK = 262144;

        /// <summary>
        /// SchemaPath of MAPI email address.
        /// </summary>
        internal const int PR_EMAIL_ADDRESS = 805503006;
      
        /// <summary>
        /// SchemaPath of MAPI smtp address.
        /// </summary>
        internal const int PR_SMTP_ADDRESS = 972947486;

        /// <summary>
        /// SchemaPath of MAPI smtp address.
        /// </summary>
        internal const string PR_SMTP_ADDRESS_DASL = "http://schemas.microsoft.com/mapi/proptag/0x39FE001E";
       
        /// <summary>
        /// SchemaPath of MAPI Percent complete.
        /// </summary>
        internal const int PR_Task_PercentComplete = 33026;
       
        /// <summary>
        /// SchemaPath of MAPI C CPITotaskComplete.
        /// </summary>
        internal const int PR_Task_Complete = 33052;
       
        /// <summary>
        /// SchemaPath of MAPI Date Completed.
        /// </summary>
        internal const int PR_Task_DateCompleted = 33039;
       
        /// <summary>
        /// SchemaPath of MAPI Task Start Date.
        /// </summary>
        internal const int PR_Task_StartDate = 33028;
       
        /// <summary>
        /// SchemaPath of MAPI Task Due Date.
        /// </summary>
        internal const int PR_Task_DueDate = 33029;
       
        /// <summary>
        /// SchemaPath of MAPI Is Recurring flag.
        /// </summary>
        internal const int PR_Task_IsRecurring = 33062;
       
        /// <summary>
        /// SchemaPath of MAPI Task Status.
        /// </summary>
        internal const int PR_Task_Status = 33025;
       
        /// <summary>
        /// SchemaPath of MAPI Contacts.
        /// </summary>
        internal const int PR_Task_Contacts = 34106;
        #endregion MAPI Property Sets

        #region APPOINTMENT
        /// <summary>
        /// SchemaPath of MAPI appointment start time
        /// </summary>
        internal const int PR_Appt_Start = 33293;
      
        /// <summary>
        /// SchemaPath of MAPI appointment end time
        /// </summary>
        internal const int PR_Appt_End = 33294;
      
        /// <summary>
        /// SchemaPath of MAPI appointment is of type all day event
        /// </summary>
        internal const int PR_Appt_AllDayEvent = 33301;
      
        /// <summary>
        /// SchemaPath of MAPI appointment is of type recurring
        /// </summary>
        internal const int PR_Appt_IsRecurring = 33315;
      
        /// <summary>
        /// SchemaPath of MAPI appointment busy status type
        /// </summary>
        internal const int PR_Appt_BusyStatus = 33285;
      
        /// <summary>
        /// SchemaPath of MAPI appointment recurrence type
        /// </summary>
        internal const int PR_Appt_RecurrenceType = 33329;
        #endregion APPOINTMENT

        /// <summary>
        /// SchemaPath of MAPI appointment location
        /// </summary>
        internal const int PR_Appt_Location = 33288;

        #region MAPI Property Values
        /// <summary>
        /// SchemaPath of MAPI Property Type, must be of type String.
        /// </summary>
        internal const int PT_STRING8 = 30;
       
        /// <summary>
        /// SchemaPath of MAPI Property Type, must be of type String.
        /// </summary>
        internal const int PT_UNICODE = 31;
       
        /// <summary>
        /// SchemaPath of MAPI Property Type, must be of type DateTime.
        /// </summary>
        internal const int PT_SYSTIME = 64;
       
        /// <summary>
        /// SchemaPath of MAPI Property Type, must be of type Int64.
        /// </summary>
        internal const int PT_LONG = 3;
       
        /// <summary>
        /// SchemaPath of MAPI Property Type, must be of type Int32.
        /// </summary>
        internal const int PT_I2 = 2;
       
        /// <summary>
        /// SchemaPath of MAPI Property Type, must be of type Double.
        /// </summary>
        internal const int PT_DOUBLE = 5;
       
        /// <summary>
        /// SchemaPath of MAPI Property Type, must be of type Boolean.
        /// </summary>
        internal const int PT_BOOLEAN = 11;
       
        /// <summary>
        /// SchemaPath of MAPI Property Type, must be of type byte array.
        /// </summary>
        internal const int PT_BINARY = 258;
       
        /// <summary>
        /// SchemaPath of MAPI Property Type, must be of type Currency.
        /// </summary>
        internal const int PT_CURRENCY = 6;
       
        /// <summary>
        /// SchemaPath of MAPI Property Type, must be of type Float.
        /// </summary>
        internal const int PT_FLOAT = 4;

        /// <summary>
        /// SchemaPath of MAPI Property Type, must be of type array.
        /// </summary>
        internal const int PT_MV_FLAG = 4096;
        #endregion MAPI Proeprty Values

        #region MIME or Plain Text
        /// <summary>
        /// SchemaPath of MAPI override inet mail format value.
        /// </summary>
        internal const int PR_InetMailOverrideFormat = 1493303299;
       
        /// <summary>
        /// SchemaPath of MAPI Encoding Preference Flag value.
        /// </summary>
        internal const int ENCODING_PREFERENCE = 131072;
       
        /// <summary>
        /// SchemaPath of MAPI Encoding TEXT HTML Flag.
        /// </summary>
        internal const int BODY_ENCODING_TEXT_AND_HTML = 1048576;
       
        /// <summary>
        /// SchemaPath of MAPI message conversation mime content flag.
        /// </summary>
        internal const int ENCODING_MIME = 262144;
       
        /// <summary>
        /// SchemaPath of MAPI message editor format.
        /// </summary>
        internal const int PR_MSG_EDITOR_FORMAT = 1493762051;
       
        /// <summary>
        /// SchemaPath of MAPI message Body Format Plain Text.
        /// </summary>
        internal const int EDITOR_FORMAT_PLAINTEXT = 1;
       
        /// <summary>
        /// SchemaPath of MAPI message Body Format HTML.
        /// </summary>
        internal const int EDITOR_FORMAT_HTML = 2;
      
        /// <summary>
        /// SchemaPath of MAPI Use TNEF property.
        /// </summary>
        internal const string UseTNEF = "http://schemas.microsoft.com/mapi/id/{00062008-0000-0000-C000-000000000046}/8582000B";
        #endregion MIME or Plain Text

        #region MAPI MDBAccess Flags
        /// <summary>
        /// MAPI_NO_CACHE flag-value
        /// </summary>
        internal const int MAPI_NO_CACHE = 512;
       
        /// <summary>
        /// MAPI_BEST_ACCESS flag-value
        /// </summary>
        internal const int MAPI_BEST_ACCESS = 16;
        #endregion MAPI MDBAccess Flags
        #endregion MAPI Propertied
    }
}
