using System;

namespace MinoZo
{
    internal partial class BaseInspectorHandler
    {
        protected const uint WM_CLOSE = 0x0010;

        /// <summary>
        /// Hooks the mail item's Send to OnItem_Send. InitSendTimerAndHandler calls this just
        /// before it creates _sendTimer, which OnItem_Send starts, so Send is only handled once the
        /// timer exists. Unhooking first keeps a second call from hooking it twice.
        /// </summary>
        protected void InitSendHandler()
        {
            try
            {
                if (_itemEvents != null)
                {
                    _itemEvents.Send -= OnItem_Send;
                    _itemEvents.Send += OnItem_Send;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        protected void KillSendHandler()
        {
            try
            {
                if (_itemEvents != null)
                {
                    _itemEvents.Send -= OnItem_Send;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
    }
}
