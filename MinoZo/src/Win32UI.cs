using System;
using System.Runtime.InteropServices;
using System.Text;

namespace MinoZo
{
	/// <summary>
	/// The Windows calls of the add-in: Outlook's windows are found by class name and caption,
	/// brought forward and closed through user32; the open-file scan uses ntdll and kernel32.
	/// </summary>
	internal static class Win32UI
	{
		/// <summary>
		/// Window class of Outlook's explorer and inspector windows.
		/// </summary>
		internal const string OUTLOOK_WINDOWS_CLASS_NAME = "rctrl_renwnd32";
		/// <summary>
		/// Window class of an inspector that uses Word as its editor.
		/// </summary>
		internal const string OUTLOOK_WORDMAIL_CLASS_NAME = "OpusApp";
		/// <summary>
		/// Window class of Outlook's hidden main window.
		/// </summary>
		internal const string OUTLOOK_PIM_WINDOW_NAME = "mspim_wnd32";

		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		internal static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Posts the message without waiting for it. Returns 0 when it was posted, otherwise the
		/// Win32 error code (ERROR_MOD_NOT_FOUND or ERROR_PROC_NOT_FOUND when user32 can't be called).
		/// </summary>
		internal static int PostMessageSafe(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
		{
			try
			{
				if (PostMessage(hWnd, msg, wParam, lParam))
				{
					return 0;
				}
				return Marshal.GetLastWin32Error();
			}
			catch (DllNotFoundException)
			{
				return 126;
			}
			catch (EntryPointNotFoundException)
			{
				return 127;
			}
		}

		[DllImport("ntdll.dll")]
		internal static extern int NtQuerySystemInformation(int SystemInformationClass, IntPtr SystemInformation, int SystemInformationLength, out int ReturnLength);

		[DllImport("kernel32.dll", SetLastError = true)]
		internal static extern IntPtr OpenProcess(uint dwDesiredAccess, [MarshalAs(UnmanagedType.Bool)] bool bInheritHandle, int dwProcessId);

		[DllImport("kernel32.dll")]
		internal static extern IntPtr GetCurrentProcess();

		[DllImport("kernel32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool DuplicateHandle(IntPtr hSourceProcessHandle, IntPtr hSourceHandle, IntPtr hTargetProcessHandle, out IntPtr lpTargetHandle, uint dwDesiredAccess, [MarshalAs(UnmanagedType.Bool)] bool bInheritHandle, uint dwOptions);

		[DllImport("kernel32.dll")]
		internal static extern uint GetFileType(IntPtr hFile);

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		internal static extern int GetFinalPathNameByHandle(IntPtr hFile, StringBuilder lpszFilePath, int cchFilePath, int dwFlags);

		[DllImport("kernel32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool CloseHandle(IntPtr hObject);

		/// <summary>
		/// OLE's IOleWindow, which Outlook's inspectors implement; GetWindow gives the window
		/// handle.
		/// </summary>
		[ComImport]
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		[Guid("00000114-0000-0000-C000-000000000046")]
		internal interface IOleWindow
		{
			void GetWindow(out IntPtr phwnd);
			void ContextSensitiveHelp([MarshalAs(UnmanagedType.Bool)] bool fEnterMode);
		}
	}
}
