// Stands in for Redemption's RDOFolder, RDOFolders, RDOItems (Find/FindNext, ItemAdd), MAPITable with TableFilter and the
// RES_AND/RES_OR/RES_CONTENT/RES_EXIST restrictions, over the Office stand-in's StoreFolder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using OfficeStandIn;

namespace Redemption.Impl
{
	internal class FolderObj : RDOFolder
	{
		internal readonly StoreFolder f;
		internal FolderObj(StoreFolder f) { this.f = f; }
		[System.Runtime.CompilerServices.IndexerName("Fields")]
		public dynamic this[object PropTag]
		{
			get
			{
				// PR_STORE_SUPPORT_MASK: the store keeps every string as Unicode (STORE_UNICODE_OK).
				if (!(PropTag is string) && PropBag.Normalize(Convert.ToInt32(PropTag)) == 0x340D0003) return f.GetProp(0x340D0003) ?? 0x40000;
				return Rdo.Get(f, PropTag);
			}
			set { object v = Rdo.Value((object)value); f.SetProp(Rdo.Tag(f, PropTag, v), v); }
		}
		public RDOFolders Folders { get { return new FoldersObj(f); } }
		public RDOItems Items { get { return new ItemsObj(f, false); } }
		/// <summary>The folder's associated (hidden) contents.</summary>
		public RDOItems HiddenItems { get { return new ItemsObj(f, true); } }
		public string Name { get { return f.Name; } set { f.Name = value; } }
		public string StoreID { get { return f.Store.StoreID; } }
		public int GetIDsFromNames(string GUID, object ID) { return f.Store.GetIDsFromNames(GUID, ID is string ? ID : Convert.ToInt32(ID)); }
	}

	internal class FoldersObj : RDOFolders
	{
		readonly StoreFolder f;
		internal FoldersObj(StoreFolder f) { this.f = f; }
		/// <summary>A subfolder by name (null when there is none) or by 1-based position.</summary>
		public RDOFolder this[object Index]
		{
			get
			{
				var sub = Index is string ? f.GetFolder((string)Index) : f.SubFolders[Convert.ToInt32(Index) - 1];
				return sub == null ? null : new FolderObj(sub);
			}
		}
		/// <summary>
		/// Type is ignored here; in Redemption it picks the kind of folder created (mail, calendar,
		/// contacts and so on).
		/// </summary>
		public RDOFolder Add(string Name, object Type = null)
		{
			if (f.GetFolder(Name) != null) throw new COMException("Error in IMAPIFolder::CreateFolder: MAPI_E_COLLISION", unchecked((int)0x80040604));
			return new FolderObj(f.AddFolder(Name));
		}
		public IEnumerator GetEnumerator() { return f.SubFolders.ToList().Select(x => new FolderObj(x)).GetEnumerator(); }
	}

	internal class ItemsObj : RDOItems
	{
		readonly StoreFolder f;
		readonly bool hidden;
		Func<StoreMessage, bool> findFilter;
		List<StoreMessage> findList;
		int findPos;
		RDOItemsEvents_ItemAddEventHandler itemAdd;
		internal ItemsObj(StoreFolder f, bool hidden) { this.f = f; this.hidden = hidden; }
		internal List<StoreMessage> Snapshot() { lock (f.Store.Sync) return (hidden ? f.HiddenMessages : f.Messages).ToList(); }

		public int Count { get { return Snapshot().Count; } }
		public MAPITable MAPITable { get { return new TableObj(this); } }
		/// <summary>A new message of the folder; it appears in the folder when saved.</summary>
		public RDOMail Add(object Type = null) { return new MailObj(new StoreMessage(f.Store), f, hidden); }
		/// <summary>The first item matching an Outlook/Redemption filter ("[Name] = 'x'", "@SQL=\"schema\" = 'x'", AND/OR/NOT).</summary>
		public RDOMail Find(string Filter)
		{
			findFilter = FindFilter.Parse(Filter);
			findList = Snapshot();
			findPos = 0;
			return FindNext();
		}
		public RDOMail FindNext()
		{
			if (findFilter == null) throw new COMException("FindNext called before Find", unchecked((int)0x80004005));
			while (findPos < findList.Count)
			{
				var m = findList[findPos++];
				if (findFilter(m)) return MailObj.Wrap(m);
			}
			return null;
		}
		public IEnumerator GetEnumerator() { return Snapshot().Select(MailObj.Wrap).GetEnumerator(); }

		/// <summary>Raised when a message arrives in the folder. A handler's exception goes no further (as with a COM event sink).</summary>
		public event RDOItemsEvents_ItemAddEventHandler ItemAdd
		{
			add { lock (this) { if (itemAdd == null) f.Store.MessageAdded += Added; itemAdd += value; } }
			remove { lock (this) { itemAdd -= value; if (itemAdd == null) f.Store.MessageAdded -= Added; } }
		}
		void Added(StoreMessage m)
		{
			if (m.Folder != f || m.Hidden != hidden || itemAdd == null) return;
			foreach (RDOItemsEvents_ItemAddEventHandler h in itemAdd.GetInvocationList())
				try { h(MailObj.Wrap(m)); } catch (Exception ex) { System.Diagnostics.Trace.WriteLine(ex); }
		}
	}

	internal class TableObj : MAPITable, TableFilter
	{
		readonly ItemsObj items;
		object[] columns = { Rdo.PR_ENTRYID };
		Res restriction;
		List<StoreMessage> rows;
		int pos;
		internal TableObj(ItemsObj items) { this.items = items; }

		public object Columns { get { return columns; } set { columns = ((IEnumerable)value).Cast<object>().ToArray(); rows = null; pos = 0; } }
		public TableFilter Filter { get { return this; } }
		List<StoreMessage> Rows { get { return rows ?? (rows = items.Snapshot().Where(m => restriction == null || restriction.Match(m)).ToList()); } }
		public int RowCount { get { return Rows.Count; } }
		/// <summary>The next Count rows, each an object[] of the column values; null once every row was read.
		/// A property the message lacks reads as the MAPI_E_NOT_FOUND error code.</summary>
		public object GetRows(int Count)
		{
			var list = Rows;
			if (pos >= list.Count) return null;
			var result = list.Skip(pos).Take(Count).Select(m => (object)columns.Select(c => Cell(m, Convert.ToInt32(c))).ToArray()).ToArray();
			pos += result.Length;
			return result;
		}
		static object Cell(StoreMessage m, int tag)
		{
			// PR_LONGTERM_ENTRYID_FROM_TABLE is the entry id here.
			if (tag == 0x66700102 || tag == Rdo.PR_ENTRYID) return Rdo.Bytes(m.EntryID);
			return m.GetProp(tag) ?? unchecked((int)0x8004010F);
		}

		public void Clear() { restriction = null; }
		public object SetKind(object Kind) { return restriction = Res.Make(Kind); }
		public void Restrict() { rows = null; pos = 0; }
	}

	internal abstract class Res
	{
		internal abstract bool Match(StoreMessage m);
		internal static Res Make(object kind)
		{
			switch ((RestrictionKind)Convert.ToInt32(kind))
			{
				case RestrictionKind.RES_AND: return new AndRes();
				case RestrictionKind.RES_OR: return new OrRes();
				case RestrictionKind.RES_CONTENT: return new ContentRes();
				case RestrictionKind.RES_EXIST: return new ExistRes();
			}
			// Redemption also builds RES_NOT, RES_PROPERTY, RES_BITMASK and the other kinds; here
			// every kind but these four throws.
			throw new COMException("Unsupported restriction kind " + kind, unchecked((int)0x80040102));
		}
	}
	internal class AndRes : Res, RestrictionAnd
	{
		readonly List<Res> list = new List<Res>();
		public object Add(object Kind) { var r = Make(Kind); list.Add(r); return r; }
		internal override bool Match(StoreMessage m) { return list.All(r => r.Match(m)); }
	}
	internal class OrRes : Res, RestrictionOr
	{
		readonly List<Res> list = new List<Res>();
		public object Add(object Kind) { var r = Make(Kind); list.Add(r); return r; }
		internal override bool Match(StoreMessage m) { return list.Any(r => r.Match(m)); }
	}
	internal class ExistRes : Res, RestrictionExist
	{
		public int ulPropTag { get; set; }
		/// <summary>The message has the property (the store answers "" for its own empty text fields: not there).</summary>
		internal override bool Match(StoreMessage m)
		{
			object v = m.GetProp(ulPropTag);
			return m.Props.ContainsKey(PropBag.Normalize(ulPropTag)) || (v != null && !"".Equals(v));
		}
	}
	internal class ContentRes : Res, RestrictionContent
	{
		public int ulPropTag { get; set; }
		public object ulFuzzyLevel { get; set; }
		public object lpProp { get; set; }
		/// <summary>FL_FULLSTRING 0, FL_SUBSTRING 1, FL_PREFIX 2; FL_IGNORECASE 0x10000, FL_IGNORENONSPACE 0x20000, FL_LOOSE 0x40000.</summary>
		internal override bool Match(StoreMessage m)
		{
			var v = m.GetProp(ulPropTag) as string;
			string s = Convert.ToString(lpProp);
			if (v == null || s == null) return false;
			int level = ulFuzzyLevel == null ? 0 : Convert.ToInt32(ulFuzzyLevel);
			var o = CompareOptions.None;
			if ((level & 0x50000) != 0) o |= CompareOptions.IgnoreCase;
			if ((level & 0x60000) != 0) o |= CompareOptions.IgnoreNonSpace;
			var ci = CultureInfo.InvariantCulture.CompareInfo;
			switch (level & 0xFFFF)
			{
				case 1: return ci.IndexOf(v, s, o) >= 0;
				case 2: return ci.IsPrefix(v, s, o);
				default: return ci.Compare(v, s, o) == 0;
			}
		}
	}

	/// <summary>Parses Find filters: comparisons ("[Name]" or a quoted DASL schema, = &lt;&gt; LIKE ci_startswith ci_phrasematch,
	/// a quoted or numeric value) joined by AND, OR, NOT and parentheses, with or without the "@SQL=" prefix.
	/// Strings compare without case; a missing property matches nothing.</summary>
	internal static class FindFilter
	{
		static readonly Dictionary<string, int> Known = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
		{
			{ "Subject", 0x0037001E }, { "Body", 0x1000001E }, { "MessageClass", 0x001A001E }, { "SenderName", 0x0C1A001E },
			{ "SenderEmailAddress", 0x0C1F001E }, { "To", 0x0E04001E }, { "CC", 0x0E03001E }, { "BCC", 0x0E02001E },
			{ "ConversationTopic", 0x0070001E }, { "EntryID", Rdo.PR_ENTRYID }, { "ReceivedTime", 0x0E060040 }, { "SentOn", 0x00390040 }
		};
		static readonly Regex Token = new Regex(@"\s*(?:""(?<q>[^""]*)""|\[(?<b>[^\]]*)\]|'(?<s>(?:[^']|'')*)'|(?<o><>|<=|>=|=|<|>|\(|\))|(?<w>[^\s()=<>'""\[]+))");

		internal static Func<StoreMessage, bool> Parse(string filter)
		{
			string text = (filter ?? "").Trim();
			if (text.StartsWith("@SQL=", StringComparison.OrdinalIgnoreCase)) text = text.Substring(5);
			var tokens = new List<Match>();
			for (var t = Token.Match(text); t.Success && t.Length > 0; t = t.NextMatch()) tokens.Add(t);
			if (tokens.Sum(t => t.Length) != text.Length) throw Bad(filter);
			int i = 0;
			var result = Or(tokens, ref i, filter);
			if (i != tokens.Count) throw Bad(filter);
			return result;
		}
		static COMException Bad(string filter) { return new COMException("Invalid filter: " + filter, unchecked((int)0x80070057)); }
		static bool Is(List<Match> t, int i, string word) { return i < t.Count && string.Equals(t[i].Value.Trim(), word, StringComparison.OrdinalIgnoreCase) && !t[i].Groups["q"].Success && !t[i].Groups["s"].Success; }

		static Func<StoreMessage, bool> Or(List<Match> t, ref int i, string f)
		{
			var left = And(t, ref i, f);
			while (Is(t, i, "OR")) { i++; var l = left; var r = And(t, ref i, f); left = m => l(m) || r(m); }
			return left;
		}
		static Func<StoreMessage, bool> And(List<Match> t, ref int i, string f)
		{
			var left = Not(t, ref i, f);
			while (Is(t, i, "AND")) { i++; var l = left; var r = Not(t, ref i, f); left = m => l(m) && r(m); }
			return left;
		}
		static Func<StoreMessage, bool> Not(List<Match> t, ref int i, string f)
		{
			if (Is(t, i, "NOT")) { i++; var inner = Not(t, ref i, f); return m => !inner(m); }
			if (Is(t, i, "("))
			{
				i++;
				var inner = Or(t, ref i, f);
				if (!Is(t, i, ")")) throw Bad(f);
				i++;
				return inner;
			}
			if (i + 2 >= t.Count) throw Bad(f);
			var prop = Property(t[i++], f);
			string op = t[i++].Value.Trim().ToLowerInvariant();
			var value = t[i].Groups["s"].Success ? t[i].Groups["s"].Value.Replace("''", "'") : t[i].Value.Trim();
			i++;
			return m => Compare(prop(m), op, value, f);
		}
		static Func<StoreMessage, object> Property(Match p, string f)
		{
			string name = p.Groups["q"].Success ? p.Groups["q"].Value : p.Groups["b"].Success ? p.Groups["b"].Value : p.Groups["w"].Value;
			if (name.Contains("/")) return m => m.GetProperty(name);
			int tag;
			if (Known.TryGetValue(name, out tag)) return m => m.GetProp(tag);
			return m => m.GetUserProperty(name);
		}
		static bool Compare(object v, string op, string value, string f)
		{
			if (v == null) return false;
			string s = v is byte[] ? Rdo.Hex((byte[])v) : v is DateTime ? null : Convert.ToString(v, CultureInfo.InvariantCulture);
			// A text value and filter value that both parse as numbers compare as numbers here, so
			// Subject "10" is greater than '9'; Outlook compares string properties as text.
			int c;
			if (v is DateTime) { DateTime d; if (!DateTime.TryParse(value, out d)) return false; c = ((DateTime)v).CompareTo(d); }
			else { double a, b; c = double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out a) && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out b) ? a.CompareTo(b) : string.Compare(s, value, StringComparison.OrdinalIgnoreCase); }
			switch (op)
			{
				case "=": return c == 0;
				case "<>": return c != 0;
				case "<": return c < 0;
				case ">": return c > 0;
				case "<=": return c <= 0;
				case ">=": return c >= 0;
				case "like": return s != null && Regex.IsMatch(s, "^" + Regex.Escape(value).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
				case "ci_startswith": return s != null && s.StartsWith(value, StringComparison.OrdinalIgnoreCase);
				case "ci_phrasematch": return s != null && Regex.IsMatch(s, @"\b" + Regex.Escape(value) + @"\b", RegexOptions.IgnoreCase);
			}
			throw Bad(f);
		}
	}
}
