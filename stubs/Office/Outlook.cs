// Stands in for Microsoft.Office.Interop.Outlook (the Outlook object model's interop types): the interfaces, enums and
// event delegates under their interop names, with the members the add-in uses. Implemented in OutlookImpl.cs over the
// in-memory store (Store.cs). VARIANT results are `dynamic`, as with embedded interop types.
using System;

namespace Microsoft.Office.Interop.Outlook
{
	public enum OlDefaultFolders { olFolderDeletedItems = 3, olFolderOutbox = 4, olFolderSentMail = 5, olFolderInbox = 6, olFolderDrafts = 16 }
	public enum OlBodyFormat { olFormatUnspecified = 0, olFormatPlain = 1, olFormatHTML = 2, olFormatRichText = 3 }
	public enum OlMailRecipientType { olOriginator = 0, olTo = 1, olCC = 2, olBCC = 3 }
	public enum OlObjectClass { olMail = 43, olDistributionList = 69 }
	public enum OlItemType { olMailItem = 0 }
	public enum OlAddressEntryUserType { olExchangeUserAddressEntry = 0, olExchangeRemoteUserAddressEntry = 5, olOutlookContactAddressEntry = 10, olSmtpAddressEntry = 30 }
	public enum OlDisplayType { olUser = 0, olDistList = 1, olPrivateDistList = 5 }
	public enum OlImportance { olImportanceLow = 0, olImportanceNormal = 1, olImportanceHigh = 2 }
	public enum OlInspectorClose { olSave = 0, olDiscard = 1, olPromptForSave = 2 }
	public enum OlUserPropertyType { olText = 1 }
	public enum OlSaveAsType { olTXT = 0, olMSG = 3, olHTML = 5 }

	public delegate void ApplicationEvents_11_ItemSendEventHandler(object Item, ref bool Cancel);
	public delegate void ApplicationEvents_11_NewMailExEventHandler(string EntryIDCollection);
	public delegate void ApplicationEvents_11_OptionsPagesAddEventHandler(PropertyPages Pages);
	public delegate void ApplicationEvents_11_QuitEventHandler();
	public delegate void ApplicationEvents_11_AdvancedSearchCompleteEventHandler(Search SearchObject);
	public delegate void ExplorersEvents_NewExplorerEventHandler(Explorer Explorer);
	public delegate void InspectorsEvents_NewInspectorEventHandler(Inspector Inspector);
	public delegate void ExplorerEvents_10_ActivateEventHandler();
	public delegate void ExplorerEvents_10_DeactivateEventHandler();
	public delegate void ExplorerEvents_10_SelectionChangeEventHandler();
	public delegate void ExplorerEvents_10_CloseEventHandler();
	public delegate void InspectorEvents_10_ActivateEventHandler();
	public delegate void InspectorEvents_10_DeactivateEventHandler();
	public delegate void InspectorEvents_10_CloseEventHandler();
	public delegate void InspectorEvents_ActivateEventHandler();
	public delegate void InspectorEvents_DeactivateEventHandler();
	public delegate void InspectorEvents_CloseEventHandler();
	public delegate void ItemEvents_SendEventHandler(ref bool Cancel);
	public delegate void ItemEvents_CloseEventHandler(ref bool Cancel);
	public delegate void ItemEvents_WriteEventHandler(ref bool Cancel);
	public delegate void ItemEvents_OpenEventHandler(ref bool Cancel);
	public delegate void ItemEvents_ReplyEventHandler(object Response, ref bool Cancel);
	public delegate void ItemEvents_ReplyAllEventHandler(object Response, ref bool Cancel);
	public delegate void ItemEvents_ForwardEventHandler(object Forward, ref bool Cancel);
	public delegate void ItemEvents_PropertyChangeEventHandler(string Name);
	public delegate void ItemEvents_10_SendEventHandler(ref bool Cancel);
	public delegate void ItemEvents_10_CloseEventHandler(ref bool Cancel);
	public delegate void ItemEvents_10_WriteEventHandler(ref bool Cancel);
	public delegate void ItemEvents_10_OpenEventHandler(ref bool Cancel);
	public delegate void ItemEvents_10_ReplyEventHandler(object Response, ref bool Cancel);
	public delegate void ItemEvents_10_ReplyAllEventHandler(object Response, ref bool Cancel);
	public delegate void ItemEvents_10_ForwardEventHandler(object Forward, ref bool Cancel);
	public delegate void ItemEvents_10_PropertyChangeEventHandler(string Name);
	public delegate void ItemsEvents_ItemAddEventHandler(object Item);
	public delegate void ItemsEvents_ItemRemoveEventHandler();
	public delegate void SyncObjectEvents_SyncStartEventHandler();
	public delegate void SyncObjectEvents_SyncEndEventHandler();

	public interface ApplicationEvents_11_Event
	{
		event ApplicationEvents_11_ItemSendEventHandler ItemSend;
		event ApplicationEvents_11_NewMailExEventHandler NewMailEx;
		event ApplicationEvents_11_OptionsPagesAddEventHandler OptionsPagesAdd;
		event ApplicationEvents_11_QuitEventHandler Quit;
		event ApplicationEvents_11_AdvancedSearchCompleteEventHandler AdvancedSearchComplete;
	}
	public interface _Application
	{
		NameSpace Session { get; }
		NameSpace GetNamespace(string Type);
		string Version { get; }
		string Name { get; }
		Explorers Explorers { get; }
		Inspectors Inspectors { get; }
		Explorer ActiveExplorer();
		Inspector ActiveInspector();
		dynamic CreateItem(OlItemType ItemType);
		Microsoft.Office.Core.COMAddIns COMAddIns { get; }
		Microsoft.Office.Core.LanguageSettings LanguageSettings { get; }
		Search AdvancedSearch(string Scope, object Filter, object SearchSubFolders, object Tag);
		void Quit();
	}
	public interface Application : _Application, ApplicationEvents_11_Event { }

	public interface _NameSpace
	{
		Application Application { get; }
		string Type { get; }
		Recipient CurrentUser { get; }
		bool Offline { get; }
		object MAPIOBJECT { get; }
		SyncObjects SyncObjects { get; }
		MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType);
		dynamic GetItemFromID(string EntryIDItem, object EntryIDStore);
		MAPIFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore);
	}
	public interface NameSpace : _NameSpace { }

	public interface ExplorersEvents_Event { event ExplorersEvents_NewExplorerEventHandler NewExplorer; }
	public interface _Explorers { int Count { get; } Explorer this[object Index] { get; } }
	public interface Explorers : _Explorers, ExplorersEvents_Event { }
	public interface InspectorsEvents_Event { event InspectorsEvents_NewInspectorEventHandler NewInspector; }
	public interface _Inspectors { int Count { get; } Inspector this[object Index] { get; } Inspector Add(object Item); }
	public interface Inspectors : _Inspectors, InspectorsEvents_Event { }

	public interface ExplorerEvents_10_Event
	{
		event ExplorerEvents_10_ActivateEventHandler Activate;
		event ExplorerEvents_10_DeactivateEventHandler Deactivate;
		event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;
		event ExplorerEvents_10_CloseEventHandler Close;
	}
	public interface _Explorer
	{
		Application Application { get; }
		Selection Selection { get; }
		MAPIFolder CurrentFolder { get; set; }
		string Caption { get; }
		void Activate();
		void Close();
	}
	public interface Explorer : _Explorer, ExplorerEvents_10_Event { }

	public interface InspectorEvents_10_Event
	{
		event InspectorEvents_10_ActivateEventHandler Activate;
		event InspectorEvents_10_DeactivateEventHandler Deactivate;
		event InspectorEvents_10_CloseEventHandler Close;
	}
	public interface InspectorEvents_Event
	{
		event InspectorEvents_ActivateEventHandler Activate;
		event InspectorEvents_DeactivateEventHandler Deactivate;
		event InspectorEvents_CloseEventHandler Close;
	}
	public interface _Inspector
	{
		Application Application { get; }
		dynamic CurrentItem { get; }
		string Caption { get; }
		dynamic WordEditor { get; }
		bool IsWordMail();
		void Activate();
		void Display(object Modal);
		void Close(OlInspectorClose SaveMode);
	}
	public interface Inspector : _Inspector, InspectorEvents_10_Event { }

	public interface ItemEvents_Event
	{
		event ItemEvents_SendEventHandler Send;
		event ItemEvents_CloseEventHandler Close;
		event ItemEvents_WriteEventHandler Write;
		event ItemEvents_OpenEventHandler Open;
		event ItemEvents_ReplyEventHandler Reply;
		event ItemEvents_ReplyAllEventHandler ReplyAll;
		event ItemEvents_ForwardEventHandler Forward;
		event ItemEvents_PropertyChangeEventHandler PropertyChange;
	}
	public interface ItemEvents_10_Event
	{
		event ItemEvents_10_SendEventHandler Send;
		event ItemEvents_10_CloseEventHandler Close;
		event ItemEvents_10_WriteEventHandler Write;
		event ItemEvents_10_OpenEventHandler Open;
		event ItemEvents_10_ReplyEventHandler Reply;
		event ItemEvents_10_ReplyAllEventHandler ReplyAll;
		event ItemEvents_10_ForwardEventHandler Forward;
		event ItemEvents_10_PropertyChangeEventHandler PropertyChange;
	}
	public interface _MailItem
	{
		Application Application { get; }
		OlObjectClass Class { get; }
		dynamic Parent { get; }
		string EntryID { get; }
		string MessageClass { get; set; }
		string Subject { get; set; }
		string Body { get; set; }
		string HTMLBody { get; set; }
		OlBodyFormat BodyFormat { get; set; }
		string To { get; set; }
		string CC { get; set; }
		string BCC { get; set; }
		string SenderName { get; }
		string SenderEmailAddress { get; }
		Recipients Recipients { get; }
		Attachments Attachments { get; }
		string ConversationIndex { get; }
		string ConversationTopic { get; }
		OlImportance Importance { get; set; }
		string Mileage { get; set; }
		PropertyAccessor PropertyAccessor { get; }
		UserProperties UserProperties { get; }
		bool Saved { get; }
		bool Sent { get; }
		bool UnRead { get; set; }
		int Size { get; }
		DateTime CreationTime { get; }
		DateTime SentOn { get; }
		DateTime ReceivedTime { get; }
		Inspector GetInspector { get; }
		void Save();
		void SaveAs(string Path, object Type);
		void Send();
		void Delete();
		dynamic Move(MAPIFolder DestFldr);
		dynamic Copy();
		void Display(object Modal);
		void Close(OlInspectorClose SaveMode);
		MailItem Reply();
		MailItem ReplyAll();
		MailItem Forward();
	}
	public interface MailItem : _MailItem, ItemEvents_10_Event { }

	public interface _DistListItem
	{
		string EntryID { get; }
		string DLName { get; }
		int MemberCount { get; }
		Recipient GetMember(int Index);
	}
	public interface DistListItem : _DistListItem { }

	public interface Recipients
	{
		int Count { get; }
		Recipient this[object Index] { get; }
		Recipient Add(string Name);
		void Remove(int Index);
		bool ResolveAll();
	}
	public interface Recipient
	{
		string Name { get; }
		string Address { get; }
		int Type { get; set; }
		bool Resolved { get; }
		int Index { get; }
		AddressEntry AddressEntry { get; }
		PropertyAccessor PropertyAccessor { get; }
		bool Resolve();
		void Delete();
	}
	public interface AddressEntry
	{
		string Name { get; }
		string Address { get; }
		string Type { get; }
		OlAddressEntryUserType AddressEntryUserType { get; }
		OlDisplayType DisplayType { get; }
		PropertyAccessor PropertyAccessor { get; }
		ExchangeUser GetExchangeUser();
	}
	public interface ExchangeUser : AddressEntry { string PrimarySmtpAddress { get; } }

	public interface Attachments
	{
		int Count { get; }
		Attachment this[object Index] { get; }
		Attachment Add(object Source, object Type, object Position, object DisplayName);
		void Remove(int Index);
	}
	public interface Attachment
	{
		string DisplayName { get; set; }
		string FileName { get; }
		string PathName { get; }
		int Size { get; }
		int Index { get; }
		PropertyAccessor PropertyAccessor { get; }
		void SaveAsFile(string Path);
		void Delete();
	}

	public interface PropertyAccessor
	{
		dynamic GetProperty(string SchemaName);
		void SetProperty(string SchemaName, object Value);
		void DeleteProperty(string SchemaName);
		string BinaryToString(object Value);
		dynamic StringToBinary(string Value);
	}
	public interface UserProperties
	{
		int Count { get; }
		UserProperty this[object Index] { get; }
		UserProperty Add(string Name, OlUserPropertyType Type, object AddToFolderFields, object DisplayFormat);
		UserProperty Find(string Name, object Custom);
		void Remove(int Index);
	}
	public interface UserProperty
	{
		string Name { get; }
		OlUserPropertyType Type { get; }
		dynamic Value { get; set; }
		void Delete();
	}

	public interface MAPIFolder
	{
		string Name { get; }
		string EntryID { get; }
		string StoreID { get; }
		string FolderPath { get; }
		dynamic Parent { get; }
		Items Items { get; }
		Folders Folders { get; }
	}
	public interface Folder : MAPIFolder { }
	public interface Folders
	{
		int Count { get; }
		MAPIFolder this[object Index] { get; }
		MAPIFolder Add(string Name, object Type);
	}
	public interface ItemsEvents_Event
	{
		event ItemsEvents_ItemAddEventHandler ItemAdd;
		event ItemsEvents_ItemRemoveEventHandler ItemRemove;
	}
	public interface _Items { int Count { get; } dynamic this[object Index] { get; } }
	public interface Items : _Items, ItemsEvents_Event { }
	public interface Selection { int Count { get; } dynamic this[object Index] { get; } }

	public interface Search
	{
		string Tag { get; }
		string Filter { get; }
		string Scope { get; }
		bool SearchSubFolders { get; }
		Table GetTable();
	}
	public interface Table
	{
		Columns Columns { get; }
		bool EndOfTable { get; }
		Row GetNextRow();
		int GetRowCount();
		void MoveToStart();
	}
	public interface Columns { int Count { get; } Column this[object Index] { get; } Column Add(string Name); }
	public interface Column { string Name { get; } }
	public interface Row { dynamic this[object Index] { get; } string BinaryToString(object Index); }

	public interface SyncObjectEvents_Event
	{
		event SyncObjectEvents_SyncStartEventHandler SyncStart;
		event SyncObjectEvents_SyncEndEventHandler SyncEnd;
	}
	public interface _SyncObject { string Name { get; } void Start(); }
	public interface SyncObject : _SyncObject, SyncObjectEvents_Event { }
	public interface SyncObjects { int Count { get; } SyncObject this[object Index] { get; } SyncObject AppFolders { get; } }

	public interface PropertyPages { int Count { get; } void Add(object Page, string Title); }
	public interface PropertyPage
	{
		void GetPageInfo(ref string HelpFile, ref int HelpContext);
		bool Dirty { get; }
		void Apply();
	}
	public interface PropertyPageSite { void OnStatusChange(); }
}
