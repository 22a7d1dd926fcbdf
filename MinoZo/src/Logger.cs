namespace MinoZo
{
	#region Using
	using System;
	using System.IO;
	using System.Diagnostics;
	using System.Windows.Forms;
	using System.Text;
	using MinoZo.Properties;
	using System.Reflection;
	#endregion

	internal class Logger
	{
		/// <summary>
		/// The logger opens its file on first use of any static member, before any message is
		/// written.
		/// </summary>
		static Logger()
		{
			InitLogger();
		}

		/// <summary>
		/// Static classes are never finalized per instance, so this only runs if a Logger object is
		/// ever created.
		/// </summary>
		~Logger()
		{
			if (_streamWriter != null)
			{
				_streamWriter.Flush();
				_streamWriter.Close();
			}
		}

		internal static eLogLevel LoggingLevel
		{
			get { return _loggingLevel; }
			set { _loggingLevel = value; }
		}

		internal static string GetLogFilePathAndName
		{
			get { return _fileName; }
		}

		internal static void SetLogFilePath(string path)
		{
			string existingPath = "";
			bool bNewPathSet = false;

			// Get the current settings for the log file path
			if (!string.IsNullOrEmpty(MinoZoSettingsProvider.LogFilePath))
			{
				// Get the existing path name
				existingPath = MinoZoSettingsProvider.LogFilePath;

				// Validate if a new path has been set
				if (existingPath.ToLower() != path.ToLower())
				{
					// Set the new path in settings
					MinoZoSettingsProvider.LogFilePath = path;
					bNewPathSet = true;
				}
			}
			else
			{
				MinoZoSettingsProvider.LogFilePath = path;
				bNewPathSet = true;
			}

			if (true == bNewPathSet)
			{
				// The current writer is closed before InitLogger opens a new one, so its file
				// handle is released and its buffered text is written.
				if (_streamWriter != null)
				{
					_streamWriter.Flush();
					_streamWriter.Close();
					_streamWriter = null;
				}

				InitLogger();
			}
		}

		/// <summary>
		/// Will allow you to log messages into a locally stored text file.
		/// This will log only the message to the file.
		/// </summary>
		/// <param name="warningLevel">The eLogLevel under which the message is to be logged.</param>
		/// <param name="msg">The message.</param>
		/// <param name="objs">The parameters to be formatted into the message.</param>
		internal static void LogInfo(eLogLevel warningLevel, string msg, params object[] objs)
		{
			// Reset _noStack without fail!
			_noStack = false;

			// Verbose messages pass only for the Verbose and NoStack levels. NoStack only
			// arises through the LoggingLevel setter, because SetLoggingLevel never produces it.
			bool logThisMessage = true;

			switch (warningLevel)
			{
				case eLogLevel.None:
					logThisMessage = false;
					break;
				case eLogLevel.Error:
					switch (_loggingLevel)
					{
						case eLogLevel.NoStack:
							_noStack = true;
							logThisMessage = true;
							break;
						case eLogLevel.Error:
							logThisMessage = true;
							break;
						case eLogLevel.Info:
							logThisMessage = true;
							break;
						case eLogLevel.None:
							logThisMessage = false;
							break;
						case eLogLevel.Verbose:
							logThisMessage = true;
							break;
						case eLogLevel.Warning:
							logThisMessage = true;
							break;
						default:
							logThisMessage = true;
							break;
					}
					break;
				case eLogLevel.Info:
					switch (_loggingLevel)
					{
						case eLogLevel.NoStack:
							_noStack = true;
							logThisMessage = true;
							break;
						case eLogLevel.Error:
							logThisMessage = false;
							break;
						case eLogLevel.Info:
							logThisMessage = true;
							break;
						case eLogLevel.None:
							logThisMessage = false;
							break;
						case eLogLevel.Verbose:
							logThisMessage = true;
							break;
						case eLogLevel.Warning:
							logThisMessage = false;
							break;
						default:
							logThisMessage = true;
							break;
					}
					break;
				case eLogLevel.Verbose:
					switch (_loggingLevel)
					{
						case eLogLevel.NoStack:
							_noStack = true;
							logThisMessage = true;
							break;
						case eLogLevel.Error:
							logThisMessage = false;
							break;
						case eLogLevel.Info:
							logThisMessage = false;
							break;
						case eLogLevel.None:
							logThisMessage = false;
							break;
						case eLogLevel.Verbose:
							logThisMessage = true;
							break;
						case eLogLevel.Warning:
							logThisMessage = false;
							break;
						default:
							logThisMessage = true;
							break;
					}
					break;
				case eLogLevel.Warning:
					switch (_loggingLevel)
					{
						case eLogLevel.NoStack:
							_noStack = true;
							logThisMessage = true;
							break;
						case eLogLevel.Error:
							logThisMessage = false;
							break;
						case eLogLevel.Info:
							logThisMessage = true;
							break;
						case eLogLevel.None:
							logThisMessage = false;
							break;
						case eLogLevel.Verbose:
							logThisMessage = true;
							break;
						case eLogLevel.Warning:
							logThisMessage = true;
							break;
						default:
							logThisMessage = true;
							break;
					}
					break;
				default:
					logThisMessage = true;
					break;
			}

			if (true == logThisMessage)
			{
					var warning = warningLevel.ToString();
				warning = warning.ToUpper() + ":    ";

				try
				{
					// Record the date and time with message.
					StringBuilder sb = new StringBuilder(DateTime.Now.ToString("MM/dd/yyyy HH.mm.ss.ffff \n\n"));
					
					// Make this log entry stand out a bit.
					sb.Append(warning);

					// Write to the log file.
					Write(sb, msg, objs);
				}
				catch(Exception ex)
				{

				// Logging failures are shown to the user because there is no log left to write
				// them to.
				MessageBox.Show(Resources.ExceptionDetails + ex.Message + "\n\n" + (ex.InnerException != null ? ex.InnerException.ToString() : string.Empty) );
				}
			}
		}

		/// <summary>
		/// This will write the exception details to the log file and retrun silently.
		/// </summary>
		/// <param name="ex">Exception information.</param>
		internal static void LogException(Exception ex, params object[] objs)
		{
			// We'll get LoggingLevel as Error if an error occurred reading the log level.
			if (eLogLevel.None != _loggingLevel)
			{
				try
				{
					// Record the date and time with message.
					StringBuilder sb = new StringBuilder(DateTime.Now.ToString("MM/dd/yyyy HH.mm.ss.ffff \n\n"));
					
					// Make this log entry stand out a bit.
					sb.Append(Resources.Exception);

					StringBuilder sbException = new StringBuilder();

					if (null != ex)
					{
						sbException.AppendFormat(Resources.ExceptionDetails + "{0}\n\n Parameters:\n", ex.ToString());
						sbException.AppendLine();
					}

					// We want to write a bit more information about the location of the exception in our code base.
					if (null != objs)
					{
						for (int i = 0; i < objs.Length; i++)
						{
							sbException.AppendFormat("{0}: {1}\n",
								i,
								null == objs[i] ? Resources.Null : objs[i].ToString());
							sbException.AppendLine();
						}
					}

					// Write to the log file.
					Write(sb, sbException.ToString(), objs);

				}
				catch (Exception e)
				{
					// A failure while composing an exception entry is logged as a plain error
					// message instead of being propagated.
					LogInfo(eLogLevel.Error, e.ToString());
				}
			}
		}

		/// <summary>
		/// Will write the string builder content to the log file.
		/// </summary>
		/// <param name="sb">StringBuilder used for composing message.</param>
		/// <param name="msg">The message to be logged.</param>
		/// <param name="objs">The parameters to be formatted into the message.</param>
		private static void Write(StringBuilder sb, string msg, object[] objs)
		{
			if (false == _noStack)
			{
				StackTrace stackTrace = new StackTrace(true);

				// Frame 0 is Write and frame 1 is LogInfo or LogException, so frame 2 is the code
				// that called the logger. Adding another wrapper layer between the caller and
				// Write would shift this index and record the wrapper instead.
				StackFrame stackFrame = stackTrace.GetFrame(2);

				// Log the class file name from the call stack.  The Caller[2] entry will
				// be the IL calling this routine, which we expect to be a wrapper in Logger.cs.
				// The very first item in StackTrace is the first place the call stack began.
				// For debugging, it's probably that steps of the call stack are important.
				sb.Append(Path.GetFileNameWithoutExtension(stackFrame.GetFileName()));
				sb.Append(".");
				sb.Append(stackFrame.GetMethod().Name);
				sb.Append(":");
				sb.Append(stackFrame.GetFileLineNumber().ToString());
				sb.Append("\t");
				sb.AppendLine();
			}

			// When objs is null, only the timestamp, level and caller are written, and msg is left
			// out. A params call with no arguments passes an empty array, so it goes to the
			// plain-append branch instead.
			if (null != objs)
			{
				if (0 < objs.Length)
				{
					// The arguments are copied so that formatting works on a separate array from
					// the caller's.
					object[] argsCopy = new object[objs.Length];
					Array.Copy(objs, argsCopy, objs.Length);

					// We should have a predictable environment here for the format
					// to have a parameter set and a message, but we cannot be guaranteed
					// there is some mismatch between what we have expected from the
					// message and the actual parameters being provided.  We only
					// want to be sure we don't do any more damage than what is already
					// expected.  There is always a chance the string.Format exception will
					// occur due to input string issues.
					//
					// We'll chew the exception in the logging routine and only
					// use the message and parameters if we can pull it off.
					try
					{
						sb.AppendFormat(msg, argsCopy);
						sb.AppendLine();
					}
					catch
					{
						// The nested LogInfo passes no format arguments, so its own Write cannot
						// fail formatting again and re-enter this catch.
						if (false == _noStack)
						{
							LogInfo(eLogLevel.Error, Resources.AppendError +
								(new StackTrace(true)).ToString() + 
								Resources.NextTrace.Replace("\\n", Environment.NewLine));
						}

						// If formatting fails, the raw message is still recorded unformatted so
						// the entry is not lost.
						sb.Append(msg);
						sb.AppendLine();
					}
				}
				else
				{
					sb.Append(msg);
					sb.AppendLine();
				}
			}

			// Two blank lines separate consecutive entries in the file.
			sb.AppendLine();
			sb.AppendLine();

			// Write to the log file.
			if (_streamWriter == null)
			{
				return;
			}
			_streamWriter.WriteLine(sb.ToString());
			// Flushing after every entry keeps the file current even if the process ends without
			// running the finalizer.
			_streamWriter.Flush();
		}

		private static void CleanUpOldFiles(string folderPath, string logFileName, int maxDays)
		{
			if (Directory.Exists(folderPath))
			{
				string[] fileList = Directory.GetFiles(folderPath);
				for (int a = 0; a < fileList.Length; a++)
				{
					if ((fileList[a].StartsWith(logFileName, StringComparison.CurrentCultureIgnoreCase)) &&
						(fileList[a].EndsWith(LOG_FILE_SUFFIX, StringComparison.CurrentCultureIgnoreCase)))
					{
						// A file is kept while its creation time plus maxDays is on or after
						// today. With maxDays 30, a file created 31 days ago is deleted, and one
						// created 30 days ago at any hour is kept.
						if (File.GetCreationTime(fileList[a]).AddDays(maxDays) < System.DateTime.Today)
						{
							try
							{
								File.Delete(fileList[a]);
							}
							catch (Exception ex)
							{
								object[] parameters = new object[] { Resources.UnableToDelete + fileList[a] };
								// A file that cannot be deleted is reported through LogException
								// and the loop carries on with the remaining files.
								LogException(ex, parameters);
							}
						}
					}
				}
			}
		}

		private static void InitLogger()
		{
			try
			{
				SetLoggingLevel();

				string folderPath = "";
					_folderName = Properties.Resources.MinoZo;

				// Add the date (e.g. _YYYY-MM-DD)
				string todaysDate = "_" + DateTime.Today.ToString("yyyy-MM-dd");

				if (!string.IsNullOrEmpty(MinoZoSettingsProvider.LogFilePath))
				{
					folderPath = MinoZoSettingsProvider.LogFilePath;
				}
				else
				{
					// Get the App Data path
					folderPath = Path.Combine(
						Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
						_folderName);

					// Set the initial path
					MinoZoSettingsProvider.LogFilePath = folderPath;
					// The default AppData location is saved so later runs and SetLogFilePath see a
					// configured path.
					MinoZoSettingsProvider.Save();
				}

				// Directory.GetFiles returns full paths, so the cleanup prefix has to include the
				// folder as well. For folder F and name N the prefix is F\N, which matches files
				// such as F\N_yyyy-MM-dd plus the suffix.
				string baseFilePath = Path.Combine(folderPath, _folderName);
				string fileName = _folderName + todaysDate;
				string filenameType = fileName + LOG_FILE_SUFFIX;

				// The folder must exist before cleanup and before the writer opens a file in it.
				if (!Directory.Exists(folderPath))
				{
					Directory.CreateDirectory(folderPath);
				}

				CleanUpOldFiles(folderPath, baseFilePath, LOG_MAX_DAYS_RETENTION);

				// Append mode means reopening on the same day, whether at startup or after a path
				// change, adds to the existing day's file. Each opening writes another header.
				_streamWriter = new StreamWriter(Path.Combine(folderPath, filenameType), true);
				_fileName = Path.Combine(folderPath, filenameType);
				// Write the header to the log file
				_streamWriter.WriteLine(Utilities.CreateLogHeader());
				_streamWriter.Flush();
			}
			catch (Exception ex)
			{
				LogInfo(eLogLevel.Error, ex.ToString());
			}
		}

		private static void SetLoggingLevel()
		{
			// Any unrecognised or empty setting value falls back to Error.
			switch (Settings.Default.LogLevel)
			{
				case "Error":
					_loggingLevel = eLogLevel.Error;
					break;
				case "Warning":
					_loggingLevel = eLogLevel.Warning;
					break;
				case "Verbose":
					_loggingLevel = eLogLevel.Verbose;
					break;
				case "Info":
					_loggingLevel = eLogLevel.Info;
					break;
				case "None":
					_loggingLevel = eLogLevel.None;
					break;
				default:
					_loggingLevel = eLogLevel.Error;
					break;
			}
		}

		private static StreamWriter _streamWriter;
		private static string _folderName;
		private static string _fileName;
		private static eLogLevel _loggingLevel = eLogLevel.Error;
		/// <summary>
		/// Static field initializers run before the static constructor body, so the suffix and
		/// retention values are already set when InitLogger runs from the constructor.
		/// </summary>
		private static readonly string LOG_FILE_SUFFIX = Resources.LogFileExtension;
		private static readonly int LOG_MAX_DAYS_RETENTION = Settings.Default.MaxDaysLogRetention;
		private static bool _noStack = false;
	}
}
