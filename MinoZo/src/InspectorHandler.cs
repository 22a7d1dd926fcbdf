using System;
using System.Collections;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace MinoZo
{
    /// <summary>
    /// Wraps one mail inspector. It is keyed by its Key in the inspector wrapper collection and
    /// hooks the inspector's Activate and Close and the mail item's Close; the item's Send is
    /// hooked by InitSendHandler once InspActivate arms the send timer.
    /// </summary>
    internal class InspectorHandler : BaseInspectorHandler
    {
        internal InspectorHandler(Outlook.Inspector inspector, int key, bool simpleMAPI)
        {
            _insp = inspector;
            _id = key;
            _simpleMAPI = simpleMAPI;
            _mail = inspector.CurrentItem as Outlook.MailItem;
            Outlook.InspectorEvents_10_Event inspectorEvents = (Outlook.InspectorEvents_10_Event)_insp;
            inspectorEvents.Activate += Inspector_Activate;
            inspectorEvents.Close += Inspector_Close;
            if (_mail != null)
            {
                _itemEvents = (Outlook.ItemEvents_Event)_mail;
                _itemEvents.Close += OnItem_Close;
            }
        }

        /// <summary>
        /// The Send Registered button: the same path as a send handed over by the Send button,
        /// then the window is closed by CallSendRegistered.
        /// </summary>
        protected override void OnSendRegisteredClick()
        {
            try
            {
                Connect.Globals.DLLModeCallerName = "";
                if (MetaDataAssistantContinue())
                {
                    CallSendRegistered();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// The window handle exists only once the inspector is shown, so it is read on the first
        /// activation.
        /// </summary>
        private void Inspector_Activate()
        {
            try
            {
                if (_hWnd == IntPtr.Zero)
                {
                    GetInspectorWindow();
                }
                InspActivate();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Outlook raises the item's Close (OnItem_Close) before the inspector's, so the draft is
        /// already queued for deletion here. The wrapper unhooks everything and leaves the
        /// collection, unless KillInsp removed it already.
        /// </summary>
        private void Inspector_Close()
        {
            if (_killed)
            {
                return;
            }
            _killed = true;
            try
            {
                Outlook.InspectorEvents_10_Event inspectorEvents = (Outlook.InspectorEvents_10_Event)_insp;
                inspectorEvents.Activate -= Inspector_Activate;
                inspectorEvents.Close -= Inspector_Close;
                KillSendHandler();
                if (_itemEvents != null)
                {
                    _itemEvents.Close -= OnItem_Close;
                    _itemEvents = null;
                }
                if (_sendTimer != null)
                {
                    _sendTimer.Stop();
                    _sendTimer.Dispose();
                    _sendTimer = null;
                }
                SortedList wrappers = Connect.Globals.GetInspectorWrapperCollection;
                if (wrappers[_id] == this)
                {
                    wrappers.Remove(_id);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
    }
}
