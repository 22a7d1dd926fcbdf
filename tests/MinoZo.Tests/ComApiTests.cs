using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;
using Xunit.Abstractions;

namespace MinoZo.Tests
{
    /// <summary>The COM API: another program using COMAddIns("PribeDex.Connect").Object.</summary>
    [Collection("Addin")]
    public class ComApiTests : IDisposable
    {
        private readonly AddinFixture _f;
        private readonly RegisteredDriver _d;
        /// <summary>
        /// The fixture is shared across the collection, so each test's state is undone in Dispose.
        /// </summary>
        public ComApiTests(AddinFixture f, ITestOutputHelper o) { _f = f; _d = new RegisteredDriver(f, o); }
        public void Dispose() { _d.CleanUp(); }

        [Fact]
        public void VersionAndTestCallAnswerTheCaller()
        {
            Assert.Contains("PribeDexVersion => " + typeof(Connect).Assembly.GetName().Version, _d.Run("api PribeDexVersion"));
            Assert.Contains("text: Called from outside PribeDex", _d.Run("api TestCall"));
            Assert.Contains("TestCall => (void)", _d.Run("press OK") + _f.Host.TakeOutput());
        }

        /// <summary>TestFireEvent raises the send-registered event, and reports false when nobody listens; TestFireEvent2
        /// raises the event its index names with "index:id", and nothing for an index outside the five.</summary>
        [Theory]
        [InlineData("TestFireEvent", true, "True", "MinoZoSendRegisteredEvent 0:Test fire MinoZo Event")]
        [InlineData("TestFireEvent", false, "False", null)]
        [InlineData("TestFireEvent2 0 id0", true, "True", "MinoZoSendRegisteredEvent 0:id0")]
        [InlineData("TestFireEvent2 1 id1", true, "True", "MinoZoMAPISendEvent 1:id1")]
        [InlineData("TestFireEvent2 2 id2", true, "True", "MinoZoSentItemsAddEvent 2:id2")]
        [InlineData("TestFireEvent2 3 id3", true, "True", "MinoZoSentProcessingStartedEvent 3:id3")]
        [InlineData("TestFireEvent2 4 id4", true, "True", "MinoZoSentProcessingFinishedEvent 4:id4")]
        [InlineData("TestFireEvent2 5 id5", true, "False", null)]
        public void TestEventsReachSubscribers(string call, bool subscribe, string result, string expected)
        {
            var com = _d.ComObject();
            var got = new List<string>();
            var handlers = new List<Tuple<EventInfo, Delegate>>();
            // The handler is built from an Action<object, EventArgs>, which works only while every
            // event's handler type takes a sender and an EventArgs. The sender's text is the
            // "index:id" the assertions expect.
            if (subscribe)
                foreach (EventInfo e in typeof(MinoZoUtilities).GetEvents())
                {
                    // The name is copied into a local so that each handler records its own event's
                    // name.
                    string name = e.Name;
                    Action<object, EventArgs> a = (s, ea) => got.Add(name + " " + s);
                    Delegate d = Delegate.CreateDelegate(e.EventHandlerType, a.Target, a.Method);
                    e.AddEventHandler(com, d);
                    handlers.Add(Tuple.Create(e, d));
                }
            try
            {
                // This row's answer is checked before the list of raised events, so a wrong return
                // value fails first.
                Assert.Contains(" => " + result, _d.Run("api " + call));
                Assert.Equal(expected == null ? new string[0] : new[] { expected }, got);
            }
            finally { foreach (var h in handlers) h.Item1.RemoveEventHandler(com, h.Item2); }
        }

        /// <summary>The API's error returns: a caller name is required, and the item must be one the add-in can find.</summary>
        [Theory]
        [InlineData("SendItemRegistered unknown-entry-id \"\" OtherProgram", "SendItemRegistered => False")]
        [InlineData("SendItemRegistered {entry} \"\" \"\"", "SendItemRegistered => False")]
        [InlineData("SendItemRegisteredExtended unknown-entry-id \"\" OtherProgram {}", "{\"ErrorMessage\":\"No Wrapped Inspectors\",\"Success\":false}")]
        [InlineData("SendItemRegisteredExtended {entry} \"\" \"\" {}", "{\"ErrorMessage\":\"Caller name is empty\",\"Success\":false}")]
        [InlineData("SendItemRegisteredExtended {entry} \"\" OtherProgram not-json", "\"Success\":false")]
        public void SendApiRejectsMissingCallerAndUnknownItems(string call, string answer)
        {
            _d.LogOn();
            _d.Run("compose to=a@external.org;subject=Api error;body=Hi");
            // The mail is saved so that it has an EntryID the API call can look up.
            string entry = _f.Host.OnUi(() => { var m = ((OfficeStandIn.OutlookInspector)_f.Host.App.ActiveInspector()).Mail; m.Save(); return m.EntryID; });
            // Delivered wraps the call to prove that the rejected call sent nothing.
            var sent = _f.Delivered(() => Assert.Contains(answer, _d.Run("api " + call.Replace("{entry}", entry))));
            Assert.Empty(sent);
            Assert.Contains("no dialog open", _d.Dialog());
        }

        /// <summary>Another program sends the open item registered through the API: with options it goes out registered or
        /// unmarked as they say, with no dialog; without them SendOptionsFull asks first. The call reports success.</summary>
        [Theory]
        [InlineData("SendItemRegisteredExtended {entry} \"\" OtherProgram {\"SendMarked\":true}", "1", "{\"ErrorMessage\":\"\",\"Success\":true}")]
        [InlineData("SendItemRegisteredExtended {entry} \"\" OtherProgram {\"SendMarked\":false}", "2", "{\"ErrorMessage\":\"\",\"Success\":true}")]
        [InlineData("SendItemRegistered {entry} \"\" OtherProgram", "1", "SendItemRegistered => True")]
        public void ApiSendsTheItemRegisteredAndReportsSuccess(string call, string type, string answer)
        {
            _d.LogOn();
            _d.Run("compose to=a@external.org;subject=Api send;body=Hi");
            string entry = _f.Host.OnUi(() => { var m = ((OfficeStandIn.OutlookInspector)_f.Host.App.ActiveInspector()).Mail; m.Save(); return m.EntryID; });
            string text = "";
            var sent = new List<OfficeStandIn.StoreMessage>();
            // Data Shield is turned off here, so its domain warnings cannot add dialogs to this
            // flow.
            RegisteredDriver.With(new object[] { "DataShieldEnabled", false }, () => sent = _f.Delivered(() =>
            {
                text = _d.Run("api " + call.Replace("{entry}", entry));
                if (_d.Dialog().Contains("MinoZo ONE for Outlook")) text += _d.PressAndConfirm("Send");
                // Polls up to 50 times at 100 ms, about 5 seconds, for the " => " line that
                // reports the call's return.
                for (int i = 0; i < 50 && !text.Contains(" => "); i++) { System.Threading.Thread.Sleep(100); text += _f.Host.TakeOutput(); }
            }));
            Assert.Contains(answer, text);
            var m = Assert.Single(sent);
            // The recipient is rewritten to the original address with ".minozo.com" appended.
            Assert.Equal("a@external.org.minozo.com", Assert.Single(m.Recipients).Address);
            // Registration type "1" is registered and "2" is unmarked.
            Assert.Contains(string.Format(RegisteredDriver.Resource("XPostRegistrationType"), type), AddinFixture.RegData(m));
            Assert.Contains("no dialog open", _d.Dialog());
        }
    }
}
