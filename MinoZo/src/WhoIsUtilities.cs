/*
 * Helper routines behind the domain age lookup: picking a whois server for a TLD, parsing whois
 * replies, turning a creation date into age text and a category, normalising host names, and
 * keeping the per-domain whois cache. The cache is Connect.Globals.WhoIsDataList. GetWhoIsDataFile
 * loads it, and SaveWhoIsDataFile rewrites it in full whenever an entry is added or an expired one
 * is removed. Expired entries are dropped only when IsInWhoIsDataInfoList comes across them. The
 * TLD lists and creation-date prefixes also come from Connect.Globals and are only read here.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Security;
using System.Security.Permissions;
using System.Linq;
using System.Globalization;
using System.IO;
using System.Text;

namespace MinoZo
{
  internal class WhoIsUtilities
  {
    ///Sets the serverName based on data compiled in addon utilities.
    internal static string SetWhoIsServer(string topleveldomain, out DomainAgeList domainAgeList)
    {
      string returnString = "";
      domainAgeList = DomainAgeList.Other;
      try
      {
        Domains domain = Connect.Globals.domainsList.Find(x => x._TLD.Equals(topleveldomain, StringComparison.InvariantCultureIgnoreCase));

        if (domain != null)
        {
          returnString = domain._WhoIs;
          if (!string.IsNullOrEmpty(returnString))
            domainAgeList = DomainAgeList.Popular;
        }
        else
        {
          domain = Connect.Globals.abuseList.Find(x => x._TLD.Equals(topleveldomain, StringComparison.InvariantCultureIgnoreCase));
          if (domain != null)
          {
            returnString = domain._WhoIs;
            domainAgeList = DomainAgeList.Abused;
          }
          else
          {
            domain = Connect.Globals.otherDomainsList.Find(x => x._TLD.Equals(topleveldomain, StringComparison.InvariantCultureIgnoreCase));
            if (domain != null)
            {
              returnString = domain._WhoIs;
              if (!string.IsNullOrEmpty(returnString))
                domainAgeList = DomainAgeList.Standard;
            }
          }
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, ex.Message);
        returnString = "";
      }
      return returnString;
    }
    /// <summary>
    /// Returns the text after the colon on the first line that starts with the WhoIsAttribute
    /// resource, trimmed and lower-cased. Returns empty when no line qualifies.
    /// </summary>
    internal static string GetWhoIsServerFromTLDData(string tldData)
    {
      string result = "";
      try
      {
        if (!string.IsNullOrEmpty(tldData))
        {
          string[] lines = tldData.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
          if (lines.Length > 0)
          {
            foreach (string line in lines)
            {
              string trimmedLine = line.Trim();
              if (trimmedLine.StartsWith(MinoZo.Properties.Resources.WhoIsAttribute, StringComparison.InvariantCultureIgnoreCase))
              {
                int index = trimmedLine.IndexOf(":");
                // If the first colon lies inside the prefix itself, the line is skipped rather
                // than split there.
                if (index >= (MinoZo.Properties.Resources.WhoIsAttribute.Length))
                {
                  result = trimmedLine.Substring(index + 1);
                  result = result.Trim();
                  result = result.ToLowerInvariant();
                  break;
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, ex.Message);
        result = "";
      }
      return result;
    }
    
    /// <summary>
    /// Tests one whois line against each prefix in Connect.Globals.domainCreationList, and on the
    /// first match parses the rest of the line as a date. Returns the age text, or empty if no
    /// prefix matches or the date does not parse. In those cases creationDate is DateTime.MinValue.
    /// </summary>
    internal static string GetCreationDateFromWhoIsData(string line, out Ages domainAge, out DateTime creationDate)
    {
      DateTime dated = DateTime.MinValue;
      string result = "";
      domainAge = Ages.warn;
      try
      {
        foreach (string attribute in Connect.Globals.domainCreationList)
        {
          if (line.StartsWith(attribute, StringComparison.InvariantCultureIgnoreCase))
          {
            string data = line.Substring(attribute.Length);
            data = data.Trim();
            bool isDate = DateTime.TryParse(data, out dated);
            // A matching prefix followed by an unparsable date ends the search, and later prefixes
            // are not tried on this line.
            if (!isDate)
              break;
            result = GetDomainAge(dated, out domainAge);
            break;
          }
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, ex.Message);
        result = "";
      }
      creationDate = dated;
      return result;
    }
    /// <summary>
    /// Turns elapsed days into text plus a category: over 365 days gives whole years and ok, 91 to
    /// 365 gives whole days and warn, 0 to 90 gives whole days and alarm, and a future date gives
    /// Inaccessible and alarm. For example, 800 days gives floor(800/365) = 2 with the Years
    /// resource, and 120.6 days gives 120 with Days and warn.
    /// </summary>
    internal static string GetDomainAge(DateTime dateCreated, out Ages ageColor)
    {
      ageColor = Ages.ok;
      string age = "";
      // Both dates are converted to UTC first; ToUniversalTime treats a date of Unspecified kind
      // as local time.
      double ageTotal = (DateTime.Now.ToUniversalTime() - dateCreated.ToUniversalTime()).TotalDays;
      if (ageTotal > 365) ///Creation > than a year.
      {
        int yearAgeInt = Convert.ToInt32(Math.Floor(ageTotal / 365));
        // Any total from just over 365 up to 729 days floors to 1 and uses the singular Year
        // resource.
        if (yearAgeInt == 1)
          age = yearAgeInt.ToString() + MinoZo.Properties.Resources.Year;
        else
          age = yearAgeInt.ToString() + MinoZo.Properties.Resources.Years;
      }
      else if ((ageTotal >= 91) && (ageTotal <= 365)) ///Greater than 90 days and less than 365.
      {
        age = Convert.ToInt32(Math.Floor(ageTotal)).ToString() + MinoZo.Properties.Resources.Days;
        ageColor = Ages.warn;
      }
      else if ((ageTotal >= 0) && (ageTotal <= 90)) ///90 days or less.
      {
        // Only a total of exactly 1.0 days leaves the text empty; fractional totals still get a
        // day count.
        if (ageTotal != 1) ///Single day ages can be represented by dated created.
          age = Convert.ToInt32(Math.Floor(ageTotal)).ToString() + MinoZo.Properties.Resources.Days;
        ageColor = Ages.alarm;
      }
      else
      {
        age = MinoZo.Properties.Resources.Inaccessible;
        ageColor = Ages.alarm;
      }
      return age;
    }
    internal static bool IsValidHostName(string name)
    {
      bool result = false;
      try
      {
        if (string.IsNullOrEmpty(name))
        {
          result = false;
        }
        else
        {
          if (Uri.CheckHostName(name) == UriHostNameType.Dns)
            result = true;
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, ex.Message);
        result = false;
      }
      return result;
    }
    /// <summary>
    /// Converts a Unicode host name to its ASCII form, validates it and lower-cases it; for
    /// example, bücher.de becomes xn--bcher-kva.de. Returns empty for null, empty or invalid names.
    /// </summary>
    internal static string GetValidHostName(string name)
    {
      string result = "";
      try
      {
        if (!string.IsNullOrEmpty(name))
        {
          if (HasNonAsciiChars(name))
          {
            name = ToPunyCode(name);
          }

          if (IsValidHostName(name))
          {
            result = name.ToLowerInvariant();
          }
          else
            Logger.LogInfo(eLogLevel.Info, name + "is not a valid host name.");
        }
        else
          Logger.LogInfo(eLogLevel.Info, "Name cannot be null string");
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, ex.Message);
        result = "";
      }
      return result;
    }
    /// <summary>
    /// True when xn-- appears anywhere in the name, in any letter case.
    /// </summary>
    internal static bool IsPunyCode(string name)
    {
      bool result = false;
      try
      {
        if (name.ToLowerInvariant().Contains("xn--"))
        {
          result = true;
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, ex.Message);
        result = false;
      }
      return result;
    }
    /// <summary>
    /// True for a name without a dot, such as com.
    /// </summary>
    internal static bool IsTLD(string name)
    {
      bool result = false;
      try
      {
        if (!name.Contains("."))
          result = true;
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, ex.Message);
        result = false;
      }
      return result;
    }
    /// <summary>
    /// Returns the lower-cased text after the last dot, so mail.example.co.uk gives uk; a name with
    /// no dot gives empty.
    /// </summary>
    internal static string GetTLD(string name)
    {
      string result = "";
      try
      {
        int index = name.LastIndexOf(".");
        if (index >= 0)
        {
          result = name.Substring(index + 1);
          result = result.ToLowerInvariant();
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, ex.Message);
        result = "";
      }
      return result;
    }
    internal static string GetDomainName(string emailAddress)
    {
      string result = "";
      try
      {
        int index = emailAddress.IndexOf("@");
        if (index > 0)
        {
          result = emailAddress.Substring(index + 1);
          result = result.ToLowerInvariant();
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, ex.Message);
        result = "";
      }
      return result;
    }
    /// <summary>
    /// IdnMapping throws on labels it cannot convert; the exception is logged and empty is
    /// returned.
    /// </summary>
    internal static string FromPunyCode(string name)
    {
      string result = "";
      try
      {
        if (!string.IsNullOrEmpty(name))
        {
          System.Globalization.IdnMapping convert = new System.Globalization.IdnMapping();
          result = convert.GetUnicode(name);
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, ex.Message);
        result = "";
      }
      return result;
    }
    /// <summary>
    /// IdnMapping throws on names it cannot encode; the exception is logged and empty is returned,
    /// which GetValidHostName then rejects.
    /// </summary>
    internal static string ToPunyCode(string name)
    {
      string result = "";
      try
      {
        if (!string.IsNullOrEmpty(name))
        {
          System.Globalization.IdnMapping convert = new System.Globalization.IdnMapping();
          result = convert.GetAscii(name);
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, ex.Message);
        result = "";
      }
      return result;
    }
    /// <summary>
    /// UTF-8 uses one byte per ASCII character and more for any other character, so bücher.de has 9
    /// characters but 10 bytes and returns true.
    /// </summary>
    internal static bool HasNonAsciiChars(string name)
    {
      bool result = false;
      try
      {
        if (!string.IsNullOrEmpty(name))
        {
          result = (System.Text.Encoding.UTF8.GetByteCount(name) == name.Length) ? false : true;
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, ex.Message);
        result = false;
      }
      return result;
    }
    /// <summary>
    /// An unexpired hit is copied into a new WhoIsInfo and returns true. An expired hit sets info
    /// to null, removes the entry and rewrites the file. No hit returns false with a default entry:
    /// Inaccessible, warn, no creation date, and expiry in 90 days.
    /// </summary>
    internal static bool IsInWhoIsDataInfoList(string domain, out WhoIsInfo info)
    {
      bool result = false;
      info = new WhoIsInfo();
      info.Domain = domain;
      info.AgeOut = DateTime.Now.ToUniversalTime().AddDays(90);
      info.DomainAge = MinoZo.Properties.Resources.Inaccessible;
      info.Age = Ages.warn;
      info.CreationDate = DateTime.MinValue;
      try
      {
        WhoIsInfo retrievedInfo = Connect.Globals.WhoIsDataList.Find(x => x.Domain.Equals(domain, StringComparison.CurrentCultureIgnoreCase));
        if (retrievedInfo != null)
        {
          if (!(IsWhoIsEntryAgedOut(retrievedInfo.AgeOut)))
          {
            info.Domain = retrievedInfo.Domain;
            info.DomainAge = retrievedInfo.DomainAge;
            info.AgeOut = retrievedInfo.AgeOut;
            info.Age = retrievedInfo.Age;
            info.CreationDate = retrievedInfo.CreationDate;
            result = true;
          }
          else
          {
            info = null;
            // The entry is found again by index because RemoveAt needs a position; only the first
            // matching entry is removed.
            int itemIndex = Connect.Globals.WhoIsDataList.FindIndex(x => x.Domain.Equals(domain, StringComparison.CurrentCultureIgnoreCase));
            if (itemIndex >= 0)
            {
              Connect.Globals.WhoIsDataList.RemoveAt(itemIndex);
              SaveWhoIsDataFile();
            }
          }
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, ex.Message);
        result = false;
      }
      return result;
    }
    /// <summary>
    /// An age-out time at or before the present counts as expired.
    /// </summary>
    internal static bool IsWhoIsEntryAgedOut(DateTime ageOutTime)
    {
      bool aged = false;
      try
      {
        int comp = DateTime.Compare(ageOutTime, DateTime.Now);
        if (comp <= 0) 
          aged = true;
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, ex.Message);
        aged = false;
      }
      return aged;
    }
    /// <summary>
    /// Appends without checking for an existing entry for the same domain, then rewrites the whole
    /// file; the return value is the save result.
    /// </summary>
    internal static bool AddToWhoIsDataList(WhoIsInfo info)
    {
      bool result = true;
      try
      {
        Connect.Globals.WhoIsDataList.Add(info);
        result = SaveWhoIsDataFile();
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, ex.Message);
      }
      return result;
    }
    /// <summary>
    /// Replaces Connect.Globals.WhoIsDataList with the WhoIsInfoList file's contents,
    /// base64-decoded to JSON and deserialised. The folder under ApplicationData is created if
    /// missing. The file named by the WhoIsDataInfoList resource there is deleted first. A missing
    /// or empty file leaves the list unchanged.
    /// </summary>
    internal static void GetWhoIsDataFile()
    {
      string jsonDataString = "";
      string fileContents = "";
      try
      {
        string filePath = "";

        string directoriesPath = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), MinoZo.Properties.Resources.MinoZo);
        directoriesPath = Path.Combine(directoriesPath, MinoZo.Properties.Resources.AddinName);
        if (!Directory.Exists(directoriesPath))
        {
          Directory.CreateDirectory(directoriesPath);
        }
        if (Directory.Exists(directoriesPath))
        {
          filePath = Path.Combine(directoriesPath, MinoZo.Properties.Resources.WhoIsDataInfoList);
          if (File.Exists(filePath))
          {
            File.Delete(filePath);
          }

          filePath = Path.Combine(directoriesPath, MinoZo.Properties.Resources.WhoIsInfoList);
          if (File.Exists(filePath))
          {
            using (StreamReader streamReader = new StreamReader(filePath))
            {
              fileContents = streamReader.ReadToEnd();
            }

            if (!string.IsNullOrEmpty(fileContents))
            {
              jsonDataString = Utilities.Base64Decode(fileContents);
              System.Web.Script.Serialization.JavaScriptSerializer deserializer = new System.Web.Script.Serialization.JavaScriptSerializer();
              Connect.Globals.WhoIsDataList = deserializer.Deserialize<List<WhoIsInfo>>(jsonDataString);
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
    /// Serialises the whole list to JSON, base64-encodes it and overwrites the WhoIsInfoList file
    /// in the folder GetWhoIsDataFile reads. Returns true only after the write completes.
    /// </summary>
    internal static bool SaveWhoIsDataFile()
    {
      bool result = false;
      try
      {
        string filePath = "";

        string directoriesPath = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), MinoZo.Properties.Resources.MinoZo);
        directoriesPath = Path.Combine(directoriesPath, MinoZo.Properties.Resources.AddinName);
        if (!Directory.Exists(directoriesPath))
        {
          Directory.CreateDirectory(directoriesPath);
        }
        if (Directory.Exists(directoriesPath))
        {
          filePath = Path.Combine(directoriesPath, MinoZo.Properties.Resources.WhoIsInfoList);
          System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
          string jsonDataString = serializer.Serialize(Connect.Globals.WhoIsDataList);

          if (!string.IsNullOrEmpty(jsonDataString))
          {
            string base64EncodedJSON = Utilities.Base64Encode(jsonDataString);
            if (!string.IsNullOrEmpty(base64EncodedJSON))
            {
              using (StreamWriter outputFile = new StreamWriter(filePath, false))
              {
                outputFile.Write(base64EncodedJSON);
                outputFile.Flush();
              }
              result = true;
            }
          }
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, ex.Message);
        result = false;
      }
      return result;
    }
  }
}
