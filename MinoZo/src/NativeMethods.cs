using System;

namespace MinoZo
{
	/// <summary>
	/// Releases the handles held by SafeObjectHandle and SafeProcessHandle (GetExecutableVersion.cs);
	/// the Windows call itself is in Win32UI.
	/// </summary>
	internal static class NativeMethods
	{
		internal static bool CloseHandle(IntPtr handle)
		{
			return Win32UI.CloseHandle(handle);
		}
	}
}
