// Stands in for the MAPI message store behind Outlook (and behind Redemption): an in-memory store with the
// default folders, messages with MAPI properties, recipients and attachments, a transport that "sends" by
// writing RFC 822 .eml files into an outbox directory (the stand-in mail server), and .eml parsing for receiving.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace OfficeStandIn
{
	/// <summary>Property bag keyed by MAPI property tag. String tags are kept as PT_STRING8 (0x001E), so
	/// 0x...001E and 0x...001F name the same property. Named properties get store-wide ids (GetIDsFromNames).</summary>
	public abstract class PropBag
	{
		public const int PT_STRING8 = 0x001E, PT_UNICODE = 0x001F;
		public readonly Dictionary<int, object> Props = new Dictionary<int, object>();
		public abstract MailStore Store { get; }

		public static int Normalize(int tag) { return (tag & 0xFFFF) == PT_UNICODE ? (tag & ~0xFFFF) | PT_STRING8 : tag; }
		public virtual object GetProp(int tag) { object v; return Props.TryGetValue(Normalize(tag), out v) ? v : null; }
		public virtual void SetProp(int tag, object value) { if (value == null) Props.Remove(Normalize(tag)); else Props[Normalize(tag)] = value; }
		public bool HasProp(int tag) { return GetProp(tag) != null; }
		public void DeleteProp(int tag) { Props.Remove(Normalize(tag)); }
		/// <summary>By DASL schema name: ".../mapi/proptag/0x007D001E", ".../mapi/string/{guid}/Name[/0x0000001F]",
		/// ".../mapi/id/{guid}/8516 0040" (id and type as 8 hex digits).</summary>
		public object GetProperty(string schema) { return GetProp(Store.TagFromSchema(schema, null)); }
		public void SetProperty(string schema, object value) { SetProp(Store.TagFromSchema(schema, value), value); }
		protected static byte[] Hex(string s) { return string.IsNullOrEmpty(s) ? null : Enumerable.Range(0, s.Length / 2).Select(i => Convert.ToByte(s.Substring(i * 2, 2), 16)).ToArray(); }
	}

	/// <summary>Implemented by the Outlook stand-in's objects (MailItem, Attachment, Recipient, Folder): the store object behind them.</summary>
	public interface IStoreObject
	{
		object StoreObject { get; }
	}

	public class MailStore
	{
		public const string PS_PUBLIC_STRINGS = "{00020329-0000-0000-C000-000000000046}";
		public const string PS_INTERNET_HEADERS = "{00020386-0000-0000-C000-000000000046}";
		public const int PR_TRANSPORT_MESSAGE_HEADERS = 0x007D001E;
		public static readonly DateTime NoDate = new DateTime(4501, 1, 1);

		public readonly object Sync = new object();
		public string DisplayName { get; set; }
		public string StoreID { get; } = MailStore.NewID();
		public string OutboxDirectory { get; set; }
		public string TempDirectory { get; set; }
		public string CurrentUserName { get; set; }
		public string CurrentUserAddress { get; set; }
		public StoreFolder Root { get; }
		public StoreFolder Inbox, Drafts, Outbox, SentItems, DeletedItems;
		readonly Dictionary<int, StoreFolder> defaults = new Dictionary<int, StoreFolder>();
		readonly Dictionary<string, int> namedIds = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<int, string[]> idNames = new Dictionary<int, string[]>();
		/// <summary>Raised after a message was added to any folder (message.Folder is set).</summary>
		public event Action<StoreMessage> MessageAdded;
		/// <summary>Raised after Transmit wrote a message; the argument is the .eml path.</summary>
		public event Action<StoreMessage, string> MessageTransmitted;

		public MailStore(string outboxDirectory, string userName, string userAddress, string tempDirectory = null)
		{
			OutboxDirectory = outboxDirectory; CurrentUserName = userName; CurrentUserAddress = userAddress;
			TempDirectory = tempDirectory ?? Path.Combine(Path.GetTempPath(), "OfficeStandIn", NewID().Substring(0, 12));
			DisplayName = userAddress;
			Root = new StoreFolder(this, null, DisplayName);
			// Only these five default folders exist, so GetDefaultFolder gives null for Calendar
			// (9), Contacts (10), Tasks (13) and the others, which Outlook always has.
			DeletedItems = Default(3, "Deleted Items"); Outbox = Default(4, "Outbox"); SentItems = Default(5, "Sent Items");
			Inbox = Default(6, "Inbox"); Drafts = Default(16, "Drafts");
		}
		StoreFolder Default(int id, string name) { return defaults[id] = Root.AddFolder(name); }

		public static string NewID() { return "00000000" + Guid.NewGuid().ToString("N").ToUpperInvariant(); }
		/// <summary>Folder by OlDefaultFolders number (3 Deleted Items, 4 Outbox, 5 Sent Items, 6 Inbox, 16 Drafts); null otherwise.</summary>
		public StoreFolder GetDefaultFolder(int olDefaultFolders) { StoreFolder f; return defaults.TryGetValue(olDefaultFolders, out f) ? f : null; }
		public IEnumerable<StoreFolder> AllFolders() { lock (Sync) return Root.Descendants().ToList(); }
		public StoreFolder FindFolder(string entryId) { return AllFolders().FirstOrDefault(f => string.Equals(f.EntryID, entryId, StringComparison.OrdinalIgnoreCase)); }
		public StoreMessage FindMessage(string entryId)
		{
			if (string.IsNullOrEmpty(entryId)) return null;
			lock (Sync)
				return Root.Descendants().SelectMany(f => f.Messages.Concat(f.HiddenMessages))
					.FirstOrDefault(m => string.Equals(m.EntryID, entryId, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>Named property id (0x8000 and up) in the high word, type 0: as IRDOSession/GetIDsFromNames.
		/// name is a string, or an int for id-based named properties.</summary>
		public int GetIDsFromNames(string propSet, object name)
		{
			string key = (propSet ?? PS_PUBLIC_STRINGS).ToUpperInvariant() + "/" + (name is int ? "#" + ((int)name).ToString("X4") : name.ToString());
			lock (Sync)
			{
				int id;
				if (!namedIds.TryGetValue(key, out id))
				{
					id = (0x8000 + namedIds.Count) << 16; namedIds[key] = id;
					idNames[id] = new[] { (propSet ?? PS_PUBLIC_STRINGS).ToUpperInvariant(), name is int ? "#" + ((int)name).ToString("X4") : name.ToString() };
				}
				return id;
			}
		}
		/// <summary>{propSet, name} of a named property tag (name "#8516" for id-based ones), or null.</summary>
		public string[] GetNameFromID(int tag) { string[] n; lock (Sync) return idNames.TryGetValue(tag & ~0xFFFF, out n) ? n : null; }

		public int TagFromSchema(string schema, object value)
		{
			var m = Regex.Match(schema ?? "", @"/mapi/proptag/0x([0-9A-Fa-f]{8})$");
			if (m.Success) return Convert.ToInt32(m.Groups[1].Value, 16);
			m = Regex.Match(schema ?? "", @"/mapi/id/(\{[^}]+\})/([0-9A-Fa-f]{4})([0-9A-Fa-f]{4})$");
			if (m.Success) return GetIDsFromNames(m.Groups[1].Value, Convert.ToInt32(m.Groups[2].Value, 16)) | Convert.ToInt32(m.Groups[3].Value, 16);
			m = Regex.Match(schema ?? "", @"/mapi/string/(\{[^}]+\})/(.+?)(/0x([0-9A-Fa-f]{8}))?$");
			if (m.Success) return GetIDsFromNames(m.Groups[1].Value, m.Groups[2].Value) | (m.Groups[4].Success ? Convert.ToInt32(m.Groups[4].Value, 16) : TypeOf(value));
			throw new ArgumentException("Unknown property schema: " + schema);
		}
		public static int TypeOf(object v)
		{
			return v is int ? 0x0003 : v is bool ? 0x000B : v is DateTime ? 0x0040 : v is byte[] ? 0x0102 : v is double ? 0x0005 : v is long ? 0x0014 : PT_STRING8;
		}
		const int PT_STRING8 = 0x001E;

		/// <summary>The transport: writes the message as an .eml file into OutboxDirectory, marks it sent
		/// and moves it to Sent Items. Returns the file's path.</summary>
		public string Transmit(StoreMessage message)
		{
			if (string.IsNullOrEmpty(message.SenderEmailAddress)) { message.SenderName = CurrentUserName; message.SenderEmailAddress = CurrentUserAddress; }
			message.Sent = true; message.UnRead = false; message.SentOn = message.ReceivedTime = DateTime.Now;
			if (string.IsNullOrEmpty(message.ConversationIndex)) message.ConversationIndex = StoreMessage.NewConversationIndex();
			if (message.GetProp(0x1035001E) == null) message.SetProp(0x1035001E, "<" + Guid.NewGuid().ToString("N") + "@" + (CurrentUserAddress ?? "@localhost").Split('@').Last() + ">");
			Directory.CreateDirectory(OutboxDirectory);
			string path = Path.Combine(OutboxDirectory, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".eml");
			File.WriteAllText(path, message.ToMime(), new UTF8Encoding(false));
			message.MoveTo(SentItems);
			MessageTransmitted?.Invoke(message, path);
			return path;
		}
		/// <summary>Parses an .eml file into a new message in the Inbox (unread, with its transport headers).</summary>
		public StoreMessage Receive(string emlPath)
		{
			var m = Mime.Parse(this, File.ReadAllText(emlPath));
			Inbox.Add(m);
			return m;
		}
		internal void RaiseAdded(StoreMessage m) { MessageAdded?.Invoke(m); }
	}

	public class StoreFolder : PropBag
	{
		readonly MailStore store;
		public override MailStore Store { get { return store; } }
		public string Name { get; set; }
		public string EntryID { get; } = MailStore.NewID();
		public StoreFolder Parent { get; private set; }
		public readonly List<StoreFolder> SubFolders = new List<StoreFolder>();
		public readonly List<StoreMessage> Messages = new List<StoreMessage>();
		/// <summary>Associated (hidden) contents of the folder.</summary>
		public readonly List<StoreMessage> HiddenMessages = new List<StoreMessage>();
		public event Action<StoreMessage> ItemAdd;
		/// <summary>
		/// Raised with the removed message, unlike Outlook's Items.ItemRemove, which passes no
		/// argument.
		/// </summary>
		public event Action<StoreMessage> ItemRemove;

		public StoreFolder(MailStore store, StoreFolder parent, string name) { this.store = store; Parent = parent; Name = name; }
		public string FolderPath { get { return Parent == null ? "\\\\" + Name : Parent.FolderPath + "\\" + Name; } }
		public StoreFolder AddFolder(string name)
		{
			var f = new StoreFolder(store, this, name);
			lock (store.Sync) SubFolders.Add(f);
			return f;
		}
		public StoreFolder GetFolder(string name) { lock (store.Sync) return SubFolders.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)); }
		public IEnumerable<StoreFolder> Descendants() { return new[] { this }.Concat(SubFolders.ToList().SelectMany(f => f.Descendants())); }
		public void Delete() { lock (store.Sync) Parent?.SubFolders.Remove(this); }

		/// <summary>Adds the message (gives it an EntryID when it has none) and raises ItemAdd and MailStore.MessageAdded.</summary>
		public void Add(StoreMessage m, bool hidden = false)
		{
			lock (store.Sync)
			{
				if (m.Folder == this && m.Hidden == hidden) return;
				// A move goes through RemoveSilently, so the old folder raises no ItemRemove,
				// unlike Outlook, where moving an item out fires ItemRemove on its source folder.
				if (m.Folder != null) m.Folder.RemoveSilently(m);
				if (string.IsNullOrEmpty(m.EntryID)) m.EntryID = MailStore.NewID();
				m.Folder = this; m.Hidden = hidden;
				(hidden ? HiddenMessages : Messages).Add(m);
			}
			if (!hidden) ItemAdd?.Invoke(m);
			store.RaiseAdded(m);
		}
		public void Remove(StoreMessage m)
		{
			if (RemoveSilently(m)) ItemRemove?.Invoke(m);
		}
		bool RemoveSilently(StoreMessage m)
		{
			lock (store.Sync)
			{
				bool r = Messages.Remove(m) | HiddenMessages.Remove(m);
				if (r) m.Folder = null;
				return r;
			}
		}
		public override object GetProp(int tag)
		{
			switch (Normalize(tag))
			{
				case 0x3001001E: return Name;
				case 0x0FFF0102: return Hex(EntryID);
				case 0x36020003: return Messages.Count;
				case 0x36030003: return Messages.Count(x => x.UnRead);
				case 0x360A000B: return SubFolders.Count > 0;
			}
			return base.GetProp(tag);
		}
	}

	public class StoreMessage : PropBag
	{
		public const int PR_TRANSPORT_MESSAGE_HEADERS = MailStore.PR_TRANSPORT_MESSAGE_HEADERS;
		readonly MailStore store;
		public override MailStore Store { get { return store; } }
		/// <summary>Empty until the message is first added to a folder.</summary>
		public string EntryID { get; internal set; }
		public StoreFolder Folder { get; internal set; }
		public bool Hidden { get; internal set; }
		public string MessageClass { get; set; } = "IPM.Note";
		public string Subject { get; set; } = "";
		public string Body { get; set; } = "";
		public string HTMLBody { get; set; } = "";
		/// <summary>OlBodyFormat numbers: 0 unspecified, 1 plain, 2 HTML, 3 rich text.</summary>
		public int BodyFormat { get; set; } = 2;
		public string SenderName { get; set; } = "";
		public string SenderEmailAddress { get; set; } = "";
		/// <summary>0 low, 1 normal, 2 high.</summary>
		public int Importance { get; set; } = 1;
		public string ConversationIndex { get; set; }
		public bool Sent { get; set; }
		public bool UnRead { get; set; }
		public DateTime CreationTime { get; set; } = DateTime.Now;
		public DateTime LastModificationTime { get; set; } = DateTime.Now;
		public DateTime SentOn { get; set; } = MailStore.NoDate;
		public DateTime ReceivedTime { get; set; } = MailStore.NoDate;
		public readonly List<StoreRecipient> Recipients = new List<StoreRecipient>();
		public readonly List<StoreAttachment> Attachments = new List<StoreAttachment>();
		/// <summary>Names of the user properties, in order; values are named properties in PS_PUBLIC_STRINGS.</summary>
		public readonly List<string> UserProperties = new List<string>();

		public StoreMessage(MailStore store)
		{
			this.store = store;
			ConversationIndex = NewConversationIndex();
		}
		/// <summary>A conversation index header block (22 bytes: reserved, time, GUID) as hex.</summary>
		public static string NewConversationIndex()
		{
			var ci = new byte[22]; ci[0] = 1;
			Array.Copy(BitConverter.GetBytes(DateTime.UtcNow.ToFileTimeUtc()).Reverse().ToArray(), 0, ci, 1, 5);
			Array.Copy(Guid.NewGuid().ToByteArray(), 0, ci, 6, 16);
			return BitConverter.ToString(ci).Replace("-", "");
		}

		string Display(int type) { return string.Join("; ", Recipients.Where(r => r.Type == type).Select(r => string.IsNullOrEmpty(r.Name) ? r.Address : r.Name)); }
		public string To { get { return Display(1); } }
		public string CC { get { return Display(2); } }
		public string BCC { get { return Display(3); } }
		public string TransportHeaders { get { return GetProp(PR_TRANSPORT_MESSAGE_HEADERS) as string ?? ""; } set { SetProp(PR_TRANSPORT_MESSAGE_HEADERS, value); } }
		public string NormalizedSubject { get { return Regex.Replace(Subject ?? "", @"^\w{1,3}:\s*", ""); } }
		/// <summary>
		/// An estimate built from content lengths, not a stored size as a MAPI store reports it.
		/// </summary>
		public int Size
		{
			get
			{
				return 512 + 2 * ((Subject ?? "").Length + (Body ?? "").Length) + Encoding.UTF8.GetByteCount(HTMLBody ?? "")
					+ Recipients.Sum(r => 64 + 2 * ((r.Name ?? "").Length + (r.Address ?? "").Length))
					+ Attachments.Sum(a => 128 + a.Size) + Props.Values.Sum(v => v is string ? 2 * ((string)v).Length : v is byte[] ? ((byte[])v).Length : 8);
			}
		}

		public StoreRecipient AddRecipient(string nameOrAddress, int type = 1)
		{
			var r = new StoreRecipient(this) { Name = nameOrAddress, Type = type };
			Recipients.Add(r);
			return r;
		}
		/// <summary>Copies the file into the store's temporary folder and attaches the copy.</summary>
		public StoreAttachment AddAttachment(string path, string displayName = null)
		{
			string dir = Path.Combine(store.TempDirectory, Guid.NewGuid().ToString("N").Substring(0, 12));
			Directory.CreateDirectory(dir);
			string copy = Path.Combine(dir, Path.GetFileName(path));
			File.Copy(path, copy, true);
			var a = new StoreAttachment(this) { FileName = Path.GetFileName(path), DisplayName = displayName ?? Path.GetFileName(path), PathName = copy };
			Attachments.Add(a);
			return a;
		}
		public StoreAttachment AddAttachment(string fileName, byte[] data)
		{
			var a = new StoreAttachment(this) { FileName = fileName, DisplayName = fileName, Data = data };
			Attachments.Add(a);
			return a;
		}

		public object GetUserProperty(string name)
		{
			int id = store.GetIDsFromNames(MailStore.PS_PUBLIC_STRINGS, name);
			return UserProperties.Contains(name) ? Props.FirstOrDefault(p => (p.Key & ~0xFFFF) == id).Value : null;
		}
		public void SetUserProperty(string name, object value)
		{
			int id = store.GetIDsFromNames(MailStore.PS_PUBLIC_STRINGS, name);
			foreach (var k in Props.Keys.Where(k => (k & ~0xFFFF) == id).ToList()) Props.Remove(k);
			if (!UserProperties.Contains(name)) UserProperties.Add(name);
			SetProp(id | MailStore.TypeOf(value ?? ""), value ?? "");
		}
		public void RemoveUserProperty(string name)
		{
			int id = store.GetIDsFromNames(MailStore.PS_PUBLIC_STRINGS, name);
			UserProperties.Remove(name);
			foreach (var k in Props.Keys.Where(k => (k & ~0xFFFF) == id).ToList()) Props.Remove(k);
		}

		/// <summary>A copy in the same folder (new EntryID), like MailItem.Copy.</summary>
		public StoreMessage Copy()
		{
			var c = CloneContent();
			if (Folder != null) Folder.Add(c, Hidden);
			return c;
		}
		/// <summary>A copy that is in no folder yet (no EntryID).</summary>
		public StoreMessage CloneContent()
		{
			var c = new StoreMessage(store)
			{
				MessageClass = MessageClass, Subject = Subject, Body = Body, HTMLBody = HTMLBody, BodyFormat = BodyFormat, SenderName = SenderName,
				SenderEmailAddress = SenderEmailAddress, Importance = Importance, ConversationIndex = ConversationIndex, Sent = Sent, UnRead = UnRead,
				SentOn = SentOn, ReceivedTime = ReceivedTime
			};
			foreach (var p in Props) c.Props[p.Key] = p.Value;
			c.UserProperties.AddRange(UserProperties);
			foreach (var r in Recipients) { var n = new StoreRecipient(c) { Name = r.Name, Address = r.Address, Type = r.Type, AddressType = r.AddressType, Resolved = r.Resolved }; foreach (var p in r.Props) n.Props[p.Key] = p.Value; c.Recipients.Add(n); }
			foreach (var a in Attachments) { var n = new StoreAttachment(c) { FileName = a.FileName, DisplayName = a.DisplayName, PathName = a.PathName, Data = a.Data, Type = a.Type }; foreach (var p in a.Props) n.Props[p.Key] = p.Value; c.Attachments.Add(n); }
			return c;
		}
		public StoreMessage MoveTo(StoreFolder folder) { folder.Add(this, Hidden); return this; }
		/// <summary>Moves the message to Deleted Items; deletes it for good when it is there already or when permanently is set.</summary>
		public void Delete(bool permanently = false)
		{
			if (permanently || Folder == null || Folder == store.DeletedItems) Folder?.Remove(this);
			else MoveTo(store.DeletedItems);
		}
		public string ToMime() { return Mime.Write(this); }
		/// <summary>Sets the plain text body; an HTML message gets the text as its HTML body too (as Outlook does).</summary>
		public void SetBodyText(string text)
		{
			Body = text ?? "";
			if (BodyFormat == 2) HTMLBody = "<html><body><p>" + System.Net.WebUtility.HtmlEncode(Body).Replace("\r\n", "<br>").Replace("\n", "<br>") + "</p></body></html>";
		}
		/// <summary>Sets the HTML body and the plain text derived from it, and makes the message HTML.</summary>
		public void SetBodyHtml(string html) { HTMLBody = html ?? ""; Body = Mime.HtmlToText(HTMLBody); BodyFormat = 2; }

		public override object GetProp(int tag)
		{
			switch (Normalize(tag))
			{
				case 0x001A001E: return MessageClass;
				case 0x0037001E: return Subject;
				case 0x0E1D001E: return NormalizedSubject;
				case 0x0070001E: return GetProp2(tag) ?? NormalizedSubject;
				case 0x1000001E: return Body;
				case 0x1013001E: return HTMLBody;
				case 0x10130102: return Encoding.UTF8.GetBytes(HTMLBody ?? "");
				case 0x0C1A001E: case 0x0042001E: return SenderName;
				case 0x0C1F001E: case 0x0065001E: return SenderEmailAddress;
				case 0x0E04001E: return To;
				case 0x0E03001E: return CC;
				case 0x0E02001E: return BCC;
				case 0x0E080003: return Size;
				case 0x0E070003: return (UnRead ? 0 : 1) | (Sent ? 0 : 8) | (Attachments.Count > 0 ? 0x10 : 0);
				case 0x0E1B000B: return Attachments.Count > 0;
				case 0x00170003: return Importance;
				case 0x0FFF0102: return Hex(EntryID);
				case 0x0E090102: return Folder == null ? null : Hex(Folder.EntryID);
				case 0x00710102: return Hex(ConversationIndex);
				case 0x00390040: return SentOn == MailStore.NoDate ? (object)null : SentOn;
				case 0x0E060040: return ReceivedTime == MailStore.NoDate ? (object)null : ReceivedTime;
				case 0x30070040: return CreationTime;
				case 0x30080040: return LastModificationTime;
			}
			return base.GetProp(tag);
		}
		object GetProp2(int tag) { return base.GetProp(tag); }
		public override void SetProp(int tag, object value)
		{
			switch (Normalize(tag))
			{
				case 0x001A001E: MessageClass = (string)value; return;
				case 0x0037001E: Subject = (string)value; return;
				case 0x1000001E: Body = (string)value; return;
				case 0x1013001E: HTMLBody = (string)value; return;
				case 0x10130102: HTMLBody = value == null ? "" : Encoding.UTF8.GetString((byte[])value); return;
				case 0x0C1A001E: SenderName = (string)value; return;
				case 0x0C1F001E: SenderEmailAddress = (string)value; return;
				case 0x00170003: Importance = Convert.ToInt32(value); return;
			}
			base.SetProp(tag, value);
		}
	}

	public class StoreRecipient : PropBag
	{
		public StoreMessage Message { get; }
		public override MailStore Store { get { return Message.Store; } }
		public StoreRecipient(StoreMessage message) { Message = message; }
		public string Name { get; set; } = "";
		public string Address { get; set; } = "";
		/// <summary>1 To, 2 CC, 3 BCC.</summary>
		public int Type { get; set; } = 1;
		public string AddressType { get; set; } = "SMTP";
		public bool Resolved { get; set; }
		/// <summary>Resolves a name typed as an SMTP address ("Name &lt;a@b&gt;" or "a@b"); true when it has an address.</summary>
		public bool Resolve()
		{
			// No address book is consulted: only text holding an "@" resolves, unlike Outlook's
			// Recipient.Resolve, which looks names up in the address lists.
			if (string.IsNullOrEmpty(Address))
			{
				var p = Mime.ParseAddress(Name);
				if (p[1].Contains("@")) { Address = p[1]; Name = string.IsNullOrEmpty(p[0]) ? p[1] : p[0]; }
			}
			if (string.IsNullOrEmpty(Name)) Name = Address;
			return Resolved = !string.IsNullOrEmpty(Address) && Address.Contains("@");
		}
		public override object GetProp(int tag)
		{
			switch (Normalize(tag))
			{
				case 0x3001001E: return Name;
				case 0x3003001E: case 0x39FE001E: return Address;
				case 0x3002001E: return AddressType;
				case 0x0C150003: return Type;
			}
			return base.GetProp(tag);
		}
	}

	public class StoreAttachment : PropBag
	{
		public StoreMessage Message { get; }
		public override MailStore Store { get { return Message.Store; } }
		public StoreAttachment(StoreMessage message) { Message = message; }
		public string FileName { get; set; } = "";
		public string DisplayName { get; set; } = "";
		/// <summary>Temporary copy of the file; null when Data holds the content.</summary>
		public string PathName { get; set; }
		public byte[] Data { get; set; }
		/// <summary>OlAttachmentType: 1 by value, 5 embedded item.</summary>
		public int Type { get; set; } = 1;
		public string ContentID { get { return GetProp(0x3712001E) as string; } set { SetProp(0x3712001E, value); } }
		public string MimeTag { get { return GetProp(0x370E001E) as string; } set { SetProp(0x370E001E, value); } }
		public bool Hidden { get { return GetProp(0x7FFE000B) is bool b && b; } set { SetProp(0x7FFE000B, value); } }
		public byte[] GetData() { return Data ?? (PathName != null && File.Exists(PathName) ? File.ReadAllBytes(PathName) : new byte[0]); }
		public int Size { get { return Data != null ? Data.Length : PathName != null && File.Exists(PathName) ? (int)new FileInfo(PathName).Length : 0; } }
		public void SaveAsFile(string path) { File.WriteAllBytes(path, GetData()); }
		public override object GetProp(int tag)
		{
			switch (Normalize(tag))
			{
				case 0x3001001E: return DisplayName;
				case 0x3704001E: case 0x3707001E: return FileName;
				case 0x37010102: return GetData();
				case 0x0E200003: return Size;
				case 0x37050003: return Type == 5 ? 5 : 1;
			}
			return base.GetProp(tag);
		}
		public override void SetProp(int tag, object value)
		{
			switch (Normalize(tag))
			{
				case 0x3001001E: DisplayName = (string)value; return;
				case 0x3704001E: case 0x3707001E: FileName = (string)value; return;
				case 0x37010102: Data = (byte[])value; PathName = null; return;
			}
			base.SetProp(tag, value);
		}
	}

	/// <summary>RFC 822 / MIME writing and parsing of StoreMessages.</summary>
	public static class Mime
	{
		static readonly string[] Own = { "from", "to", "cc", "bcc", "subject", "date", "message-id", "mime-version", "content-type", "content-transfer-encoding", "content-disposition", "content-id", "importance", "x-priority", "thread-index", "thread-topic" };

		static string Word(string s) { return s.Any(c => c > 126 || c < 32) ? "=?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(s)) + "?=" : s; }
		static string Addr(string name, string address)
		{
			if (string.IsNullOrEmpty(address)) return Word(name ?? "");
			return string.IsNullOrEmpty(name) || name == address ? address : (name.Any(c => c > 126) ? Word(name) : "\"" + name.Replace("\"", "") + "\"") + " <" + address + ">";
		}
		static string Addrs(StoreMessage m, int type) { return string.Join(", ", m.Recipients.Where(r => r.Type == type).Select(r => Addr(r.Name, r.Address))); }

		public static string Write(StoreMessage m)
		{
			var sb = new StringBuilder();
			Action<string, string> h = (n, v) => { if (!string.IsNullOrEmpty(v)) sb.Append(n).Append(": ").Append(v).Append("\r\n"); };
			h("From", Addr(m.SenderName, m.SenderEmailAddress));
			h("To", Addrs(m, 1)); h("Cc", Addrs(m, 2)); h("Bcc", Addrs(m, 3));
			h("Subject", Word(m.Subject ?? ""));
			h("Date", (m.SentOn == MailStore.NoDate ? DateTime.Now : m.SentOn).ToString("ddd, dd MMM yyyy HH:mm:ss ", System.Globalization.CultureInfo.InvariantCulture) + DateTimeOffset.Now.ToString("zzz").Replace(":", ""));
			h("Message-ID", m.GetProp(0x1035001E) as string);
			h("Thread-Topic", Word(m.GetProp(0x0070001E) as string ?? ""));
			if (!string.IsNullOrEmpty(m.ConversationIndex)) h("Thread-Index", Convert.ToBase64String((byte[])m.GetProp(0x00710102)));
			if (m.Importance != 1) { h("Importance", m.Importance == 2 ? "High" : "Low"); h("X-Priority", m.Importance == 2 ? "1" : "5"); }
			foreach (var line in Unfold(m.TransportHeaders))
				if (!Own.Contains(line.Key.ToLowerInvariant())) h(line.Key, line.Value);
			foreach (var p in m.Props.ToList())
			{
				var n = m.Store.GetNameFromID(p.Key);
				if (n != null && n[0] == MailStore.PS_INTERNET_HEADERS && p.Value != null && !n[1].StartsWith("#")) h(n[1], p.Value.ToString());
			}
			sb.Append("MIME-Version: 1.0\r\n");
			string text = m.Body ?? "", html = m.BodyFormat == 2 ? m.HTMLBody ?? "" : "";
			if (text == "" && html != "") text = HtmlToText(html);
			var body = html == "" ? Text("plain", text) : Multi("alternative", new[] { Text("plain", text), Text("html", html) });
			var atts = m.Attachments.Where(a => a.Type != 6).ToList();
			sb.Append(atts.Count == 0 ? body : Multi("mixed", new[] { body }.Concat(atts.Select(Part))));
			return sb.ToString();
		}
		static string Text(string sub, string s) { return "Content-Type: text/" + sub + "; charset=utf-8\r\nContent-Transfer-Encoding: quoted-printable\r\n\r\n" + QP(s) + "\r\n"; }
		static string Part(StoreAttachment a)
		{
			string name = Word(a.FileName ?? a.DisplayName ?? "attachment");
			return "Content-Type: " + (a.MimeTag ?? (a.Type == 5 ? "message/rfc822" : "application/octet-stream")) + "; name=\"" + name + "\"\r\n"
				+ "Content-Transfer-Encoding: base64\r\nContent-Disposition: " + (a.ContentID != null ? "inline" : "attachment") + "; filename=\"" + name + "\"\r\n"
				+ (a.ContentID != null ? "Content-ID: <" + a.ContentID + ">\r\n" : "") + "\r\n"
				+ Regex.Replace(Convert.ToBase64String(a.GetData()), ".{1,76}", "$0\r\n");
		}
		static string Multi(string sub, IEnumerable<string> parts)
		{
			string b = "----=_Part_" + Guid.NewGuid().ToString("N");
			return "Content-Type: multipart/" + sub + "; boundary=\"" + b + "\"\r\n\r\n" + string.Concat(parts.Select(p => "--" + b + "\r\n" + p)) + "--" + b + "--\r\n";
		}
		static string QP(string s)
		{
			var sb = new StringBuilder();
			foreach (var line in s.Replace("\r\n", "\n").Split('\n'))
			{
				int len = 0;
				var bytes = Encoding.UTF8.GetBytes(line);
				for (int i = 0; i < bytes.Length; i++)
				{
					byte c = bytes[i];
					string e = (c >= 33 && c <= 126 && c != '=') || (c == ' ' && i < bytes.Length - 1) ? ((char)c).ToString() : "=" + c.ToString("X2");
					if (len + e.Length > 75) { sb.Append("=\r\n"); len = 0; }
					sb.Append(e); len += e.Length;
				}
				sb.Append("\r\n");
			}
			return sb.ToString(0, Math.Max(0, sb.Length - 2));
		}
		public static string HtmlToText(string html)
		{
			string t = Regex.Replace(html ?? "", @"<(head|style|script)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
			t = Regex.Replace(t, @"<br\s*/?>|</p>|</div>", "\r\n", RegexOptions.IgnoreCase);
			return System.Net.WebUtility.HtmlDecode(Regex.Replace(t, "<[^>]+>", "")).Trim();
		}

		/// <summary>Header fields (unfolded, in order) of a header block.</summary>
		public static List<KeyValuePair<string, string>> Unfold(string headers)
		{
			var list = new List<KeyValuePair<string, string>>();
			foreach (var line in (headers ?? "").Replace("\r\n", "\n").Split('\n'))
			{
				if (line.Length > 0 && (line[0] == ' ' || line[0] == '\t') && list.Count > 0)
					list[list.Count - 1] = new KeyValuePair<string, string>(list[list.Count - 1].Key, list[list.Count - 1].Value + " " + line.Trim());
				else if (line.IndexOf(':') > 0)
					list.Add(new KeyValuePair<string, string>(line.Substring(0, line.IndexOf(':')).Trim(), line.Substring(line.IndexOf(':') + 1).Trim()));
			}
			return list;
		}
		static string Get(List<KeyValuePair<string, string>> hs, string name) { return hs.FirstOrDefault(x => x.Key.Equals(name, StringComparison.OrdinalIgnoreCase)).Value; }
		static string Param(string value, string name)
		{
			var m = Regex.Match(value ?? "", @";\s*" + name + @"\*=(?:[^']*'[^']*')?([^;\s]+)", RegexOptions.IgnoreCase);
			if (m.Success) return Uri.UnescapeDataString(m.Groups[1].Value);
			m = Regex.Match(value ?? "", @";\s*" + name + @"=(?:""([^""]*)""|([^;\s]+))", RegexOptions.IgnoreCase);
			return m.Success ? Decode(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value) : null;
		}
		/// <summary>Decodes RFC 2047 encoded words.</summary>
		public static string Decode(string s)
		{
			return Regex.Replace(Regex.Replace(s ?? "", @"(\?=)\s+(=\?)", "$1$2"), @"=\?([^?]+)\?([BbQq])\?([^?]*)\?=", m =>
			{
				var bytes = m.Groups[2].Value.ToUpperInvariant() == "B" ? Convert.FromBase64String(m.Groups[3].Value) : QPDecode(m.Groups[3].Value.Replace('_', ' '));
				return Charset(m.Groups[1].Value).GetString(bytes);
			});
		}
		static Encoding Charset(string name) { try { return Encoding.GetEncoding(name.Trim('"')); } catch { return Encoding.UTF8; } }
		static byte[] QPDecode(string s)
		{
			var o = new List<byte>();
			s = Regex.Replace(s, "=\r?\n", "");
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '=' && i + 2 < s.Length && Uri.IsHexDigit(s[i + 1]) && Uri.IsHexDigit(s[i + 2])) { o.Add(Convert.ToByte(s.Substring(i + 1, 2), 16)); i += 2; }
				else o.AddRange(Encoding.UTF8.GetBytes(s[i].ToString()));
			}
			return o.ToArray();
		}
		/// <summary>{display name, address} of "Name &lt;a@b&gt;" or "a@b".</summary>
		public static string[] ParseAddress(string s)
		{
			s = Decode(s ?? "").Trim();
			var m = Regex.Match(s, @"^(.*)<([^>]*)>\s*$");
			return m.Success ? new[] { m.Groups[1].Value.Trim().Trim('"').Trim(), m.Groups[2].Value.Trim() } : new[] { "", s };
		}
		public static IEnumerable<string[]> ParseAddressList(string s)
		{
			var parts = new List<string>(); var cur = new StringBuilder(); bool q = false; int angle = 0;
			foreach (char c in s ?? "")
			{
				if (c == '"') q = !q; else if (c == '<') angle++; else if (c == '>') angle--;
				if ((c == ',' || c == ';') && !q && angle == 0) { parts.Add(cur.ToString()); cur.Clear(); } else cur.Append(c);
			}
			parts.Add(cur.ToString());
			return parts.Where(p => p.Trim() != "").Select(ParseAddress);
		}

		static string[] SplitHead(string text)
		{
			text = text.Replace("\r\n", "\n");
			int i = text.StartsWith("\n") ? 0 : text.IndexOf("\n\n");
			return i < 0 ? new[] { text, "" } : new[] { text.Substring(0, i), text.Substring(i + (i == 0 ? 1 : 2)) };
		}
		public static StoreMessage Parse(MailStore store, string text)
		{
			var m = new StoreMessage(store) { UnRead = true, Sent = true, Body = "", HTMLBody = "" };
			var hp = SplitHead(text);
			var hs = Unfold(hp[0]);
			m.TransportHeaders = hp[0].Replace("\n", "\r\n") + "\r\n";
			var from = ParseAddress(Get(hs, "From"));
			m.SenderName = from[0] == "" ? from[1] : from[0]; m.SenderEmailAddress = from[1];
			m.Subject = Decode(Get(hs, "Subject") ?? "");
			foreach (var t in new[] { "To", "Cc", "Bcc" })
				foreach (var a in ParseAddressList(Get(hs, t)))
					m.Recipients.Add(new StoreRecipient(m) { Name = a[0] == "" ? a[1] : a[0], Address = a[1], Type = t == "To" ? 1 : t == "Cc" ? 2 : 3, Resolved = true });
			DateTime d;
			m.SentOn = DateTime.TryParse(Regex.Replace(Get(hs, "Date") ?? "", @"\s*\([^)]*\)\s*$", ""), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out d) ? d : DateTime.Now;
			m.ReceivedTime = DateTime.Now;
			if (Get(hs, "Message-ID") != null) m.SetProp(0x1035001E, Get(hs, "Message-ID"));
			if (Get(hs, "Thread-Topic") != null) m.SetProp(0x0070001E, Decode(Get(hs, "Thread-Topic")));
			try { if (Get(hs, "Thread-Index") != null) m.ConversationIndex = BitConverter.ToString(Convert.FromBase64String(Get(hs, "Thread-Index"))).Replace("-", ""); } catch (FormatException) { }
			string imp = (Get(hs, "Importance") ?? Get(hs, "X-Priority") ?? "").ToLowerInvariant();
			m.Importance = imp.StartsWith("high") || imp.StartsWith("1") || imp.StartsWith("2") ? 2 : imp.StartsWith("low") || imp.StartsWith("5") || imp.StartsWith("4") ? 0 : 1;
			ParsePart(m, hs, hp[1]);
			m.BodyFormat = m.HTMLBody != "" ? 2 : 1;
			if (m.Body == "" && m.HTMLBody != "") m.Body = HtmlToText(m.HTMLBody);
			return m;
		}
		static void ParsePart(StoreMessage m, List<KeyValuePair<string, string>> hs, string body)
		{
			string ct = Get(hs, "Content-Type") ?? "text/plain", disp = Get(hs, "Content-Disposition") ?? "";
			string type = ct.Split(';')[0].Trim().ToLowerInvariant();
			if (type.StartsWith("multipart/"))
			{
				string b = Param(ct, "boundary");
				if (b == null) return;
				var chunks = Regex.Split(body, "^--" + Regex.Escape(b) + @"(?:--)?[ \t]*$", RegexOptions.Multiline);
				for (int i = 1; i < chunks.Length - 1; i++)
				{
					var p = SplitHead(chunks[i].StartsWith("\n") ? chunks[i].Substring(1) : chunks[i]);
					ParsePart(m, Unfold(p[0]), p[1]);
				}
				return;
			}
			string cte = (Get(hs, "Content-Transfer-Encoding") ?? "").Trim().ToLowerInvariant();
			if (body.EndsWith("\n")) body = body.Substring(0, body.Length - 1);
			bool enc = cte == "base64" || cte == "quoted-printable";
			byte[] data = cte == "base64" ? Convert.FromBase64String(Regex.Replace(body, @"\s", "")) : cte == "quoted-printable" ? QPDecode(body) : Encoding.UTF8.GetBytes(body.Replace("\n", "\r\n"));
			string file = Param(disp, "filename") ?? Param(ct, "name");
			if (file == null && !disp.ToLowerInvariant().StartsWith("attachment") && (type == "text/plain" || type == "text/html"))
			{
				string s = (enc ? Charset(Param(ct, "charset") ?? "utf-8").GetString(data) : body).Replace("\r\n", "\n").Replace("\n", "\r\n");
				if (type == "text/html") { if (m.HTMLBody == "") m.HTMLBody = s; }
				else if (m.Body == "") m.Body = s;
				return;
			}
			var a = m.AddAttachment(file ?? (type == "message/rfc822" ? "message.eml" : "attachment"), data);
			a.MimeTag = type; if (type == "message/rfc822") a.Type = 5;
			string cid = Get(hs, "Content-ID");
			if (cid != null) a.ContentID = cid.Trim().Trim('<', '>');
		}
	}
}
