// Stands in for the Metadata Assistant's Outlook COM server (MetadataAssistantOutlook.MAOutlook), which the add-in
// creates by ProgId (MDAO.cs) to clean the current item's metadata before it is sent. No metadata tool runs here.
using System.Runtime.InteropServices;

namespace MetadataAssistantOutlook
{
	[ComVisible(true)]
	[ProgId("MetadataAssistantOutlook.MAOutlook")]
	public class MAOutlook
	{
		/// <summary>Processes the send of the current item; true lets the send go on. Nothing is cleaned here.</summary>
		public bool ProcessSendEventOnCurrentItem()
		{
			return true;
		}
	}
}
