using System;
using System.Runtime.InteropServices;

namespace MinoZo
{
    /// <summary>
    /// What other programs call on COMAddIns("PribeDex.Connect").Object (MinoZoUtilities).
    /// </summary>
    [ComVisible(true)]
    [Guid("EC417364-DEBC-4F05-B3F8-D0C60FE99F15")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRPostUtilities
    {
        /// <summary>
        /// Callers bind by these DispIds and by the interface Guid. A number or Guid that has been
        /// handed out must not change or be reused.
        /// </summary>
        [DispId(1)]
        string SendItemRegisteredExtended(string entryID, string storeID, string CallerName, string SendingOptions);
        [DispId(2)]
        bool SendItemRegistered(string entryID, string storeID, string CallerName);
        [DispId(3)]
        void TestCall();
        [DispId(4)]
        string PribeDexVersion();
        [DispId(5)]
        bool TestFireEvent();
        [DispId(6)]
        bool TestFireEvent2(int index, string EntryID);
    }

    /// <summary>
    /// The events of MinoZoUtilities for early-bound (.NET) subscribers.
    /// </summary>
    [ComVisible(true)]
    [Guid("C217FE3D-4806-4938-B7E1-550D66DAE5E9")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRPostEventUtilities
    {
        /// <summary>
        /// Each event name must equal a method in IRPostEvents. Renaming it on one side only stops
        /// COM sinks from receiving it.
        /// </summary>
        event MinoZoSendRegisteredEventHandler MinoZoSendRegisteredEvent;
        event MinoZoMAPISendEventHandler MinoZoMAPISendEvent;
        event MinoZoSentItemsAddEventHandler MinoZoSentItemsAddEvent;
        event MinoZoSentProcessingStartedEventHandler MinoZoSentProcessingStartedEvent;
        event MinoZoSentProcessingFinishedEventHandler MinoZoSentProcessingFinishedEvent;
    }

    /// <summary>
    /// COM source interface of MinoZoUtilities: one method per event, matched by name, with the
    /// events' signature.
    /// </summary>
    [ComVisible(true)]
    [Guid("D1DDBC73-31DE-4F1E-8C2F-717B57307616")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRPostEvents
    {
        /// <summary>
        /// This interface is dispatch-only so late-bound and script sinks can implement it.
        /// Publisher and sinks must agree on these DispIds.
        /// </summary>
        [DispId(1)]
        void MinoZoSendRegisteredEvent(object sender, EventArgs e);
        [DispId(2)]
        void MinoZoMAPISendEvent(object sender, EventArgs e);
        [DispId(3)]
        void MinoZoSentItemsAddEvent(object sender, EventArgs e);
        [DispId(4)]
        void MinoZoSentProcessingStartedEvent(object sender, EventArgs e);
        [DispId(5)]
        void MinoZoSentProcessingFinishedEvent(object sender, EventArgs e);
    }
}
