/*
 * Wraps a native window handle as an IWin32Window so that it can own WinForms dialogs such as
 * MessageBox. Most constructors find the handle with Win32UI.FindWindow from a window class name
 * and a caption; one takes a handle directly. An exception leaves Handle at IntPtr.Zero.
 */
using System;
using System.Net.Http.Headers;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Interop.Word;
using System.Reflection;

namespace MinoZo
{
	internal class OutlookWindow32 :  IWin32Window
	{
		private IntPtr _windowsHandle = IntPtr.Zero;
		public IntPtr Handle { get { return _windowsHandle; } }
		public OutlookWindow32(object window, bool word)
		{
			try
			{
				string caption = null;
				// The caption is read by late-bound reflection, using a property name taken from
				// resources, so any window object that exposes that property can be passed.
				caption = window.GetType().InvokeMember(MinoZo.Properties.Resources.Caption, BindingFlags.GetProperty, null, window, null).ToString();

				// The flag chooses the Word-mail window class instead of the Outlook window class
				// for the lookup.
				if (word)
				{
					_windowsHandle = Win32UI.FindWindow(Win32UI.OUTLOOK_WORDMAIL_CLASS_NAME, caption);
				}
				else
				{
					_windowsHandle = Win32UI.FindWindow(Win32UI.OUTLOOK_WINDOWS_CLASS_NAME, caption);
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				_windowsHandle = System.IntPtr.Zero;
			}
		}

		public OutlookWindow32(string caption, bool isWord)
		{
			try
			{
				if (isWord)
				{
					_windowsHandle = Win32UI.FindWindow(Win32UI.OUTLOOK_WORDMAIL_CLASS_NAME, caption);
				}
				else
				{
					_windowsHandle = Win32UI.FindWindow(Win32UI.OUTLOOK_WINDOWS_CLASS_NAME, caption);
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				_windowsHandle = System.IntPtr.Zero;
			}
		}

		public OutlookWindow32(string caption)
		{
			try
			{
				_windowsHandle = Win32UI.FindWindow(Win32UI.OUTLOOK_WINDOWS_CLASS_NAME, caption);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				_windowsHandle = System.IntPtr.Zero;
			}
		}
		public OutlookWindow32(IntPtr windowPtr)
		{
			try
			{
				_windowsHandle = windowPtr;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				_windowsHandle = System.IntPtr.Zero;
			}
		}
	}
}
