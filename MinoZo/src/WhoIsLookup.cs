/*
 * Works out how old the domain of an email address is, checking a saved whois cache before any
 * network query. DoWhoIsLookup calls DoInitialSetup to pull the domain and TLD into static fields,
 * then asks WhoIsUtilities for a cached entry. On a miss it chooses a whois server from the TLD
 * lists, or asks the IANA server for one, and scans the reply for a creation date. The first date
 * found is cached for 90 days. The domain and TLD are static, so every call overwrites the
 * previous call's values.
 */
using System;

namespace MinoZo
{
	internal class WhoIsLookup
	{
    /// <summary>
    /// Filled by DoInitialSetup at the start of each lookup and read by DoWhoIsLookup afterwards.
    /// </summary>
    private static string _emailAddress = "";
    private static string _tld = "";
    private static string _domain = "";

    ///Links to constant(s)
    private static string IANA_WhoIsServer = "";

    /// <summary>
    /// Returns the age text and reports which TLD list matched and the age category. If no domain
    /// or TLD is found, or no creation date is parsed, the result stays the Inaccessible resource
    /// with Other and warn. An abused TLD also leaves Inaccessible but reports Abused and alarm.
    /// </summary>
    internal static string DoWhoIsLookup(string emailAddress, out DomainAgeList ageList, out Ages domainAgeCategory)
    {
      string result = Properties.Resources.Inaccessible;
      ageList = DomainAgeList.Other;
      domainAgeCategory = Ages.warn;
      try
      {
        if (DoInitialSetup(emailAddress))
        {
          string response = "";
          string age = "";
          DateTime creationDate = DateTime.MinValue;
          
          ///This will return a current WhoIsInfo instance, or null if the instance has aged out.
          WhoIsInfo DataInfo = new WhoIsInfo();
          
          // A hit is an unexpired cache entry copied into DataInfo. A miss returns null if an
          // expired entry was found and removed, or a fresh default entry if none existed.
          if (WhoIsUtilities.IsInWhoIsDataInfoList(_domain, out DataInfo))
            {
            if (DataInfo != null)
            {
              creationDate = DataInfo.CreationDate;
              // An entry without a creation date, such as one cached for an abused TLD, replays
              // its stored text and category. Otherwise the age is recomputed so the text tracks
              // today: a date 400 days back gives floor(400/365) = 1 year.
              if (creationDate == DateTime.MinValue)
              {
                result = DataInfo.DomainAge;
                domainAgeCategory = DataInfo.Age;
              }
              else
              {
                result = WhoIsUtilities.GetDomainAge(creationDate, out domainAgeCategory);
                DataInfo.DomainAge = result;
              }
            }
            else
              Logger.LogInfo(eLogLevel.Info, "info == null");
          }
          else ///New entry required.
          {
            // An expired entry came back as null, so a default entry is built here to be filled in
            // and cached.
            if (DataInfo == null)
            {
              DataInfo = new WhoIsInfo();
              DataInfo.Domain = _domain;
              DataInfo.AgeOut = DateTime.Now.ToUniversalTime().AddDays(90);
              DataInfo.DomainAge = Properties.Resources.Inaccessible;
              DataInfo.Age = Ages.warn;
              DataInfo.CreationDate = DateTime.MinValue;
            }
            string serverName = WhoIsUtilities.SetWhoIsServer(_tld, out ageList);
            // No query is sent for an abused TLD. The entry is cached with no creation date and
            // the alarm category, so later calls replay alarm from the cache until it ages out.
            if (ageList == DomainAgeList.Abused)
            {
              domainAgeCategory = Ages.alarm;
              DataInfo.Age = domainAgeCategory;
              WhoIsUtilities.AddToWhoIsDataList(DataInfo);
            }
            else
            {
              // SetWhoIsServer returns empty both for a TLD in none of its lists and for a listed
              // TLD that has no server.
              if (!string.IsNullOrEmpty(serverName))
              {
                ///if we have a serverName, then we have a topleveldomain so we perform whois on domain name.
                response = MinoZo.Whois.Lookup(_domain, serverName);
              }
              ///if we get nothing back on whois response, we will attempt to retrieve the domain server name 
              ///using the IANA_WhoIsServer to get the information we need.
              else
              {
                // The IANA server is queried with the bare TLD, and its reply is searched for a
                // server name, which is then queried for the domain. If no server name is found
                // the response is cleared, so the parsing below is skipped.
                response = MinoZo.Whois.Lookup(_tld, IANA_WhoIsServer);
                if (!string.IsNullOrEmpty(response))
                {
                  serverName = WhoIsUtilities.GetWhoIsServerFromTLDData(response);
                  if (!string.IsNullOrEmpty(serverName))
                  {
                    response = MinoZo.Whois.Lookup(_domain, serverName);
                  }
                  else
                    response = "";
                }
              }

              if (!string.IsNullOrEmpty(response))
              {
                // Splitting on Environment.NewLine matches how Whois.Lookup joined the reply
                // lines.
                string[] lines = SplitDataLines(response);
                if (lines.Length > 0)
                {
                  foreach (string line in lines)
                  {
                    string trimmedLine = line.Trim();
                    // Only the first line that yields an age is used. If none does, nothing is
                    // cached and the next call queries the network again.
                    age = WhoIsUtilities.GetCreationDateFromWhoIsData(trimmedLine, out domainAgeCategory, out creationDate);
                    if (!string.IsNullOrEmpty(age))
                    {
                      result = age;
                      DataInfo.Domain = _domain;
                      DataInfo.CreationDate = creationDate;
                      DataInfo.AgeOut = DateTime.Now.ToUniversalTime().AddDays(90);
                      DataInfo.DomainAge = result;
                      DataInfo.Age = domainAgeCategory;
                      WhoIsUtilities.AddToWhoIsDataList(DataInfo);
                      break;
                    }
                  }
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, ex.Message);
      }
      return result;
    }

    

    private static bool DoInitialSetup(string emailAddress)
    {
      bool result = false;
      try
      {
        IANA_WhoIsServer = MinoZo.Properties.Resources.WhoIsIANAAttribute;
        if (!string.IsNullOrEmpty(emailAddress))
        {
          _emailAddress = emailAddress;
          _domain = WhoIsUtilities.GetDomainName(_emailAddress);
          if (!string.IsNullOrEmpty(_domain))
          {
            _domain = WhoIsUtilities.GetValidHostName(_domain);

            if (!string.IsNullOrEmpty(_domain))
              _tld = WhoIsUtilities.GetTLD(_domain);

            if (!string.IsNullOrEmpty(_tld))///domainName or TLD could not be determined.
              result = true;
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
    /// Returns an empty array for null or empty input, so callers can loop over the result without
    /// checks.
    /// </summary>
    private static string[] SplitDataLines(string dataToSplit)
    {
      string[] results = new string[0];
      try
      {
        if (!string.IsNullOrEmpty(dataToSplit))
        {
          string[] splitter = new string[] { Environment.NewLine };
          results = dataToSplit.Split(splitter, StringSplitOptions.RemoveEmptyEntries);
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, ex.Message);
      }
      return results;
    }
  }
}
