/*
 * Exposes the add-in to COM clients by marshalling incoming calls onto the add-in's thread and
 * raising outgoing notifications as COM events. Each call method packs its arguments into an
 * object array and runs a Connect.instance handler through Connect.SyncContext.Send. Only after
 * that blocking call does it read the result the handler left on Connect.instance. With no sync
 * context the handler never runs and the method returns its default result. Events carry a sender
 * string of the form index:text, and exceptions are logged and turned into false, empty or
 * error-message results.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace MinoZo
{



    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A245BBD7-D114-46A2-83FF-163B09491552")]
    [ComSourceInterfaces(typeof(IRPostEvents))]

    public class MinoZoUtilities : System.Runtime.InteropServices.StandardOleMarshalObject, IRPostUtilities, IRPostEventUtilities
    {
        /// <summary>
        /// Each of the five events receives the payload as its sender and an empty EventArgs, as
        /// the On... methods below arrange.
        /// </summary>
        public event MinoZoSendRegisteredEventHandler MinoZoSendRegisteredEvent;
        public event MinoZoMAPISendEventHandler MinoZoMAPISendEvent;
        public event MinoZoSentItemsAddEventHandler MinoZoSentItemsAddEvent;
        public event MinoZoSentProcessingStartedEventHandler MinoZoSentProcessingStartedEvent;
        public event MinoZoSentProcessingFinishedEventHandler MinoZoSentProcessingFinishedEvent;
        Connect addInObject = null;
        /// <summary>
        /// Internal, so only code in this assembly creates the object and supplies the Connect it
        /// keeps.
        /// </summary>
        internal MinoZoUtilities(Connect o)
        {
            this.addInObject = o;
        }

        #region IRPostUtilities Members

        /// <summary>
        /// Takes the options as a JSON string and always answers with a serialized
        /// SendRegisteredReturn. Success and ErrorMessage come from Connect.instance after the
        /// handler runs. With no sync context they stay false and empty. Any exception, including
        /// malformed option JSON, puts its message into ErrorMessage.
        /// </summary>
        public string SendItemRegisteredExtended(String entryID, String storeID, string CallerName, string SendingOptions)
        {
            SendRegisteredReturn returnData = new SendRegisteredReturn();
            returnData.ErrorMessage = "";
            returnData.Success = false;
            try
            {
                SendRegisteredOptions sendingOptions = JsonDataHelper.Deserialize<SendRegisteredOptions>(SendingOptions);
                // The handler receives this array as its single state argument, in the order entry
                // ID, store ID, caller name, parsed options.
                object[] SendRegisteredExtendedArgStorage = { entryID, storeID, CallerName, sendingOptions };
                SendOrPostCallback SendItemRegisteredExtendedDelegate = new SendOrPostCallback(Connect.instance.DoButtonSendRegisteredExtended);

                if (SendItemRegisteredExtendedDelegate != null)
                {
                    var synchronizationContext = Connect.SyncContext;
                    if (synchronizationContext != null)
                    {
                        // Send blocks until DoButtonSendRegisteredExtended has finished on the
                        // context's thread, so the two fields read next hold this call's outcome.
                        synchronizationContext.Send(SendItemRegisteredExtendedDelegate, SendRegisteredExtendedArgStorage);
                        returnData.Success = Connect.instance.SentRegistered;
                        returnData.ErrorMessage = Connect.instance.SentRegisteredErrorMesssage;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                returnData.Success = false;
                returnData.ErrorMessage = ex.Message;
            }
            // Serializing outside the try means a JSON reply is produced for failures as well as
            // successes.
            string returnString = JsonDataHelper.Serialize<SendRegisteredReturn>(returnData);

            return returnString;

        }
        /// <summary>
        /// Same flow as SendItemRegisteredExtended but without options or error text. It returns
        /// true only when the handler ran and set SentRegistered, and false with no sync context or
        /// on any exception.
        /// </summary>
        public bool SendItemRegistered(String entryID, String storeID, string CallerName)
        {
            bool SentItem = false;
            try
            {
                object[] SendRegisteredStorage = { entryID, storeID, CallerName };
                SendOrPostCallback sendItemRegisteredDelegate = new SendOrPostCallback(Connect.instance.DoButtonSendRegistered);

                if (sendItemRegisteredDelegate != null)
                {
                    var synchronizationContext = Connect.SyncContext;
                    if (synchronizationContext != null)
                    {
                        // The blocking Send keeps SentRegistered from being read before the
                        // handler has written it.
                        synchronizationContext.Send(sendItemRegisteredDelegate, SendRegisteredStorage);
                        SentItem = Connect.instance.SentRegistered;
                    }



                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                SentItem = false;
            }
            return SentItem;
        }

        /// <summary>
        /// Runs DoTestCall on the add-in thread with one fixed comment string; nothing is returned
        /// and failures are only logged.
        /// </summary>
        public void TestCall()
        {
            try
            {
                object[] TestCallArgStorage = new object[1];
                string TestCallComment = "Called from outside PribeDex";
                TestCallArgStorage[0] = TestCallComment;
                SendOrPostCallback DoTestCallDelegate = new SendOrPostCallback(Connect.instance.DoTestCall);

                if (DoTestCallDelegate != null)
                {
                    var synchronizationContext = Connect.SyncContext;
                    if (synchronizationContext != null)
                    {
                        synchronizationContext.Send(DoTestCallDelegate, TestCallArgStorage);

                    }

                }

            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);

            }
        }

        /// <summary>
        /// Passes a single true flag to DoPribeDexVersion and returns the version it stores, or an
        /// empty string with no sync context or on error.
        /// </summary>
        public string PribeDexVersion()
        {
            string returnData = "";
            try
            {
                object[] addinVersionArgStorage = new object[1];
                bool blnretrieveAddInVersionDelegate = true;
                addinVersionArgStorage[0] = blnretrieveAddInVersionDelegate;

                var synchronizationContext = Connect.SyncContext;
                if (synchronizationContext != null)
                {
                    SendOrPostCallback retrieveAddInVersionDelegate = new SendOrPostCallback(Connect.instance.DoPribeDexVersion);

                    if (retrieveAddInVersionDelegate != null)
                    {
                        // AddinVersion is read after the blocking Send so it reflects the value
                        // set by DoPribeDexVersion.
                        synchronizationContext.Send(retrieveAddInVersionDelegate, addinVersionArgStorage);
                        returnData = Connect.instance.AddinVersion;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                returnData = "";

            }
            return returnData;
        }

        /// <summary>
        /// Raises MinoZoSendRegisteredEvent directly rather than through its On... method. With no
        /// subscriber the invocation throws, the catch logs it and false is returned.
        /// </summary>
        public bool TestFireEvent()
        {
            bool bReturn = false;
            try
            {
                // Builds the index:text sender format that FireEvent2 parses, using the numeric
                // value of SendRegisteredClicked as the index.
                object sender = ((int)MinoZo.ExternalEventAPIIndex.SendRegisteredClicked).ToString() + ":Test fire MinoZo Event";
                EventArgs e = new EventArgs();
                MinoZoSendRegisteredEvent(sender,e);
                bReturn = true;

            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                bReturn = false;

            }
            return bReturn;
           
        }
        /// <summary>
        /// Lets a client trigger any of the events by index. For index 2 and EntryID "ABC" the
        /// sender is "2:ABC", which FireEvent2 routes by its leading 2. Indices outside 0 to 4 are
        /// logged as errors and return false without raising anything.
        /// </summary>
        public bool TestFireEvent2(Int32 index, string EntryID)
        {
            bool bReturn = false;
            try
            {
                if (index >= 0 && index <= 4)
                {
                    object sender = index.ToString() + ":" + EntryID;
                    EventArgs e = new EventArgs();
                    FireEvent2(sender, e);
                    bReturn = true;
                }
                else
                {
                    Logger.LogInfo(eLogLevel.Error, "Event index passed is out of bounds for the ExternalEventAPIIndex enumeration");
                }

            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                bReturn = false;

            }
            return bReturn;
        }
        #endregion


        /// <summary>
        /// Wraps the sender as payload and raises the send-registered event whatever the sender
        /// holds; errors from subscribers are logged, not rethrown.
        /// </summary>
        internal void FireEvent(object sender, EventArgs e)
        {
            try
            {
                MinoZoEventArgs ea = new MinoZoEventArgs();
                ea.data = sender;
                OnMinoZoSendRegisteredEvent(ea);

            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Unwraps the payload back into the sender position and passes a fresh empty EventArgs.
        /// The null check makes raising with no subscribers a no-op.
        /// </summary>
        protected virtual void OnMinoZoSendRegisteredEvent(MinoZoEventArgs e)
        {
            object sender = e.data;
            EventArgs ea = new EventArgs();
            if (MinoZoSendRegisteredEvent != null)
                MinoZoSendRegisteredEvent(sender, ea);
        }
        /// <summary>
        /// Same unwrapping as OnMinoZoSendRegisteredEvent, for the MAPI send event.
        /// </summary>
        protected virtual void OnMinoZoMAPISendEvent(MinoZoEventArgs e)
        {
            object sender = e.data;
            EventArgs ea = new EventArgs();
            if (MinoZoMAPISendEvent != null)
                MinoZoMAPISendEvent(sender, ea);
        }
        protected virtual void OnMinoZoSentItemsAddEvent(MinoZoEventArgs e)
        {
            object sender = e.data;
            EventArgs ea = new EventArgs();
            if (MinoZoSentItemsAddEvent != null)
                MinoZoSentItemsAddEvent(sender, ea);
        }
        protected virtual void OnMinoZoSentProcessingStartedEvent(MinoZoEventArgs e)
        {
            object sender = e.data;
            EventArgs ea = new EventArgs();
            if (MinoZoSentProcessingStartedEvent != null)
                MinoZoSentProcessingStartedEvent(sender, ea);
        }
        protected virtual void OnMinoZoSentProcessingFinishedEvent(MinoZoEventArgs e)
        {
            object sender = e.data;
            EventArgs ea = new EventArgs();
            if (MinoZoSentProcessingFinishedEvent != null)
                MinoZoSentProcessingFinishedEvent(sender, ea);
        }
        /// <summary>
        /// Routes an index:text sender to one of five events. Only the part before the first colon
        /// is parsed, so "3:a:b" selects index 3. A non-numeric prefix makes Convert.ToInt32 throw,
        /// which is logged, and a number matching no case raises nothing.
        /// </summary>
        internal void FireEvent2(object sender, EventArgs e)
        {
            try
            {
                char[] delimitorCharacters = { ':' };
                string[] data = sender.ToString().Split(delimitorCharacters);
                ExternalEventAPIIndex eventIndex = (ExternalEventAPIIndex)Convert.ToInt32(data[0]);
                MinoZoEventArgs ea = new MinoZoEventArgs();
                // The payload is the whole sender string, index prefix included, not just the text
                // after the colon.
                ea.data = sender;
                switch (eventIndex)
                {
                    case ExternalEventAPIIndex.SendRegisteredClicked:
                        {
                            OnMinoZoSendRegisteredEvent(ea);
                            break;
                        }
                    case ExternalEventAPIIndex.ItemSentWithMAPI:
                        {
                            OnMinoZoMAPISendEvent(ea);
                            break;
                        }
                    case ExternalEventAPIIndex.ItemAddedToSentItems:
                        {
                            OnMinoZoSentItemsAddEvent(ea);
                            break;
                        }
                    case ExternalEventAPIIndex.SentItemsProcessingStarted:
                        {
                            OnMinoZoSentProcessingStartedEvent(ea);
                            break;
                        }
                    case ExternalEventAPIIndex.SentItemsProcessingFinished:
                        {
                            OnMinoZoSentProcessingFinishedEvent(ea);
                            break;
                        }

                }

            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
            }
        }
    }
}
