// Stands in for Outlook's process: the main STA thread runs the WinForms message loop while a background thread reads
// one command a line from standard input and hands each to the UI thread (see Host).
// Usage: OutlookHost.exe [--data DIR] [--outbox DIR]   (default data folder: <temp>/OutlookHost, outbox: DIR/outbox)
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace OutlookHost
{
	static class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			string data = Path.Combine(Path.GetTempPath(), "OutlookHost"), outbox = null;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
				else if (args[i] == "--outbox" && i + 1 < args.Length) outbox = args[++i];
				else { Console.Error.WriteLine("usage: OutlookHost.exe [--data DIR] [--outbox DIR]"); return 2; }
			}
			var host = new Host();
			host.CreateUiForm();
			var flush = new System.Windows.Forms.Timer { Interval = 250 };
			flush.Tick += (s, e) => { host.Poll(); Console.Write(host.TakeOutput()); };
			flush.Start();
			// Reading starts at once, so that a dialog the add-in opens while Outlook starts can be answered.
			var reader = new Thread(() =>
			{
				string line;
				while ((line = Console.ReadLine()) != null)
				{
					if (Console.IsInputRedirected && line.Trim() != "") Console.WriteLine("> " + line);
					Console.Write(host.Run(line));
					if (host.Stopped) break;
				}
				if (!host.Stopped) Console.Write(host.Run("quit"));
				Console.Out.Flush();
				Environment.Exit(0);
			}) { IsBackground = true, Name = "stdin" };
			reader.Start();
			Console.Write(host.Start(data, outbox));
			Console.WriteLine("type help for the commands");
			Application.Run();
			return 0;
		}
	}
}
