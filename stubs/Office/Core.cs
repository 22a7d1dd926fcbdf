// Stands in for Microsoft.Office.Core (office.dll): the COM add-in objects and language settings that Outlook hands to
// an add-in. COMAddInClass and LanguageSettingsClass are the host's implementations.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Microsoft.Office.Core
{
	public enum MsoAppLanguageID { msoLanguageIDUI = 2 }

	public interface COMAddIn
	{
		string Description { get; set; }
		string ProgId { get; }
		bool Connect { get; set; }
		object Object { get; set; }
	}
	public interface COMAddIns
	{
		int Count { get; }
		COMAddIn Item(ref object Index);
	}
	public interface LanguageSettings
	{
		int get_LanguageID(MsoAppLanguageID Id);
	}

	public class COMAddInClass : COMAddIn
	{
		public COMAddInClass(string progId, string description) { ProgId = progId; Description = description; }
		public string Description { get; set; }
		public string ProgId { get; }
		public bool Connect { get; set; }
		public object Object { get; set; }
	}
	/// <summary>Index: 1-based number or ProgId.</summary>
	public class COMAddInsClass : COMAddIns
	{
		public readonly List<COMAddIn> List = new List<COMAddIn>();
		public int Count { get { return List.Count; } }
		public COMAddIn Item(ref object Index)
		{
			string progId = Index as string;
			if (progId != null) return List.FirstOrDefault(a => string.Equals(a.ProgId, progId, System.StringComparison.OrdinalIgnoreCase)) ?? throw new System.ArgumentException("No COM add-in " + progId);
			return List[(int)Index - 1];
		}
	}
	/// <summary>The UI language is the current UI culture's LCID.</summary>
	public class LanguageSettingsClass : LanguageSettings
	{
		public int get_LanguageID(MsoAppLanguageID Id) { return CultureInfo.CurrentUICulture.LCID; }
	}
}
