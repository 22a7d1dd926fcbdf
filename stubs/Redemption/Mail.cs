// Stands in for Redemption's RDOMail, RDODistListItem, recipients, attachments and user properties, over the Office
// stand-in's StoreMessage: an item seen through Outlook and through RDO is the same StoreMessage with one EntryID.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using OfficeStandIn;

namespace Redemption.Impl
{
	internal class MailObj : RDOMail
	{
		internal readonly StoreMessage m;
		// A message made by RDOItems.Add joins its folder when it is first saved (as MAPI's SaveChanges).
		StoreFolder pending;
		bool pendingHidden;
		// An opened message is transacted (as MAPI's): attachments removed through it leave the stored message on Save (or Send).
		internal readonly List<StoreAttachment> removed = new List<StoreAttachment>();
		internal MailObj(StoreMessage m, StoreFolder pending = null, bool hidden = false) { this.m = m; this.pending = pending; pendingHidden = hidden; }
		internal static MailObj Wrap(StoreMessage m)
		{
			return (m.MessageClass ?? "").StartsWith("IPM.DistList", StringComparison.OrdinalIgnoreCase) ? new DistListObj(m) : new MailObj(m);
		}
		MailStore S { get { return m.Store; } }
		int Named(int id, int type) { return S.GetIDsFromNames(Rdo.PS_COMMON, id) | type; }

		[System.Runtime.CompilerServices.IndexerName("Fields")]
		public dynamic this[object PropTag]
		{
			get { return Rdo.Get(m, PropTag); }
			set
			{
				object v = Rdo.Value((object)value);
				int tag = Rdo.Tag(m, PropTag, v);
				// The store keeps the delivery and submit times as the message's ReceivedTime/SentOn (local time).
				if (PropBag.Normalize(tag) == 0x0E060040) m.ReceivedTime = v == null ? MailStore.NoDate : ((DateTime)v).ToLocalTime();
				else if (PropBag.Normalize(tag) == 0x00390040) m.SentOn = v == null ? MailStore.NoDate : ((DateTime)v).ToLocalTime();
				else m.SetProp(tag, v);
			}
		}
		public RDOAttachments Attachments { get { return new AttachmentsObj(m, removed); } }
		public object To { get { return m.To; } }
		public object CC { get { return m.CC; } }
		public object BCC { get { return m.BCC; } }
		public string Body { get { return m.Body; } set { m.Body = value ?? ""; } }
		public int BodyFormat { get { return m.BodyFormat; } set { m.BodyFormat = value; } }
		/// <summary>Setting the HTML body makes the message HTML and brings the plain body in line, as a MAPI store does.</summary>
		public string HTMLBody { get { return m.HTMLBody; } set { m.HTMLBody = value ?? ""; m.BodyFormat = 2; m.Body = Mime.HtmlToText(value); } }
		/// <summary>RTF body (PR_RTF_COMPRESSED, kept uncompressed); made from the plain body when there is none.</summary>
		public object RTFBody
		{
			get
			{
				return m.GetProp(0x10090102) ?? Encoding.ASCII.GetBytes(@"{\rtf1\ansi " + string.Concat((m.Body ?? "").Replace("\r\n", "\n").Select(c =>
					c == '\n' ? @"\par " : c == '\\' || c == '{' || c == '}' ? "\\" + c : c > 127 ? @"\u" + (short)c + "?" : c.ToString())) + "}");
			}
			set { m.SetProp(0x10090102, value); m.BodyFormat = 3; }
		}
		public string ConversationIndex { get { return m.ConversationIndex; } set { m.ConversationIndex = value; } }
		public string ConversationTopic { get { return m.GetProp(0x0070001E) as string; } set { m.SetProp(0x0070001E, value); } }
		public bool DeleteAfterSubmit { get { return m.GetProp(0x0E01000B) as bool? ?? false; } set { m.SetProp(0x0E01000B, value); } }
		public bool HidePaperClip { get { return m.GetProp(Named(0x8514, 0x000B)) as bool? ?? false; } set { m.SetProp(Named(0x8514, 0x000B), value); } }
		public string Mileage { get { return m.GetProp(Named(0x8534, 0x001F)) as string; } set { m.SetProp(Named(0x8534, 0x001F), value); } }
		public string EntryID { get { return m.EntryID ?? ""; } }
		public string MessageClass { get { return m.MessageClass; } }
		public DateTime ReceivedTime { get { return m.ReceivedTime; } }
		public string SenderEmailAddress { get { return m.SenderEmailAddress; } }
		public bool Sent { get { return m.Sent; } set { m.Sent = value; } }
		public DateTime SentOn { get { return m.SentOn; } set { m.SentOn = value; } }
		public bool UnRead { get { return m.UnRead; } set { m.UnRead = value; } }
		public string Subject { get { return m.Subject; } set { m.Subject = value ?? ""; } }
		public RDOUserProperties UserProperties { get { return new UserPropsObj(m); } }
		/// <summary>Setting copies the other message's recipients in place of these.</summary>
		public RDORecipients Recipients
		{
			get { return new RecipientsObj(m); }
			set
			{
				var src = ((RecipientsObj)value).m.Recipients.ToList();
				m.Recipients.Clear();
				foreach (var r in src) RecipientsObj.CopyTo(r, m);
			}
		}
		public RDOAddressEntry Sender
		{
			get { return string.IsNullOrEmpty(m.SenderEmailAddress) ? null : new AddressEntryObj(m.SenderName, "SMTP", m.SenderEmailAddress); }
			set { m.SenderName = value.Name; m.SenderEmailAddress = string.IsNullOrEmpty(value.SMTPAddress) ? value.Address : value.SMTPAddress; }
		}
		/// <summary>The store keeps one sender (PR_SENT_REPRESENTING_* read as the sender's name and address).</summary>
		public RDOAddressEntry SentOnBehalfOf { get { return Sender; } set { Sender = value; } }

		/// <summary>MAPI CopyTo: every property, the recipients (replacing the target's) and the attachments.</summary>
		public void CopyTo(object DestObj) { CopyInto(m, ((MailObj)DestObj).m, removed); }
		internal static void CopyInto(StoreMessage s, StoreMessage d, List<StoreAttachment> removed = null)
		{
			d.MessageClass = s.MessageClass; d.Subject = s.Subject; d.Body = s.Body; d.HTMLBody = s.HTMLBody; d.BodyFormat = s.BodyFormat;
			d.SenderName = s.SenderName; d.SenderEmailAddress = s.SenderEmailAddress; d.Importance = s.Importance; d.ConversationIndex = s.ConversationIndex;
			d.Sent = s.Sent; d.UnRead = s.UnRead; d.SentOn = s.SentOn; d.ReceivedTime = s.ReceivedTime;
			foreach (var p in s.Props) d.Props[p.Key] = p.Value;
			foreach (var n in s.UserProperties) if (!d.UserProperties.Contains(n)) d.UserProperties.Add(n);
			d.Recipients.Clear();
			foreach (var r in s.Recipients) RecipientsObj.CopyTo(r, d);
			foreach (var a in s.Attachments) if (removed == null || !removed.Contains(a)) AttachmentsObj.CopyTo(a, d);
		}
		/// <summary>A new conversation index, or the parent's index with a child block appended.</summary>
		public void CreateConversationIndex(object ParentMessage = null, object Reserved = null)
		{
			string parent = (ParentMessage as MailObj)?.m.ConversationIndex;
			m.ConversationIndex = string.IsNullOrEmpty(parent) ? new StoreMessage(S).ConversationIndex
				: parent + ((DateTime.UtcNow.ToFileTimeUtc() >> 18) & 0xFFFFFFFFFF).ToString("X10");
		}
		/// <summary>dfMoveToDeletedItems moves the message to Deleted Items; soft and hard deletes take it out of its folder.</summary>
		public void Delete(object DeleteFlags = null)
		{
			pending = null;
			m.Delete(!Rdo.Given(DeleteFlags) || Convert.ToInt32(DeleteFlags) != (int)redDeleteFlags.dfMoveToDeletedItems);
		}
		/// <summary>Redemption shows the item in the running Outlook (an inspector on it); fails when no Outlook runs over the store.</summary>
		public void Display()
		{
			OutlookApplication app = OutlookApplication.ForStore(S);
			if (app == null) throw new COMException("Error in IMAPIFormMgr::LoadForm: MAPI_E_NO_SUPPORT", unchecked((int)0x80040102));
			app.Mail(m).Display(false);
		}
		public int GetIDsFromNames(string GUID, object ID) { return S.GetIDsFromNames(GUID, ID is string ? ID : Convert.ToInt32(ID)); }
		/// <summary>Imports an RFC 822 (.eml) file into this message.</summary>
		public void Import(string Path, int Type) { CopyInto(Mime.Parse(S, File.ReadAllText(Path)), m); }
		public RDOMail Move(RDOFolder DestFolder) { pending = null; return Wrap(m.MoveTo(((FolderObj)DestFolder).f)); }
		public void Save()
		{
			if (m.Folder == null && pending != null) pending.Add(m, pendingHidden);
			pending = null;
			Commit();
			m.LastModificationTime = DateTime.Now;
		}
		void Commit() { foreach (var a in removed) m.Attachments.Remove(a); removed.Clear(); }
		/// <summary>Saves the message as an RFC 822 (.eml) file.</summary>
		public void SaveAs(string Path, object Type = null) { File.WriteAllText(Path, m.ToMime(), new UTF8Encoding(false)); }
		/// <summary>Submits through the store's transport (an .eml in the outbox directory, then Sent Items), as Outlook's Send;
		/// with DeleteAfterSubmit no copy stays in Sent Items.</summary>
		public void Send()
		{
			bool delete = DeleteAfterSubmit;
			pending = null;
			Commit();
			S.Transmit(m);
			if (delete) m.Delete(true);
		}
	}

	internal class DistListObj : MailObj, RDODistListItem
	{
		internal DistListObj(StoreMessage m) : base(m) { }
		/// <summary>The list's members are the item's recipients.</summary>
		public int MemberCount { get { return m.Recipients.Count; } }
		public RDOAddressEntry GetMember(int Index) { return Rdo.Entry(m.Recipients[Index - 1]); }
		public RDOAddressEntries OneOffMembers { get { return new EntryList(m.Recipients.Select(Rdo.Entry)); } }
	}

	internal class RecipientsObj : RDORecipients
	{
		internal readonly StoreMessage m;
		internal RecipientsObj(StoreMessage m) { this.m = m; }
		public int Count { get { return m.Recipients.Count; } }
		[System.Runtime.CompilerServices.IndexerName("_Item")]
		public RDORecipient this[object Index] { get { return Item(Index); } }
		public RDORecipient Item(object Index) { return new RecipientObj(m.Recipients[Convert.ToInt32(Index) - 1]); }
		/// <summary>Adds a recipient by name or address (To), or a copy of another message's recipient.</summary>
		public RDORecipient Add(object Source)
		{
			var r = Source as RecipientObj;
			return new RecipientObj(r != null ? CopyTo(r.r, m) : m.AddRecipient(Convert.ToString(Source)));
		}
		public RDORecipient AddEx(string Name, string Address, string AddressType, int Type)
		{
			var r = new StoreRecipient(m) { Name = Name, Address = Address, AddressType = AddressType, Type = Type, Resolved = true };
			m.Recipients.Add(r);
			return new RecipientObj(r);
		}
		public void Clear() { m.Recipients.Clear(); }
		public IEnumerator GetEnumerator() { return m.Recipients.Select(r => new RecipientObj(r)).ToList().GetEnumerator(); }
		internal static StoreRecipient CopyTo(StoreRecipient r, StoreMessage d)
		{
			var n = new StoreRecipient(d) { Name = r.Name, Address = r.Address, Type = r.Type, AddressType = r.AddressType, Resolved = r.Resolved };
			foreach (var p in r.Props) n.Props[p.Key] = p.Value;
			d.Recipients.Add(n);
			return n;
		}
	}

	internal class RecipientObj : RDORecipient
	{
		internal readonly StoreRecipient r;
		internal RecipientObj(StoreRecipient r) { this.r = r; }
		public string Address { get { return r.Address; } }
		public RDOAddressEntry AddressEntry { get { return Rdo.Entry(r); } }
		public int DisplayType { get { return Rdo.Entry(r).DisplayType; } }
		public string EntryID { get { return Rdo.Entry(r).EntryID; } }
		public bool Resolved { get { return r.Resolved; } }
		public string SMTPAddress { get { return Rdo.Entry(r).SMTPAddress; } }
		public int Type { get { return r.Type; } set { r.Type = value; } }
		public void Resolve(bool ShowDialog = false, object ParentWndHandle = null) { r.Resolve(); }
	}

	internal class AttachmentsObj : RDOAttachments
	{
		readonly StoreMessage m;
		readonly List<StoreAttachment> removed;
		internal AttachmentsObj(StoreMessage m, List<StoreAttachment> removed) { this.m = m; this.removed = removed; }
		/// <summary>The message's attachments as the opened message sees them: without those removed and not yet saved.</summary>
		List<StoreAttachment> Seen { get { return m.Attachments.Except(removed).ToList(); } }
		public int Count { get { return Seen.Count; } }
		[System.Runtime.CompilerServices.IndexerName("_Item")]
		public RDOAttachment this[object Index] { get { return Item(Index); } }
		public RDOAttachment Item(object Index) { return new AttObj(Seen[Convert.ToInt32(Index) - 1]); }
		/// <summary>Attaches a file (by value, under DisplayName when given) or a copy of another attachment.</summary>
		public RDOAttachment Add(object Source, object Type = null, object Position = null, object DisplayName = null)
		{
			if (Source is AttObj) return new AttObj(CopyTo(((AttObj)Source).a, m));
			return new AttObj(m.AddAttachment((string)Source, Rdo.Given(DisplayName) ? DisplayName.ToString() : null));
		}
		public void Remove(int Index) { removed.Add(Seen[Index - 1]); }
		public IEnumerator GetEnumerator() { return Seen.Select(a => new AttObj(a)).ToList().GetEnumerator(); }
		internal static StoreAttachment CopyTo(StoreAttachment a, StoreMessage d)
		{
			var n = new StoreAttachment(d) { FileName = a.FileName, DisplayName = a.DisplayName, PathName = a.PathName, Data = a.Data, Type = a.Type };
			foreach (var p in a.Props) n.Props[p.Key] = p.Value;
			d.Attachments.Add(n);
			return n;
		}
	}

	internal class AttObj : RDOAttachment
	{
		internal readonly StoreAttachment a;
		internal AttObj(StoreAttachment a) { this.a = a; }
		[System.Runtime.CompilerServices.IndexerName("Fields")]
		public dynamic this[object PropTag]
		{
			get { return Rdo.Get(a, PropTag); }
			set { object v = Rdo.Value((object)value); a.SetProp(Rdo.Tag(a, PropTag, v), v); }
		}
		public rdoAttachmentType AttachmentType { get { return (rdoAttachmentType)a.Type; } }
		public rdoAttachmentType Type { get { return (rdoAttachmentType)a.Type; } }
		public string ContentID { get { return a.ContentID; } }
		public string ContentLocation { get { return a.GetProp(0x3713001E) as string; } }
		public string DisplayName { get { return a.DisplayName; } set { a.DisplayName = value; } }
		public string FileName { get { return a.FileName; } set { a.FileName = value; } }
		public int Size { get { return a.Size; } }
		public void Delete() { a.Message.Attachments.Remove(a); }
		public void SaveAsFile(string Path) { a.SaveAsFile(Path); }
	}

	/// <summary>User properties: named properties in PS_PUBLIC_STRINGS, as the store keeps them.</summary>
	internal class UserPropsObj : RDOUserProperties
	{
		readonly StoreMessage m;
		internal UserPropsObj(StoreMessage m) { this.m = m; }
		public RDOUserProperty Add(string Name, object Type, bool AddToFolder = true)
		{
			if (Find(Name) == null) m.SetUserProperty(Name, "");
			return Find(Name);
		}
		public RDOUserProperty Find(string Name, bool Custom = true)
		{
			string n = m.UserProperties.FirstOrDefault(x => string.Equals(x, Name, StringComparison.OrdinalIgnoreCase));
			return n == null ? null : new UserPropObj(m, n);
		}
	}

	internal class UserPropObj : RDOUserProperty
	{
		readonly StoreMessage m;
		readonly string name;
		internal UserPropObj(StoreMessage m, string name) { this.m = m; this.name = name; }
		public object Value { get { return m.GetUserProperty(name); } set { m.SetUserProperty(name, value); } }
		public void Delete() { m.RemoveUserProperty(name); }
	}
}
