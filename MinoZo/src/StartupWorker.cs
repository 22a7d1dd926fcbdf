/*
 * Runs sweeps of the user's mail store through a Redemption session on a dedicated background STA
 * thread. The host builds a StartupWorker from its MAPI object and a completion callback, then
 * calls StartWorker once. That call binds the session, caches the Sent Items, Outbox and Drafts
 * collections and, on startup, scans the Inbox for receipts, activity mails and a settings
 * message; only then does it start the thread. Each later Set on Sweeper runs one pass. A pass
 * pairs tagged Sent Items messages with hidden items by GUID, builds visible copies, and deletes
 * or queues originals and unmatched hidden items. _started and _workResults are shared between
 * caller and worker without locking, and Dispose aborts a running pass and releases the COM
 * wrappers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Threading;

using System.Windows;

namespace MinoZo
{
    /// <summary>
    /// Owns one worker thread, one Redemption session and the cached default-folder collections,
    /// and implements IDisposable so the thread can be aborted and the wrappers released. The
    /// expected order is: construct, call StartWorker once, set Sweeper whenever a pass is wanted,
    /// and read Busy or Results in between. The callback given to the constructor receives the
    /// outcome of every pass. It is invoked on the worker thread, not on the thread that created
    /// the object.
    /// </summary>
    internal class StartupWorker : IDisposable
    {
        /// <summary>
        /// Invoked in the worker's finally block after every pass with the final
        /// BackgroundWorkResults value, including failed and aborted passes, so handlers run on the
        /// STA worker thread.
        /// </summary>
        private SweepCallback sweepEnd;

        /// <summary>
        /// Auto-reset signal that releases the worker for one pass. A Set made while no pass is
        /// waiting stays latched until the next WaitOne, and several Sets before that collapse into
        /// a single pass. Dispose(true) closes and nulls it.
        /// </summary>
        internal System.Threading.EventWaitHandle Sweeper = new AutoResetEvent(false);
        /// <summary>
        /// True until InitRDO has run its startup branch once. StartWorker overwrites it with the
        /// caller's flag just before InitRDO reads it, and InitRDO clears it after the Inbox scan
        /// so later initialisations skip that work.
        /// </summary>
        private bool _startup = true;
        /// <summary>
        /// Created in the constructor but started only by StartWorker. It stays null when
        /// construction threw, which turns Busy, StartWorker and AbortWork into no-ops.
        /// </summary>
        private Thread _backWorker;
        /// <summary>
        /// Created lazily by InitRDO and bound to the host's MAPI session. Every folder, table and
        /// item used by the sweeps is obtained through it, and Dispose releases it last.
        /// </summary>
        private Redemption.RDOSession _session;
		/// <summary>
		/// MAPI session object supplied by the host. InitRDO assigns it to the Redemption session
		/// while that session is not logged on; Dispose only drops the reference.
		/// </summary>
		private object _mapiObject;
		/// <summary>
		/// Guards Dispose(bool) so the release sequence runs at most once, whether reached from
		/// Dispose() or from the finalizer.
		/// </summary>
		private bool _disposed;
        /// <summary>
        /// Marks a pass as requested or running. StartWorker and each pass set it; the end of a
        /// pass, any failure or AbortWork clears it. Busy, StartWorker, AbortWork and Dispose read
        /// it, and both the caller thread and the worker write it.
        /// </summary>
        private bool _started;

        /// <summary>
        /// Outcome of the latest pass: WorkOK while running, WorkFinished on normal completion,
        /// WorkCancelled after AbortWork, WorkFailure after any caught error. ContinueProcess
        /// inspects it and the callback receives it.
        /// </summary>
        private BackgroundWorkResults _workResults;
        /// <summary>
        /// Sent Items folder cached by InitRDO. The tag lookup, the Items and HiddenItems
        /// collections and the store ID used in ProcessMinoZoItem all come from it.
        /// </summary>
        private Redemption.RDOFolder sentItemsFolder;
        /// <summary>
        /// Outbox items. The hidden-item cleanup in MinoZoStartupProcessor runs only while this
        /// collection reports zero items.
        /// </summary>
        private Redemption.RDOItems outItems;
        /// <summary>
        /// Visible Sent Items collection. It is searched by GUID filters, and ProcessMinoZoItem
        /// replaces it with a fresh Items collection each time it runs.
        /// </summary>
        private Redemption.RDOItems sentItems;
        /// <summary>
        /// Holds the Drafts folder after InitRDO. It briefly held the Outbox there, and the
        /// duplicate cleanup in ProcessMinoZoItem reads its Items again.
        /// </summary>
        private Redemption.RDOFolder draftFolder;
        /// <summary>
        /// Drafts items, searched so a hidden item is kept when a draft carries the same GUID. The
        /// duplicate cleanup in ProcessMinoZoItem can overwrite or release it.
        /// </summary>
        private Redemption.RDOItems draftItems;

        /// <summary>
        /// Type.Missing is passed for the optional arguments of GetMessageFromID, so the COM call
        /// falls back to its own defaults for those parameters.
        /// </summary>
        private readonly object _missing = Type.Missing;
        /// <summary>
        /// Selects the middle search-filter fragment when GUID filters are built:
        /// PribeDexSentMailSearchFilter2 when true, PribeDexSentMailSearchFilter6 when false. It
        /// starts true and is recomputed only when the sent-items feature is on.
        /// </summary>
        private bool _unicodeStore = true;
		
		/// <summary>
		/// Stores the MAPI object and callback and prepares, but does not start, a background STA
		/// thread running _worker_DoWork. The apartment state has to be set before the thread
		/// starts, so it is set here. Marking the thread as background lets the process exit
		/// without waiting for it. Any exception is logged and skips setting _workResults to
		/// WorkOK.
		/// </summary>
		internal StartupWorker(object MAPIOBJECT, SweepCallback handlerDelegate)
        {   
			try
            {
				_mapiObject = MAPIOBJECT;
                sweepEnd = handlerDelegate;
                if (_backWorker == null)
                {
                    _backWorker = new Thread(_worker_DoWork);
                    _backWorker.IsBackground = true;
                    _backWorker.SetApartmentState(ApartmentState.STA);
                }
                // Reached only when thread creation succeeded, so a usable instance begins with
                // WorkOK as its outcome.
                _workResults = BackgroundWorkResults.WorkOK;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);  
            }
		}
		
		/// <summary>
		/// Finalizer path. Dispose(false) leaves the thread and Sweeper untouched but still
		/// releases the cached collections, folders and session wrappers.
		/// </summary>
		~StartupWorker()
		{
			Dispose(false);
		}
		
		/// <summary>
		/// Runs its body at most once because of _disposed. With disposing true it first aborts a
		/// pass flagged as running and closes Sweeper. In both modes it then releases each cached
		/// collection, folder and the session with Marshal.ReleaseComObject. Each release sits in
		/// its own try block, so one failing release doesn't stop the rest.
		/// </summary>
		protected virtual void Dispose (bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					if (_backWorker != null)
					{
                        // The thread is aborted only while _started is set. A worker idling in
                        // WaitOne between passes is not aborted, and the _backWorker reference is
                        // kept in that case.
                        if (_started)
                        {
						    _backWorker.Abort();
                            _started = false;
						    _backWorker = null;
                        }
					    // Sweeper is closed only inside the _backWorker check, so it stays open
					    // when the thread object was never created.
					    if (Sweeper != null)
					    {
						    Sweeper.Close();
						    Sweeper = null;
					    }
					}
				}
                // Item collections are released before the folders they came from, and the session
                // goes last, the reverse of how InitRDO obtained them.
                if (draftItems != null)
                {
                    try
                    {
                        Marshal.ReleaseComObject(draftItems);
                        draftItems = null;
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex, ex.Message);
                    }
                }
                if (outItems != null)
                {
                    try
                    {
                        Marshal.ReleaseComObject(outItems);
                        outItems = null;
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex, ex.Message);
                    }
                }
                if (sentItems != null)
                {
                    try
                    {
                        Marshal.ReleaseComObject(sentItems);
                        sentItems = null;
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex, ex.Message);
                    }
                }
                if (draftFolder != null)
                {
                    try
                    {
                        Marshal.ReleaseComObject(draftFolder);
                        draftFolder = null;
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex, ex.Message);
                    }
                }
                if (sentItemsFolder != null)
                {
                    try
                    {
                        Marshal.ReleaseComObject(sentItemsFolder);
                        sentItemsFolder = null;
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex, ex.Message);
                    }
                }
                if (_session != null)
                {
                    try
                    {
                        Marshal.ReleaseComObject(_session);
                        _session = null;
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex, ex.Message);
                    }
                }
                // The host-supplied MAPI object is only dereferenced here; it is never passed to
                // ReleaseComObject.
                if (_mapiObject != null)
                {
                    try
                    {
                        _mapiObject = null;
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex, ex.Message);
                    }
                }
                // Set even when some releases threw, so neither a second Dispose call nor the
                // finalizer repeats the sequence.
                _disposed = true;
			}
		}
		
		/// <summary>
		/// Public disposal: releases managed and COM resources through Dispose(true), then stops
		/// the garbage collector from running the finalizer for this instance.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Last outcome recorded by the worker, StartWorker or AbortWork. It is read without
		/// synchronisation, so it reflects whichever thread wrote last.
		/// </summary>
		internal BackgroundWorkResults Results
		{
			get
			{
				return _workResults;
			}
		}

        /// <summary>
        /// True only while the thread object exists and _started is set. That covers the span from
        /// StartWorker until the end of the first pass, and the duration of each later pass. An
        /// idle worker waiting on Sweeper reports false.
        /// </summary>
        internal bool Busy
        {
            get
            {
                if (_backWorker != null)
                {
                    if (_started)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }
		
		/// <summary>
		/// Binds the session and folders through InitRDO on the calling thread, then starts the
		/// worker, which blocks on Sweeper until a pass is requested. _started is set before
		/// InitRDO, so Busy already reports true during initialisation. On any exception the flag
		/// is cleared, WorkFailure is recorded and false is returned.
		/// </summary>
		internal bool StartWorker(bool Startup)
        {
            bool ret = false;
            try
            {
                // Must be stored before InitRDO runs, because InitRDO decides from _startup
                // whether to perform the Inbox scan and the large-mail logon.
                _startup = Startup;
                if (_backWorker != null)
                {
                    // Does nothing while _started is set; in that case the method returns false
                    // without touching the thread.
                    if (!_started)
                    {
                        _started = true;
                        // InitRDO logs and swallows its own exceptions, so problems inside it
                        // never reach the catch blocks of this method.
                        ret = InitRDO();
                        _backWorker.Start();
                        ret = true;
                    }
                }
            }
            catch (ThreadStartException ex)
            {
                // ThreadStartException and every other exception are handled the same way: log,
                // report failure, and clear _started so Busy returns false.
                Logger.LogException(ex, ex.Message);
                ret = false;
                _workResults = BackgroundWorkResults.WorkFailure;
                _started = false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                ret = false;
                _workResults = BackgroundWorkResults.WorkFailure;
                _started = false;
            }
            return ret;
        }

        /// <summary>
        /// Cancels a running pass. WorkCancelled is recorded before Abort, so the worker's abort
        /// handler recognises the cancel and neither logs it nor turns it into WorkFailure. Nothing
        /// happens when no pass is flagged as running, and any ThreadAbortException reaching this
        /// method is swallowed without logging.
        /// </summary>
        internal void AbortWork()
        {
            try
            {
                if (_backWorker != null)
                {
                    if (_started)
                    {
                        _started = false;
                        _workResults = BackgroundWorkResults.WorkCancelled;
                        _backWorker.Abort();
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
		
		/// <summary>
		/// Creates or reuses the Redemption session, attaches it to the host's MAPI object and
		/// caches the Sent Items, Outbox and Drafts collections. On the first startup run it also
		/// scans the Inbox. It returns false when any step throws; the exception is logged, and
		/// fields set before the failure keep their values.
		/// </summary>
		private bool InitRDO()
        {
			bool ret = true;
            try
            {
                // The session is created once and reused on later calls. Its AuthKey comes from
                // the shared globals and is set only when the session is created.
                if (_session == null)
                {
                    _session = RedemptionLoader.new_RDOSession();
                    _session.AuthKey = Connect.Globals.AuthKey;
                }
                // Assigning MAPIOBJECT binds the Redemption session to the host's existing MAPI
                // session. The step is skipped once the session reports it is logged on.
                if (_session.LoggedOn == false)
                {
					_session.MAPIOBJECT = _mapiObject;
                }
                // _unicodeStore is refreshed only when the sent-items feature is on; otherwise it
                // keeps its current value, which is initially true.
                if (MinoZoSettingsProvider.FeatureEnableSentItems)
                {
                    _unicodeStore = RDOUtils.IsUnicodeStore(_session.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderSentMail));
                }
                // Sent Items is requested again here; the call above only served IsUnicodeStore.
                // Folder and items are kept in fields for the worker thread.
                sentItemsFolder = _session.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderSentMail);
                sentItems = sentItemsFolder.Items;
                // draftFolder first holds the Outbox only long enough to read its items into
                // outItems, then is reassigned to Drafts. Afterwards the field holds Drafts, and
                // no field keeps the Outbox folder itself.
                draftFolder = _session.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderOutbox);
                outItems = draftFolder.Items;
                draftFolder = _session.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderDrafts);
                draftItems = draftFolder.Items;
                // Startup-only work. When the Inbox feature is on, an online client first runs the
                // large-mail startup logon, then the Inbox is scanned. _startup is cleared whether
                // or not the feature is on, so this block runs only once per startup request.
                if (_startup)
                {
                    if (MinoZoSettingsProvider.FeatureEnableInbox)
                    {
                        if (!Connect.Globals.OutlookOffline)
                        {
                            Utilities.DoLargeMailStartupLogon();
                        }
                        ScanInboxForReceiptsAccountAndSealAuth();
                    }
                    _startup = false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                ret = false;
            }
            return ret;
        }
		
		/// <summary>
		/// Endless loop on the worker thread: wait for Sweeper, run one pass, publish the outcome
		/// through the callback, then wait again. Any exception other than an abort is logged,
		/// recorded as WorkFailure, and the loop continues. An abort ends the thread after the
		/// callback has run.
		/// </summary>
		private void _worker_DoWork()
        {
            while (true)
            {
                // Blocks until Sweeper is set. The auto-reset event rearms as it releases this
                // wait, so each Set yields one pass.
                Sweeper.WaitOne();
                try
                {
                    // Re-flags the pass as running and resets the outcome to WorkOK before
                    // ContinueProcess reads it.
                    _started = true;
                    _workResults = BackgroundWorkResults.WorkOK;
                    if (ContinueProcess())
                    {
                        if (MinoZoSettingsProvider.FeatureEnableSentItems)
                        {
                            // MinoZoStartupProcessor repeats this feature check and returns at
                            // once when the feature is off.
                            MinoZoStartupProcessor();
                        }
                        else
                        {
                            // With the sent-items feature off, a pass only logs the flag's value
                            // and then finishes normally.
                            Logger.LogInfo(eLogLevel.Info, "MinoZoSettingsProvider.FeatureEnableSentItems = " + MinoZoSettingsProvider.FeatureEnableSentItems.ToString());
                        }
                    }
                    // Reached only when the pass completes without an exception, including when
                    // ContinueProcess returned false or the feature was off.
                    _workResults = BackgroundWorkResults.WorkFinished;
                    _started = false;
                }
                catch (ThreadAbortException ex)
                {
                    // AbortWork sets WorkCancelled before aborting, so only an abort from
                    // elsewhere is logged and recorded as WorkFailure. The runtime re-raises
                    // ThreadAbortException at the end of this handler unless Thread.ResetAbort is
                    // called. So once the finally block has run the callback, the loop ends and
                    // the thread exits.
                    if (_workResults != BackgroundWorkResults.WorkCancelled)
                    {
                        _workResults = BackgroundWorkResults.WorkFailure;
                        Logger.LogException(ex, ex.Message);
                    }
                    _started = false;
                }
                catch (ThreadStateException ex)
                {
                    Logger.LogException(ex, ex.Message);
                    _workResults = BackgroundWorkResults.WorkFailure;
                    _started = false;
                }
                catch (ThreadInterruptedException ex)
                {
                    Logger.LogException(ex, ex.Message);
                    _workResults = BackgroundWorkResults.WorkFailure;
                    _started = false;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                    _workResults = BackgroundWorkResults.WorkFailure;
                    _started = false;
                }
                finally
                {
                    // Runs after every pass, whether it succeeded, failed or was aborted, so the
                    // callback always receives the outcome before the worker waits again or exits.
                    sweepEnd(_workResults);
                }
            }
        }
		
		/// <summary>
		/// Called right after the worker sets WorkOK, so it returns false only if another thread
		/// has meanwhile recorded WorkCancelled or WorkFailure, as AbortWork does. A false result
		/// skips the sent-items work but still ends the pass as WorkFinished.
		/// </summary>
		private bool ContinueProcess()
		{
			bool ret = false;
            try
            {
                if (_workResults == BackgroundWorkResults.WorkCancelled || _workResults == BackgroundWorkResults.WorkFailure)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
		}

        /// <summary>
        /// Single pass over the Inbox messages whose class and sender address match the restriction
        /// built below. Receipts move to the receipts folder, activity mails move by colour to the
        /// activities folder, and the first other match is read as the settings message. Runs only
        /// from the startup branch of InitRDO. Errors are logged and swallowed; when rows matched,
        /// the restriction is removed from the table again.
        /// </summary>
        private void ScanInboxForReceiptsAccountAndSealAuth()
        {
            Redemption.RDOFolder receiptsFolder = null;
            Redemption.RDOFolder inboxFolder = null;
            Redemption.RDOItems inboxItems = null;
            Redemption.RDOMail inboxItem = null;
            Redemption.RDOMail redMoveItem = null;
            Redemption.RDOFolder activitiesFolder = null;

            bool MinoZoSettingParsed = false;
            string msgEntryId = "";

            try
            {
                // The receipts folder always comes from the shared globals. The activities folder
                // is looked up only when the activities feature is on, so activitiesFolder
                // otherwise stays null.
                inboxFolder = _session.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderInbox);
                receiptsFolder = Connect.Globals.ReceiptsFolder;
                if (MinoZoSettingsProvider.LanmeLioActivitiesEnabled)
                {
                    activitiesFolder = Connect.Globals.ActivitiesFolder;
                }

                // The scan needs the Inbox and at least one destination folder. When neither the
                // receipts nor the activities folder is available, nothing is read.
                if ((inboxFolder != null) && ((receiptsFolder != null) || (activitiesFolder != null)))
                {
                    inboxItems = inboxFolder.Items;
                    if (inboxItems != null)
                    {
                        int cItems = inboxItems.Count;
                        // An empty Inbox skips building the restriction and reading rows
                        // altogether.
                        if (cItems > 0)
                        {
                            // Every content test below ignores case, so lower-casing the Receipt
                            // text doesn't change what matches.
                            string sAdmin = Properties.Resources.Admin;
                            string sAcknowledge = Properties.Resources.Acknowledge;
                            string sReceipt = Properties.Resources.Receipt.ToLower();
                            string sMinoZo = Properties.Resources.MinoZoLowerCase;
                            string sMessageClass = Properties.Resources.EmailMessageClass;
                            // The restriction is applied to the Inbox contents table so the store
                            // does the filtering. The message class must start with the configured
                            // prefix, case ignored, AND one of four sender-address tests must
                            // pass.
                            Redemption.MAPITable messageTable = inboxItems.MAPITable;
                            Redemption.TableFilter mTF = messageTable.Filter;
                            mTF.Clear();
                            // SetKind on the cleared filter makes the root an AND node. Each Add
                            // creates a child node of the given kind and returns it, cast here so
                            // its tag, fuzzy level and value can be set.
                            Redemption.RestrictionAnd mRA = mTF.SetKind(Redemption.RestrictionKind.RES_AND) as Redemption.RestrictionAnd;
                            Redemption.RestrictionContent messageClassContent = mRA.Add(Redemption.RestrictionKind.RES_CONTENT) as Redemption.RestrictionContent;
                            messageClassContent.ulPropTag = 0x1a001e;  // PR_MESSAGE_CLASS
                            messageClassContent.ulFuzzyLevel = Redemption.ContentFuzzyLevel.FL_IGNORECASE | Redemption.ContentFuzzyLevel.FL_PREFIX;
                            messageClassContent.lpProp = sMessageClass;
                            // Four OR branches, each requiring the sender address to exist. The
                            // address contains the Admin text; or it contains the Acknowledge
                            // text; or it starts with the Receipt text and contains the MinoZo
                            // text; or it starts with the Notifications text and contains the
                            // MinoZo text.
                            Redemption.RestrictionOr mOR = mRA.Add(Redemption.RestrictionKind.RES_OR) as Redemption.RestrictionOr;
                            Redemption.RestrictionAnd adminAnd = mOR.Add(Redemption.RestrictionKind.RES_AND) as Redemption.RestrictionAnd;
                            // Each branch pairs a RES_EXIST node with its content tests, so
                            // messages without a sender address property are excluded by the
                            // existence test.
                            Redemption.RestrictionExist adminSenderExist = adminAnd.Add(Redemption.RestrictionKind.RES_EXIST) as Redemption.RestrictionExist;
                            adminSenderExist.ulPropTag = RDOUtils.PR_SENDER_EMAIL_ADDRESS;
                            Redemption.RestrictionContent adminContent = adminAnd.Add(Redemption.RestrictionKind.RES_CONTENT) as Redemption.RestrictionContent;
                            adminContent.ulPropTag = RDOUtils.PR_SENDER_EMAIL_ADDRESS;
                            adminContent.ulFuzzyLevel = Redemption.ContentFuzzyLevel.FL_IGNORECASE | Redemption.ContentFuzzyLevel.FL_SUBSTRING;
                            adminContent.lpProp = sAdmin;
                            Redemption.RestrictionAnd acknowledgeAnd = mOR.Add(Redemption.RestrictionKind.RES_AND) as Redemption.RestrictionAnd;
                            Redemption.RestrictionExist acknowledgeSenderExist = acknowledgeAnd.Add(Redemption.RestrictionKind.RES_EXIST) as Redemption.RestrictionExist;
                            acknowledgeSenderExist.ulPropTag = RDOUtils.PR_SENDER_EMAIL_ADDRESS;
                            Redemption.RestrictionContent acknowledgeContent = acknowledgeAnd.Add(Redemption.RestrictionKind.RES_CONTENT) as Redemption.RestrictionContent;
                            acknowledgeContent.ulPropTag = RDOUtils.PR_SENDER_EMAIL_ADDRESS;
                            acknowledgeContent.ulFuzzyLevel = Redemption.ContentFuzzyLevel.FL_IGNORECASE | Redemption.ContentFuzzyLevel.FL_SUBSTRING;
                            acknowledgeContent.lpProp = sAcknowledge;
                            Redemption.RestrictionAnd receiptAnd = mOR.Add(Redemption.RestrictionKind.RES_AND) as Redemption.RestrictionAnd;
                            Redemption.RestrictionExist receiptSenderExist = receiptAnd.Add(Redemption.RestrictionKind.RES_EXIST) as Redemption.RestrictionExist;
                            receiptSenderExist.ulPropTag = RDOUtils.PR_SENDER_EMAIL_ADDRESS;
                            // The nested AND means a receipt sender must pass both the prefix test
                            // and the substring test; either one alone is not enough.
                            Redemption.RestrictionAnd receiptContentAnd = receiptAnd.Add(Redemption.RestrictionKind.RES_AND) as Redemption.RestrictionAnd;
                            Redemption.RestrictionContent receiptContent = receiptContentAnd.Add(Redemption.RestrictionKind.RES_CONTENT) as Redemption.RestrictionContent;
                            receiptContent.ulPropTag = RDOUtils.PR_SENDER_EMAIL_ADDRESS;
                            receiptContent.ulFuzzyLevel = Redemption.ContentFuzzyLevel.FL_IGNORECASE | Redemption.ContentFuzzyLevel.FL_PREFIX;
                            receiptContent.lpProp = sReceipt;
                            Redemption.RestrictionContent receiptMinoZoContent = receiptContentAnd.Add(Redemption.RestrictionKind.RES_CONTENT) as Redemption.RestrictionContent;
                            receiptMinoZoContent.ulPropTag = RDOUtils.PR_SENDER_EMAIL_ADDRESS;
                            receiptMinoZoContent.ulFuzzyLevel = Redemption.ContentFuzzyLevel.FL_IGNORECASE | Redemption.ContentFuzzyLevel.FL_SUBSTRING;
                            receiptMinoZoContent.lpProp = sMinoZo;
                            // The notifications branch has the same shape as the receipt branch: a
                            // prefix match on the Notifications text AND a substring match on the
                            // MinoZo text.
                            Redemption.RestrictionAnd notificationsAnd = mOR.Add(Redemption.RestrictionKind.RES_AND) as Redemption.RestrictionAnd;
                            Redemption.RestrictionExist notificationsSenderExist = notificationsAnd.Add(Redemption.RestrictionKind.RES_EXIST) as Redemption.RestrictionExist;
                            notificationsSenderExist.ulPropTag = RDOUtils.PR_SENDER_EMAIL_ADDRESS;
                            Redemption.RestrictionAnd notificationsContentAnd = notificationsAnd.Add(Redemption.RestrictionKind.RES_AND) as Redemption.RestrictionAnd;
                            Redemption.RestrictionContent notificationsContent = notificationsContentAnd.Add(Redemption.RestrictionKind.RES_CONTENT) as Redemption.RestrictionContent;
                            notificationsContent.ulPropTag = RDOUtils.PR_SENDER_EMAIL_ADDRESS;
                            notificationsContent.ulFuzzyLevel = Redemption.ContentFuzzyLevel.FL_IGNORECASE | Redemption.ContentFuzzyLevel.FL_PREFIX;
                            notificationsContent.lpProp = Properties.Resources.Notifications;
                            Redemption.RestrictionContent notificationsMinoZoContent = notificationsContentAnd.Add(Redemption.RestrictionKind.RES_CONTENT) as Redemption.RestrictionContent;
                            notificationsMinoZoContent.ulPropTag = RDOUtils.PR_SENDER_EMAIL_ADDRESS;
                            notificationsMinoZoContent.ulFuzzyLevel = Redemption.ContentFuzzyLevel.FL_IGNORECASE | Redemption.ContentFuzzyLevel.FL_SUBSTRING;
                            notificationsMinoZoContent.lpProp = sMinoZo;
                            // The column order fixes the row indices used below: 0 is the
                            // long-term entry ID, 1 the entry ID, 2 the sender address.
                            object[] arrColumns = new object[] { RDOUtils.PR_LONGTERM_ENTRYID_FROM_TABLE, RDOUtils.PR_ENTRYID, RDOUtils.PR_SENDER_EMAIL_ADDRESS };
                            messageTable.Columns = arrColumns;
                            // Restrict applies the filter, so RowCount and GetRows then see only
                            // matching messages.
                            mTF.Restrict();
                            int nRows = messageTable.RowCount;
                            if (nRows > 0)
                            {
                                // All matching rows are fetched in one call, unlike the 100-row
                                // batches used for Sent Items.
                                object[] rows = ((object[])messageTable.GetRows(nRows));
                                if (rows != null)
                                {
                                    string strEmailAddress = "";
                                    for (int i = 0; i < rows.Length; i++)
                                    {
                                        object[] row = (object[])rows[i];
                                        // An empty or missing row ends the whole scan, not just
                                        // this iteration.
                                        if (row == null || row.Length == 0)
                                        {
                                            break;
                                        }
                                        // Reading the sender column is not wrapped in its own try,
                                        // so a failure here ends the scan through the outer catch.
                                        strEmailAddress = RDOUtils.GetRowValue(row[2], (int)arrColumns[2]).ToString();
                                        try
                                        {
                                            // The long-term entry ID is preferred. If it can't be
                                            // read or is empty, the short entry ID is tried, and
                                            // an empty result leaves the message unopened.
                                            msgEntryId = RDOUtils.GetRowValue(row[0], (int)arrColumns[0]).ToString();
                                        }
                                        catch
                                        {
                                            msgEntryId = "";
                                        }
                                        if (string.IsNullOrEmpty(msgEntryId))
                                        {
                                            try
                                            {
                                                msgEntryId = RDOUtils.GetRowValue(row[1], (int)arrColumns[1]).ToString();
                                            }
                                            catch
                                            {
                                                msgEntryId = "";
                                            }
                                        }

                                        string strMsgSubject = "";
                                        if (!string.IsNullOrEmpty(msgEntryId))
                                        {
                                            // The message is opened to read its subject for
                                            // receipt detection, and later to move it or parse its
                                            // body.
                                            inboxItem = ((Redemption.IRDOSession)_session).GetMessageFromID(msgEntryId, _missing, _missing);
                                            if (inboxItem != null)
                                            {
                                                strMsgSubject = inboxItem.Subject;
                                            }
                                        }
                                        else
                                        {
                                            inboxItem = null;
                                        }
                                        // Receipt detection uses both the sender address and the
                                        // subject. Activities detection uses the address alone,
                                        // and only when that feature is on.
                                        bool fromReceiptsEmail = Utilities.IsEmailReceiptEmail(strEmailAddress, strMsgSubject);
                                        bool fromActivitiesEmail = false;
                                        if (MinoZoSettingsProvider.LanmeLioActivitiesEnabled)
                                        {
                                            fromActivitiesEmail = Utilities.IsEmailActivitiesEmail(strEmailAddress);
                                        }

                                        // Besides receipts and activities, the first other match
                                        // that can be opened is treated as the settings message.
                                        // Once MinoZoSettingParsed is true, further non-receipt,
                                        // non-activity messages are skipped. When both tests are
                                        // true, the receipt handling wins.
                                        if (fromReceiptsEmail || fromActivitiesEmail || (!MinoZoSettingParsed))
                                        {
                                            if ((!string.IsNullOrEmpty(msgEntryId)) && (inboxItem != null))
                                            {
                                                if (fromReceiptsEmail)
                                                {
                                                    // Receipts move only when the user has chosen the
                                                    // receipts folder; otherwise they stay in the Inbox.
                                                    // The moved item returned by Move is released at
                                                    // once.
                                                    if (MinoZoSettingsProvider.UseReceiptsFolder)
                                                    {
                                                        redMoveItem = inboxItem.Move(receiptsFolder);
                                                        if (redMoveItem != null)
                                                        {
                                                            Marshal.ReleaseComObject(redMoveItem);
                                                            redMoveItem = null;
                                                        }
                                                    }
                                                }
                                                else if (fromActivitiesEmail)
                                                {
                                                    bool green = false;
                                                    bool yellow = false;
                                                    bool red = false;
                                                    // The transport headers are read as a string. A
                                                    // message without headers passes null to the colour
                                                    // check.
                                                    string sHeaders = inboxItem[RDOUtils.PR_TRANSPORT_MESSAGE_HEADERS] as string;
                                                    if (Utilities.IsEmailActivitiesEmail(strEmailAddress, sHeaders, out green, out yellow, out red))
                                                    {
                                                        // Only the first colour flag set, in the order
                                                        // green, yellow, red, is considered. The item moves
                                                        // when that colour's setting is enabled and the
                                                        // activities folder exists. Example: green and red
                                                        // both true, with green disabled and red enabled,
                                                        // leaves the item in place.
                                                        bool blnMove = false;
                                                        if (green)
                                                        {
                                                            if (MinoZoSettingsProvider.LanmeLioActivitiesGreen)
                                                                blnMove = true;
                                                        }
                                                        else if (yellow)
                                                        {
                                                            if (MinoZoSettingsProvider.LanmeLioActivitiesYellow)
                                                                blnMove = true;
                                                        }
                                                        else if (red)
                                                        {
                                                            if (MinoZoSettingsProvider.LanmeLioActivitiesRed)
                                                                blnMove = true;
                                                        }
                                                        if ((blnMove == true) && (activitiesFolder != null))
                                                        {
                                                            redMoveItem = inboxItem.Move(activitiesFolder);
                                                            if (redMoveItem != null)
                                                            {
                                                                Marshal.ReleaseComObject(redMoveItem);
                                                                redMoveItem = null;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // The settings message body is parsed for the seal
                                                    // key and the user account. Setting the flag stops
                                                    // later messages in this scan from overwriting those
                                                    // values.
                                                    string itemBody = inboxItem.Body;
                                                    ParseDigitalSealAuthAndUserAcct(itemBody);
                                                    MinoZoSettingParsed = true;
                                                }
                                            }
                                        }
                                    }
                                }
                                // Clearing the filter and calling Restrict again removes the
                                // restriction from the Inbox table. Every restriction node created
                                // above is then released.
                                mTF.Clear();
                                mTF.Restrict();
                                if (notificationsAnd != null)
                                {
                                    Marshal.ReleaseComObject(notificationsAnd);
                                    notificationsAnd = null;
                                }
                                if (notificationsSenderExist != null)
                                {
                                    Marshal.ReleaseComObject(notificationsSenderExist);
                                    notificationsSenderExist = null;
                                }
                                if (notificationsContentAnd != null)
                                {
                                    Marshal.ReleaseComObject(notificationsContentAnd);
                                    notificationsContentAnd = null;
                                }
                                if (notificationsContent != null)
                                {
                                    Marshal.ReleaseComObject(notificationsContent);
                                    notificationsContent = null;
                                }
                                if (notificationsMinoZoContent != null)
                                {
                                    Marshal.ReleaseComObject(notificationsMinoZoContent);
                                    notificationsMinoZoContent = null;
                                }
                                if (receiptMinoZoContent != null)
                                {
                                    Marshal.ReleaseComObject(receiptMinoZoContent);
                                    receiptMinoZoContent = null;
                                }
                                if (receiptContent != null)
                                {
                                    Marshal.ReleaseComObject(receiptContent);
                                    receiptContent = null;
                                }
                                if (receiptContentAnd != null)
                                {
                                    Marshal.ReleaseComObject(receiptContentAnd);
                                    receiptContentAnd = null;
                                }
                                if (adminContent != null)
                                {
                                    Marshal.ReleaseComObject(adminContent);
                                    adminContent = null;
                                }
                                if (acknowledgeContent != null)
                                {
                                    Marshal.ReleaseComObject(acknowledgeContent);
                                    acknowledgeContent = null;
                                }
                                if (receiptSenderExist != null)
                                {
                                    Marshal.ReleaseComObject(receiptSenderExist);
                                    receiptSenderExist = null;
                                }
                                if (adminSenderExist != null)
                                {
                                    Marshal.ReleaseComObject(adminSenderExist);
                                    adminSenderExist = null;
                                }
                                if (acknowledgeSenderExist != null)
                                {
                                    Marshal.ReleaseComObject(acknowledgeSenderExist);
                                    acknowledgeSenderExist = null;
                                }
                                if (receiptAnd != null)
                                {
                                    Marshal.ReleaseComObject(receiptAnd);
                                    receiptAnd = null;
                                }
                                if (adminAnd != null)
                                {
                                    Marshal.ReleaseComObject(adminAnd);
                                    adminAnd = null;
                                }
                                if (acknowledgeAnd != null)
                                {
                                    Marshal.ReleaseComObject(acknowledgeAnd);
                                    acknowledgeAnd = null;
                                }
                                if (mOR != null)
                                {
                                    Marshal.ReleaseComObject(mOR);
                                    mOR = null;
                                }
                                if (messageClassContent != null)
                                {
                                    Marshal.ReleaseComObject(messageClassContent);
                                    messageClassContent = null;
                                }
                                if (mRA != null)
                                {
                                    Marshal.ReleaseComObject(mRA);
                                    mRA = null;
                                }
                                if (mTF != null)
                                {
                                    Marshal.ReleaseComObject(mTF);
                                    mTF = null;
                                }
                                if (messageTable != null)
                                {
                                    Marshal.ReleaseComObject(messageTable);
                                    messageTable = null;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            finally
            {
                // Folders taken from Connect.Globals are only dereferenced. The Inbox folder, its
                // items, and the last opened and moved items obtained here are released.
                activitiesFolder = null;
                receiptsFolder = null;

                if (inboxItems != null)
                {
                    Marshal.ReleaseComObject(inboxItems);
                    inboxItems = null;
                }
                if (inboxFolder != null)
                {
                    Marshal.ReleaseComObject(inboxFolder);
                    inboxFolder = null;
                }
                if (inboxItem != null)
                {
                    Marshal.ReleaseComObject(inboxItem);
                    inboxItem = null;
                }
                if (redMoveItem != null)
                {
                    Marshal.ReleaseComObject(redMoveItem);
                    redMoveItem = null;
                }
            }
        }

        /// <summary>
        /// Extracts the digital seal key and the user account from a settings message body, stores
        /// both encoded in the settings provider, and saves once if either was found. Each
        /// extraction sits in its own try block, so a failure in one doesn't prevent the other.
        /// </summary>
        private void ParseDigitalSealAuthAndUserAcct(string itemBody)
        {
            bool blnSaveSettings = false;

            try
            {
                // The RPAuth marker is searched ignoring case under the current culture. The key
                // is the first 40 characters after the marker once the remainder is trimmed.
                // Example: the marker followed by three spaces and a 45-character code yields the
                // code's first 40 characters; fewer than 40 characters leaves the setting
                // unchanged.
                int iAuthPos = itemBody.IndexOf(
                    Properties.Resources.RPAuth,
                    System.StringComparison.CurrentCultureIgnoreCase);
                if (iAuthPos >= 0)
                {
                    int iStart = iAuthPos + Properties.Resources.RPAuth.Length;
                    string strDsealCodePart = itemBody.Substring(iStart).Trim();
                    if (strDsealCodePart.Length >= 40)
                    {
                        string strActualDsealKey = strDsealCodePart.Substring(0, 40);
                        if (!string.IsNullOrEmpty(strActualDsealKey))
                        {
                            // The key is stored encoded through Utilities.GetEncodedString and
                            // marks the settings for saving.
                            MinoZoSettingsProvider.DigitalSealAddress = Utilities.GetEncodedString(
                                strActualDsealKey);
                            blnSaveSettings = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            try
            {
                // The RPAccount marker is also searched ignoring case under the current culture;
                // the account value starts right after it.
                int iAcctPos = itemBody.IndexOf(
                    Properties.Resources.RPAccount,
                    System.StringComparison.CurrentCultureIgnoreCase);
                if (iAcctPos >= 0)
                {
                    int iStart = iAcctPos + Properties.Resources.RPAccount.Length;
                    string sUserAccount = itemBody.Substring(iStart);
                    string sUserAccountPart = "";
                    // The account ends at the first line break. Only when there is none does the
                    // first period end it, and with neither the whole remainder is used. Example:
                    // " abc.def" followed by a newline gives "abc.def", while " abc.def" with no
                    // newline gives "abc".
                    if (sUserAccount.Contains(Environment.NewLine))
                    {
                        int iEOL = sUserAccount.IndexOf(Environment.NewLine);
                        sUserAccountPart = sUserAccount.Substring(0, iEOL).Trim();
                    }
                    else if (sUserAccount.Contains("."))
                    {
                        int iPeriod = sUserAccount.IndexOf(".");
                        sUserAccountPart = sUserAccount.Substring(0, iPeriod).Trim();
                    }
                    else
                    {
                        sUserAccountPart = sUserAccount.Trim();
                    }
                    // An account that trims to empty, such as a marker followed by only spaces and
                    // a newline, leaves the stored account unchanged.
                    if (!string.IsNullOrEmpty(sUserAccountPart))
                    {
                        MinoZoSettingsProvider.UserAccount = Utilities.GetEncodedString(
                            sUserAccountPart);
                        blnSaveSettings = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }

            // Settings are saved once, and only when at least one value was found. A null body
            // makes both IndexOf calls throw; each failure is logged and nothing is saved.
            if (blnSaveSettings == true)
            {
                MinoZoSettingsProvider.Save();
            }
        }

        /// <summary>
        /// Processes Sent Items messages carrying the MinoZo property tag. Messages with a tag
        /// value go to ProcessMinoZoItem; those with an empty value have the marker stripped and
        /// are saved. Then, only while the Outbox is empty, hidden items with a GUID are
        /// soft-deleted unless a visible Sent Items or Drafts message matches that GUID or their
        /// subject carries the appendix text. All errors are logged and swallowed.
        /// </summary>
        private void MinoZoStartupProcessor()
        {
            if (!MinoZoSettingsProvider.FeatureEnableSentItems)
                return;

            // This local sentItems shadows the field of the same name inside this method. Where
            // the cached field is meant, the code writes this.sentItems explicitly.
            Redemption.RDOItems sentItems = null;
            Redemption.RDOMail sentItem = null;
            Redemption.RDOMail hiddenItem = null;
            Redemption.MAPITable mTable = null;
            Redemption.TableFilter mTF = null;
            Redemption.RestrictionExist mExist = null;

            try
            {
                // The property tag is resolved from the Sent Items folder. Zero means it could not
                // be resolved, and the pass is skipped with only a log entry.
                int tag = RDOUtils.MinoZo_Property_Tag(sentItemsFolder);
                if (tag != 0)
                {
                    sentItems = sentItemsFolder.Items;
                    if ((sentItems != null) && (sentItems.Count > 0))
                    {
                        mTable = sentItems.MAPITable;
                        mTF = mTable.Filter;
                        mTF.Clear();
                        // RES_EXIST keeps only messages that carry the tagged property at all,
                        // whatever its value.
                        mExist = mTF.SetKind(Redemption.RestrictionKind.RES_EXIST) as Redemption.RestrictionExist;
                        mExist.ulPropTag = tag;
                        // Column indices: 0 is the long-term entry ID, 1 the entry ID, 2 the
                        // tagged GUID value.
                        object[] arrColumns = new object[] { RDOUtils.PR_LONGTERM_ENTRYID_FROM_TABLE, RDOUtils.PR_ENTRYID, tag };
                        mTable.Columns = arrColumns;
                        mTF.Restrict();
                        int nRows = mTable.RowCount;
                        if (nRows > 0)
                        {
                            // Rows are read in batches of at most 100. The loop relies on each
                            // GetRows call continuing from the previous position and returning
                            // null once no rows remain. Example: 250 matches are read as 100, 100
                            // and 50.
                            if (nRows > 100)
                            {
                                nRows = 100;
                            }
                            object[] rows = ((object[])mTable.GetRows(nRows));
                            while (rows != null)
                            {
                                for (int i = 0; i < rows.Length; i++)
                                {
                                    object[] row = (object[])rows[i];
                                    if (row == null || row.Length == 0)
                                    {
                                        // An empty row ends only the current batch; the while loop
                                        // still requests the next one.
                                        break;
                                    }
                                    string newMailID = "";
                                    try
                                    {
                                        newMailID = RDOUtils.GetRowValue(row[0], (int)arrColumns[0]).ToString();
                                    }
                                    catch
                                    {
                                        newMailID = "";
                                    }
                                    if (string.IsNullOrEmpty(newMailID))
                                    {
                                        try
                                        {
                                            newMailID = RDOUtils.GetRowValue(row[1], (int)arrColumns[1]).ToString();
                                        }
                                        catch
                                        {
                                            newMailID = "";
                                        }
                                    }
                                    // A non-empty tag value with an entry ID sends the message to
                                    // ProcessMinoZoItem, whose boolean result is not used. A tag
                                    // value without an entry ID is only logged.
                                    string minozoGuid = RDOUtils.GetRowValue(row[2], (int)arrColumns[2]).ToString();
                                    if (!string.IsNullOrEmpty(minozoGuid))
                                    {
                                        // This has an MinoZo SMIME header in it
                                        if (!string.IsNullOrEmpty(newMailID))
                                        {
                                            // This has an MinoZo SMIME header and an Entry ID
                                            ProcessMinoZoItem(newMailID, minozoGuid, tag);
                                        }
                                        else
                                        {
                                            // This has an MinoZo SMIME header but no Entry ID
                                            Logger.LogInfo(eLogLevel.Info, "EntryID == null string");
                                        }
                                    }
                                    else if (!string.IsNullOrEmpty(newMailID))
                                    {
                                        // There is no MinoZo SMIME header in this, but there is an Entry ID
                                        sentItem = ((Redemption.IRDOSession)_session).GetMessageFromID(newMailID, _missing, _missing);
                                        // A message whose tag value is empty is cleaned instead.
                                        // The named GUID user property is deleted if present;
                                        // otherwise the tagged property itself is cleared. Then
                                        // the message is saved and its wrappers are released.
                                        if (sentItem != null)
                                        {
                                            // Remove the GUID property
                                            Redemption.RDOUserProperties sentProps = sentItem.UserProperties;
                                            Redemption.RDOUserProperty userProp = sentProps.Find(Properties.Resources.PribeDexSentMailGuid, true);
                                            if (userProp != null)
                                            {
                                                userProp.Delete();
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    // Clearing the raw tag may throw. The error goes
                                                    // only to debug output, and the message is still
                                                    // saved.
                                                    sentItem[tag] = null;
                                                }
                                                catch (Exception ex)
                                                {
                                                    System.Diagnostics.Debug.WriteLine(ex.Message);
                                                }
                                            }
                                            sentItem.Save();
                                            if (userProp != null)
                                            {
                                                Marshal.ReleaseComObject(userProp);
                                                userProp = null;
                                            }
                                            if (sentProps != null)
                                            {
                                                Marshal.ReleaseComObject(sentProps);
                                                sentProps = null;
                                            }
                                            if (sentItem != null)
                                            {
                                                Marshal.ReleaseComObject(sentItem);
                                                sentItem = null;
                                            }
                                        }
                                    }
                                }
                                rows = ((object[])mTable.GetRows(nRows));
                            }
                        }

                        // Removes the restriction from the visible Sent Items table before the
                        // hidden-item phase.
                        mTF.Clear();
                        mTF.Restrict();
                    }

                    // Delete hidden RIDL items
                    if (outItems.Count == 0)
                    {
                        // The outbox is empty, so remove hidden RIDL items that have no visible match
                        if (sentItems != null)
                        {
                            // The visible-table wrappers are released first because the same
                            // locals are reused for the hidden items table.
                            Marshal.ReleaseComObject(sentItems);
                            sentItems = null;
                        }
                        if (mTF != null)
                        {
                            Marshal.ReleaseComObject(mTF);
                            mTF = null;
                        }
                        if (mTable != null)
                        {
                            Marshal.ReleaseComObject(mTable);
                            mTable = null;
                        }

                        // The same tag restriction and column layout are applied to the folder's
                        // HiddenItems collection. The local sentItems now refers to that hidden
                        // collection.
                        sentItems = sentItemsFolder.HiddenItems;
                        mTable = sentItems.MAPITable;
                        mTF = mTable.Filter;
                        mTF.Clear();
                        mExist = mTF.SetKind(Redemption.RestrictionKind.RES_EXIST) as Redemption.RestrictionExist;
                        mExist.ulPropTag = tag;
                        object[] arrColumns = new object[] { RDOUtils.PR_LONGTERM_ENTRYID_FROM_TABLE, RDOUtils.PR_ENTRYID, tag };
                        mTable.Columns = arrColumns;
                        mTF.Restrict();
                        int nRows = mTable.RowCount;
                        if (nRows > 0)
                        {
                            if (nRows > 100)
                            {
                                nRows = 100;
                            }
                            object[] rows = ((object[])mTable.GetRows(nRows));
                            while (rows != null)
                            {
                                // Reset at the start of each batch so a lookup result from the
                                // previous batch doesn't carry over.
                                sentItem = null;
                                for (int i = 0; i < rows.Length; i++)
                                {
                                    object[] row = (object[])rows[i];
                                    if (row == null || row.Length == 0)
                                    {
                                        break;
                                    }
                                    string minozoGuid = RDOUtils.GetRowValue(row[2], (int)arrColumns[2]).ToString();
                                    // For each hidden row with a GUID, a filter is assembled from
                                    // resource fragments: Filter1, then Filter2 for a Unicode
                                    // store or Filter6 otherwise, then Filter5 formatted with the
                                    // GUID. It runs against the cached visible Sent Items field,
                                    // not the local hidden collection.
                                    if (!string.IsNullOrEmpty(minozoGuid))
                                    {
                                        var sb = new System.Text.StringBuilder();
                                        sb.Append(Properties.Resources.PribeDexSentMailSearchFilter1);
                                        if (_unicodeStore)
                                        {
                                            sb.Append(Properties.Resources.PribeDexSentMailSearchFilter2);
                                        }
                                        else
                                        {
                                            sb.Append(Properties.Resources.PribeDexSentMailSearchFilter6);
                                        }
                                        sb.AppendFormat(Properties.Resources.PribeDexSentMailSearchFilter5, minozoGuid);
                                        string filter = sb.ToString();
                                        sentItem = this.sentItems.Find(filter);
                                        // A visible match keeps the hidden item; only the lookup
                                        // result is released.
                                        if (sentItem != null)
                                        {
                                            Marshal.ReleaseComObject(sentItem);
                                            sentItem = null;
                                        }
                                        else
                                        {
                                            // Look in the Drafts folder too.
                                            // Don't remove if there is a matching MinoZo GUID in a visible message.

                                            if (sentItem == null)
                                            {
                                                try
                                                {
                                                    // Drafts are searched with the same filter. A Find
                                                    // that throws counts as no match, and any result is
                                                    // released in the catch.
                                                    sentItem = draftItems.Find(filter);
                                                }
                                                catch
                                                {
                                                    if (sentItem != null)
                                                    {
                                                        Marshal.ReleaseComObject(sentItem);
                                                        sentItem = null;
                                                    }
                                                }

                                                // With no visible or draft match, the hidden item
                                                // itself is opened by its long-term or short entry
                                                // ID.
                                                if (sentItem == null)
                                                {
                                                    string newMailID = "";
                                                    try
                                                    {
                                                        newMailID = RDOUtils.GetRowValue(row[0], (int)arrColumns[0]).ToString();
                                                    }
                                                    catch
                                                    {
                                                        newMailID = "";
                                                    }
                                                    if (string.IsNullOrEmpty(newMailID))
                                                    {
                                                        try
                                                        {
                                                            newMailID = RDOUtils.GetRowValue(row[1], (int)arrColumns[1]).ToString();
                                                        }
                                                        catch
                                                        {
                                                            newMailID = "";
                                                        }
                                                    }
                                                    if (!string.IsNullOrEmpty(newMailID))
                                                    {
                                                        hiddenItem = ((Redemption.IRDOSession)_session).GetMessageFromID(newMailID, _missing, _missing);
                                                        if (hiddenItem != null)
                                                        {
                                                            // The hidden item is soft-deleted only when its
                                                            // subject lacks the SentItemsSubjectAppendix text,
                                                            // compared lower-cased, or when it has no subject at
                                                            // all.
                                                            if (!string.IsNullOrEmpty(hiddenItem.Subject))
                                                            {
                                                                Logger.LogInfo(eLogLevel.Info, "Deleted hidden item because no matching visible item was available" + System.Environment.NewLine + "Item: " + hiddenItem.Subject);
                                                                string strSubject = hiddenItem.Subject.ToLower();
                                                                if (!strSubject.Contains(Properties.Resources.SentItemsSubjectAppendix.ToLower()))
                                                                {
                                                                    hiddenItem.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                Logger.LogInfo(eLogLevel.Info, "Deleted hidden item because no matching visible item was available");
                                                                hiddenItem.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                                            }
                                                            Marshal.ReleaseComObject(hiddenItem);
                                                            hiddenItem = null;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    Marshal.ReleaseComObject(sentItem);
                                                    sentItem = null;
                                                }
                                            }
                                        }
                                    }
                                }
                                // Fetches the next batch of up to 100 hidden rows; null ends the
                                // loop.
                                rows = ((object[])mTable.GetRows(nRows));
                            }
                        }

                        // Clears the restriction on the hidden items table whether or not any rows
                        // matched.
                        mTF.Clear();
                        mTF.Restrict();
                    }
                }
                else
                {
                    Logger.LogInfo(eLogLevel.Info, "tag == 0");
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            finally
            {
                // Releases whatever the locals still hold. Here sentItems is the local, by now
                // possibly the hidden collection, so the cached field is left untouched.
                if (mExist != null)
                {
                    Marshal.ReleaseComObject(mExist);
                    mExist = null;
                }
                if (mTF != null)
                {
                    Marshal.ReleaseComObject(mTF);
                    mTF = null;
                }
                if (mTable != null)
                {
                    Marshal.ReleaseComObject(mTable);
                    mTable = null;
                }
                if (sentItems != null)
                {
                    Marshal.ReleaseComObject(sentItems);
                    sentItems = null;
                }
                if (sentItem != null)
                {
                    Marshal.ReleaseComObject(sentItem);
                    sentItem = null;
                }
                if (hiddenItem != null)
                {
                    Marshal.ReleaseComObject(hiddenItem);
                    hiddenItem = null;
                }
            }
        }

        /// <summary>
        /// Handles one tagged Sent Items message by its entry ID and GUID. If a hidden item with
        /// the same GUID exists, a new Sent Items message is built from it with the appendix in its
        /// subject and the visible body restored from a temp EML file. The hidden item is then
        /// deleted, and the original visible message is queued for deletion. Without a hidden
        /// match, only the GUID marker is stripped from the visible message. Returns false on
        /// non-COM open errors or exceptions in the main block.
        /// </summary>
        private bool ProcessMinoZoItem(string newMailID, string minozoGuid, int propTag)
        {
            // The event name is the numeric EVNT value, a colon and the entry ID being processed.
            // It is fired before any work, so listeners hear of the item even when later steps
            // fail.
            int evntToSend = (int)EVNT.EVNT_MarkSentMailComplete;
            string evntName = evntToSend.ToString() + ":" + newMailID;
            System.EventArgs eventArgs = new System.EventArgs();
            Connect.instance.FireEvent2(evntName, eventArgs);

            bool bRet = true;
            Redemption.RDOFolder inboxFolder = _session.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderInbox);
            Redemption.RDOMail inSentMail = null;
            Redemption.RDOMail sentItem = null;
            Redemption.RDOMail hiddenItem = null;
            Redemption.RDOMail inBoxItem = null;
            Redemption.RDOMail draftItem = null;
            Redemption.RDOMail hiddenSentMail = null;
            Redemption.RDOItems inboxItems = null;
            Redemption.RDOItems hiddenItems = null;
            Redemption.RDOAddressEntry sender = null;

            string strGUID = minozoGuid;
            bool doHiddenRidl = false;

            string strSubject = "";

            try
            {
                // No local sentItems exists here, so this replaces the cached field with a fresh
                // Items collection. Later Sent Items searches, here and in the hidden-item phase,
                // use it.
                sentItems = sentItemsFolder.Items;
                hiddenItems = sentItemsFolder.HiddenItems;
                if ((sentItems != null) && (hiddenItems != null))
                {
                    // The message is opened by entry ID within the Sent Items store. An empty
                    // store ID skips all processing, and bRet stays true.
                    string strStoreID = sentItemsFolder.StoreID;
                    if (!string.IsNullOrEmpty(strStoreID))
                    {
                        try
                        {
                            inSentMail = ((Redemption.IRDOSession)_session).GetMessageFromID(newMailID, strStoreID, _missing);
                        }
                        catch (COMException ex)
                        {
                            // A COM error whose message contains the MAPI_Not_Found text is
                            // neither logged nor counted as failure. Other COM errors are logged
                            // but leave bRet true; non-COM errors set it false.
                            if (ex.Message.IndexOf(Properties.Resources.MAPI_Not_Found, System.StringComparison.CurrentCultureIgnoreCase) < 0)
                            {
                                Logger.LogException(ex, ex.Message);
                                if (inSentMail != null)
                                {
                                    Marshal.ReleaseComObject(inSentMail);
                                    inSentMail = null;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex, ex.Message);
                            bRet = false;
                            if (inSentMail != null)
                            {
                                Marshal.ReleaseComObject(inSentMail);
                                inSentMail = null;
                            }
                        }

                        // Building a copy needs a GUID, at least one hidden item and the opened
                        // visible message. Otherwise the outer else branch only strips the GUID
                        // marker.
                        if ((!string.IsNullOrEmpty(strGUID)) && (hiddenItems.Count > 0) && (inSentMail != null))
                        {
                            strSubject = inSentMail.Subject;
                            var sb = new System.Text.StringBuilder();
                            sb.Append(Properties.Resources.PribeDexSentMailSearchFilter1);
                            if (_unicodeStore)
                            {
                                sb.Append(Properties.Resources.PribeDexSentMailSearchFilter2);
                            }
                            else
                            {
                                sb.Append(Properties.Resources.PribeDexSentMailSearchFilter6);
                            }
                            // Filter3 completes this search, unlike the Filter5 fragment used by
                            // the hidden-item cleanup.
                            sb.AppendFormat(Properties.Resources.PribeDexSentMailSearchFilter3, strGUID);
                            string filter = sb.ToString();
                            try
                            {
                                sentItem = hiddenItems.Find(filter);
                            }
                            catch (Exception ex)
                            {
                                string strLogMsg = "First Find. Filter == " + filter + Environment.NewLine + ex.Message;
                                Logger.LogException(ex, strLogMsg);
                            }
                            // A hidden match becomes the source of a new message in Sent Items.
                            // doHiddenRidl records that a copy was made; later this allows
                            // deleting the hidden item even when its subject carries the appendix.
                            if (sentItem != null)
                            {
                                hiddenSentMail = sentItems.Add(0);
                                sentItem.CopyTo(hiddenSentMail);
                                doHiddenRidl = true;
                                // Recipients are assigned explicitly after CopyTo, and the copy is
                                // marked as sent and read.
                                hiddenSentMail.Recipients = sentItem.Recipients;
                                hiddenSentMail.Sent = true;
                                hiddenSentMail.UnRead = false;
                                // Delivery time is filled with the current UTC time only when the
                                // copy lacks one. SentOn and the client submit time are taken from
                                // the visible message's received time, and a failure setting the
                                // submit time is only logged.
                                if (hiddenSentMail[RDOUtils.PR_MESSAGE_DELIVERY_TIME] == null)
                                {
                                    hiddenSentMail[RDOUtils.PR_MESSAGE_DELIVERY_TIME] = System.DateTime.Now.ToUniversalTime();
                                }
                                hiddenSentMail.SentOn = inSentMail.ReceivedTime;
                                try
                                {
                                    hiddenSentMail[RDOUtils.PR_CLIENT_SUBMIT_TIME] = inSentMail.ReceivedTime.ToUniversalTime();
                                }
                                catch (Exception ex)
                                {
                                    Logger.LogException(ex, ex.Message);
                                }
                                // The appendix text is what later checks look for to tell these
                                // copies apart. Example: subject S becomes S followed by the
                                // appendix, and an empty subject becomes the appendix alone.
                                if (string.IsNullOrEmpty(hiddenSentMail.Subject))
                                {
                                    hiddenSentMail.Subject = Properties.Resources.SentItemsSubjectAppendix;
                                }
                                else
                                {
                                    hiddenSentMail.Subject += Properties.Resources.SentItemsSubjectAppendix;
                                }

                                // EndsWith compares with the trimmed Invalid text ignoring case,
                                // but IndexOf searches the untrimmed text case-sensitively. So
                                // Mileage is cut at the marker only when that exact text is found;
                                // otherwise it is left as is.
                                if (!string.IsNullOrEmpty(hiddenSentMail.Mileage) && hiddenSentMail.Mileage.EndsWith(Properties.Resources.Invalid.Trim(), System.StringComparison.CurrentCultureIgnoreCase))
                                {
                                    int iPos = hiddenSentMail.Mileage.IndexOf(Properties.Resources.Invalid);
                                    if (iPos >= 0)
                                    {
                                        hiddenSentMail.Mileage = hiddenSentMail.Mileage.Substring(0, iPos);
                                    }
                                }

                                try
                                {
                                    // The sender is copied into both Sender and SentOnBehalfOf. A
                                    // failure here is logged, and the copy is still saved.
                                    sender = inSentMail.Sender;
                                    if (sender != null)
                                    {
                                        hiddenSentMail.Sender = sender;
                                        hiddenSentMail.SentOnBehalfOf = sender;
                                        Marshal.ReleaseComObject(sender);
                                        sender = null;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.LogException(ex, ex.Message);
                                }

                                // First save, so the copy exists before its attachments and body
                                // change below. It is saved again after its user properties are
                                // stripped.
                                hiddenSentMail.Save();

                                // With internal sealing on, recipients listed in the internal To,
                                // Cc and Bcc user properties are added with matching recipient
                                // types. ProcessInternalRecip receives the hidden source item and
                                // its properties, and deletes each property it reads.
                                if (MinoZoSettingsProvider.SendButtonSealInternal)
                                {
                                    Redemption.RDOUserProperties sentMailProps = sentItem.UserProperties;
                                    if (sentMailProps != null)
                                    {
                                        ProcessInternalRecip(sentItem, sentMailProps, Properties.Resources.PribeDexInternalTo, Microsoft.Office.Interop.Outlook.OlMailRecipientType.olTo);
                                        ProcessInternalRecip(sentItem, sentMailProps, Properties.Resources.PribeDexInternalCc, Microsoft.Office.Interop.Outlook.OlMailRecipientType.olCC);
                                        ProcessInternalRecip(sentItem, sentMailProps, Properties.Resources.PribeDexInternalBcc, Microsoft.Office.Interop.Outlook.OlMailRecipientType.olBCC);
                                        if (sentMailProps != null)
                                        {
                                            Marshal.ReleaseComObject(sentMailProps);
                                            sentMailProps = null;
                                        }
                                    }
                                }

                                // Temp file names derive from the GUID: the GUID plus the EML
                                // extension in the temp folder, and the same path with the Secure
                                // and Sealed extensions.
                                string strFilePath = System.IO.Path.Combine(Utilities.GetTempFolder(), strGUID + Properties.Resources.EMLExtension);
                                string strEncryptedFilePath = System.IO.Path.ChangeExtension(strFilePath, Properties.Resources.SecureExtension);
                                string strSealedFilePath = System.IO.Path.ChangeExtension(strFilePath, Properties.Resources.SealedExtension);
                                Redemption.RDOAttachments attachments = hiddenSentMail.Attachments;
                                Redemption.RDOAttachment attachment = null;
                                try
                                {
                                    if (attachments.Count > 0)
                                    {
                                        // Loop backwards through the collection of attachments
                                        for (int iAttach = attachments.Count; iAttach > 0; iAttach--)
                                        {
                                            try
                                            {
                                                // Indices run from Count down to 1, so deleting an
                                                // attachment doesn't shift the ones still to be
                                                // visited. Finding the registration data file
                                                // deletes it and stops the loop, leaving
                                                // lower-indexed attachments unchecked. Otherwise,
                                                // names ending in the Secure or Sealed extension are
                                                // deleted.
                                                attachment = attachments[iAttach];
                                                if (attachment.DisplayName.Equals(Properties.Resources.RegistrationDataAttachmentFile, System.StringComparison.CurrentCultureIgnoreCase))
                                                {
                                                    attachment.Delete();   
                                                    break; 
                                                }
                                                if (attachment.DisplayName.Trim().EndsWith(Properties.Resources.SecureExtension, System.StringComparison.CurrentCultureIgnoreCase))
                                                {
                                                    attachment.Delete();
                                                }
                                                else if (attachment.DisplayName.Trim().EndsWith(Properties.Resources.SealedExtension, System.StringComparison.CurrentCultureIgnoreCase))
                                                {
                                                    attachment.Delete();
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                Logger.LogException(ex, ex.Message);
                                            }
                                            finally
                                            {
                                                // Each attachment wrapper is released per iteration,
                                                // even when its checks threw.
                                                if (attachment != null)
                                                {
                                                    Marshal.ReleaseComObject(attachment);
                                                    attachment = null;
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.LogException(ex, ex.Message);
                                }

                                try
                                {
                                    // When the EML file for this GUID exists, it is imported into
                                    // a scratch Sent Items message. Its body is copied to the copy
                                    // by format: plain text to Body, rich text to RTFBody,
                                    // anything else to HTMLBody.
                                    if (System.IO.File.Exists(strFilePath))
                                    {
                                        Redemption.RDOMail emailItem = sentItems.Add(0);
                                        emailItem.Import(strFilePath, (int)Redemption.rdoSaveAsType.olRFC822);

                                        if (emailItem.BodyFormat == (int)Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatPlain)
                                        {
                                            hiddenSentMail.Body = emailItem.Body;
                                        }
                                        else if (emailItem.BodyFormat == (int)Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatRichText)
                                        {
                                            hiddenSentMail.RTFBody = emailItem.RTFBody;
                                        }
                                        else
                                        {
                                            hiddenSentMail.HTMLBody = emailItem.HTMLBody;
                                        }

                                        try
                                        {
                                            // The temp files are deleted once imported. A failed
                                            // delete is not reported; it only blanks the
                                            // corresponding path variable and leaves the file in
                                            // place.
                                            System.IO.File.Delete(strFilePath);
                                        }
                                        catch
                                        {
                                            strFilePath = "";
                                        }
                                        if (System.IO.File.Exists(strEncryptedFilePath))
                                        {
                                            try
                                            {
                                                System.IO.File.Delete(strEncryptedFilePath);
                                            }
                                            catch
                                            {
                                                strEncryptedFilePath = "";
                                            }
                                        }
                                        if (System.IO.File.Exists(strSealedFilePath))
                                        {
                                            try
                                            {
                                                System.IO.File.Delete(strSealedFilePath);
                                            }
                                            catch
                                            {
                                                strSealedFilePath = "";
                                            }
                                        }

                                        // The scratch message is soft-deleted unless its subject
                                        // contains the appendix text; a message without a subject
                                        // is always deleted.
                                        if (emailItem != null)
                                        {
                                            if (!string.IsNullOrEmpty(emailItem.Subject))
                                            {
                                                string strSubjectApp = emailItem.Subject.ToLower();
                                                if (!strSubjectApp.Contains(Properties.Resources.SentItemsSubjectAppendix.ToLower()))
                                                {
                                                    emailItem.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                                }
                                            }
                                            else
                                            {
                                                emailItem.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                            }
                                            Marshal.ReleaseComObject(emailItem);
                                            emailItem = null;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.LogException(ex, ex.Message);
                                }
                                finally
                                {
                                    // attachment is normally already released inside the loop;
                                    // this covers an exception that skipped that release.
                                    if (attachment != null)
                                    {
                                        Marshal.ReleaseComObject(attachment);
                                        attachment = null;
                                    }
                                    if (attachments != null)
                                    {
                                        Marshal.ReleaseComObject(attachments);
                                        attachments = null;
                                    }
                                }
                                
                                try
                                {
                                    if (hiddenSentMail != null)
                                    {
                                        // Markers are stripped from the copy: the GUID user
                                        // property, or the raw tag when that property is missing,
                                        // and the internal To, Cc and Bcc properties. Then the
                                        // copy is saved.
                                        Redemption.RDOUserProperties hiddenProps = hiddenSentMail.UserProperties;
                                        Redemption.RDOUserProperty userProp = hiddenProps.Find(Properties.Resources.PribeDexSentMailGuid, true);
                                        if (userProp != null)
                                        {
                                            userProp.Delete();
                                            Marshal.ReleaseComObject(userProp);
                                            userProp = null;
                                        }
                                        else
                                        {
                                            hiddenSentMail[propTag] = null;
                                        }
                                        userProp = hiddenProps.Find(Properties.Resources.PribeDexInternalTo, true);
                                        if (userProp != null)
                                        {
                                            userProp.Delete();
                                            Marshal.ReleaseComObject(userProp);
                                            userProp = null;
                                        }
                                        userProp = hiddenProps.Find(Properties.Resources.PribeDexInternalCc, true);
                                        if (userProp != null)
                                        {
                                            userProp.Delete();
                                            Marshal.ReleaseComObject(userProp);
                                            userProp = null;
                                        }
                                        userProp = hiddenProps.Find(Properties.Resources.PribeDexInternalBcc, true);
                                        if (userProp != null)
                                        {
                                            userProp.Delete();
                                            Marshal.ReleaseComObject(userProp);
                                            userProp = null;
                                        }

										hiddenSentMail.Save();
						
						                // A second event carries the copy's entry ID, read after
						                // the save.
						                evntToSend = (int)EVNT.EVNT_MarkSentMailCompleteHidden;
						                evntName = evntToSend.ToString() + ":" + hiddenSentMail.EntryID;
						                eventArgs = new System.EventArgs();
						                Connect.instance.FireEvent2(evntName, eventArgs);

                                        if (userProp != null)
                                        {
                                            Marshal.ReleaseComObject(userProp);
                                            userProp = null;
                                        }
                                        if (hiddenProps != null)
                                        {
                                            Marshal.ReleaseComObject(hiddenProps);
                                            hiddenProps = null;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Failures in this stripping block go only to debug output,
                                    // not to the log.
                                    System.Diagnostics.Debug.WriteLine(ex.Message);
                                }
                            }
                            else
                            {
                                // Unable to match an item in the hidden sent items, so remove the RIDL setting.
                                if (inSentMail != null)
                                {
                                    // No hidden match: the visible message keeps its content and
                                    // only loses its GUID marker, either the user property or the
                                    // raw tag. It is saved and released.
                                    Redemption.RDOUserProperties inSentProps = inSentMail.UserProperties;
                                    Redemption.RDOUserProperty userProp = inSentProps.Find(Properties.Resources.PribeDexSentMailGuid, true);

                                    if (userProp != null)
                                    {
                                        userProp.Delete();
                                    }
                                    else
                                    {
                                        inSentMail[propTag] = null;
                                    }
                                    inSentMail.Save();
                                    if (userProp != null)
                                    {
                                        Marshal.ReleaseComObject(userProp);
                                        userProp = null;
                                    }
                                    if (inSentProps != null)
                                    {
                                        Marshal.ReleaseComObject(inSentProps);
                                        inSentProps = null;
                                    }
                                    if (inSentMail != null)
                                    {
                                        Marshal.ReleaseComObject(inSentMail);
                                        inSentMail = null;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // GUID is blank or hidden items are empty or the message was not found, so remove
                            // the RIDL setting.
                            if (inSentMail != null)
                            {
                                // Same marker removal for the case where no hidden lookup was
                                // possible. With no visible message opened, nothing changes.
                                Redemption.RDOUserProperties inSentProps = inSentMail.UserProperties;
                                Redemption.RDOUserProperty userProp = inSentProps.Find(Properties.Resources.PribeDexSentMailGuid, true);
                                if (userProp != null)
                                {
                                    userProp.Delete();
                                }
                                else
                                {
                                    inSentMail[propTag] = null;
                                }
                                inSentMail.Save();
                                if (userProp != null)
                                {
                                    Marshal.ReleaseComObject(userProp);
                                    userProp = null;
                                }
                                if (inSentProps != null)
                                {
                                    Marshal.ReleaseComObject(inSentProps);
                                    inSentProps = null;
                                }
                                if (inSentMail != null)
                                {
                                    Marshal.ReleaseComObject(inSentMail);
                                    inSentMail = null;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                bRet = false;
            }
            finally
            {
                // For an apparent duplicate sent message, delete the original message and related hidden message

                // Also delete inbox item(s)

                if (sentItem != null && inSentMail != null)
                {
                    // The GUID properties of both items are looked up here only to be released;
                    // their values are not used.
                    Redemption.RDOUserProperties firstSentProps = sentItem.UserProperties;
                    Redemption.RDOUserProperty userProp = firstSentProps.Find(Properties.Resources.PribeDexSentMailGuid, true);
                    if (userProp != null)
                    {
                        Marshal.ReleaseComObject(userProp);
                        userProp = null;
                    }
                    if (firstSentProps != null)
                    {
                        Marshal.ReleaseComObject(firstSentProps);
                        firstSentProps = null;
                    }

                    Redemption.RDOUserProperties secondSentProps = inSentMail.UserProperties;
                    Redemption.RDOUserProperty userProp2 = secondSentProps.Find(Properties.Resources.PribeDexSentMailGuid, true);
                    if (userProp2 != null)
                    {
                        Marshal.ReleaseComObject(userProp2);
                        userProp2 = null;
                    }
                    if (secondSentProps != null)
                    {
                        Marshal.ReleaseComObject(secondSentProps);
                        secondSentProps = null;
                    }

                    string filter = "";
                    // CompareEntryIDs tells whether the hidden match and the visible message are
                    // the same message. If so, it is soft-deleted unless its subject has the
                    // appendix. The GUID filter is then run against Sent Items, Inbox and Drafts
                    // to soft-delete the first match in each, again sparing subjects with the
                    // appendix.
                    if (_session.CompareEntryIDs(inSentMail.EntryID, sentItem.EntryID))
                    {
                        // These are the same (both duplicates), so delete one of them

                        // Attempt to delete
                        try
                        {
                            // In this branch both variables refer to the same message, so
                            // inSentMail is released first and the deletion goes through sentItem.
                            Marshal.ReleaseComObject(inSentMail);
                            inSentMail = null;

                            if (!string.IsNullOrEmpty(sentItem.Subject))
                            {
                                string strSubjectApp = sentItem.Subject.ToLower();
                                if (!strSubjectApp.Contains(Properties.Resources.SentItemsSubjectAppendix.ToLower()))
                                {
                                    sentItem.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                }
                            }
                            else
                            {
                                sentItem.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex, ex.Message);
                        }

                        // Release sentItem
                        Marshal.ReleaseComObject(sentItem);
                        sentItem = null;

                        // Find and delete in sent items
                        try
                        {
                            var sb = new System.Text.StringBuilder();
                            sb.Append(Properties.Resources.PribeDexSentMailSearchFilter1);
                            if (_unicodeStore)
                            {
                                sb.Append(Properties.Resources.PribeDexSentMailSearchFilter2);
                            }
                            else
                            {
                                sb.Append(Properties.Resources.PribeDexSentMailSearchFilter6);
                            }
                            sb.AppendFormat(Properties.Resources.PribeDexSentMailSearchFilter3, strGUID);
                            filter = sb.ToString();
                            try
                            {
                                // sentItems here is the field replaced at the start of this
                                // method.
                                hiddenItem = sentItems.Find(filter);
                            }
                            catch (Exception ex)
                            {
                                string strLogMsg = "Second Find. Filter == " + filter + Environment.NewLine + ex.Message;
                                Logger.LogException(ex, strLogMsg);
                            }
                            if (hiddenItem != null)
                            {
                                if (!string.IsNullOrEmpty(hiddenItem.Subject))
                                {
                                    string strSubjectApp = hiddenItem.Subject.ToLower();
                                    if (!strSubjectApp.Contains(Properties.Resources.SentItemsSubjectAppendix.ToLower()))
                                    {
                                        hiddenItem.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                    }
                                }
                                else
                                {
                                    hiddenItem.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                }
                                Marshal.ReleaseComObject(hiddenItem);
                                hiddenItem = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Debug.WriteLine(ex.Message);
                        }
                    
                        // Now also delete from inbox
                        try
                        {
                            inboxItems = null;
                            // The Inbox lookup reuses the filter built for the Sent Items search
                            // just above.
                            inboxItems = inboxFolder.Items;
                            if (inboxItems != null)
                            {
                                try
                                {
                                    inBoxItem = inboxItems.Find(filter);
                                }
                                catch (Exception ex)
                                {
                                    string strLogMsg = "Third Find. Filter == " + filter + Environment.NewLine + ex.Message;
                                    Logger.LogException(ex, strLogMsg);
                                }
                                if (inBoxItem != null)
                                {
                                    if (!string.IsNullOrEmpty(inBoxItem.Subject))
                                    {
                                        string strSubjectApp = inBoxItem.Subject.ToLower();
                                        if (!strSubjectApp.Contains(Properties.Resources.SentItemsSubjectAppendix.ToLower()))
                                        {
                                            inBoxItem.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                        }
                                    }
                                    else
                                    {
                                        inBoxItem.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                    }
                                    Marshal.ReleaseComObject(inBoxItem);
                                    inBoxItem = null;
                                }
                                Marshal.ReleaseComObject(inboxItems);
                                inboxItems = null;
                            }
                        }
                        catch
                        {
                            if (inboxItems != null)
                            {
                                Marshal.ReleaseComObject(inboxItems);
                                inboxItems = null;
                            }
                        }

                        // Now also delete from drafts
                        try
                        {
                            // Overwrites the cached draftItems field. If the search block throws,
                            // the catch releases and nulls that field.
                            draftItems = draftFolder.Items;
                            if (draftItems != null)
                            {
                                try
                                {
                                    draftItem = draftItems.Find(filter);
                                }
                                catch (Exception ex)
                                {
                                    string strLogMsg = "Fourth Find. Filter == " + filter + Environment.NewLine + ex.Message;
                                    Logger.LogException(ex, strLogMsg);
                                }
                                if (draftItem != null)
                                {
                                    if (!string.IsNullOrEmpty(draftItem.Subject))
                                    {
                                        string strSubjectApp = draftItem.Subject.ToLower();
                                        if (!strSubjectApp.Contains(Properties.Resources.SentItemsSubjectAppendix.ToLower()))
                                        {
                                            draftItem.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                        }
                                    }
                                    else
                                    {
                                        draftItem.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                    }
                                    Marshal.ReleaseComObject(draftItem);
                                    draftItem = null;
                                }
                            }
                        }
                        catch
                        {
                            if (draftItems != null)
                            {
                                Marshal.ReleaseComObject(draftItems);
                                draftItems = null;
                            }
                        }

                    }
                    else
                    {
                        // Not the same (not duplicates), so delete the hidden item

                        try
                        {
                            // The items differ, the normal case after a copy was made. The hidden
                            // item is soft-deleted when its subject lacks the appendix, or when it
                            // has the appendix and a copy was made in this call. A hidden item
                            // without a subject is always deleted.
                            if (sentItem != null)
                            {
                                if (!string.IsNullOrEmpty(sentItem.Subject))
                                {
                                    string strSubjectApp = sentItem.Subject.ToLower();
                                    if (!strSubjectApp.Contains(Properties.Resources.SentItemsSubjectAppendix.ToLower()))
                                    {
                                        sentItem.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                    }
                                    else if (doHiddenRidl)
                                    {
                                        // This is a hidden RIDL sent item that should be deleted

                                        sentItem.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                    }
                                }
                                else
                                {
                                    sentItem.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex, ex.Message);
                        }

                        if (sentItem != null)
                        {
                            Marshal.ReleaseComObject(sentItem);
                            sentItem = null;
                        }

                        // Queue the original sent item for deletion
                        if (inSentMail != null)
                        {
                            // The original visible message is not deleted here but queued through
                            // AddItemToDeleteList. Without the appendix, or without a subject, it
                            // is queued. With the appendix, its GUID property is deleted and the
                            // message is queued only when the property value equals this GUID. It
                            // is saved only when it was not queued.
                            bool blnDeleted = false;
                            try
                            {
                                if (!string.IsNullOrEmpty(inSentMail.Subject))
                                {
                                    string strSubjectApp = inSentMail.Subject.ToLower();
                                    if (!strSubjectApp.Contains(Properties.Resources.SentItemsSubjectAppendix.ToLower()))
                                    {
                                        Connect.instance.AddItemToDeleteList(inSentMail.EntryID);
                                        blnDeleted = true;
                                    }
                                    else
                                    {
                                        Redemption.RDOUserProperties sentProps = inSentMail.UserProperties;
                                        Redemption.RDOUserProperty guidProp = sentProps.Find(Properties.Resources.PribeDexSentMailGuid, true);
                                        if (guidProp != null)
                                        {
                                            string strGUIDCheck = guidProp.Value as string;
                                            guidProp.Delete();
                                            guidProp = null;
                                            if (strGUIDCheck == strGUID)
                                            {
                                                Connect.instance.AddItemToDeleteList(inSentMail.EntryID);
                                                blnDeleted = true;
                                            }
                                        }
                                        else
                                        {
                                            inSentMail[propTag] = null;
                                        }
                                        sentProps = null;
                                        if (!blnDeleted)
                                        {
                                            inSentMail.Save();
                                        }
                                    }
                                }
                                else
                                {
                                    Connect.instance.AddItemToDeleteList(inSentMail.EntryID);
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.LogException(ex, ex.Message);
                            }

                            Marshal.ReleaseComObject(inSentMail);
                            inSentMail = null;
                        }

                        // Find and delete in hidden sent items
                        try
                        {
                            // The hidden collection is searched once more for the GUID. A match
                            // without the appendix is deleted outright. With the appendix, it is
                            // deleted only when its GUID property equals this GUID; when that
                            // property is missing, the raw tag is cleared instead.
                            var sb = new System.Text.StringBuilder();
                            sb.Append(Properties.Resources.PribeDexSentMailSearchFilter1);
                            if (_unicodeStore)
                            {
                                sb.Append(Properties.Resources.PribeDexSentMailSearchFilter2);
                            }
                            else
                            {
                                sb.Append(Properties.Resources.PribeDexSentMailSearchFilter6);
                            }
                            sb.AppendFormat(Properties.Resources.PribeDexSentMailSearchFilter3, strGUID);
                            filter = sb.ToString();
                            try
                            {
                                sentItem = hiddenItems.Find(filter);
                            }
                            catch (Exception ex)
                            {
                                string strLogMsg = "Fifth Find. Filter == " + filter + Environment.NewLine + ex.Message;
                                Logger.LogException(ex, strLogMsg);
                            }
                            if (sentItem != null)
                            {
                                if (!string.IsNullOrEmpty(sentItem.Subject))
                                {
                                    string strSubjectApp = sentItem.Subject.ToLower();
                                    if (!strSubjectApp.Contains(Properties.Resources.SentItemsSubjectAppendix.ToLower()))
                                    {
                                        sentItem.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                    }
                                    else
                                    {
                                        Redemption.RDOUserProperties hiddenProps = sentItem.UserProperties;
                                        Redemption.RDOUserProperty guidProp = hiddenProps.Find(Properties.Resources.PribeDexSentMailGuid, true);
                                        if (guidProp != null)
                                        {
                                            string strGUIDCheck = guidProp.Value as string;
                                            guidProp.Delete();
                                            guidProp = null;
                                            if (strGUIDCheck == strGUID)
                                            {
                                                sentItem.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                            }
                                        }
                                        else
                                        {
                                            sentItem[propTag] = null;
                                        }
                                        hiddenProps = null;
                                    }
                                }
                                else
                                {
                                    sentItem.Delete(Redemption.redDeleteFlags.dfSoftDelete);
                                }
                                Marshal.ReleaseComObject(sentItem);
                                sentItem = null;
                            }
                        }
                        catch
                        {
                            if (sentItem != null)
                            {
                                Marshal.ReleaseComObject(sentItem);
                                sentItem = null;
                            }
                        }
                    }
                }
                // Final releases for every wrapper still held, whichever branch ran. Most were
                // already released and nulled above.
                if (inBoxItem != null)
                {
                    Marshal.ReleaseComObject(inBoxItem);
                    inBoxItem = null;
                }
                if (hiddenSentMail != null)
                {
                    Marshal.ReleaseComObject(hiddenSentMail);
                    hiddenSentMail = null;
                }
                if (inboxItems != null)
                {
                    Marshal.ReleaseComObject(inboxItems);
                    inboxItems = null;
                }
                if (hiddenItems != null)
                {
                    Marshal.ReleaseComObject(hiddenItems);
                    hiddenItems = null;
                }
                if (hiddenItem != null)
                {
                    Marshal.ReleaseComObject(hiddenItem);
                    hiddenItem = null;
                }
                if (sentItem != null)
                {
                    Marshal.ReleaseComObject(sentItem);
                    sentItem = null;
                }
                if (inboxFolder != null)
                {
                    Marshal.ReleaseComObject(inboxFolder);
                    inboxFolder = null;
                }
                if (inSentMail != null)
                {
                    Marshal.ReleaseComObject(inSentMail);
                    inSentMail = null;
                }
                if (draftItem != null)
                {
                    Marshal.ReleaseComObject(draftItem);
                    draftItem = null;
                }
                if (sender != null)
                {
                    Marshal.ReleaseComObject(sender);
                    sender = null;
                }
            }
            // True unless opening the visible message failed with a non-COM error or the main
            // block threw.
            return bRet;
        }
		
		// Adds the internal recipients stored in a user property to the message
		private void ProcessInternalRecip(
			Redemption.RDOMail hiddenSentMail,
			Redemption.RDOUserProperties domainProps,
			string internalRecip,
			Microsoft.Office.Interop.Outlook.OlMailRecipientType olRecipType)
		{
            // Recipients go to the item passed as hiddenSentMail. Its recipients collection is
            // taken before the property lookup and released in the finally block.
            Redemption.RDORecipients hiddenRecips = hiddenSentMail.Recipients;
            Redemption.RDORecipient hiddenRecip = null;
			Redemption.RDOUserProperty internalRecips = null;

			try
			{
				internalRecips = domainProps.Find(internalRecip, true);

				if (internalRecips != null)
				{
					string strInternalRecips = internalRecips.Value as string;
				
					if (!string.IsNullOrEmpty(strInternalRecips))
					{
						char[] delimiters = { ',' };
						// The property value is split on commas with empty entries dropped, and
						// each entry is trimmed before Add. Example: "x,,y" yields two recipients,
						// while "x, ,y" yields three entries, the middle one trimmed to an empty
						// string.
						string[] sInternalRecipients = strInternalRecips.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                        if (sInternalRecipients.Length > 0)
						{
							foreach(string sRecipEmailAddress in sInternalRecipients)
							{
								hiddenRecip = hiddenRecips.Add(sRecipEmailAddress.Trim());
								if (hiddenRecip != null)
								{
									hiddenRecip.Type = (int)olRecipType;
									// Resolve(false) resolves the new recipient without showing a
									// dialog. Each recipient wrapper is released right after it is
									// typed and resolved.
									hiddenRecip.Resolve(false);
									Marshal.ReleaseComObject(hiddenRecip);
									hiddenRecip = null;
								}
							}
						}
					}
					// The user property is deleted once read, whether or not it held any
					// addresses. The item itself is not saved here.
					internalRecips.Delete();
					Marshal.ReleaseComObject(internalRecips);
					internalRecips = null;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
			}
			finally
			{
				// These releases cover an exception raised partway through the loop or before the
				// property was deleted.
				if (hiddenRecip != null)
				{
					Marshal.ReleaseComObject(hiddenRecip);
					hiddenRecip = null;
				}
				if (internalRecips != null)
				{
					Marshal.ReleaseComObject(internalRecips);
					internalRecips = null;
				}
                if (hiddenRecips != null)
				{
					Marshal.ReleaseComObject(hiddenRecips);
					hiddenRecips = null;
				}
			}
		}
    }
}
