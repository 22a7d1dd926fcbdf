using System;
using System.Runtime.InteropServices;

namespace MinoZo
{
	/// <summary>
	/// Main MAPI Send event interface
	/// </summary>
	[ComVisible(false)]
	public delegate void MinoZoMAPISendEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Event for send registered
	/// </summary>
	[ComVisible(false)]
	public delegate void MinoZoSendRegisteredEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Event for sent item add
	/// </summary>
	[ComVisible(false)]
	public delegate void MinoZoSentItemsAddEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Event for sent processing finished
	/// </summary>
	[ComVisible(false)]
	public delegate void MinoZoSentProcessingFinishedEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Event for sent processing started
	/// </summary>
	[ComVisible(false)]
	public delegate void MinoZoSentProcessingStartedEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Event for startup sweep
	/// </summary>
	internal delegate void StartupSweepEventHandler(object sender, StartupSweepEventArgs e);

	/// <summary>
	/// Callback for sweep results
	/// </summary>
	internal delegate void SweepCallback(BackgroundWorkResults e);
}
