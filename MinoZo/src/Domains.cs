/*
 * Pairs one top-level domain with its whois server name; InitTLD fills both fields, which
 * WhoIsUtilities.SetWhoIsServer later matches by TLD.
 */
using System;

namespace MinoZo
{
	internal class Domains
  {
	
		internal string _TLD = "";
		internal string _WhoIs = "";
		
    ///Methods
    internal bool InitTLD(string TLD, string WhoIs)
		{
			bool result = true;
			try
			{
			  _TLD = TLD;
			  _WhoIs = WhoIs;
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
