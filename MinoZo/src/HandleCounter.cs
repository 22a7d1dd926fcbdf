/*
 * Diagnostic helpers that inspect the Outlook process in the current Windows session. They list
 * its open files through DetectOpenFiles, count the .msg files among them, and report GDI and USER
 * object counts through GetGuiResources. Each file-based method calls GetCurrentProcessID first
 * and does nothing when it returns zero. Results come back as text or counts for logging rather
 * than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace MinoZo
{
	internal class HandleCounter
	{
		[DllImport("kernel32.dll")]
		private static extern IntPtr GetCurrentProcess();
		/// <summary>
		/// Returns the number of open GDI or USER handles in use by the current process
		/// </summary>
		/// <param name="hProcess"> HANDLE to the process whose </param>
		/// <param name="uiFlags"> Identifies the type of object to count. Use one of these types</param>
		[DllImport("user32.dll")]
		private static extern uint GetGuiResources(IntPtr hProcess, uint uiFlags);

		/// <summary>
		/// These are the uiFlags values given to GetGuiResources: 0 selects GDI objects and 1
		/// selects USER objects.
		/// </summary>
		private enum ResourceType
		{
			Gdi = 0,
			User = 1
		}
		/// <summary>
		/// Builds one "Open file: &lt;full path&gt;" line per open file, while debug output shows
		/// only the short name. It also writes each DetectOpenFiles.OpenMSGFiles entry, as name and
		/// pointer value, to the info log when that dictionary is non-empty. Returns an empty
		/// string when no Outlook process is found.
		/// </summary>
		public static string GetOutlookFilesOpen()
		{
			string returnValue = "";

			int processID = GetCurrentProcessID();
			if(processID != 0)
			{
				using(IEnumerator<FileSystemInfo> fileEnum = DetectOpenFiles.GetOpenFilesEnumerator(processID))
				{
					while(fileEnum.MoveNext())
					{
						System.Diagnostics.Debug.WriteLine(string.Format("Open file: {0}", fileEnum.Current.Name));
						returnValue = returnValue + string.Format("Open file: {0}", fileEnum.Current.FullName) + Environment.NewLine;
					}
					Logger.LogInfo(eLogLevel.Info, "Test MSG file dictionary" + Environment.NewLine + Environment.NewLine);
					Dictionary<string, IntPtr> fileDict = DetectOpenFiles.OpenMSGFiles;
					if(fileDict != null)
					{
						int count = fileDict.Count;
						if(count > 0)
						{
							string fileDictText = "";
							foreach(KeyValuePair<string, IntPtr> fileEntry in fileDict)
							{
								fileDictText = fileDictText + fileEntry.Key + ":   " + fileEntry.Value.ToString() + Environment.NewLine;
							}
							if(!string.IsNullOrEmpty(fileDictText))
							{
								Logger.LogInfo(eLogLevel.Info, fileDictText);
							}
						}
					}
				}

			}

			return returnValue;
		}

		public static Dictionary<string, string> GetMSGFileList()
		{
			Dictionary<string, string> returnValue = new Dictionary<string, string>();
			int processID = GetCurrentProcessID();
			if(processID != 0)
			{
				using(IEnumerator<FileSystemInfo> fileEnum = DetectOpenFiles.GetOpenFilesEnumerator(processID))
				{
					while(fileEnum.MoveNext())
					{
						if(fileEnum.Current.Extension.ToLower(System.Globalization.CultureInfo.InvariantCulture) == ".msg")
						{
							System.Diagnostics.Debug.WriteLine(string.Format("Open file: {0}", fileEnum.Current.Name));
							string fullPath = fileEnum.Current.FullName;
						}
					}
				}

			}
			return returnValue;
		}
		/// <summary>
		/// Counts open files whose extension is .msg in any letter case. For example, open files
		/// a.MSG, b.msg and c.pst give 2. Returns 0 when no Outlook process is found.
		/// </summary>
		public static int GetMSGFileCount()
		{
			int returnValue = 0;
			int processID = GetCurrentProcessID();
			if(processID != 0)
			{
				using(IEnumerator<FileSystemInfo> fileEnum = DetectOpenFiles.GetOpenFilesEnumerator(processID))
				{
					while(fileEnum.MoveNext())
					{
						System.Diagnostics.Debug.WriteLine(string.Format("Open file: {0}", fileEnum.Current.Name));
						if(fileEnum.Current.Extension.ToLower(System.Globalization.CultureInfo.InvariantCulture) == ".msg")
						{
							returnValue++;
							string fullPath = fileEnum.Current.FullName;



						}
					}
				}
			}
			return returnValue;
		}
		/// <summary>
		/// Looks up processes named outlook and keeps the ID of one running in the same session as
		/// the current process, so another user's Outlook on the same machine is ignored. If
		/// several match, the last one enumerated wins. Every Process object is disposed, and any
		/// exception yields 0, which callers treat as not found.
		/// </summary>
		public static int GetCurrentProcessID()
		{
			int cpID = 0;

			try
			{

				int session;
				using(Process currentProcess = Process.GetCurrentProcess())
				{
					session = currentProcess.SessionId;
				}
				foreach(Process p in Process.GetProcessesByName("outlook"))
				{
					if(p.SessionId == session)
					{
						cpID = p.Id;
					}
					p.Dispose();
				}
			}

			catch
			{
				cpID = 0;
			}
			return cpID;
		}

		/// <summary>
		/// Returns two lines of GDI and USER object counts, or a fixed message if the handle is
		/// zero or the calls throw.
		/// </summary>
		public static string GetWindowHandlesForCurrentProcess()
		{
			try
			{
				IntPtr handle = GetCurrentProcess();
				if(handle != IntPtr.Zero)
				{
					uint gdihandles = GetGuiResources(handle, (uint)ResourceType.Gdi);
					uint uhandles = GetGuiResources(handle, (uint)ResourceType.User);
					string retStr = "GDI Objects == " + gdihandles.ToString() + Environment.NewLine + "User Objects == " + uhandles.ToString();
					return retStr;
				}
				return "Could not get handles, current process hWnd == IntPtr.Zero";
			}
			catch
			{
				return "Error getting handles";
			}
		}
	}
}
