using System;
using System.Collections;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace MinoZo
{
    /// <summary>
    /// Wraps one explorer, keyed by its Key in the explorer wrapper collection, which it leaves
    /// when the explorer closes. Its window owns the options dialog.
    /// </summary>
    internal class ExplorerHandler
    {
        private Outlook.Explorer _explorer;
        private int _id;

        internal ExplorerHandler(Outlook.Explorer explorer, int key)
        {
            _explorer = explorer;
            _id = key;
            ((Outlook.ExplorerEvents_10_Event)_explorer).Close += Explorer_Close;
        }

        /// <summary>
        /// Found by the explorer's current caption, which changes with the folder shown.
        /// </summary>
        internal OutlookWindow32 ExplorerWindow
        {
            get { return new OutlookWindow32(_explorer, false); }
        }

        private void Explorer_Close()
        {
            try
            {
                ((Outlook.ExplorerEvents_10_Event)_explorer).Close -= Explorer_Close;
                SortedList wrappers = Connect.Globals.GetExplorerWrapperCollection;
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
