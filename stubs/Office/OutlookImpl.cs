// Stands in for Outlook itself (the host program behind Microsoft.Office.Interop.Outlook): the Application, its session,
// windows (explorers, inspectors) and items, over the in-memory MailStore. A host creates
// `new OutlookApplication(store)` (or with outbox directory, user name and address) and drives it with the public
// helper members (OpenExplorer, Receive, ShowOptionsPages, Display/Send on items).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Office.Interop.Outlook;
using Core = Microsoft.Office.Core;

namespace OfficeStandIn
{
	/// <summary>COM-style events: each handler is called in turn with the same arguments (ref arguments carry over);
	/// a handler's exception is reported on stderr and does not stop the others, as with COM event sinks.</summary>
	public abstract class ComEvents
	{
		readonly Dictionary<string, Delegate> handlers = new Dictionary<string, Delegate>();
		protected void On(string name, Delegate d) { lock (handlers) { Delegate x; handlers.TryGetValue(name, out x); handlers[name] = Delegate.Combine(x, d); } }
		protected void Off(string name, Delegate d) { lock (handlers) { Delegate x; if (handlers.TryGetValue(name, out x)) handlers[name] = Delegate.Remove(x, d); } }
		protected internal object[] Raise(string name, params object[] args)
		{
			Delegate d;
			lock (handlers) handlers.TryGetValue(name, out d);
			if (d != null)
				foreach (var h in d.GetInvocationList())
					try { h.DynamicInvoke(args); }
					catch (TargetInvocationException e) { Console.Error.WriteLine("Outlook event " + name + ": handler failed: " + e.InnerException); }
			return args;
		}
		/// <summary>Raises an event whose last argument is `ref bool Cancel`; returns Cancel.</summary>
		protected bool RaiseCancel(string name, params object[] args) { var a = Raise(name, args.Concat(new object[] { false }).ToArray()); return (bool)a[a.Length - 1]; }
		internal static COMException NotFound(string what) { return new COMException("The operation failed. An object could not be found: " + what, unchecked((int)0x8004010F)); }
	}

	public class OutlookApplication : ComEvents, Application
	{
		public MailStore Store { get; }
		public OutlookNameSpace NameSpace { get; }
		public OutlookExplorers ExplorerList { get; } = new OutlookExplorers();
		public OutlookInspectors InspectorList { get; }
		/// <summary>The add-in's COMAddIn (pass it to OnConnection as AddInInst); also in COMAddIns.</summary>
		public Core.COMAddInClass AddIn { get; }
		readonly Core.COMAddInsClass addIns = new Core.COMAddInsClass();
		readonly ConditionalWeakTable<StoreMessage, object> items = new ConditionalWeakTable<StoreMessage, object>();
		readonly ConditionalWeakTable<StoreFolder, OutlookFolder> folders = new ConditionalWeakTable<StoreFolder, OutlookFolder>();
		internal OutlookExplorer activeExplorer;
		internal OutlookInspector activeInspector;

		/// <summary>Outlook over the store; with an explorer (main window) on the Inbox unless withExplorer is false
		/// (a Simple MAPI start).</summary>
		public OutlookApplication(MailStore store, string addInProgId = "PribeDex.Connect", bool withExplorer = true)
		{
			ComRelease.Install();
			Store = store;
			NameSpace = new OutlookNameSpace(this);
			InspectorList = new OutlookInspectors(this);
			AddIn = new Core.COMAddInClass(addInProgId, addInProgId) { Connect = true };
			addIns.List.Add(AddIn);
			if (withExplorer) { var e = new OutlookExplorer(this, Folder(store.Inbox)); ExplorerList.List.Add(e); activeExplorer = e; }
			running.Remove(store);
			running.Add(store, this);
		}
		static readonly ConditionalWeakTable<MailStore, OutlookApplication> running = new ConditionalWeakTable<MailStore, OutlookApplication>();
		/// <summary>The Outlook running over a store (MAPI libraries such as Redemption reach it this way), or null.</summary>
		public static OutlookApplication ForStore(MailStore store) { OutlookApplication a; return store != null && running.TryGetValue(store, out a) ? a : null; }
		public OutlookApplication(string outboxDirectory, string userName, string userAddress, string addInProgId = "PribeDex.Connect")
			: this(new MailStore(outboxDirectory, userName, userAddress), addInProgId) { }

		public NameSpace Session { get { return NameSpace; } }
		public NameSpace GetNamespace(string Type)
		{
			if (!string.Equals(Type, "MAPI", StringComparison.OrdinalIgnoreCase)) throw new ArgumentException("Unknown namespace " + Type);
			return NameSpace;
		}
		/// <summary>
		/// Fixed here; Outlook reports its own installed build number.
		/// </summary>
		public string Version { get { return "16.0.0.0"; } }
		public string Name { get { return "Outlook"; } }
		public Explorers Explorers { get { return ExplorerList; } }
		public Inspectors Inspectors { get { return InspectorList; } }
		public Explorer ActiveExplorer() { return ExplorerList.List.Contains(activeExplorer) ? activeExplorer : ExplorerList.List.FirstOrDefault(); }
		public Inspector ActiveInspector() { return InspectorList.List.Contains(activeInspector) ? activeInspector : InspectorList.List.LastOrDefault(); }
		// A new item starts a conversation: it has no conversation index until it is sent (replies and forwards carry one).
		public dynamic CreateItem(OlItemType ItemType) { return new OutlookMail(this, new StoreMessage(Store) { ConversationIndex = "" }); }
		public Core.COMAddIns COMAddIns { get { return addIns; } }
		public Core.LanguageSettings LanguageSettings { get; } = new Core.LanguageSettingsClass();

		/// <summary>Searches the folders of Scope (quoted folder paths or names, comma separated) for items matching the
		/// DASL Filter, and raises AdvancedSearchComplete afterwards (posted to the caller's synchronization context).</summary>
		public Search AdvancedSearch(string Scope, object Filter, object SearchSubFolders, object Tag)
		{
			var s = new OutlookSearch(this, Scope, Filter as string ?? "", SearchSubFolders is bool && (bool)SearchSubFolders, Tag as string ?? "");
			var ctx = SynchronizationContext.Current;
			if (ctx != null) ctx.Post(_ => Raise("AdvancedSearchComplete", s), null);
			else Task.Run(() => Raise("AdvancedSearchComplete", s));
			return s;
		}
		/// <summary>Closes the windows and raises Quit.</summary>
		public void Quit()
		{
			foreach (var i in InspectorList.List.ToList()) i.CloseWindow();
			foreach (var e in ExplorerList.List.ToList()) e.Close();
			Raise("Quit");
		}

		public event ApplicationEvents_11_ItemSendEventHandler ItemSend { add { On("ItemSend", value); } remove { Off("ItemSend", value); } }
		public event ApplicationEvents_11_NewMailExEventHandler NewMailEx { add { On("NewMailEx", value); } remove { Off("NewMailEx", value); } }
		public event ApplicationEvents_11_OptionsPagesAddEventHandler OptionsPagesAdd { add { On("OptionsPagesAdd", value); } remove { Off("OptionsPagesAdd", value); } }
		event ApplicationEvents_11_QuitEventHandler ApplicationEvents_11_Event.Quit { add { On("Quit", value); } remove { Off("Quit", value); } }
		public event ApplicationEvents_11_AdvancedSearchCompleteEventHandler AdvancedSearchComplete { add { On("AdvancedSearchComplete", value); } remove { Off("AdvancedSearchComplete", value); } }
		internal bool RaiseItemSend(object item) { return RaiseCancel("ItemSend", item); }

		// Host helpers
		/// <summary>The Outlook item of a stored message (one object per message): a MailItem, or a DistListItem for IPM.DistList.</summary>
		public object Item(StoreMessage m)
		{
			return m == null ? null : items.GetValue(m, x => x.MessageClass != null && x.MessageClass.StartsWith("IPM.DistList", StringComparison.OrdinalIgnoreCase) ? (object)new OutlookDistList(this, x) : new OutlookMail(this, x));
		}
		public OutlookMail Mail(StoreMessage m) { return Item(m) as OutlookMail; }
		internal void Adopt(OutlookMail mail) { object x; if (!items.TryGetValue(mail.Message, out x)) items.Add(mail.Message, mail); }
		public OutlookFolder Folder(StoreFolder f) { return f == null ? null : folders.GetValue(f, x => new OutlookFolder(this, x)); }
		/// <summary>Opens a new explorer on the folder and raises NewExplorer, then its Activate.</summary>
		public OutlookExplorer OpenExplorer(StoreFolder folder)
		{
			var e = new OutlookExplorer(this, Folder(folder));
			ExplorerList.List.Add(e);
			ExplorerList.RaiseNew(e);
			e.Activate();
			return e;
		}
		/// <summary>Delivers an .eml file into the Inbox and raises NewMailEx.</summary>
		public OutlookMail Receive(string emlPath)
		{
			var m = Store.Receive(emlPath);
			Raise("NewMailEx", m.EntryID);
			return Mail(m);
		}
		/// <summary>Opens the options dialog's pages: raises OptionsPagesAdd and returns the pages the handlers added.</summary>
		public OutlookPropertyPages ShowOptionsPages()
		{
			var p = new OutlookPropertyPages();
			Raise("OptionsPagesAdd", p);
			return p;
		}
	}

	public class OutlookNameSpace : NameSpace
	{
		readonly OutlookApplication app;
		public OutlookNameSpace(OutlookApplication app) { this.app = app; SyncObjects = new OutlookSyncObjects(app); }
		public Application Application { get { return app; } }
		public string Type { get { return "MAPI"; } }
		public Recipient CurrentUser
		{
			get { return new OutlookRecipient(app, new StoreRecipient(new StoreMessage(app.Store)) { Name = app.Store.CurrentUserName, Address = app.Store.CurrentUserAddress, Resolved = true }); }
		}
		/// <summary>Work offline; the host may set it.</summary>
		public bool Offline { get; set; }
		/// <summary>The MailStore (what the Redemption stand-in's session opens).</summary>
		public object MAPIOBJECT { get { return app.Store; } }
		public SyncObjects SyncObjects { get; }
		public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType) { return app.Folder(app.Store.GetDefaultFolder((int)FolderType)) ?? throw ComEvents.NotFound(FolderType.ToString()); }
		/// <summary>
		/// EntryIDStore is ignored and the one store is searched; Outlook uses it to open the store
		/// that holds the item.
		/// </summary>
		public dynamic GetItemFromID(string EntryIDItem, object EntryIDStore) { return app.Item(app.Store.FindMessage(EntryIDItem)) ?? throw ComEvents.NotFound(EntryIDItem); }
		public MAPIFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore) { return app.Folder(app.Store.FindFolder(EntryIDFolder)) ?? throw ComEvents.NotFound(EntryIDFolder); }
	}

	public class OutlookSyncObjects : SyncObjects
	{
		readonly List<OutlookSyncObject> list;
		public OutlookSyncObjects(OutlookApplication app) { list = new List<OutlookSyncObject> { new OutlookSyncObject(app, "All Accounts") }; AppFolders = new OutlookSyncObject(app, "Application Folders"); }
		public int Count { get { return list.Count; } }
		public SyncObject this[object Index] { get { return list[Convert.ToInt32(Index) - 1]; } }
		public SyncObject AppFolders { get; }
	}
	/// <summary>Send/receive: Start transmits what waits in the Outbox, between SyncStart and SyncEnd.</summary>
	public class OutlookSyncObject : ComEvents, SyncObject
	{
		readonly OutlookApplication app;
		public OutlookSyncObject(OutlookApplication app, string name) { this.app = app; Name = name; }
		public string Name { get; }
		public void Start()
		{
			Raise("SyncStart");
			List<StoreMessage> waiting;
			lock (app.Store.Sync) waiting = app.Store.Outbox.Messages.ToList();
			foreach (var m in waiting) app.Store.Transmit(m);
			Raise("SyncEnd");
		}
		public event SyncObjectEvents_SyncStartEventHandler SyncStart { add { On("SyncStart", value); } remove { Off("SyncStart", value); } }
		public event SyncObjectEvents_SyncEndEventHandler SyncEnd { add { On("SyncEnd", value); } remove { Off("SyncEnd", value); } }
	}

	public class OutlookExplorers : ComEvents, Explorers
	{
		public readonly List<OutlookExplorer> List = new List<OutlookExplorer>();
		public int Count { get { return List.Count; } }
		public Explorer this[object Index] { get { return List[Convert.ToInt32(Index) - 1]; } }
		public event ExplorersEvents_NewExplorerEventHandler NewExplorer { add { On("NewExplorer", value); } remove { Off("NewExplorer", value); } }
		internal void RaiseNew(Explorer e) { Raise("NewExplorer", e); }
	}
	public class OutlookInspectors : ComEvents, Inspectors
	{
		readonly OutlookApplication app;
		public OutlookInspectors(OutlookApplication app) { this.app = app; }
		public readonly List<OutlookInspector> List = new List<OutlookInspector>();
		public int Count { get { return List.Count; } }
		public Inspector this[object Index] { get { return List[Convert.ToInt32(Index) - 1]; } }
		public Inspector Add(object Item) { return ((OutlookMail)Item).GetInspector; }
		public event InspectorsEvents_NewInspectorEventHandler NewInspector { add { On("NewInspector", value); } remove { Off("NewInspector", value); } }
		internal void RaiseNew(Inspector i) { Raise("NewInspector", i); }
	}

	public class OutlookExplorer : ComEvents, Explorer
	{
		readonly OutlookApplication app;
		readonly List<object> selection = new List<object>();
		public OutlookExplorer(OutlookApplication app, MAPIFolder folder) { this.app = app; CurrentFolder = folder; }
		public Application Application { get { return app; } }
		public Selection Selection { get { return new OutlookSelection(selection.ToList()); } }
		public MAPIFolder CurrentFolder { get; set; }
		public string Caption { get { return (CurrentFolder == null ? "" : CurrentFolder.Name + " - ") + app.Store.DisplayName + " - Outlook"; } }
		/// <summary>Host helper: selects the messages and raises SelectionChange.</summary>
		public void Select(params StoreMessage[] messages)
		{
			selection.Clear();
			selection.AddRange(messages.Select(app.Item));
			Raise("SelectionChange");
		}
		public void Activate()
		{
			if (app.activeExplorer != this) app.activeExplorer?.Raise("Deactivate");
			app.activeExplorer = this;
			Raise("Activate");
		}
		public void Close()
		{
			if (!app.ExplorerList.List.Remove(this)) return;
			Raise("Close");
		}
		event ExplorerEvents_10_ActivateEventHandler ExplorerEvents_10_Event.Activate { add { On("Activate", value); } remove { Off("Activate", value); } }
		public event ExplorerEvents_10_DeactivateEventHandler Deactivate { add { On("Deactivate", value); } remove { Off("Deactivate", value); } }
		public event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange { add { On("SelectionChange", value); } remove { Off("SelectionChange", value); } }
		event ExplorerEvents_10_CloseEventHandler ExplorerEvents_10_Event.Close { add { On("Close", value); } remove { Off("Close", value); } }
	}
	public class OutlookSelection : Selection
	{
		readonly List<object> list;
		public OutlookSelection(List<object> list) { this.list = list; }
		public int Count { get { return list.Count; } }
		public dynamic this[object Index] { get { return list[Convert.ToInt32(Index) - 1]; } }
	}

	public class OutlookInspector : ComEvents, Inspector, InspectorEvents_Event
	{
		readonly OutlookApplication app;
		public OutlookMail Mail { get; }
		public OutlookInspector(OutlookApplication app, OutlookMail mail) { this.app = app; Mail = mail; }
		public Application Application { get { return app; } }
		public dynamic CurrentItem { get { return Mail; } }
		public string Caption
		{
			get
			{
				var f = Mail.Message.BodyFormat;
				return (string.IsNullOrEmpty(Mail.Subject) ? "Untitled" : Mail.Subject) + " - Message (" + (f == 1 ? "Plain Text" : f == 3 ? "Rich Text" : "HTML") + ")";
			}
		}
		public dynamic WordEditor { get { return new WordDocument(this); } }
		public bool IsWordMail() { return true; }
		public bool IsOpen { get { return app.InspectorList.List.Contains(this); } }
		public void Activate()
		{
			if (app.activeInspector != this && app.activeInspector != null && app.activeInspector.IsOpen) app.activeInspector.Raise("Deactivate");
			app.activeInspector = this;
			Raise("Activate");
		}
		public void Display(object Modal) { Mail.Display(Modal); }
		public void Close(OlInspectorClose SaveMode) { Mail.Close(SaveMode); }
		internal void Show()
		{
			if (IsOpen) { Activate(); return; }
			app.InspectorList.List.Add(this);
			app.InspectorList.RaiseNew(this);
			Activate();
		}
		/// <summary>Closes the window: raises Close and drops it from Inspectors.</summary>
		internal void CloseWindow()
		{
			if (!IsOpen) return;
			Raise("Close");
			app.InspectorList.List.Remove(this);
			if (app.activeInspector == this) app.activeInspector = null;
		}
		event InspectorEvents_10_ActivateEventHandler InspectorEvents_10_Event.Activate { add { On("Activate", value); } remove { Off("Activate", value); } }
		event InspectorEvents_10_DeactivateEventHandler InspectorEvents_10_Event.Deactivate { add { On("Deactivate", value); } remove { Off("Deactivate", value); } }
		event InspectorEvents_10_CloseEventHandler InspectorEvents_10_Event.Close { add { On("Close", value); } remove { Off("Close", value); } }
		event InspectorEvents_ActivateEventHandler InspectorEvents_Event.Activate { add { On("Activate", value); } remove { Off("Activate", value); } }
		event InspectorEvents_DeactivateEventHandler InspectorEvents_Event.Deactivate { add { On("Deactivate", value); } remove { Off("Deactivate", value); } }
		event InspectorEvents_CloseEventHandler InspectorEvents_Event.Close { add { On("Close", value); } remove { Off("Close", value); } }
	}

	/// <summary>The Word editor of a mail window: its text is the mail's body.</summary>
	public class WordDocument : Microsoft.Office.Interop.Word.Document, Microsoft.Office.Interop.Word.Range
	{
		readonly OutlookInspector inspector;
		public WordDocument(OutlookInspector inspector) { this.inspector = inspector; }
		public string Name { get { return inspector.Caption; } }
		public Microsoft.Office.Interop.Word.Range Content { get { return this; } }
		public string Text { get { return inspector.Mail.Body; } set { inspector.Mail.Body = value; } }
	}

	public class OutlookMail : ComEvents, MailItem, ItemEvents_Event, IStoreObject
	{
		const string PSETID_Common = "{00062008-0000-0000-C000-000000000046}";
		readonly OutlookApplication app;
		public StoreMessage Message { get; }
		public object StoreObject { get { return Message; } }
		bool saved;
		OutlookInspector inspector;

		public OutlookMail(OutlookApplication app, StoreMessage message) { this.app = app; Message = message; saved = message.Folder != null; }
		MailStore Store { get { return app.Store; } }
		void Changed(string name) { saved = false; Message.LastModificationTime = DateTime.Now; Raise("PropertyChange", name); }

		public Application Application { get { return app; } }
		public OlObjectClass Class { get { return OlObjectClass.olMail; } }
		public dynamic Parent { get { return app.Folder(Message.Folder); } }
		public string EntryID { get { return Message.EntryID ?? ""; } }
		public string MessageClass { get { return Message.MessageClass; } set { Message.MessageClass = value; Changed("MessageClass"); } }
		public string Subject { get { return Message.Subject; } set { Message.Subject = value ?? ""; Changed("Subject"); } }
		public string Body { get { return Message.Body; } set { Message.SetBodyText(value); Changed("Body"); } }
		public string HTMLBody
		{
			get { return Message.BodyFormat == 2 ? Message.HTMLBody : "<html><body><pre>" + System.Net.WebUtility.HtmlEncode(Message.Body) + "</pre></body></html>"; }
			set { Message.SetBodyHtml(value); Changed("HTMLBody"); }
		}
		public OlBodyFormat BodyFormat
		{
			get { return (OlBodyFormat)Message.BodyFormat; }
			set
			{
				bool toHtml = value == OlBodyFormat.olFormatHTML && Message.BodyFormat != 2;
				Message.BodyFormat = (int)value;
				if (toHtml) Message.SetBodyText(Message.Body);
				Changed("BodyFormat");
			}
		}
		void SetRecipients(int type, string value, string name)
		{
			Message.Recipients.RemoveAll(r => r.Type == type);
			foreach (var a in Mime.ParseAddressList(value))
				Message.Recipients.Add(new StoreRecipient(Message) { Name = a[0] == "" ? a[1] : a[0], Address = a[1].Contains("@") ? a[1] : "", Type = type });
			Changed(name);
		}
		public string To { get { return Message.To; } set { SetRecipients(1, value, "To"); } }
		public string CC { get { return Message.CC; } set { SetRecipients(2, value, "CC"); } }
		public string BCC { get { return Message.BCC; } set { SetRecipients(3, value, "BCC"); } }
		public string SenderName { get { return Message.SenderName; } }
		public string SenderEmailAddress { get { return Message.SenderEmailAddress; } }
		public Recipients Recipients { get { return new OutlookRecipients(app, this); } }
		public Attachments Attachments { get { return new OutlookAttachments(app, this); } }
		public string ConversationIndex { get { return Message.ConversationIndex; } }
		public string ConversationTopic { get { return (string)Message.GetProp(0x0070001E); } }
		public OlImportance Importance { get { return (OlImportance)Message.Importance; } set { Message.Importance = (int)value; Changed("Importance"); } }
		/// <summary>PidLidMileage (named property 0x8534 in PSETID_Common).</summary>
		public string Mileage
		{
			get { return Message.GetProp(Store.GetIDsFromNames(PSETID_Common, 0x8534) | 0x001E) as string ?? ""; }
			set { Message.SetProp(Store.GetIDsFromNames(PSETID_Common, 0x8534) | 0x001E, value); Changed("Mileage"); }
		}
		public PropertyAccessor PropertyAccessor { get { return new OutlookPropertyAccessor(Message, () => saved = false); } }
		public UserProperties UserProperties { get { return new OutlookUserProperties(this); } }
		internal void MarkChanged() { saved = false; }
		public bool Saved { get { return saved; } }
		public bool Sent { get { return Message.Sent; } }
		public bool UnRead { get { return Message.UnRead; } set { Message.UnRead = value; Changed("UnRead"); } }
		public int Size { get { return Message.Size; } }
		public DateTime CreationTime { get { return Message.CreationTime; } }
		public DateTime SentOn { get { return Message.SentOn; } }
		public DateTime ReceivedTime { get { return Message.ReceivedTime; } }
		public Inspector GetInspector { get { return inspector ?? (inspector = new OutlookInspector(app, this)); } }
		public OutlookInspector OpenInspector { get { return inspector != null && inspector.IsOpen ? inspector : null; } }

		/// <summary>Raises Write; unless cancelled, stores the item (a new one in Drafts).</summary>
		public void Save()
		{
			if (RaiseCancel("Write")) return;
			if (Message.Folder == null) { app.Adopt(this); Store.Drafts.Add(Message); }
			Message.LastModificationTime = DateTime.Now;
			saved = true;
		}
		/// <summary>Writes the item: plain text for olTXT, HTML for olHTML, otherwise RFC 822 (.eml) text.</summary>
		public void SaveAs(string Path, object Type)
		{
			var t = Type is OlSaveAsType ? (OlSaveAsType)Type : Type is int ? (OlSaveAsType)(int)Type : OlSaveAsType.olMSG;
			// olMSG and any other type are written as MIME text here, not as the compound-file
			// .msg that Outlook writes.
			File.WriteAllText(Path, t == OlSaveAsType.olTXT ? Message.Body : t == OlSaveAsType.olHTML ? HTMLBody : Message.ToMime());
		}
		/// <summary>Raises the item's Send, then Application.ItemSend; unless one cancels, resolves the recipients, closes
		/// the item's window and hands the message to the transport (Outbox, .eml in the outbox directory, Sent Items).</summary>
		public void Send()
		{
			if (RaiseCancel("Send")) return;
			if (app.RaiseItemSend(this)) return;
			if (Message.Recipients.Count == 0) throw new COMException("There must be at least one name or contact group in the To, Cc, or Bcc box.");
			if (!Message.Recipients.All(r => r.Resolve())) throw new COMException("Outlook does not recognize one or more names.");
			inspector?.CloseWindow();
			app.Adopt(this);
			Store.Outbox.Add(Message);
			Store.Transmit(Message);
			saved = true;
		}
		public void Delete() { inspector?.CloseWindow(); Message.Delete(); }
		public dynamic Move(MAPIFolder DestFldr) { app.Adopt(this); Message.MoveTo(((OutlookFolder)DestFldr).Folder); saved = true; return this; }
		public dynamic Copy()
		{
			var c = Message.Copy();
			if (c.Folder == null) Store.Drafts.Add(c);
			return app.Item(c);
		}
		/// <summary>Opens the item's window: raises Open, then Inspectors.NewInspector and the window's Activate.</summary>
		public void Display(object Modal)
		{
			// Modal is ignored and the call returns at once, whereas Outlook's modal display waits
			// until the window closes.
			if (OpenInspector == null && RaiseCancel("Open")) return;
			((OutlookInspector)GetInspector).Show();
		}
		/// <summary>Raises Close; unless cancelled, saves (olSave) and closes the window.</summary>
		public void Close(OlInspectorClose SaveMode)
		{
			if (RaiseCancel("Close")) return;
			if (SaveMode == OlInspectorClose.olSave) Save();
			inspector?.CloseWindow();
		}
		public MailItem Reply() { return Respond("Reply", "RE: ", false); }
		public MailItem ReplyAll() { return Respond("ReplyAll", "RE: ", true); }
		public MailItem Forward() { return Respond("Forward", "FW: ", false); }
		MailItem Respond(string verb, string prefix, bool all)
		{
			var m = Message;
			var r = new StoreMessage(Store) { Subject = prefix + m.NormalizedSubject, BodyFormat = m.BodyFormat == 2 ? 2 : m.BodyFormat, Importance = 1 };
			// Each response adds ten hex digits (five bytes), the size of Outlook's child blocks,
			// but taken from a random GUID rather than from the time since the parent.
			r.ConversationIndex = m.ConversationIndex + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpperInvariant();
			r.SetProp(0x0070001E, m.GetProp(0x0070001E));
			if (verb == "Forward")
				foreach (var a in m.Attachments) { var n = new StoreAttachment(r) { FileName = a.FileName, DisplayName = a.DisplayName, PathName = a.PathName, Data = a.Data, Type = a.Type }; foreach (var p in a.Props) n.Props[p.Key] = p.Value; r.Attachments.Add(n); }
			else
			{
				r.Recipients.Add(new StoreRecipient(r) { Name = m.SenderName, Address = m.SenderEmailAddress, Type = 1, Resolved = true });
				if (all)
					foreach (var x in m.Recipients.Where(x => x.Type != 3 && !string.Equals(x.Address, Store.CurrentUserAddress, StringComparison.OrdinalIgnoreCase) && !string.Equals(x.Address, m.SenderEmailAddress, StringComparison.OrdinalIgnoreCase)))
						r.Recipients.Add(new StoreRecipient(r) { Name = x.Name, Address = x.Address, Type = x.Type, Resolved = true });
			}
			string head = "From: " + m.SenderName + "\r\nSent: " + m.SentOn + "\r\nTo: " + m.To + (m.CC != "" ? "\r\nCc: " + m.CC : "") + "\r\nSubject: " + m.Subject;
			if (r.BodyFormat == 2)
			{
				var inner = Regex.Match(m.HTMLBody ?? "", @"<body[^>]*>(.*)</body>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
				r.SetBodyHtml("<html><body><p></p><hr><p>" + System.Net.WebUtility.HtmlEncode(head).Replace("\r\n", "<br>") + "</p>" + (inner.Success ? inner.Groups[1].Value : m.HTMLBody) + "</body></html>");
			}
			else r.Body = "\r\n\r\n-----Original Message-----\r\n" + head + "\r\n\r\n" + m.Body;
			var response = new OutlookMail(app, r);
			return RaiseCancel(verb, response) ? null : response;
		}

		event ItemEvents_10_SendEventHandler ItemEvents_10_Event.Send { add { On("Send", value); } remove { Off("Send", value); } }
		event ItemEvents_10_CloseEventHandler ItemEvents_10_Event.Close { add { On("Close", value); } remove { Off("Close", value); } }
		event ItemEvents_10_WriteEventHandler ItemEvents_10_Event.Write { add { On("Write", value); } remove { Off("Write", value); } }
		event ItemEvents_10_OpenEventHandler ItemEvents_10_Event.Open { add { On("Open", value); } remove { Off("Open", value); } }
		event ItemEvents_10_ReplyEventHandler ItemEvents_10_Event.Reply { add { On("Reply", value); } remove { Off("Reply", value); } }
		event ItemEvents_10_ReplyAllEventHandler ItemEvents_10_Event.ReplyAll { add { On("ReplyAll", value); } remove { Off("ReplyAll", value); } }
		event ItemEvents_10_ForwardEventHandler ItemEvents_10_Event.Forward { add { On("Forward", value); } remove { Off("Forward", value); } }
		event ItemEvents_10_PropertyChangeEventHandler ItemEvents_10_Event.PropertyChange { add { On("PropertyChange", value); } remove { Off("PropertyChange", value); } }
		event ItemEvents_SendEventHandler ItemEvents_Event.Send { add { On("Send", value); } remove { Off("Send", value); } }
		event ItemEvents_CloseEventHandler ItemEvents_Event.Close { add { On("Close", value); } remove { Off("Close", value); } }
		event ItemEvents_WriteEventHandler ItemEvents_Event.Write { add { On("Write", value); } remove { Off("Write", value); } }
		event ItemEvents_OpenEventHandler ItemEvents_Event.Open { add { On("Open", value); } remove { Off("Open", value); } }
		event ItemEvents_ReplyEventHandler ItemEvents_Event.Reply { add { On("Reply", value); } remove { Off("Reply", value); } }
		event ItemEvents_ReplyAllEventHandler ItemEvents_Event.ReplyAll { add { On("ReplyAll", value); } remove { Off("ReplyAll", value); } }
		event ItemEvents_ForwardEventHandler ItemEvents_Event.Forward { add { On("Forward", value); } remove { Off("Forward", value); } }
		event ItemEvents_PropertyChangeEventHandler ItemEvents_Event.PropertyChange { add { On("PropertyChange", value); } remove { Off("PropertyChange", value); } }
	}

	/// <summary>A contact group: an IPM.DistList message whose recipients are the members.</summary>
	public class OutlookDistList : DistListItem, IStoreObject
	{
		readonly OutlookApplication app;
		readonly StoreMessage m;
		public OutlookDistList(OutlookApplication app, StoreMessage m) { this.app = app; this.m = m; }
		public object StoreObject { get { return m; } }
		public string EntryID { get { return m.EntryID ?? ""; } }
		public string DLName { get { return m.Subject; } }
		public int MemberCount { get { return m.Recipients.Count; } }
		public Recipient GetMember(int Index) { return new OutlookRecipient(app, m.Recipients[Index - 1]); }
	}

	public class OutlookRecipients : Recipients
	{
		readonly OutlookApplication app;
		readonly OutlookMail mail;
		public OutlookRecipients(OutlookApplication app, OutlookMail mail) { this.app = app; this.mail = mail; }
		List<StoreRecipient> List { get { return mail.Message.Recipients; } }
		public int Count { get { return List.Count; } }
		public Recipient this[object Index]
		{
			get
			{
				var s = Index as string;
				var r = s != null ? List.FirstOrDefault(x => string.Equals(x.Name, s, StringComparison.OrdinalIgnoreCase) || string.Equals(x.Address, s, StringComparison.OrdinalIgnoreCase)) : List[Convert.ToInt32(Index) - 1];
				return r == null ? null : new OutlookRecipient(app, r);
			}
		}
		public Recipient Add(string Name) { mail.MarkChanged(); return new OutlookRecipient(app, mail.Message.AddRecipient(Name, 1)); }
		public void Remove(int Index) { mail.MarkChanged(); List.RemoveAt(Index - 1); }
		public bool ResolveAll() { return List.Select(r => r.Resolve()).ToList().All(x => x); }
	}
	public class OutlookRecipient : Recipient, AddressEntry, IStoreObject
	{
		readonly OutlookApplication app;
		public StoreRecipient R { get; }
		public OutlookRecipient(OutlookApplication app, StoreRecipient r) { this.app = app; R = r; }
		public object StoreObject { get { return R; } }
		public string Name { get { return R.Name; } }
		public string Address { get { return string.IsNullOrEmpty(R.Address) ? R.Name : R.Address; } }
		public int Type { get { return R.Type; } set { R.Type = value; } }
		public bool Resolved { get { return R.Resolved; } }
		public int Index { get { return R.Message.Recipients.IndexOf(R) + 1; } }
		/// <summary>The recipient's address entry (an SMTP entry: this same object seen as AddressEntry).</summary>
		public AddressEntry AddressEntry { get { return this; } }
		public PropertyAccessor PropertyAccessor { get { return new OutlookPropertyAccessor(R, null); } }
		public bool Resolve() { return R.Resolve(); }
		public void Delete() { R.Message.Recipients.Remove(R); }
		string AddressEntry.Type { get { return R.AddressType; } }
		/// <summary>
		/// Every recipient is an SMTP user here; Outlook derives the user type and display type
		/// from the entry, so Exchange users, contacts and groups get their own values.
		/// </summary>
		public OlAddressEntryUserType AddressEntryUserType { get { return OlAddressEntryUserType.olSmtpAddressEntry; } }
		public OlDisplayType DisplayType { get { return OlDisplayType.olUser; } }
		public ExchangeUser GetExchangeUser() { return null; }
	}

	public class OutlookAttachments : Attachments
	{
		readonly OutlookApplication app;
		readonly OutlookMail mail;
		public OutlookAttachments(OutlookApplication app, OutlookMail mail) { this.app = app; this.mail = mail; }
		List<StoreAttachment> List { get { return mail.Message.Attachments; } }
		public int Count { get { return List.Count; } }
		public Attachment this[object Index] { get { return new OutlookAttachment(List[Convert.ToInt32(Index) - 1]); } }
		/// <summary>Source: a file path (copied into a temporary folder) or an item (attached as an embedded message).</summary>
		public Attachment Add(object Source, object Type, object Position, object DisplayName)
		{
			mail.MarkChanged();
			// Type and Position are ignored and the kind of attachment follows from Source alone,
			// where Outlook also honours Type, such as attaching by reference.
			var item = Source as OutlookMail;
			if (item != null)
			{
				var a = mail.Message.AddAttachment((item.Subject == "" ? "Untitled" : item.Subject) + ".eml", System.Text.Encoding.UTF8.GetBytes(item.Message.ToMime()));
				a.Type = 5; a.MimeTag = "message/rfc822"; a.DisplayName = DisplayName as string ?? item.Subject;
				return new OutlookAttachment(a);
			}
			return new OutlookAttachment(mail.Message.AddAttachment((string)Source, DisplayName as string));
		}
		public void Remove(int Index) { mail.MarkChanged(); List.RemoveAt(Index - 1); }
	}
	public class OutlookAttachment : Attachment, IStoreObject
	{
		public StoreAttachment A { get; }
		public OutlookAttachment(StoreAttachment a) { A = a; }
		public object StoreObject { get { return A; } }
		public string DisplayName { get { return A.DisplayName; } set { A.DisplayName = value; } }
		public string FileName { get { return A.FileName; } }
		public string PathName { get { return A.PathName ?? ""; } }
		public int Size { get { return A.Size; } }
		public int Index { get { return A.Message.Attachments.IndexOf(A) + 1; } }
		public PropertyAccessor PropertyAccessor { get { return new OutlookPropertyAccessor(A, null); } }
		public void SaveAsFile(string Path) { A.SaveAsFile(Path); }
		public void Delete() { A.Message.Attachments.Remove(A); }
	}

	/// <summary>Properties by DASL schema name; an absent property throws, as in Outlook.</summary>
	public class OutlookPropertyAccessor : PropertyAccessor
	{
		readonly PropBag bag;
		readonly System.Action changed;
		public OutlookPropertyAccessor(PropBag bag, System.Action changed) { this.bag = bag; this.changed = changed; }
		public dynamic GetProperty(string SchemaName) { return bag.GetProperty(SchemaName) ?? throw new COMException("The property \"" + SchemaName + "\" is unknown or cannot be found.", unchecked((int)0x8004010F)); }
		public void SetProperty(string SchemaName, object Value) { bag.SetProperty(SchemaName, Value); changed?.Invoke(); }
		public void DeleteProperty(string SchemaName) { bag.DeleteProp(bag.Store.TagFromSchema(SchemaName, "")); changed?.Invoke(); }
		public string BinaryToString(object Value) { return Value is byte[] ? BitConverter.ToString((byte[])Value).Replace("-", "") : Convert.ToString(Value); }
		public dynamic StringToBinary(string Value) { return Enumerable.Range(0, Value.Length / 2).Select(i => Convert.ToByte(Value.Substring(i * 2, 2), 16)).ToArray(); }
	}

	public class OutlookUserProperties : UserProperties
	{
		readonly OutlookMail mail;
		public OutlookUserProperties(OutlookMail mail) { this.mail = mail; }
		List<string> Names { get { return mail.Message.UserProperties; } }
		public int Count { get { return Names.Count; } }
		public UserProperty this[object Index] { get { return Index is string ? Find((string)Index, true) : new OutlookUserProperty(mail, Names[Convert.ToInt32(Index) - 1]); } }
		public UserProperty Add(string Name, OlUserPropertyType Type, object AddToFolderFields, object DisplayFormat)
		{
			if (!Names.Contains(Name)) { mail.Message.SetUserProperty(Name, ""); mail.MarkChanged(); }
			return new OutlookUserProperty(mail, Name);
		}
		public UserProperty Find(string Name, object Custom) { return Names.Contains(Name) ? new OutlookUserProperty(mail, Name) : null; }
		public void Remove(int Index) { mail.Message.RemoveUserProperty(Names[Index - 1]); mail.MarkChanged(); }
	}
	public class OutlookUserProperty : UserProperty
	{
		readonly OutlookMail mail;
		public OutlookUserProperty(OutlookMail mail, string name) { this.mail = mail; Name = name; }
		public string Name { get; }
		/// <summary>
		/// Always olText: the type given to Add is dropped, while Outlook keeps each property's own
		/// type.
		/// </summary>
		public OlUserPropertyType Type { get { return OlUserPropertyType.olText; } }
		public dynamic Value { get { return mail.Message.GetUserProperty(Name); } set { mail.Message.SetUserProperty(Name, (object)value); mail.MarkChanged(); } }
		public void Delete() { mail.Message.RemoveUserProperty(Name); mail.MarkChanged(); }
	}

	public class OutlookFolder : Folder, IStoreObject
	{
		readonly OutlookApplication app;
		public StoreFolder Folder { get; }
		public OutlookFolder(OutlookApplication app, StoreFolder folder) { this.app = app; Folder = folder; Items = new OutlookItems(app, folder); }
		public object StoreObject { get { return Folder; } }
		public string Name { get { return Folder.Name; } }
		public string EntryID { get { return Folder.EntryID; } }
		public string StoreID { get { return app.Store.StoreID; } }
		public string FolderPath { get { return Folder.FolderPath; } }
		/// <summary>The parent folder; the store's root has the session as parent.</summary>
		public dynamic Parent { get { return Folder.Parent == null ? (object)app.NameSpace : app.Folder(Folder.Parent); } }
		public Items Items { get; }
		public Folders Folders { get { return new OutlookFolders(app, Folder); } }
	}
	public class OutlookFolders : Folders
	{
		readonly OutlookApplication app;
		readonly StoreFolder folder;
		public OutlookFolders(OutlookApplication app, StoreFolder folder) { this.app = app; this.folder = folder; }
		public int Count { get { return folder.SubFolders.Count; } }
		public MAPIFolder this[object Index] { get { return app.Folder(Index is string ? folder.GetFolder((string)Index) : folder.SubFolders[Convert.ToInt32(Index) - 1]); } }
		/// <summary>
		/// Type is ignored and every new folder is a plain store folder, where Outlook creates a
		/// folder for the item type given.
		/// </summary>
		public MAPIFolder Add(string Name, object Type) { return app.Folder(folder.AddFolder(Name)); }
	}
	/// <summary>The folder's items; ItemAdd follows the store folder's ItemAdd.</summary>
	public class OutlookItems : ComEvents, Items
	{
		readonly OutlookApplication app;
		readonly StoreFolder folder;
		public OutlookItems(OutlookApplication app, StoreFolder folder)
		{
			this.app = app; this.folder = folder;
			folder.ItemAdd += m => Raise("ItemAdd", app.Item(m));
			folder.ItemRemove += m => Raise("ItemRemove");
		}
		public int Count { get { return folder.Messages.Count; } }
		public dynamic this[object Index] { get { lock (app.Store.Sync) return app.Item(folder.Messages[Convert.ToInt32(Index) - 1]); } }
		public event ItemsEvents_ItemAddEventHandler ItemAdd { add { On("ItemAdd", value); } remove { Off("ItemAdd", value); } }
		public event ItemsEvents_ItemRemoveEventHandler ItemRemove { add { On("ItemRemove", value); } remove { Off("ItemRemove", value); } }
	}

	/// <summary>A finished search: the messages of the scope's folders matching the DASL filter (conditions
	/// `"schema" = 'value'`, `&lt;&gt;` or `LIKE '%x%'`, joined left to right by AND / OR).</summary>
	public class OutlookSearch : Search
	{
		readonly OutlookApplication app;
		readonly List<StoreMessage> results;
		public OutlookSearch(OutlookApplication app, string scope, string filter, bool subFolders, string tag)
		{
			this.app = app; Scope = scope; Filter = filter; SearchSubFolders = subFolders; Tag = tag;
			var names = scope.Split(',').Select(s => s.Trim().Trim('\'', '"')).ToList();
			var roots = app.Store.AllFolders().Where(f => names.Any(n => string.Equals(n, f.FolderPath, StringComparison.OrdinalIgnoreCase) || string.Equals(n, f.Name, StringComparison.OrdinalIgnoreCase)));
			lock (app.Store.Sync)
				results = roots.SelectMany(f => subFolders ? f.Descendants() : new[] { f }).Distinct().SelectMany(f => f.Messages).Where(m => Matches(m, filter)).ToList();
		}
		public string Tag { get; }
		public string Filter { get; }
		public string Scope { get; }
		public bool SearchSubFolders { get; }
		public Table GetTable() { return new OutlookTable(results); }

		internal static object Value(StoreMessage m, string column)
		{
			switch (column.ToLowerInvariant())
			{
				case "entryid": return m.EntryID;
				case "subject": case "urn:schemas:httpmail:subject": return m.Subject;
				case "messageclass": return m.MessageClass;
				case "creationtime": return m.CreationTime;
				case "lastmodificationtime": return m.LastModificationTime;
				case "urn:schemas:mailheader:thread-index": return m.GetProp(0x00710102);
			}
			return column.Contains("/mapi/") ? m.GetProperty(column) : null;
		}
		static bool Matches(StoreMessage m, string filter)
		{
			filter = Regex.Replace(filter.Trim(), "^@SQL=", "", RegexOptions.IgnoreCase);
			bool? result = null; string join = "AND";
			// Only conditions of these forms are read, and any text between them is skipped. NOT,
			// nested parentheses and other operators, which Outlook's DASL accepts, therefore have
			// no effect. A filter with no such condition matches nothing.
			foreach (Match c in Regex.Matches(filter, @"(?:^|\s+(AND|OR)\s+)\(?\s*""?([^""=<>]+?)""?\s*(=|<>|LIKE)\s*'((?:[^']|'')*)'\s*\)?", RegexOptions.IgnoreCase))
			{
				if (c.Groups[1].Success) join = c.Groups[1].Value.ToUpperInvariant();
				object v;
				try { v = Value(m, c.Groups[2].Value.Trim()); } catch (ArgumentException) { v = null; }
				string s = v is byte[] ? BitConverter.ToString((byte[])v).Replace("-", "") : Convert.ToString(v) ?? "", want = c.Groups[4].Value.Replace("''", "'");
				string op = c.Groups[3].Value.ToUpperInvariant();
				bool ok = op == "LIKE" ? Regex.IsMatch(s, "^" + Regex.Escape(want).Replace("%", ".*") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline)
					: string.Equals(s, want, StringComparison.OrdinalIgnoreCase) == (op == "=");
				result = result == null ? ok : join == "OR" ? result.Value || ok : result.Value && ok;
			}
			return result ?? false;
		}
	}
	public class OutlookTable : Table
	{
		readonly List<StoreMessage> rows;
		int pos;
		readonly OutlookColumns columns = new OutlookColumns();
		public OutlookTable(List<StoreMessage> rows) { this.rows = rows; foreach (var c in new[] { "EntryID", "Subject", "CreationTime", "LastModificationTime", "MessageClass" }) columns.Add(c); }
		public Columns Columns { get { return columns; } }
		public bool EndOfTable { get { return pos >= rows.Count; } }
		public Row GetNextRow() { return pos < rows.Count ? new OutlookRow(rows[pos++], columns) : null; }
		public int GetRowCount() { return rows.Count; }
		public void MoveToStart() { pos = 0; }
	}
	public class OutlookColumns : Columns
	{
		public readonly List<string> Names = new List<string>();
		public int Count { get { return Names.Count; } }
		public Column this[object Index] { get { return new OutlookColumn(Index is string ? (string)Index : Names[Convert.ToInt32(Index) - 1]); } }
		public Column Add(string Name) { Names.Add(Name); return new OutlookColumn(Name); }
	}
	public class OutlookColumn : Column { public OutlookColumn(string name) { Name = name; } public string Name { get; } }
	public class OutlookRow : Row
	{
		readonly StoreMessage m;
		readonly OutlookColumns columns;
		public OutlookRow(StoreMessage m, OutlookColumns columns) { this.m = m; this.columns = columns; }
		public dynamic this[object Index] { get { return Get(Index); } }
		object Get(object Index) { return OutlookSearch.Value(m, Index is string ? (string)Index : columns.Names[Convert.ToInt32(Index) - 1]); }
		public string BinaryToString(object Index) { object v = Get(Index); return v is byte[] ? BitConverter.ToString((byte[])v).Replace("-", "") : Convert.ToString(v); }
	}

	/// <summary>The pages that OptionsPagesAdd handlers added, with their titles, in order.</summary>
	public class OutlookPropertyPages : PropertyPages
	{
		public readonly List<KeyValuePair<object, string>> Pages = new List<KeyValuePair<object, string>>();
		public int Count { get { return Pages.Count; } }
		public void Add(object Page, string Title) { Pages.Add(new KeyValuePair<object, string>(Page, Title)); }
	}
}
