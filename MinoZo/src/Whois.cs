/*
 * Sends one whois query over TCP and returns the server's reply as text. Lookup writes the name
 * plus a newline in ASCII, reads lines until the server closes the connection, and rejoins them
 * with Environment.NewLine. Any failure is logged and gives an empty string.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.IO;

namespace MinoZo
{
  internal class Whois
  {
    private const int Whois_Server_Default_PortNumber = 43;
    private static string Whois_Server = "";

    ///Sends domainName request to whois server which responds with whois data.
    internal static string Lookup(string domainName, string server)
    {
      string response = "";
      try
      {
        // Any name whose last two letters are jp, in any case, is sent with /e appended, so
        // example.co.jp is sent as example.co.jp/e.
        if (domainName.EndsWith("jp", StringComparison.InvariantCultureIgnoreCase))
        {
          domainName = domainName + "/e";
        }

        Whois_Server = server;
        using (TcpClient whoisServer = new TcpClient())
        {
          List<string> rawData = new List<string>();
          whoisServer.Connect(Whois_Server, Whois_Server_Default_PortNumber); // 43 is the default whois port
          string domain = domainName + Environment.NewLine;
          Byte[] dataStream = Encoding.ASCII.GetBytes((domain).ToCharArray());

          using (Stream ns = whoisServer.GetStream())
          {
            ns.Write(dataStream, 0, dataStream.Length);

            using (StreamReader sr = new StreamReader(whoisServer.GetStream(), Encoding.ASCII))
            {
              string strLine = "";
              // ReadLine returns null only once the server closes the stream, so the loop ends
              // when the whole reply has arrived.
              while ((strLine = sr.ReadLine()) != null)
              {
                rawData.Add(strLine);
              }
              sr.Close();
            }
            ns.Close();
          }
          whoisServer.Close();
          response = string.Join(Environment.NewLine, rawData);
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, ex.Message);
        Logger.LogInfo(eLogLevel.Error, "Domain Name : " + domainName + Environment.NewLine + "Server : " + server);
        response = "";
      }
      return response;
    }
  }
}
