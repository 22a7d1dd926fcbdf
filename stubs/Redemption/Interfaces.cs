// Stands in for the Redemption COM interfaces and enums (Redemption.dll interop) that the add-in uses, except the
// ones its own src/Redemption/IRDOMail.cs embeds (ContentFuzzyLevel, IRDOAttachment(s), IRDOFolder(s/Fields), IRDOItems,
// IRDOItemsEvents_ItemAddEventHandler). Only the members the add-in calls; the classes behind them are in the other files.
using System.Collections;
using System.Runtime.CompilerServices;

namespace Redemption
{
	public enum RestrictionKind { RES_AND = 0, RES_OR = 1, RES_CONTENT = 3, RES_EXIST = 8 }
	public enum rdoAccountCategory { acMail = 2 }
	public enum rdoAccountType { atPOP3 = 1, atIMAP = 2 }
	public enum rdoAttachmentType { olByValue = 1, olByReference = 4, olEmbeddedItem = 5, olOLE = 6, rdoEmbeddeditem = 5, rdoOLE = 6 }
	public enum rdoDefaultFolders { olFolderDeletedItems = 3, olFolderOutbox = 4, olFolderSentMail = 5, olFolderInbox = 6, olFolderDrafts = 16 }
	public enum rdoMailRecipientType { olTo = 1, olCC = 2, olBCC = 3 }
	public enum rdoSaveAsType { olRFC822 = 1024 }
	public enum rdoUserPropertyType { olText = 1 }
	public enum redDeleteFlags { dfSoftDelete = 0, dfMoveToDeletedItems = 1, dfHardDelete = 2 }

	/// <summary>The ItemAdd event's handler; the item is passed as object (the RDOMail).</summary>
	public delegate void RDOItemsEvents_ItemAddEventHandler(object Item);

	public interface _MAPIProp { }
	public interface RDOFolderField { }

	public interface IRDOSession
	{
		RDOAccounts Accounts { get; }
		RDOAddressBook AddressBook { get; }
		string AuthKey { get; set; }
		RDOAddressEntry CurrentUser { get; }
		bool LoggedOn { get; }
		object MAPIOBJECT { get; set; }
		string ProfileName { get; }
		bool CompareEntryIDs(object EntryID1, object EntryID2);
		RDOAddressEntry GetAddressEntryFromID(string EntryID, object Flags = null);
		RDOFolder GetDefaultFolder(object FolderType);
		RDOMail GetMessageFromID(object EntryIDMessage, object EntryIDStore = null, object Flags = null);
		dynamic GetRDOObjectFromOutlookObject(object OutlookObject);
	}
	public interface RDOSession : IRDOSession { }

	public interface IRDOMail : _MAPIProp
	{
		[IndexerName("Fields")]
		dynamic this[object PropTag] { get; set; }
		RDOAttachments Attachments { get; }
		object To { get; }
		object CC { get; }
		object BCC { get; }
		string Body { get; set; }
		int BodyFormat { get; set; }
		string ConversationIndex { get; set; }
		string ConversationTopic { get; set; }
		bool DeleteAfterSubmit { get; set; }
		string EntryID { get; }
		bool HidePaperClip { get; set; }
		string HTMLBody { get; set; }
		string MessageClass { get; }
		string Mileage { get; set; }
		System.DateTime ReceivedTime { get; }
		RDORecipients Recipients { get; set; }
		object RTFBody { get; set; }
		RDOAddressEntry Sender { get; set; }
		string SenderEmailAddress { get; }
		bool Sent { get; set; }
		System.DateTime SentOn { get; set; }
		RDOAddressEntry SentOnBehalfOf { get; set; }
		string Subject { get; set; }
		bool UnRead { get; set; }
		RDOUserProperties UserProperties { get; }
		void CopyTo(object DestObj);
		void CreateConversationIndex(object ParentMessage = null, object Reserved = null);
		void Delete(object DeleteFlags = null);
		void Display();
		int GetIDsFromNames(string GUID, object ID);
		void Import(string Path, int Type);
		RDOMail Move(RDOFolder DestFolder);
		void Save();
		void SaveAs(string Path, object Type = null);
		void Send();
	}
	public interface RDOMail : IRDOMail { }

	public interface RDODistListItem : RDOMail
	{
		int MemberCount { get; }
		RDOAddressEntries OneOffMembers { get; }
		RDOAddressEntry GetMember(int Index);
	}

	public interface RDOAttachment : _MAPIProp
	{
		[IndexerName("Fields")]
		dynamic this[object PropTag] { get; set; }
		rdoAttachmentType AttachmentType { get; }
		rdoAttachmentType Type { get; }
		string ContentID { get; }
		string ContentLocation { get; }
		string DisplayName { get; set; }
		string FileName { get; set; }
		int Size { get; }
		void Delete();
		void SaveAsFile(string Path);
	}

	public interface RDOAttachments : IEnumerable
	{
		int Count { get; }
		[IndexerName("_Item")]
		RDOAttachment this[object Index] { get; }
		RDOAttachment Item(object Index);
		RDOAttachment Add(object Source, object Type = null, object Position = null, object DisplayName = null);
		void Remove(int Index);
	}

	public interface RDORecipient
	{
		string Address { get; }
		RDOAddressEntry AddressEntry { get; }
		int DisplayType { get; }
		string EntryID { get; }
		bool Resolved { get; }
		string SMTPAddress { get; }
		int Type { get; set; }
		void Resolve(bool ShowDialog = false, object ParentWndHandle = null);
	}

	public interface RDORecipients : IEnumerable
	{
		int Count { get; }
		[IndexerName("_Item")]
		RDORecipient this[object Index] { get; }
		RDORecipient Item(object Index);
		RDORecipient Add(object Source);
		RDORecipient AddEx(string Name, string Address, string AddressType, int Type);
		void Clear();
	}

	public interface RDOUserProperties
	{
		RDOUserProperty Add(string Name, object Type, bool AddToFolder = true);
		RDOUserProperty Find(string Name, bool Custom = true);
	}

	public interface RDOUserProperty
	{
		object Value { get; set; }
		void Delete();
	}

	public interface RDOFolder : _MAPIProp
	{
		[IndexerName("Fields")]
		dynamic this[object PropTag] { get; set; }
		RDOFolders Folders { get; }
		RDOItems HiddenItems { get; }
		RDOItems Items { get; }
		string Name { get; set; }
		string StoreID { get; }
		int GetIDsFromNames(string GUID, object ID);
	}

	public interface RDOFolders : IEnumerable
	{
		RDOFolder this[object Index] { get; }
		RDOFolder Add(string Name, object Type = null);
	}

	public interface RDOItems : IEnumerable
	{
		int Count { get; }
		MAPITable MAPITable { get; }
		RDOMail Add(object Type = null);
		RDOMail Find(string Filter);
		RDOMail FindNext();
		event RDOItemsEvents_ItemAddEventHandler ItemAdd;
	}

	public interface MAPITable
	{
		object Columns { get; set; }
		TableFilter Filter { get; }
		int RowCount { get; }
		object GetRows(int Count);
	}

	public interface TableFilter
	{
		void Clear();
		void Restrict();
		object SetKind(object Kind);
	}

	public interface RestrictionAnd { object Add(object Kind); }
	public interface RestrictionOr { object Add(object Kind); }
	public interface RestrictionExist { int ulPropTag { get; set; } }
	public interface RestrictionContent
	{
		int ulPropTag { get; set; }
		/// <summary>The ContentFuzzyLevel flags (that enum lives in the add-in's IRDOMail.cs).</summary>
		object ulFuzzyLevel { get; set; }
		object lpProp { get; set; }
	}

	public interface RDOAddressEntry
	{
		string Address { get; }
		int DisplayType { get; }
		string EntryID { get; }
		RDOAddressEntries Members { get; }
		string Name { get; }
		string SMTPAddress { get; }
		string Type { get; }
	}

	public interface RDOAddressEntries : IEnumerable
	{
		int Count { get; }
		RDOAddressEntry Item(object Index);
	}

	public interface RDOAddressBook
	{
		string CreateOneOffEntryID(string Name, string AddressType, string Address, bool SendRichInfo, bool Unicode);
	}

	public interface RDOAccounts { RDOAccountOrderList GetOrder(object Category); }
	public interface RDOAccountOrderList { RDOAccount Item(object Index); }
	public interface RDOAccount
	{
		rdoAccountType AccountType { get; }
		RDOAddressEntry CurrentUser { get; }
	}

	// The "Safe" objects (SafeDistList and its members).
	public interface SafeDistList
	{
		string AuthKey { get; set; }
		/// <summary>The Outlook DistListItem to read.</summary>
		object Item { get; set; }
		int MemberCount { get; }
		SafeRecipient GetMember(int Index);
	}

	public interface SafeRecipient
	{
		AddressEntry AddressEntry { get; }
		string EntryID { get; }
	}

	public interface AddressEntry
	{
		string Address { get; }
		int DisplayType { get; }
		string ID { get; }
		object Members { get; }
		string SMTPAddress { get; }
	}

	public interface AddressEntries : IEnumerable
	{
		int Count { get; }
		AddressEntry Item(object Index);
	}
}
