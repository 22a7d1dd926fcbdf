namespace MinoZo
{
	/// <summary>
	/// Outcome of a background sweep, handed to SweepCallback.
	/// </summary>
	internal enum BackgroundWorkResults : int
	{
		WorkOK = 0,
		WorkFinished = 1,
		WorkCancelled = 2,
		WorkFailure = 3
	}

	/// <summary>
	/// Index of each event MinoZoUtilities raises for subscribing programs; FireEvent2 reads it
	/// from the number before the ':' in "index:data" (0 to 4, as TestFireEvent2 checks).
	/// </summary>
	internal enum ExternalEventAPIIndex : int
	{
		SendRegisteredClicked = 0,
		ItemSentWithMAPI = 1,
		ItemAddedToSentItems = 2,
		SentItemsProcessingStarted = 3,
		SentItemsProcessingFinished = 4
	}

	/// <summary>
	/// Events the Sent Items sweep raises through Connect.FireEvent2: the sweep starts on a sent
	/// item, and finishes once its hidden copy is cleaned, so the values are those of
	/// ExternalEventAPIIndex.SentItemsProcessingStarted and SentItemsProcessingFinished.
	/// </summary>
	internal enum EVNT : int
	{
		EVNT_MarkSentMailComplete = 3,
		EVNT_MarkSentMailCompleteHidden = 4
	}

	/// <summary>
	/// How an encrypted message is opened by its recipients.
	/// </summary>
	internal enum EncryptReceiveOptions : int
	{
		None = 0,
		Encrypt_Transmission = 1,
		Encrypt_Message_Level = 2
	}

	internal enum OpenMessageType : int
	{
		None = 0
	}

	/// <summary>
	/// Same codes as the RDocsAccessControl setting (1 track views, 2 track readers, 3 limit
	/// readers).
	/// </summary>
	internal enum RDocsControlTypes : int
	{
		TrackViewsControl = 1,
		TrackReadersControl = 2,
		LimitNumberOfReaders = 3
	}

	/// <summary>
	/// The active tracking settings hold these codes (GlobalOptionsForm.TrackingRDocsLanguages.cs): alert colours 0-6
	/// with 6 for green, yellow and red and -1 for none; notification and throttle as combo box indexes.
	/// </summary>
	internal enum ActiveTrackingIncludeAlert : int
	{
		GYR = 6
	}

	internal enum ActiveTrackingNotification : int
	{
		NotifyForUniqueIPOpening = 3
	}

	internal enum ActiveTrackingSecurityThrottle : int
	{
		Medium = 1
	}

	/// <summary>
	/// Domain age as a traffic light; stored in the WHOIS cache as its number.
	/// </summary>
	internal enum Ages : int
	{
		ok = 0,
		warn = 1,
		alarm = 2
	}

	/// <summary>
	/// Which domain list a top-level domain was found in.
	/// </summary>
	internal enum DomainAgeList : int
	{
		Popular = 0,
		Standard = 1,
		Abused = 2,
		Other = 3
	}
}

namespace MinoZoOutlookAddin
{
	/// <summary>
	/// Named only by an alias in SendOptionsFull.ThreatIntelAndLinks.cs; no member is used.
	/// </summary>
	internal enum RPdfPlugInType
	{
	}
}
