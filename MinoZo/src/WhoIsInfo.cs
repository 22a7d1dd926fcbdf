/*
 * One cached whois result for a domain: age text, creation date, category and cache expiry time.
 */
using System;

namespace MinoZo
{
	internal class WhoIsInfo
	{
    ///Properties.
		public string Domain { get; set; }
		public string DomainAge { get; set; }
		public DateTime CreationDate { get; set; }
		public DateTime AgeOut { get; set; }
		public Ages Age { get; set; }
	}
}
