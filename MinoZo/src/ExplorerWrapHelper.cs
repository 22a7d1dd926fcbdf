using System;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace MinoZo
{
    /// <summary>
    /// Adds explorer wrappers to the shared collection (Globals' GetExplorerWrapperCollection),
    /// keyed by Globals.GetWrapperKey.
    /// </summary>
    internal class ExplorerWrapHelper
    {
        internal void AddExpl(Outlook.Explorer explorer)
        {
            try
            {
                int key = Connect.Globals.GetWrapperKey;
                Connect.Globals.GetExplorerWrapperCollection.Add(key, new ExplorerHandler(explorer, key));
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
    }
}
