using System;
using System.Threading;
using System.Windows.Forms;

namespace MinoZo
{
    /// <summary>
    /// This class allows any code-behind thread to safely invoke the main thread, including
    /// the methods under the Outlook thread umbrella.
    /// </summary>
    class ThreadMarshaler
    {
        // Singleton pattern
        private static ThreadMarshaler _instance = new ThreadMarshaler();

        /// <summary>
        /// Set only when the constructor runs without an exception; otherwise it stays 0 and
        /// IsWorkingOnOLThread never matches a real thread.
        /// </summary>
        private int                 _olThreadID;
        /// <summary>
        /// The hidden form provides a window handle on the creating thread, which Invoke and
        /// InvokeRequired depend on.
        /// </summary>
        private Form                _form = new Form();
        private System.Windows.Forms.Timer _timer;
        bool _simpleMAPIStartup;

        // Private constructor call private init() method to make sure that ThreadMarshaler is running on Outlook thread.
        private ThreadMarshaler()
        {
            // Form properties must be set before Show, which creates the window.
            InitializeComponent();

            try
            {
                // Show followed by Hide forces creation of the window handle without leaving the
                // window visible; without a handle, Invoke and InvokeRequired do not work.
                _form.Show();
                _form.Hide();

                // The static instance is built on whichever thread first touches the class, which
                // is then taken as the mail client's thread.
                Thread cThread = Thread.CurrentThread;

                // Name the Outlook thread.
                if (cThread.Name == null)
                {
                    cThread.Name = "Outlook Thread";
                }

                // Get ID of Outlook thread.
                _olThreadID = Thread.CurrentThread.ManagedThreadId;
            }
            catch
            {
                // An exception could be thrown by trying to hide the form, if Outlook security warning
                // is showing, and the new thread could have been created by Outlook.
            }

            try
            {
                // A Windows Forms timer raises Tick on the thread that owns the message loop, so
                // the tick work runs on the mail client's thread.
                _timer = new System.Windows.Forms.Timer();

                _timer.Tick += new EventHandler(_timer_Tick);
            }
            catch
            {
                // Again, it is possible that this thread was created by Outlook.  In this case, the Timer constructor 
                // will throw an InvalidOperationException.
            }
        }

        /// <summary>
        /// Called by Timer/TimerThread with specified interval to manage threading issues.
        /// Also performs main background tasks regarding messages waiting, if the previous process has ended.
        /// </summary>
        void _timer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped during the tick so a long DoMAPITimer call cannot be entered
            // again; it is restarted at the end.
            _timer.Stop();

            try
            {
                // InMAPITimer stays true for the whole tick so other code can tell the tick is
                // running; every exit path sets it back to false.
                Connect.InMAPITimer = true;

                // Shut down the timer if teardown is happening
                if (Connect.TeardownState)
                {
                    Connect.InMAPITimer = false;
                    // This return skips the restart at the end, so the timer stays stopped once
                    // teardown begins.
                    return;
                }

                //
                // set the thread context...
                //
                if (!Connect.Globals.InSendRegistered &&
                    !Connect.Globals.InSyncProcess &&
                    Connect.SyncContext == null)
                {
                    // The thread context is set only when no send or sync is running and no
                    // context exists yet.
                    Connect.instance.SetThreadContext(); // In case Outlook
                }   
                Connect.instance.DoMAPITimer();

                Connect.InMAPITimer = false;
                
                // Reset the timer interval to normal.
                if (!Connect.TeardownState)
                {
                    // restart the timer
                    if (_simpleMAPIStartup && Connect.SyncContext == null)
                    {
                        // Polls every second only while a simple MAPI startup is still waiting for
                        // a sync context, and every 3 seconds otherwise.
                        _timer.Interval = 1000;
                    }
                    else
                    {
                        _timer.Interval = 3000;
                    }
                }
            }
            catch
            {
                // After an error, polling continues at the normal 3-second rate.
                _timer.Interval = 3000;
                Connect.InMAPITimer = false;
            }

            // Restarting here also restarts the timer when teardown starts during DoMAPITimer,
            // since only the early return skips it.
            _timer.Start();
        }

        #region Public Properties
        /// <summary>
        /// Provides public access to singleton instance.
        /// </summary>
        internal static ThreadMarshaler Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Gets the thread ID of the Outlook.exe thread.
        /// </summary>
        internal int OLThreadId
        {
            get { return _olThreadID; }
        }
        /// <summary>
        /// True if the ThreadMarshaler is not on the Outlook thread.
        /// </summary>
        internal bool InvokeRequired
        {
            get
            {
                try
                {
                    // True when the caller's thread is not the thread that created the form's
                    // window.
                    bool ret = _form.InvokeRequired;
                    return ret;
                }
                catch(Exception e)
                {
                    Logger.LogException(e, e.Message);
                    // Rethrows after logging, so callers still see the failure.
                    throw;
                }
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Starts the timer that polls continuously on the Outlook thread.
        /// </summary>
        /// <param name="simpleMapiStartup"></param>
        internal void StartFormTimer(bool simpleMapiStartup)
        {
            try
            {
                _simpleMAPIStartup = simpleMapiStartup;

                if (_simpleMAPIStartup)
                {
                    // The first tick comes after 1 second for simple MAPI startup and after 10
                    // seconds otherwise.
                    _timer.Interval = 1000;
                }
                else
                {
                    _timer.Interval = 10000;
                }
                _timer.Start();
            }
            catch
            {
                // Any error falls back to the 10-second start.
                _timer.Interval = 10000;
                _timer.Start();
            }
        }
        /// <summary>
        /// Disposes the thread marshaler.
        /// </summary>
        internal void DisposeForm()
        {
            try
            {
                // Stopping before Dispose keeps Tick from firing while the timer is being torn
                // down.
                _timer.Stop();
                _timer.Dispose();
                _form.Dispose();
            }
            catch (Exception e)
            {
                Logger.LogException(e, e.Message);
            }
        }
        /// <summary>
        /// Safely invokes the provided method on the main thread, if necessary.
        /// </summary>
        internal object Invoke(Delegate method)
        {
            try
            {
                // Blocks until the delegate has run on the form's thread; if called on that
                // thread, it runs directly.
                object ret = _form.Invoke(method);
                return ret;
            }
            catch (Exception e)
            {
                Logger.LogException(e, e.Message);
                // Exceptions thrown by the delegate reach the caller after being logged.
                throw;
            }
        }

        /// <summary>
        /// Safely invokes the provided method on the main thread, if necessary.
        /// </summary>
        /// <param name="method"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        internal object Invoke(Delegate method, object[] args)
        {
            try
            {
                object ret = _form.Invoke(method, args);
                return ret;
            }
            catch (Exception e)
            {
                Logger.LogException(e, e.Message);
                throw;
            }
        }
        /// <summary>
        /// TRUE if the current thread is on the Outlook thread, FALSE otherwise.
        /// </summary>
        internal bool IsWorkingOnOLThread()
        {
            bool ret = false;
            try
            {
                // Compares against the id recorded in the constructor.
                ret = Thread.CurrentThread.ManagedThreadId == OLThreadId;
            }
            catch (Exception e)
            {
                Logger.LogException(e, e.Message);
            }

            return ret;
        }
        #endregion

        private void InitializeComponent()
        {
            try
            {
                _form.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
                _form.ClientSize = new System.Drawing.Size(0, 0);
                _form.ControlBox = false;
                _form.Enabled = false;
                _form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                _form.MinimizeBox = false;
                _form.Name = "PribeDexThreadMarshaler";
                _form.Opacity = 0;
                _form.ShowInTaskbar = false;
                _form.Text = "PribeDexThreadMarshaler";
                _form.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            }
            catch (Exception e)
            {
                Logger.LogException(e, e.Message);
            }
        }
    }
}
