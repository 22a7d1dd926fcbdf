/*
 * Plain data holders and event-argument types passed between the add-in's components. They carry
 * attachment file paths with content IDs, search-object fields, proxy settings, the outcome of the
 * large-mail send form, and the result code of the startup sweep.
 */
using System;
using Redemption;

namespace MinoZo
{
	internal class AttachmentProperties
	{
		public string FilePath = "";
		public string ContentID = "";
	}
	internal class SearchObjectProperties
	{
		public string Key;
		public string ID;
		public string CI;
		public int RecipientCount;
		public string Subject;
	}
	internal class ProxySettings
	{
		public string IP;
		public string Port;
		public string Authentication;
		public string UserName;
		public string Password;
	}

	internal class LargeMailResultEventArgs : EventArgs
	{
		/// <summary>
		/// Defaults to Cancel, but the only constructor always overwrites it.
		/// </summary>
		private System.Windows.Forms.DialogResult _dr = System.Windows.Forms.DialogResult.Cancel;
		private LargeMailMessageProperties _messageProps;
		internal LargeMailResultEventArgs(System.Windows.Forms.DialogResult dialogResult, LargeMailMessageProperties messageProps)
		{
			this._dr = dialogResult;
			this._messageProps = messageProps;
		}
		public System.Windows.Forms.DialogResult Result
		{
			get
			{
				return _dr;
			}
		}
		public LargeMailMessageProperties MessageProperties
		{
			get
			{
				return _messageProps;
			}
		}

	}

	internal class StartupSweepEventArgs : EventArgs
	{
		private BackgroundWorkResults _resultCode;
		internal StartupSweepEventArgs(BackgroundWorkResults resultCode)
		{
			_resultCode = resultCode;
		}

		/// <summary>
		/// Unlike LargeMailResultEventArgs, this result code can be changed after construction
		/// through the setter.
		/// </summary>
		internal BackgroundWorkResults ResultCode
		{
			get
			{
				return _resultCode;
			}
			set
			{
				_resultCode = value;
			}
		}

	}
}
