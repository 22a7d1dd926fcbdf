using System;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace MinoZo
{
    public partial class Connect
    {
        /// <summary>
        /// Runs in OnConnection once the settings are loaded: keeps the host's Application and its
        /// MAPI namespace, reads the Outlook version that OnStartupComplete checks, and hooks the
        /// Outlook events Connect handles. Any failure returns false, and OnConnection tears down.
        /// </summary>
        private bool SetOutlookObjects()
        {
            bool ok = true;
            try
            {
                _outlook = (Outlook.Application)_applicationObject;
                _nameSpace = _outlook.Session;
                GetOutlookVersion();
                _explorers = _outlook.Explorers;
                _inspectors = _outlook.Inspectors;
                _explorers.NewExplorer += ExplorersNewExplorer;
                _inspectors.NewInspector += NewInspector;
                _outlook.OptionsPagesAdd += _outlook_OptionsPagesAdd;
                ((Outlook.ApplicationEvents_11_Event)_outlook).Quit += Connect_Quit;
            }
            catch (Exception ex)
            {
                ok = false;
                Logger.LogException(ex, ex.Message);
            }
            return ok;
        }

        /// <summary>
        /// Hooks the first explorer's Activate and SelectionChange, which capture the UI thread's
        /// context, and wraps the explorers and mail inspectors already open. It runs again from
        /// OnStartupComplete after the wrapper collections were replaced, so the hooks are removed
        /// before they are added.
        /// </summary>
        private bool InitUIObjects()
        {
            bool init = true;
            try
            {
                if (_explorer != null)
                {
                    Outlook.ExplorerEvents_10_Event explorerEvents = (Outlook.ExplorerEvents_10_Event)_explorer;
                    explorerEvents.Activate -= Explorer_Activate;
                    explorerEvents.Activate += Explorer_Activate;
                    explorerEvents.SelectionChange -= Explorer_SelectionChange;
                    explorerEvents.SelectionChange += Explorer_SelectionChange;
                }
                ExplorerWrapHelper explWrapHelp = new ExplorerWrapHelper();
                for (int i = 1; i <= _explorers.Count; i++)
                {
                    explWrapHelp.AddExpl(_explorers[i]);
                }
                InspectorWrapHelper inspWrapHelp = new InspectorWrapHelper();
                for (int i = 1; i <= _inspectors.Count; i++)
                {
                    Outlook.Inspector insp = _inspectors[i];
                    if (insp.CurrentItem is Outlook.MailItem)
                    {
                        inspWrapHelp.AddInsp(insp, Outlook.OlObjectClass.olMail, false);
                    }
                }
            }
            catch (Exception ex)
            {
                init = false;
                Logger.LogException(ex, ex.Message);
            }
            return init;
        }

        /// <summary>
        /// Runs once, whichever of its callers comes first (shutdown, disconnection, Quit, or a
        /// failed start): from here on every callback sees _teardown. Unhooks the Outlook events,
        /// stops the timer and the background worker, and releases the Outlook and Redemption
        /// objects Connect holds.
        /// </summary>
        private void TearDown()
        {
            if (_teardown)
            {
                return;
            }
            _teardown = true;
            try
            {
                if (_explorers != null)
                {
                    _explorers.NewExplorer -= ExplorersNewExplorer;
                }
                if (_inspectors != null)
                {
                    _inspectors.NewInspector -= NewInspector;
                }
                if (_explorer != null)
                {
                    Outlook.ExplorerEvents_10_Event explorerEvents = (Outlook.ExplorerEvents_10_Event)_explorer;
                    explorerEvents.Activate -= Explorer_Activate;
                    explorerEvents.SelectionChange -= Explorer_SelectionChange;
                }
                if (_outlook != null)
                {
                    _outlook.OptionsPagesAdd -= _outlook_OptionsPagesAdd;
                    ((Outlook.ApplicationEvents_11_Event)_outlook).Quit -= Connect_Quit;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            try
            {
                if (_threadMarshaler != null)
                {
                    _threadMarshaler.DisposeForm();
                }
                if (_worker != null)
                {
                    _worker.Dispose();
                    _worker = null;
                }
                if (_inboxItemsHandler != null)
                {
                    _inboxItemsHandler.Dispose();
                    _inboxItemsHandler = null;
                }
                if (_inspWrap != null)
                {
                    _inspWrap.Clear();
                }
                if (_explWrap != null)
                {
                    _explWrap.Clear();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
            // The references are dropped before the objects are released, so nothing reaches a
            // released object once teardown has begun.
            object[] held = { _session, _inspectors, _explorer, _explorers, _nameSpace, _outlook };
            _session = null;
            _inspectors = null;
            _explorer = null;
            _explorers = null;
            _nameSpace = null;
            _outlook = null;
            _applicationObject = null;
            _addInInstance = null;
            foreach (object comObject in held)
            {
                Utilities.DisposeCOMObject(comObject);
            }
        }
    }
}
