using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using OfficeStandIn;
using Xunit;
using Xunit.Abstractions;

namespace MinoZo.Tests
{
	/// <summary>The timer's start-up work and sweeps, and sorting mail as it arrives in the Inbox.</summary>
	[Collection("Addin")]
	public class SweepAndInboxTests : IDisposable
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		/// <summary>
		/// The settings provider is found by name; its properties are static, hence the null
		/// targets below.
		/// </summary>
		static readonly Type Settings = typeof(Connect).Assembly.GetType("MinoZo.MinoZoSettingsProvider");
		readonly AddinFixture _f;
		/// <summary>In the subject of every message a test puts into the store; Dispose takes them out again.</summary>
		readonly string _tag = Guid.NewGuid().ToString("N").Substring(0, 8);
		readonly RegisteredDriver _d;
		public SweepAndInboxTests(AddinFixture f, ITestOutputHelper o) { _f = f; _d = new RegisteredDriver(f, o); }
		public void Dispose()
		{
			_d.CleanUp();
			List<StoreMessage> mine;
			// Hidden messages are searched too. The list is copied under the lock and removed from
			// outside it.
			lock (_f.Host.Store.Sync) mine = _f.Host.Store.AllFolders().SelectMany(f => f.Messages.Concat(f.HiddenMessages)).Where(m => m.Subject.Contains(_tag)).ToList();
			// A message with no folder is skipped.
			foreach (var m in mine) m.Folder?.Remove(m);
		}

		static object Setting(string name) { return Settings.GetProperty(name, Any).GetValue(null); }
		static void Setting(string name, object value)
		{
			Settings.GetProperty(name, Any).SetValue(null, value);
			// Saved straight away, so a later reload sees the restored value.
			Settings.GetMethod("Save", Any).Invoke(null, null);
		}
		static string Decoded(string setting)
		{
			// These settings are stored encoded; the add-in's own decoder reads them back.
			return (string)typeof(Connect).Assembly.GetType("MinoZo.Utilities").GetMethod("GetDecodedString", Any).Invoke(null, new[] { Setting(setting) });
		}
		static readonly PropertyInfo Handler = typeof(Connect).GetProperty("IncomingItemsHandler", Any);
		object Field(string name) { return _f.Host.OnUi(() => typeof(Connect).GetField(name, Any).GetValue(_f.Host.AddIn)); }
		static void Wait(Func<bool> done, int seconds = 20)
		{
			// Returns silently on timeout; callers assert afterwards.
			for (var end = DateTime.Now.AddSeconds(seconds); !done() && DateTime.Now < end;) Thread.Sleep(100);
		}
		/// <summary>Waits until the timer's first tick is over (the Inbox handler is hooked then).</summary>
		void AfterFirstTick() { Wait(() => !(bool)Field("_startup")); }
		/// <summary>The next tick runs the start-up work again, as the first one does, with a new start-up worker.</summary>
		void RearmFirstTick()
		{
			AfterFirstTick();
			// With no worker and _startup set again, the next tick redoes the start-up work with a
			// new worker.
			_f.Host.OnUi(() => { typeof(Connect).GetField("_worker", Any).SetValue(_f.Host.AddIn, null); typeof(Connect).GetField("_startup", Any).SetValue(_f.Host.AddIn, true); return 0; });
		}

		/// <summary>Receives an .eml built here; the subject is made unique so the message can be found.</summary>
		string Receive(string from, string subject, string headers = "", string body = "Hello")
		{
			// For example "Sorting" becomes "Sorting 1a2b3c4d 9f0e": the class tag plus four more
			// random characters.
			subject += " " + _tag + Guid.NewGuid().ToString("N").Substring(0, 4);
			// Colons are dropped because subjects such as "Receipt for: offer" go into the file
			// name.
			string path = Path.Combine(_f.DataDir, subject.Replace(' ', '_').Replace(":", "") + ".eml");
			// Headers end with CRLF, and a blank line separates them from the body.
			File.WriteAllText(path, "From: " + from + "\r\nTo: test.user@example.com\r\nSubject: " + subject + "\r\n" + headers
				+ "Date: Sun, 13 Dec 2026 10:00:00 +0000\r\nContent-Type: text/plain; charset=utf-8\r\n\r\n" + body + "\r\n");
			Assert.Contains("received into Inbox", _f.Run("receive " + path));
			return subject;
		}
		/// <summary>The Inbox subfolder holding the message, "" for the Inbox itself, null when it is in neither.</summary>
		string FolderOf(string subject)
		{
			var inbox = _f.Host.Store.Inbox;
			lock (_f.Host.Store.Sync)
			{
				if (inbox.Messages.Any(m => m.Subject == subject)) return "";
				// Only direct subfolders of the Inbox are searched.
				return inbox.SubFolders.FirstOrDefault(f => f.Messages.Any(m => m.Subject == subject))?.Name;
			}
		}

		/// <summary>The Sent Items messages of a registered send (visible, hidden) whose subject starts with subject.</summary>
		Tuple<List<StoreMessage>, List<StoreMessage>> SentItems(string subject)
		{
			lock (_f.Host.Store.Sync)
				return Tuple.Create(_f.Host.Store.SentItems.Messages.Where(m => m.Subject.StartsWith(subject)).ToList(),
					_f.Host.Store.SentItems.HiddenMessages.Where(m => m.Subject.StartsWith(subject)).ToList());
		}
		/// <summary>The periodic pass: the tick that counts to 20 signals the worker; waits until its sweep is over.</summary>
		void PeriodicPass()
		{
			// The next tick counts the counter to 20; the wait that follows ends once any tick has
			// changed it.
			_f.Host.OnUi(() => { typeof(Connect).GetField("_sentItemsScanCounter", Any).SetValue(_f.Host.AddIn, 19); return 0; });
			Wait(() => (int)Field("_sentItemsScanCounter") != 19);
			Wait(() => !(bool)Field("_inSweeper"));
		}

		[Fact]
		public void StartupSweepSortsInboxAndEachPassLeavesOneRegisteredSentCopy()
		{
			string seal = (string)Setting("DigitalSealAddress"), account = (string)Setting("UserAccount");
			try
			{
				AfterFirstTick();
				// Mail already in the Inbox when the sweep runs: the arrival handler must not sort it first.
				_f.Host.OnUi(() => { ((IDisposable)Handler.GetValue(_f.Host.AddIn))?.Dispose(); Handler.SetValue(_f.Host.AddIn, null); return 0; });
				Receive("admin@minozo.com", "Your account", "", "Welcome.\r\nRPAuth: 1111111111222222222233333333334444444444\r\nRPAccount: acct-14\r\nThanks");
				string[] receipts = { Receive("receipts@minozo.com", "Receipt for: offer"), Receive("receipts@minozo.com", "Receipt for: order") };
				string activity = Receive("notifications@minozo.com", "Activity", "X-MinoZo-Report-Type: green\r\n");
				string subject = "Registered offer " + _tag;
				_d.LogOn();
				// The send runs with DataShieldEnabled off.
				RegisteredDriver.With(new object[] { "DataShieldEnabled", false }, () =>
				{
					_d.Run("compose to=bob@example.org;subject=" + subject + ";body=Hi");
					_d.Run("click MinoZoSendRegistered inspector");
					Assert.Single(_f.Delivered(() => _d.PressAndConfirm("Send")));
				});
				// The start-up work runs again, now with the mail above already in the Inbox.
				RearmFirstTick();
				AfterFirstTick();
				Assert.Equal(new[] { "LanmeLio Receipts", "LanmeLio Receipts" }, receipts.Select(FolderOf));
				Assert.Equal("LanmeLio Activities", FolderOf(activity));
				Assert.Equal("1111111111222222222233333333334444444444", Decoded("DigitalSealAddress"));
				Assert.Equal("acct-14", Decoded("UserAccount"));
				Assert.NotNull(_f.Host.OnUi(() => Handler.GetValue(_f.Host.AddIn)));
				Wait(() => SentItems(subject).Item1.Count == 1 && SentItems(subject).Item2.Count == 0);
				// Two periodic passes each must leave exactly one rebuilt copy and no hidden one,
				// so a pass never duplicates or drops it.
				for (int pass = 0; pass < 2; pass++)
				{
					var sent = SentItems(subject);
					var rebuilt = Assert.Single(sent.Item1);
					Assert.Equal(subject + " - MinoZo Registered", rebuilt.Subject);
					Assert.Equal("bob@example.org", rebuilt.Recipients.Single().Address);
					Assert.Empty(rebuilt.Attachments);
					Assert.Empty(sent.Item2);
					PeriodicPass();
				}
			}
			finally
			{
				// The acknowledgement mail overwrote both settings, so they are restored here.
				Setting("DigitalSealAddress", seal);
				Setting("UserAccount", account);
			}
		}

		[Fact]
		public void OfflineFirstTickShowsOfflineDialogUntilDontShowIsChecked()
		{
			var ns = (OutlookNameSpace)_f.Host.App.GetNamespace("MAPI");
			bool show = (bool)Setting("ShowOfflineDialog");
			try
			{
				Setting("ShowOfflineDialog", true);
				ns.Offline = true;
				RearmFirstTick();
				string dialog = "";
				// The last dialog text is kept for the checks below.
				Wait(() => (dialog = _f.Run("dialog")).Contains("(modal)"));
				Assert.Contains("checkbox \"Don't show this again\" [ ]", dialog);
				_f.Run("press OK");
				AfterFirstTick();
				// OK alone leaves the setting on.
				Assert.True((bool)Setting("ShowOfflineDialog"));
				RearmFirstTick();
				Wait(() => _f.Run("dialog").Contains("(modal)"));
				_f.Run("press Don't show this again");
				_f.Run("press OK");
				AfterFirstTick();
				Assert.False((bool)Setting("ShowOfflineDialog"));
				RearmFirstTick();
				AfterFirstTick();
				Assert.Contains("no dialog open", _f.Run("dialog"));
			}
			finally
			{
				ns.Offline = false;
				var globals = typeof(Connect).GetProperty("Globals", Any).GetValue(null);
				// The add-in's own OutlookOffline flag is cleared as well as the namespace's.
				globals.GetType().GetProperty("OutlookOffline", Any).SetValue(globals, false);
				Setting("ShowOfflineDialog", show);
			}
		}

		[Fact]
		public void QueuedDraftsAreDeletedOneATick()
		{
			AfterFirstTick();
			var drafts = _f.Host.Store.Drafts;
			var a = new StoreMessage(_f.Host.Store) { Subject = "draft a " + _tag };
			var b = new StoreMessage(_f.Host.Store) { Subject = "draft b " + _tag };
			drafts.Add(a);
			drafts.Add(b);
			var queue = typeof(Connect).GetMethod("AddItemToDeleteList", Any);
			_f.Host.OnUi(() => { queue.Invoke(_f.Host.AddIn, new object[] { a.EntryID }); queue.Invoke(_f.Host.AddIn, new object[] { b.EntryID }); return 0; });
			Func<int> left = () => { lock (_f.Host.Store.Sync) return drafts.Messages.Count(m => m == a || m == b); };
			Wait(() => left() < 2);
			// After the first deletion exactly one draft is left: one per tick, not both at once.
			Assert.Equal(1, left());
			Wait(() => left() == 0);
			Assert.Equal(0, left());
		}

		[Fact]
		public void AcknowledgementMailArrivingIsReadIntoSettings()
		{
			string seal = (string)Setting("DigitalSealAddress"), account = (string)Setting("UserAccount");
			try
			{
				AfterFirstTick();
				// Only the value is taken from the RPAuth line; the trailing " more" is not part
				// of it, and the mail stays in the Inbox.
				string subject = Receive("acknowledge@minozo.com", "Digital seal authorised", "", "Your seal.\r\nRPAuth: abcdefghij0123456789abcdefghij0123456789 more\r\nRPAccount: acct-15\r\n");
				Assert.Equal("abcdefghij0123456789abcdefghij0123456789", Decoded("DigitalSealAddress"));
				Assert.Equal("acct-15", Decoded("UserAccount"));
				Assert.Equal("", FolderOf(subject));
			}
			finally
			{
				Setting("DigitalSealAddress", seal);
				Setting("UserAccount", account);
			}
		}

		/// <summary>Arriving mail by sender and report-type header (defaults: receipts, contracts and green/yellow
		/// activities have folders; red activities stay).</summary>
		[Theory]
		[InlineData("receipts@minozo.com", "", "LanmeLio Receipts")]
		[InlineData("documents@rsign.com", "", "LanmeLio Contracts")]
		[InlineData("notifications@minozo.com", "X-MinoZo-Report-Type: green\r\n", "LanmeLio Activities")]
		[InlineData("notifications@minozo.com", "X-MinoZo-Report-Type: yellow\r\n", "LanmeLio Activities")]
		[InlineData("notifications@minozo.com", "X-MinoZo-Report-Type: red\r\n", "")]
		[InlineData("friend@example.org", "", "")]
		public void ArrivingMailIsSortedByKind(string from, string headers, string folder)
		{
			AfterFirstTick();
			Assert.Equal(folder, FolderOf(Receive(from, "Sorting", headers)));
		}
	}
}
