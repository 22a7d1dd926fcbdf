// Stands in for the WHOIS servers (a TLD's registry and IANA's) that the add-in asks about the age of a sender's
// domain (WhoIsLookup, Whois.Lookup): a TCP server on port 43 of a loopback address (the first argument, default
// 127.0.0.1; port 43 needs root) that reads one query line and answers with the record and closes, as WHOIS does.
// The domains it knows and their creation dates are in WhoisDomains.txt beside it. A domain gets a registry record
// with its "Creation Date:", or "No match"; a top-level domain (no dot) gets IANA's referral, "whois: <address>".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Whois
{
    internal static class Program
    {
        private static string _address;
        private static readonly string DataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WhoisDomains.txt");

        private static int Main(string[] args)
        {
            _address = args.Length > 0 ? args[0] : "127.0.0.1";
            TcpListener listener = new TcpListener(IPAddress.Parse(_address), 43);
            try
            {
                listener.Start();
            }
            catch (SocketException ex)
            {
                Console.Error.WriteLine("WHOIS stand-in: cannot listen on " + _address + ":43 (" + ex.Message + ")");
                return 1;
            }
            Console.WriteLine("WHOIS stand-in listening on " + _address + ":43, domains from " + DataFile);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    client.ReceiveTimeout = 10000;
                    NetworkStream stream = client.GetStream();
                    string query = new StreamReader(stream, Encoding.ASCII).ReadLine() ?? "";
                    // JPRS's servers take "/e" after the name for an English answer.
                    query = Regex.Replace(query.Trim(), "/e$", "", RegexOptions.IgnoreCase).ToLowerInvariant();
                    string answer;
                    string record = Answer(query, out answer);
                    Console.WriteLine("{0:HH:mm:ss} {1} -> {2}", DateTime.Now, query, answer);
                    byte[] data = Encoding.ASCII.GetBytes(record);
                    stream.Write(data, 0, data.Length);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("{0:HH:mm:ss} failed: {1}", DateTime.Now, ex.Message);
                }
            }
        }

        /// <summary>The record for one query, and a word for the log.</summary>
        private static string Answer(string query, out string answer)
        {
            Dictionary<string, DateTime> domains = ReadDomains();
            StringBuilder text = new StringBuilder();
            if (!query.Contains("."))
            {
                bool known = query != "" && domains.Keys.Any(d => d.EndsWith("." + query));
                text.Append("% IANA WHOIS server (stand-in)\r\n\r\n");
                if (known)
                {
                    text.Append("domain:       " + query.ToUpperInvariant() + "\r\n\r\n");
                    text.Append("whois:        " + _address + "\r\n\r\n");
                }
                else
                {
                    text.Append("% This query returned 0 objects.\r\n");
                }
                answer = known ? "referral to " + _address : "no such TLD";
                return text.ToString();
            }
            DateTime created;
            if (domains.TryGetValue(query, out created))
            {
                text.Append("   Domain Name: " + query.ToUpperInvariant() + "\r\n");
                text.Append("   Creation Date: " + created.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'") + "\r\n");
                text.Append("   Registrar: MinoZo WHOIS stand-in\r\n");
                answer = "created " + created.ToString("yyyy-MM-dd");
            }
            else
            {
                text.Append("No match for \"" + query.ToUpperInvariant() + "\".\r\n");
                answer = "no match";
            }
            text.Append(">>> Last update of whois database: " + DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'") + " <<<\r\n");
            return text.ToString();
        }

        /// <summary>WhoisDomains.txt: a domain and its creation day a line (UTC), "#" lines are comments.</summary>
        private static Dictionary<string, DateTime> ReadDomains()
        {
            Dictionary<string, DateTime> domains = new Dictionary<string, DateTime>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in File.ReadAllLines(DataFile))
            {
                Match m = Regex.Match(line, @"^\s*([^#\s]\S*)\s+(.+?)\s*$");
                if (!m.Success)
                {
                    continue;
                }
                Match ago = Regex.Match(m.Groups[2].Value, @"^(\d+) days? ago$");
                domains[m.Groups[1].Value] = ago.Success
                    ? DateTime.UtcNow.AddDays(-int.Parse(ago.Groups[1].Value))
                    : DateTime.ParseExact(m.Groups[2].Value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
            }
            return domains;
        }
    }
}
