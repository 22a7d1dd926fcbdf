using System;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace MinoZo
{
    /// <summary>
    /// Adds and removes inspector wrappers in the shared collection (Globals'
    /// GetInspectorWrapperCollection, the same list as Connect's), keyed by Globals.GetWrapperKey.
    /// </summary>
    internal class InspectorWrapHelper
    {
        /// <summary>
        /// Wraps a mail inspector and returns the wrapper's key, or -1 when nothing was added.
        /// A Simple MAPI wrapper also sets Connect's one-shot marker, which the next inspector
        /// activation clears.
        /// </summary>
        internal int AddInsp(Outlook.Inspector inspector, Outlook.OlObjectClass itemClass, bool simpleMAPI)
        {
            int key = -1;
            try
            {
                if (itemClass == Outlook.OlObjectClass.olMail)
                {
                    int newKey = Connect.Globals.GetWrapperKey;
                    InspectorHandler handler = new InspectorHandler(inspector, newKey, simpleMAPI);
                    Connect.Globals.GetInspectorWrapperCollection.Add(newKey, handler);
                    key = newKey;
                    if (simpleMAPI)
                    {
                        Connect.instance._fromSimpleMAPI = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                key = -1;
            }
            return key;
        }

        /// <summary>
        /// Drops the wrapper at this index of the collection (an index, as
        /// GetInspectorWrapperForItemFromOutside returns it, not a key). The wrapper keeps its
        /// hooks until its inspector closes, so a draft sent registered is still deleted then.
        /// </summary>
        internal void KillInsp(int index)
        {
            try
            {
                Connect.Globals.GetInspectorWrapperCollection.RemoveAt(index);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
    }
}
