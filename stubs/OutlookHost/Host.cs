// Stands in for Outlook as the add-in's host: loads MinoZo.Connect into the Office stand-in's Application, loads its
// ribbons and calls the callbacks their XML names (by reflection, as Office does by name), and carries out the typed
// commands (compose, click, get, send, reply, forward, receive, options, list, open, show, select, offline, api,
// events, quit), printing what
// Outlook would show.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Extensibility;
using Microsoft.Office.Interop.Outlook;
using OfficeStandIn;

namespace OutlookHost
{
	public class Host
	{
		public const string ExplorerRibbon = "Microsoft.Outlook.Explorer", ComposeRibbon = "Microsoft.Outlook.Mail.Compose", ReadRibbon = "Microsoft.Outlook.Mail.Read";
		public static readonly string[] RibbonIds = { ExplorerRibbon, ComposeRibbon, ReadRibbon };
		public const string Usage =
			"commands: compose to=..;cc=..;subject=..;body=..;attach=path1|path2 | click <controlId> [explorer|inspector] | get <controlId> [explorer|inspector]\n" +
			"  | send | reply [explorer|inspector] | forward [explorer|inspector] | receive <file.eml> | options | list <folder> (Inbox, Drafts, Outbox,\n" +
			"  Sent Items, Deleted Items or a subfolder path like Inbox/Receipts) | open <n> / show <n> (the listed item: its window / its headers,\n" +
			"  body and attachments) | select <n> (in the Inbox) | offline on|off | api <method> [args] | events (print the COM object's events)\n" +
			"  | help | quit\n" +
			"the add-in's dialogs: dialog (show the topmost window) | press <button/checkbox/radio/tree node/label text or name> | type <field name> <text>\n" +
			"  | close (the dialog; with none open, the current mail window, as its close button does)";

		readonly StringBuilder output = new StringBuilder();
		Control ui;
		public OutlookApplication App { get; private set; }
		public MailStore Store { get { return App?.Store; } }
		public MinoZo.Connect AddIn { get; private set; }
		public Dictionary<string, Ribbon> Ribbons { get; } = new Dictionary<string, Ribbon>();
		public string DataDir { get; private set; }
		public bool Started { get; private set; }
		public bool Stopped { get; private set; }

		/// <summary>Text printed since the last call (command results and what happened in between, e.g. mail delivered by the timer).</summary>
		public string TakeOutput() { lock (output) { var s = output.ToString(); output.Clear(); return s; } }
		public void Print(string line) { lock (output) output.Append(line).Append('\n'); }

		/// <summary>Runs f on the UI thread when the host has one (Control.Invoke), else on the caller's thread.</summary>
		public T OnUi<T>(Func<T> f) { return ui != null && ui.InvokeRequired ? (T)ui.Invoke(f) : f(); }

		/// <summary>Creates a hidden form on the current (UI) thread for marshalling; call before Start, on the thread that runs the message loop.</summary>
		public Form CreateUiForm()
		{
			var f = new Form { ShowInTaskbar = false, Text = "OutlookHost" };
			var h = f.Handle;
			ui = f;
			return f;
		}

		/// <summary>Starts a host with its own STA thread running the WinForms message loop (for in-process use, e.g. tests).
		/// Returns when the start is done (Started) or a dialog the add-in opened waits for the user; the start's text is left for TakeOutput.</summary>
		public static Host StartOnUiThread(string dataDir, string outboxDir = null)
		{
			var host = new Host();
			var ready = new ManualResetEvent(false);
			var done = new ManualResetEvent(false);
			var t = new Thread(() =>
			{
				host.CreateUiForm();
				ready.Set();
				string text = host.Start(dataDir, outboxDir);
				lock (host.output) host.output.Insert(0, text);
				done.Set();
				System.Windows.Forms.Application.Run();
			}) { IsBackground = true, Name = "OutlookHost UI" };
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
			ready.WaitOne();
			while (!done.WaitOne(200))
				if (host.OnUi(host.TopDialog) != null) { host.OnUi(() => { host.Poll(); return 0; }); break; }
			return host;
		}

		/// <summary>Outlook starting with the add-in: store and Application (explorer on the Inbox), OnConnection, GetCustomUI
		/// for each ribbon, OnStartupComplete, then the main window shows (explorer ribbon's onLoad and callbacks; an inspector
		/// ribbon's onLoad comes with the first window of its kind). Returns the printed text.</summary>
		public string Start(string dataDir, string outboxDir = null, string userName = "Test User", string userAddress = "test.user@example.com")
		{
			return OnUi(() =>
			{
				DataDir = Path.GetFullPath(dataDir);
				outboxDir = Path.GetFullPath(outboxDir ?? Path.Combine(DataDir, "outbox"));
				Directory.CreateDirectory(outboxDir);
				var store = new MailStore(outboxDir, userName, userAddress, Path.Combine(DataDir, "temp"));
				store.MessageTransmitted += (m, path) => Print("delivered: \"" + m.Subject + "\" to " + Recipients(m) + " -> " + path);
				App = new OutlookApplication(store);
				Print("Outlook " + App.Version + " started; user " + userName + " <" + userAddress + ">; outbox " + outboxDir);
				Array custom = new object[0];
				Call("new Connect", () => AddIn = new MinoZo.Connect());
				if (AddIn == null) return TakeOutput();
				Call("OnConnection", () => ((IDTExtensibility2)AddIn).OnConnection(App, ext_ConnectMode.ext_cm_Startup, App.AddIn, ref custom));
				foreach (var id in RibbonIds)
				{
					string xml = Call("GetCustomUI(" + id + ")", () => AddIn.GetCustomUI(id));
					Ribbon r;
					try { r = new Ribbon(id, xml); }
					catch (System.Exception e) { Print("! custom UI XML for " + id + " is not valid: " + e.Message); r = new Ribbon(id, ""); }
					Ribbons[id] = r;
					Print("ribbon " + id + ": " + (r.IsEmpty ? "no custom UI" : string.Join(", ", r.Items.Select(i => i.Key))));
				}
				Call("OnStartupComplete", () => AddIn.OnStartupComplete(ref custom));
				var explorer = (OutlookExplorer)App.ActiveExplorer();
				if (explorer != null)
				{
					explorer.Activate();
					Print("explorer: " + explorer.Caption);
					LoadRibbon(ExplorerRibbon);
					ShowRibbon(ExplorerRibbon, explorer);
				}
				string log = LogFile();
				if (log != null) Print("add-in log: " + log);
				Started = true;
				return TakeOutput();
			});
		}

		/// <summary>Outlook closing: OnBeginShutdown, OnDisconnection(HostShutdown), then the windows close and Quit is raised.</summary>
		public string Quit()
		{
			return OnUi(() => { Shutdown(); return TakeOutput(); });
		}
		void Shutdown()
		{
			if (Stopped || AddIn == null) return;
			Stopped = true;
			Array custom = new object[0];
			Call("OnBeginShutdown", () => AddIn.OnBeginShutdown(ref custom));
			Call("OnDisconnection", () => AddIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom));
			Call("Application.Quit", () => App.Quit());
			Print("Outlook closed");
		}

		/// <summary>Carries out one command line (see Usage) and returns the printed text; blocks while a dialog it opened waits for the user.</summary>
		public string Execute(string commandLine)
		{
			return OnUi(() => { Dispatch(commandLine); return TakeOutput(); });
		}

		/// <summary>Carries out one command line on the UI thread and returns when it is done or when it has opened a dialog
		/// that waits for the user (the rest of its text comes with TakeOutput later); dialogs can then be operated by commands.</summary>
		public string Run(string commandLine)
		{
			if (ui == null || !ui.InvokeRequired) return Execute(commandLine);
			// Outlook takes the next command once it has started and the earlier ones are done, unless a dialog waits for
			// the user (the dialog commands are for that).
			if (!Regex.IsMatch(commandLine ?? "", @"^\s*(dialog|press|type|close|help)\b", RegexOptions.IgnoreCase))
				WaitUntil(() => (Started || Stopped) && pending.All(p => p.IsCompleted), null);
			var before = OnUi(TopDialog);
			var done = ui.BeginInvoke(new System.Action(() => Dispatch(commandLine)));
			lock (pending) { pending.RemoveAll(p => p.IsCompleted); if (!WaitUntil(() => done.IsCompleted, before)) pending.Add(done); }
			return TakeOutput();
		}
		readonly List<IAsyncResult> pending = new List<IAsyncResult>();
		/// <summary>Waits until done() or until a modal dialog other than `before` is open (reported; returns false).</summary>
		bool WaitUntil(Func<bool> done, Form before)
		{
			while (!done())
			{
				var d = OnUi(TopDialog);
				if (d != null && d != before) { OnUi(() => { Poll(); return 0; }); return false; }
				Thread.Sleep(100);
			}
			return true;
		}

		void Dispatch(string line)
		{
			try { DispatchCore((line ?? "").Trim()); }
			catch (System.Exception e) { Print("! " + Unwrap(e)); }
		}
		void DispatchCore(string line)
		{
			if (line == "") return;
			int sp = line.IndexOf(' ');
			string cmd = (sp < 0 ? line : line.Substring(0, sp)).ToLowerInvariant(), rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
			var args = Args(rest);
			if (cmd == "help") { Print(Usage); return; }
			if (cmd == "quit") { Shutdown(); return; }
			switch (cmd)
			{
				case "dialog": var w = TopWindow(); if (w == null) Print("no dialog open"); else DescribeWindow(w); return;
				case "press": Press(rest); return;
				case "type": TypeText(Arg(args, 0, "control name"), sp < 0 ? "" : Regex.Replace(rest, @"^""[^""]*""\s*|^\S+\s*", "")); return;
				case "close": var c = TopWindow(); if (c != null) { c.Close(); Print("closed \"" + c.Text + "\""); } else if (Started && !Stopped) CloseInspector(); else Print("no dialog open"); return;
			}
			if (!Started || Stopped) { Print(Stopped ? "Outlook is not running" : "Outlook is still starting"); return; }
			switch (cmd)
			{
				case "compose": Compose(rest); break;
				case "click": Click(Arg(args, 0, "control id"), args.ElementAtOrDefault(1)); break;
				case "get": Get(Arg(args, 0, "control id"), args.ElementAtOrDefault(1)); break;
				case "send": Send(); break;
				case "reply": case "forward": Respond(cmd == "reply" ? "Reply" : "Forward", args.ElementAtOrDefault(0)); break;
				case "receive": Receive(rest); break;
				case "options": Options(); break;
				case "list": List(rest); break;
				case "open": var o = Listed(Arg(args, 0, "item number")); if (o != null) Open(App.Mail(o)); break;
				case "show": var m = Listed(Arg(args, 0, "item number")); if (m != null) DescribeItem(m, true); break;
				case "offline": Offline(Arg(args, 0, "on or off")); break;
				case "events": Events(); break;
				case "select": Select(int.Parse(Arg(args, 0, "item number"))); break;
				case "api": Api(Arg(args, 0, "method"), args.Skip(1).ToArray()); break;
				default: Print("unknown command: " + cmd); Print(Usage); break;
			}
		}

		static string Arg(List<string> args, int i, string what) { if (args.Count <= i) throw new ArgumentException("missing " + what); return args[i]; }
		/// <summary>Words, with "double quotes" around one containing spaces ("" is an empty argument).</summary>
		static List<string> Args(string s) { return Regex.Matches(s, "\"([^\"]*)\"|(\\S+)").Cast<Match>().Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToList(); }

		// ---- windows and ribbons

		OutlookInspector CurrentInspector { get { return App.ActiveInspector() as OutlookInspector; } }

		/// <summary>The ribbon and the window (explorer or inspector) a control is looked for in.</summary>
		bool Resolve(string id, string where, out Ribbon ribbon, out RibbonItem item, out object context)
		{
			ribbon = null; item = null; context = null;
			where = (where ?? "").ToLowerInvariant();
			if (where != "" && where != "explorer" && where != "inspector") { Print("context must be explorer or inspector"); return false; }
			var insp = CurrentInspector;
			if (where == "explorer" || (where == "" && (Ribbons[ExplorerRibbon].Find(id) != null || insp == null)))
			{
				ribbon = Ribbons[ExplorerRibbon]; context = App.ActiveExplorer();
				if (context == null) { Print("no explorer open"); return false; }
			}
			else
			{
				if (insp == null) { Print("no inspector open"); return false; }
				ribbon = Ribbons[InspectorRibbonId(insp)]; context = insp;
			}
			item = ribbon.Find(id);
			if (item == null) { Print(id + ": not in the " + ribbon.RibbonId + " ribbon"); return false; }
			return true;
		}
		static string InspectorRibbonId(OutlookInspector insp) { return insp.Mail.Sent ? ReadRibbon : ComposeRibbon; }
		static string Where(object context) { return context is Inspector ? "inspector" : "explorer"; }

		/// <summary>What Office shows of a control: the getX callbacks the XML names, or the XML's own attributes, else the defaults.</summary>
		void Describe(RibbonItem item, object context)
		{
			var c = new RibbonControl(item.Key, context, item.Tag);
			var sb = new StringBuilder(item.Key + " [" + Where(context) + "]:");
			if (item.Attr("getLabel") != null || item.Attr("label") != null)
				sb.Append(" label=\"" + (item.Attr("getLabel") != null ? Invoke(item.Attr("getLabel"), c) : item.Attr("label")) + "\"");
			sb.Append(" visible=" + Flag(item, "Visible", c) + " enabled=" + Flag(item, "Enabled", c));
			if (item.Attr("getSupertip") != null) sb.Append(" supertip=\"" + Invoke(item.Attr("getSupertip"), c) + "\"");
			if (item.Attr("getImage") != null) sb.Append(" image=" + (Invoke(item.Attr("getImage"), c) != null ? "yes" : "none"));
			Print(sb.ToString());
		}
		string Flag(RibbonItem item, string name, RibbonControl c)
		{
			if (item.Attr("get" + name) != null) { var v = Invoke(item.Attr("get" + name), c); return v == null ? "(no answer)" : v.ToString(); }
			return item.Attr(name.ToLowerInvariant()) ?? "True";
		}
		/// <summary>The first window of a kind loads its ribbon: onLoad gets that ribbon's IRibbonUI.</summary>
		void LoadRibbon(string ribbonId)
		{
			var r = Ribbons[ribbonId];
			if (r.IsEmpty || r.UI != null) return;
			r.UI = new RibbonUI(r.RibbonId, id => Print("ribbon " + id + " invalidated"));
			if (r.OnLoad != null) Invoke(r.OnLoad, r.UI);
		}
		void ShowRibbon(string ribbonId, object context)
		{
			foreach (var item in Ribbons[ribbonId].Items.Where(i => !i.IsRepurposed)) Describe(item, context);
		}

		/// <summary>Calls the add-in's callback by name (as Office does through IDispatch); prints and swallows what it throws.</summary>
		object Invoke(string callback, params object[] args)
		{
			var m = AddIn.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(x => string.Equals(x.Name, callback, StringComparison.OrdinalIgnoreCase) && x.GetParameters().Length == args.Length);
			if (m == null) { Print("! callback " + callback + " not found on " + AddIn.GetType().FullName); return null; }
			try { return m.Invoke(AddIn, args); }
			catch (System.Exception e) { Print("! " + callback + " threw " + Unwrap(e)); return null; }
		}

		void Get(string id, string where)
		{
			Ribbon r; RibbonItem item; object ctx;
			if (Resolve(id, where, out r, out item, out ctx)) Describe(item, ctx);
		}

		void Click(string id, string where)
		{
			Ribbon r; RibbonItem item; object ctx;
			if (!Resolve(id, where, out r, out item, out ctx)) return;
			string action = item.Attr("onAction");
			if (action == null) { Print(id + ": has no onAction"); return; }
			var c = new RibbonControl(item.Key, ctx, item.Tag);
			if (item.IsRepurposed)
			{
				var a = new object[] { c, false };
				Invoke(action, a);
				Print(id + " [" + Where(ctx) + "]: " + (Convert.ToBoolean(a[1]) ? "cancelled" : "not cancelled"));
			}
			else
			{
				Invoke(action, c);
				Print(id + " [" + Where(ctx) + "]: clicked");
			}
		}

		/// <summary>A new mail window: creates the item, fills it and Display()s it (NewInspector), then its ribbon shows.</summary>
		void Compose(string spec)
		{
			var mail = (OutlookMail)App.CreateItem(OlItemType.olMailItem);
			foreach (var part in Regex.Split(spec, @";(?=\s*(?:to|cc|subject|body|attach)\s*=)", RegexOptions.IgnoreCase))
			{
				int eq = part.IndexOf('=');
				if (eq < 0) { if (part.Trim() != "") Print("ignored: " + part); continue; }
				string key = part.Substring(0, eq).Trim().ToLowerInvariant(), value = part.Substring(eq + 1).Trim();
				switch (key)
				{
					case "to": mail.To = value; break;
					case "cc": mail.CC = value; break;
					case "subject": mail.Subject = value; break;
					case "body": mail.Body = value.Replace("\\n", "\r\n"); break;
					case "attach": foreach (var p in value.Split('|').Where(x => x.Trim() != "")) mail.Attachments.Add(Path.GetFullPath(p.Trim()), 1, 1, Path.GetFileName(p.Trim())); break;
					default: Print("ignored: " + part); break;
				}
			}
			Open(mail);
		}
		void Open(OutlookMail mail)
		{
			mail.Display(false);
			var insp = mail.OpenInspector;
			if (insp == null) { Print("the window did not open"); return; }
			Print("inspector: " + insp.Caption);
			LoadRibbon(InspectorRibbonId(insp));
			ShowRibbon(InspectorRibbonId(insp), insp);
		}

		/// <summary>The Send button of the current inspector: item Send, Application.ItemSend, then the transport unless cancelled.</summary>
		void Send()
		{
			var insp = CurrentInspector;
			if (insp == null) { Print("no inspector open"); return; }
			var mail = insp.Mail;
			// Outlook's Send button commits the window's item to the store (Drafts) before the item's Send event.
			try { if (mail.EntryID == "") mail.Save(); mail.Send(); }
			catch (System.Exception e) { Print("not sent: " + Unwrap(e).Message); return; }
			Print(mail.Sent ? "sent" : "cancelled" + (insp.IsOpen ? "" : " (window closed)"));
		}

		/// <summary>The mail window's close button: the item's Close, then the window's (the add-in's clean-up runs); changes are not saved.</summary>
		void CloseInspector()
		{
			var insp = CurrentInspector;
			if (insp == null) { Print("no dialog or mail window open"); return; }
			string caption = insp.Caption;
			insp.Close(OlInspectorClose.olDiscard);
			Print(insp.IsOpen ? "the window \"" + caption + "\" stays open (the close was cancelled)" : "closed the window \"" + caption + "\"");
		}

		/// <summary>Work offline (File, Work Offline): the namespace's Offline.</summary>
		void Offline(string onOff)
		{
			if (onOff != "on" && onOff != "off") { Print("offline on|off"); return; }
			((OutlookNameSpace)App.GetNamespace("MAPI")).Offline = onOff == "on";
			Print("Outlook is " + (onOff == "on" ? "offline" : "online"));
		}

		/// <summary>Reply/Forward: the repurposed command's callback first; unless it cancels, Outlook's own action opens the response.</summary>
		void Respond(string verb, string where)
		{
			OutlookMail item = null;
			object ctx;
			if ((where ?? "explorer").ToLowerInvariant() == "inspector")
			{
				var insp = CurrentInspector;
				if (insp == null) { Print("no inspector open"); return; }
				item = insp.Mail; ctx = insp;
			}
			else
			{
				var e = App.ActiveExplorer();
				if (e == null || e.Selection.Count == 0) { Print("nothing selected"); return; }
				item = e.Selection[1] as OutlookMail; ctx = e;
				if (item == null) { Print("the selection is not a mail item"); return; }
			}
			var ribbon = Ribbons[ctx is Inspector ? InspectorRibbonId((OutlookInspector)ctx) : ExplorerRibbon];
			var cmd = ribbon.Items.FirstOrDefault(i => i.IsRepurposed && i.IdMso == verb);
			if (cmd != null)
			{
				var a = new object[] { new RibbonControl(verb, ctx, cmd.Tag), false };
				Invoke(cmd.Attr("onAction"), a);
				if (Convert.ToBoolean(a[1])) { Print(verb + ": cancelled"); return; }
			}
			var response = (OutlookMail)(verb == "Reply" ? item.Reply() : item.Forward());
			if (response == null) { Print(verb + ": cancelled by the item's " + verb + " event"); return; }
			Open(response);
		}

		void Receive(string path)
		{
			path = path.Trim().Trim('"');
			if (!File.Exists(path)) { Print("no such file: " + path); return; }
			var m = App.Receive(Path.GetFullPath(path)).Message;
			Print("received into Inbox: \"" + m.Subject + "\" from " + m.SenderEmailAddress + " (" + m.EntryID + ")");
		}

		void Options()
		{
			var pages = App.ShowOptionsPages();
			if (pages.Count == 0) Print("options: no pages added");
			foreach (var p in pages.Pages) Print("options page: \"" + p.Value + "\" (" + (p.Key == null ? "null" : p.Key.GetType().FullName) + ")");
		}

		void Select(int n)
		{
			var e = (OutlookExplorer)App.ActiveExplorer();
			if (e == null) { Print("no explorer open"); return; }
			List<StoreMessage> inbox;
			lock (Store.Sync) inbox = Store.Inbox.Messages.ToList();
			if (n < 1 || n > inbox.Count) { Print("the Inbox has " + inbox.Count + " item(s)"); return; }
			e.CurrentFolder = App.Folder(Store.Inbox);
			e.Select(inbox[n - 1]);
			Print("selected: \"" + inbox[n - 1].Subject + "\"");
		}

		StoreFolder FindFolder(string path)
		{
			StoreFolder f = Store.Root;
			foreach (var name in path.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries))
				if ((f = f.GetFolder(name.Trim())) == null) return null;
			return f == Store.Root ? null : f;
		}

		/// <summary>A folder's items as Outlook lists them: subject, sender, recipients with their types, headers, attachments.</summary>
		void List(string path)
		{
			var f = FindFolder(path.Trim().Trim('"'));
			if (f == null) { Print("no folder " + path + "; folders: " + string.Join(", ", Store.AllFolders().Where(x => x != Store.Root).Select(x => x.FolderPath.Substring(Store.Root.FolderPath.Length + 1)))); return; }
			List<StoreMessage> items; int hidden;
			lock (Store.Sync) { items = f.Messages.ToList(); hidden = f.HiddenMessages.Count; }
			Print(f.Name + ": " + items.Count + " item(s)" + (hidden > 0 ? " (+" + hidden + " hidden)" : "") + (f.SubFolders.Count > 0 ? "; subfolders: " + string.Join(", ", f.SubFolders.Select(x => x.Name)) : ""));
			listed = items;
			foreach (var m in items) DescribeItem(m, false);
		}
		List<StoreMessage> listed;
		/// <summary>Item n of the last list (the Inbox when nothing was listed).</summary>
		StoreMessage Listed(string n)
		{
			if (listed == null) lock (Store.Sync) listed = Store.Inbox.Messages.ToList();
			int i;
			if (!int.TryParse(n, out i) || i < 1 || i > listed.Count) { Print("the last list has " + listed.Count + " item(s)"); return null; }
			if (listed[i - 1].Folder == null) { Print("item " + i + " is no longer in the store"); return null; }
			return listed[i - 1];
		}
		/// <summary>A listed item as Outlook shows it: subject, sender, recipients with their types, headers, attachments (and its body).</summary>
		void DescribeItem(StoreMessage m, bool withBody)
		{
			Print((listed.IndexOf(m) + 1) + ". \"" + m.Subject + "\"" + (m.Sent ? "" : " (unsent)") + (m.UnRead ? " (unread)" : "") + " entry id " + m.EntryID);
			if (!string.IsNullOrEmpty(m.SenderEmailAddress)) Print("   from: " + m.SenderName + " <" + m.SenderEmailAddress + ">");
			foreach (var r in m.Recipients) Print("   " + (r.Type == 1 ? "To" : r.Type == 2 ? "CC" : r.Type == 3 ? "BCC" : "type " + r.Type) + ": " + (r.Name == r.Address || r.Name == "" ? r.Address : r.Name + " <" + r.Address + ">"));
			var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (var h in Mime.Unfold(m.TransportHeaders)) { seen.Add(h.Key + ":" + h.Value); Print("   header " + h.Key + ": " + h.Value); }
			foreach (var p in m.Props.ToList())
			{
				var name = Store.GetNameFromID(p.Key);
				if (name != null && name[0] == MailStore.PS_INTERNET_HEADERS && p.Value != null && !name[1].StartsWith("#") && seen.Add(name[1] + ":" + p.Value))
					Print("   header " + name[1] + ": " + p.Value);
			}
			foreach (var a in m.Attachments) Print("   attachment: " + a.FileName + (a.DisplayName != a.FileName ? " (\"" + a.DisplayName + "\")" : "") + ", " + a.Size + " bytes");
			if (withBody) Print("   body:\n" + Regex.Replace((m.Body ?? "").Replace("\r\n", "\n").TrimEnd(), "^", "   | ", RegexOptions.Multiline));
		}

		/// <summary>The add-in's COM object as another program gets it, COMAddIns("PribeDex.Connect").Object; null (reported) when unset.</summary>
		object ComObject()
		{
			object index = App.AddIn.ProgId;
			var obj = App.COMAddIns.Item(ref index).Object;
			if (obj == null) Print("COMAddIns(\"" + App.AddIn.ProgId + "\").Object is null");
			return obj;
		}

		/// <summary>Another program using the add-in's COM object: COMAddIns("PribeDex.Connect").Object, method called by name.</summary>
		void Api(string method, string[] args)
		{
			var obj = ComObject();
			if (obj == null) return;
			var m = obj.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(x => string.Equals(x.Name, method, StringComparison.OrdinalIgnoreCase) && x.GetParameters().Length == args.Length);
			if (m == null) { Print("no method " + method + " with " + args.Length + " argument(s) on " + obj.GetType().FullName); return; }
			var values = m.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType)).ToArray();
			try
			{
				var result = m.Invoke(obj, values);
				Print(m.Name + " => " + (m.ReturnType == typeof(void) ? "(void)" : result == null ? "null" : result.ToString()));
			}
			catch (System.Exception e) { Print("! " + m.Name + " threw " + Unwrap(e)); }
		}

		bool subscribed;
		/// <summary>Another program subscribing to the COM object's events: each one is printed as it is raised ("index:id").</summary>
		void Events()
		{
			var obj = ComObject();
			if (obj == null) return;
			if (subscribed) { Print("already subscribed"); return; }
			foreach (var e in obj.GetType().GetEvents())
			{
				string name = e.Name;
				Action<object, EventArgs> a = (sender, args) => Print("event " + name + ": " + sender);
				e.AddEventHandler(obj, Delegate.CreateDelegate(e.EventHandlerType, a.Target, a.Method));
				Print("subscribed to " + name);
			}
			subscribed = true;
		}

		// ---- the add-in's dialogs: real windows; they are reported (nobody sees them under xvfb) and can be operated by commands

		Form announced;
		IEnumerable<Form> Windows() { return System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f != ui && f.Visible).ToList(); }
		Form TopWindow() { return Windows().LastOrDefault(); }
		/// <summary>The topmost modal dialog (the add-in's ShowDialog or a MessageBox), if any; UI thread.</summary>
		public Form TopDialog() { return Windows().LastOrDefault(f => f.Modal); }
		/// <summary>Reports a newly opened modal dialog; call on the UI thread now and then (the console program's timer does).</summary>
		public void Poll()
		{
			var d = TopDialog();
			if (d != null && d != announced) { Print("dialog opened (waiting for the user; see help):"); DescribeWindow(d); }
			announced = d;
		}
		static IEnumerable<Control> All(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))); }
		static string Plain(string s) { return (s ?? "").Replace("&&", "\u0001").Replace("&", "").Replace("\u0001", "&").Replace("\r", " ").Replace("\n", " ").Trim(); }
		void DescribeWindow(Form f)
		{
			Print("window \"" + f.Text + "\"" + (f.Modal ? " (modal)" : ""));
			var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as string;
			if (text != null) Print("   text: " + Plain(text));
			foreach (var c in All(f).Where(x => x.Visible))
			{
				if (c is Button) Print("   button \"" + Plain(c.Text) + "\"" + (c.Enabled ? "" : " (disabled)"));
				else if (c is CheckBox) Print("   checkbox \"" + Plain(c.Text) + "\" " + (((CheckBox)c).Checked ? "[x]" : "[ ]") + (c.Enabled ? "" : " (disabled)"));
				else if (c is RadioButton) Print("   radio \"" + Plain(c.Text) + "\" " + (((RadioButton)c).Checked ? "(o)" : "( )") + (c.Enabled ? "" : " (disabled)"));
				else if (c is TextBoxBase || c is ComboBox) Print("   field " + c.Name + " = \"" + (c is TextBox && ((TextBox)c).PasswordChar != '\0' || c is TextBox && ((TextBox)c).UseSystemPasswordChar ? new string('*', c.Text.Length) : c.Text) + "\"");
				else if (c is LinkLabel) Print("   link \"" + Plain(c.Text) + "\"" + (c.Enabled ? "" : " (disabled)"));
				else if (c is Label && Plain(c.Text) != "") Print("   text: " + Plain(c.Text));
				else if (c is TreeView) Print("   tree: " + string.Join(" | ", Nodes(((TreeView)c).Nodes).Select(n => Plain(n.Text) + (n.IsSelected ? " (selected)" : ""))));
			}
		}
		Control Find(string what, Func<Control, bool> kind)
		{
			var w = TopWindow();
			if (w == null) { Print("no dialog open"); return null; }
			var c = All(w).Where(x => x.Visible && kind(x)).OrderBy(x => x is ButtonBase ? 0 : 1).FirstOrDefault(x => string.Equals(Plain(x.Text), what.Trim(), StringComparison.OrdinalIgnoreCase) || x.Name == what.Trim());
			if (c == null) Print("no \"" + what + "\" in \"" + w.Text + "\"");
			return c;
		}
		static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) { return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes))); }
		/// <summary>Clicks a button, toggles a checkbox or selects a radio button of the topmost window, by its text or name;
		/// failing those, selects a tree node (a page of an options tree) or clicks a (link) label or picture (by name), as the add-in's forms use these as links.</summary>
		void Press(string what)
		{
			var w = TopWindow();
			var node = w == null ? null : All(w).OfType<TreeView>().Where(t => t.Visible).SelectMany(t => Nodes(t.Nodes)).FirstOrDefault(n => string.Equals(Plain(n.Text), what.Trim('"').Trim(), StringComparison.OrdinalIgnoreCase));
			if (node != null && !All(w).Any(x => x.Visible && x is ButtonBase && string.Equals(Plain(x.Text), what.Trim('"').Trim(), StringComparison.OrdinalIgnoreCase)))
			{ node.TreeView.SelectedNode = node; Print("selected \"" + Plain(node.Text) + "\""); return; }
			var c = Find(what.Trim('"'), x => x is ButtonBase || x is Label || x is PictureBox);
			if (c == null) return;
			if (!c.Enabled) { Print("\"" + what + "\" is disabled"); return; }
			Print("pressed \"" + Plain(c.Text) + "\"");
			// A mouse click: a checkbox toggles and a radio button checks itself (AutoCheck), then Click is raised.
			if (c is Button) ((Button)c).PerformClick();
			else typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
		}
		void TypeText(string name, string text)
		{
			var c = Find(name, x => x is TextBoxBase || x is ComboBox);
			if (c != null) { c.Text = text.Trim('"'); Print(c.Name + " = \"" + c.Text + "\""); }
		}

		// ---- helpers

		static string Recipients(StoreMessage m) { return string.Join(", ", m.Recipients.Select(r => r.Address == "" ? r.Name : r.Address)); }
		static System.Exception Unwrap(System.Exception e) { while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException; return e; }
		void Call(string what, System.Action a) { try { a(); } catch (System.Exception e) { Print("! " + what + " threw " + Unwrap(e)); } }
		T Call<T>(string what, Func<T> f) { try { return f(); } catch (System.Exception e) { Print("! " + what + " threw " + Unwrap(e)); return default(T); } }

		/// <summary>The add-in's log file (its Logger's GetLogFilePathAndName), when it has one.</summary>
		static string LogFile()
		{
			try
			{
				var p = typeof(MinoZo.Connect).Assembly.GetType("MinoZo.Logger")?.GetProperty("GetLogFilePathAndName", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
				var s = p?.GetValue(null) as string;
				return string.IsNullOrEmpty(s) ? null : s;
			}
			catch { return null; }
		}
	}
}
