/*
 * Creates a COM object from the ProgID in the MetadataAssistantSendHandler resource, casts it to
 * MAOutlook and returns what its ProcessSendEventOnCurrentItem reports. Both the raw object and
 * the cast reference are kept in fields so Dispose can release them through
 * Utilities.DisposeCOMObject. Release happens only in Dispose, so the instance should be disposed
 * once the send call is done.
 */
using System;
using MetadataAssistantOutlook;

namespace MinoZo
{
    internal class MDAO : IDisposable
    {
        /// <summary>
        /// Raw object returned by CreateObject, kept alongside _asst so Dispose releases both
        /// references.
        /// </summary>
        private object _assistantObject = null;
        private MetadataAssistantOutlook.MAOutlook _asst;
        internal MDAO()
        {
            Logger.LogInfo(eLogLevel.Info, "new MetadataAssistant");
        }
        /// <summary>
        /// Returns true unless the COM call itself returns false. A null object, a failed cast or
        /// any exception all leave the default true, with exceptions logged.
        /// </summary>
        internal bool MetadataAssistantSend()
        {
            var bRet = true;
            try
            {
                string progID = Properties.Resources.MetadataAssistantSendHandler;
                this._assistantObject = Utilities.CreateObject<MAOutlook>(progID);
                if (null != _assistantObject)
                {
                    this._asst = _assistantObject as MAOutlook;
                    if (this._asst != null)
                    {
                        bRet = this._asst.ProcessSendEventOnCurrentItem();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
            return bRet;
        }

        private bool _disposed = false;

        /// <summary>
        /// Releases _asst before _assistantObject, each in its own try so a failure on one still
        /// attempts the other. _disposed makes repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (_asst != null)
                {
                    try
                    {
                        Utilities.DisposeCOMObject(_asst);
                        _asst = null;
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex, new object[] { ex.Message });
                    }
                }
                if (_assistantObject != null)
                {
                    try
                    {
                        Utilities.DisposeCOMObject(_assistantObject);
                        _assistantObject = null;
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex, new object[] { ex.Message });
                    }
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// Suppresses finalization after cleanup and swallows any exception, so Dispose never
        /// throws to its caller.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            catch { }
        }
    }
}
