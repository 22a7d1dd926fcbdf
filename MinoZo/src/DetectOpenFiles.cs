using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace MinoZo
{
	/// <summary>
	/// Lists the files a process holds open, from the system handle table: each handle of the
	/// process is duplicated into this one and, when it is a disk file, its path is read.
	/// </summary>
	internal static class DetectOpenFiles
	{
		private const int SystemExtendedHandleInformation = 64;
		private const int STATUS_INFO_LENGTH_MISMATCH = unchecked((int)0xC0000004);
		private const uint PROCESS_DUP_HANDLE = 0x0040;
		private const uint DUPLICATE_SAME_ACCESS = 0x0002;
		private const uint FILE_TYPE_DISK = 0x0001;

		private static Dictionary<string, IntPtr> _openMSGFiles = new Dictionary<string, IntPtr>();

		/// <summary>
		/// The .msg files found by the last GetOpenFilesEnumerator call: path and the handle value
		/// in the scanned process.
		/// </summary>
		internal static Dictionary<string, IntPtr> OpenMSGFiles
		{
			get { return _openMSGFiles; }
		}

		internal static IEnumerator<FileSystemInfo> GetOpenFilesEnumerator(int processId)
		{
			return GetOpenFiles(processId).GetEnumerator();
		}

		private static List<FileSystemInfo> GetOpenFiles(int processId)
		{
			List<FileSystemInfo> files = new List<FileSystemInfo>();
			_openMSGFiles = new Dictionary<string, IntPtr>();
			IntPtr buffer = IntPtr.Zero;
			IntPtr process = IntPtr.Zero;
			try
			{
				// The handle table grows while it is read, so the buffer is enlarged until it fits.
				int length = 0x10000;
				int status;
				while (true)
				{
					buffer = Marshal.AllocHGlobal(length);
					int needed;
					status = Win32UI.NtQuerySystemInformation(SystemExtendedHandleInformation, buffer, length, out needed);
					if (status != STATUS_INFO_LENGTH_MISMATCH)
					{
						break;
					}
					Marshal.FreeHGlobal(buffer);
					buffer = IntPtr.Zero;
					length = Math.Max(length * 2, needed + 0x1000);
				}
				if (status < 0)
				{
					return files;
				}
				process = Win32UI.OpenProcess(PROCESS_DUP_HANDLE, false, processId);
				if (process == IntPtr.Zero)
				{
					return files;
				}
				// SYSTEM_HANDLE_INFORMATION_EX: count and a reserved word, then entries of three
				// pointers (object, process id, handle) and 16 bytes.
				long count = Marshal.ReadIntPtr(buffer).ToInt64();
				int entrySize = (IntPtr.Size * 3) + 16;
				for (long i = 0; i < count; i++)
				{
					IntPtr entry = new IntPtr(buffer.ToInt64() + (IntPtr.Size * 2) + (i * entrySize));
					if (Marshal.ReadIntPtr(entry, IntPtr.Size).ToInt64() != processId)
					{
						continue;
					}
					IntPtr handle = Marshal.ReadIntPtr(entry, IntPtr.Size * 2);
					IntPtr copy;
					if (!Win32UI.DuplicateHandle(process, handle, Win32UI.GetCurrentProcess(), out copy, 0, false, DUPLICATE_SAME_ACCESS))
					{
						continue;
					}
					try
					{
						// Only disk files are asked for their path; other handle kinds can block.
						if (Win32UI.GetFileType(copy) != FILE_TYPE_DISK)
						{
							continue;
						}
						StringBuilder path = new StringBuilder(1024);
						int pathLength = Win32UI.GetFinalPathNameByHandle(copy, path, path.Capacity, 0);
						if (pathLength <= 0 || pathLength >= path.Capacity)
						{
							continue;
						}
						string fileName = path.ToString();
						if (fileName.StartsWith(@"\\?\UNC\"))
						{
							fileName = @"\\" + fileName.Substring(8);
						}
						else if (fileName.StartsWith(@"\\?\"))
						{
							fileName = fileName.Substring(4);
						}
						if (Directory.Exists(fileName))
						{
							files.Add(new DirectoryInfo(fileName));
						}
						else
						{
							files.Add(new FileInfo(fileName));
							if (fileName.EndsWith(".msg", StringComparison.OrdinalIgnoreCase) && !_openMSGFiles.ContainsKey(fileName))
							{
								_openMSGFiles.Add(fileName, handle);
							}
						}
					}
					finally
					{
						Win32UI.CloseHandle(copy);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
			finally
			{
				if (process != IntPtr.Zero)
				{
					Win32UI.CloseHandle(process);
				}
				if (buffer != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(buffer);
				}
			}
			return files;
		}
	}
}
