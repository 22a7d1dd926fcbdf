// Stands in for the Office ribbon host: the IRibbonControl and IRibbonUI objects Office hands to an add-in's callbacks,
// and the custom UI XML that GetCustomUI returns, read for its controls and the callback names they carry.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using MinoZo.RibbonInterop.Office;

namespace OutlookHost
{
	/// <summary>The control a callback is about: its id (idMso for a repurposed built-in), the window it is in, its tag.</summary>
	public class RibbonControl : IRibbonControl
	{
		public RibbonControl(string id, object context, string tag) { Id = id; Context = context; Tag = tag; }
		public string Id { get; }
		public object Context { get; }
		public string Tag { get; }
	}

	/// <summary>The ribbon handed to onLoad; Invalidate is reported by the host (Office then queries the callbacks again when it draws).</summary>
	public class RibbonUI : IRibbonUI
	{
		readonly Action<string> invalidated;
		public RibbonUI(string ribbonId, Action<string> invalidated) { RibbonId = ribbonId; this.invalidated = invalidated; }
		public string RibbonId { get; }
		public int Invalidations { get; private set; }
		public void Invalidate() { Invalidations++; invalidated(RibbonId); }
	}

	/// <summary>One element of the custom UI XML with an id (or an idMso and callbacks): its attributes by name.</summary>
	public class RibbonItem
	{
		public string Element, Id, IdMso, Tag;
		public Dictionary<string, string> Attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public string Key { get { return Id ?? IdMso; } }
		public string Attr(string name) { string v; return Attributes.TryGetValue(name, out v) ? v : null; }
		/// <summary>A built-in command whose action the add-in takes over (command idMso with onAction).</summary>
		public bool IsRepurposed { get { return Id == null && IdMso != null && Attr("onAction") != null; } }
	}

	/// <summary>The custom UI one ribbon id got from GetCustomUI.</summary>
	public class Ribbon
	{
		public string RibbonId { get; }
		public string Xml { get; }
		public string OnLoad { get; }
		public List<RibbonItem> Items { get; } = new List<RibbonItem>();
		public RibbonUI UI { get; set; }

		public Ribbon(string ribbonId, string xml)
		{
			RibbonId = ribbonId; Xml = xml ?? "";
			if (Xml.Trim() == "") return;
			var doc = XDocument.Parse(Xml);
			OnLoad = (string)doc.Root.Attribute("onLoad");
			foreach (var e in doc.Root.Descendants())
			{
				var item = new RibbonItem { Element = e.Name.LocalName, Id = (string)e.Attribute("id"), IdMso = (string)e.Attribute("idMso"), Tag = (string)e.Attribute("tag") };
				foreach (var a in e.Attributes()) item.Attributes[a.Name.LocalName] = a.Value;
				if (item.Id != null || (item.IdMso != null && item.Attributes.Keys.Any(k => k.StartsWith("on") || k.StartsWith("get"))))
					Items.Add(item);
			}
		}
		public bool IsEmpty { get { return Xml.Trim() == ""; } }
		public RibbonItem Find(string id) { return Items.FirstOrDefault(i => i.Id == id || (i.Id == null && i.IdMso == id)); }
	}
}
