using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;

namespace MinoZo.Tests
{
    [Collection("Addin")]
    public class ESignSideNoteTests : IDisposable
    {
        private readonly AddinFixture _f;
        private readonly SendDriver _d;
        private readonly string _doc;
        public ESignSideNoteTests(AddinFixture f, ITestOutputHelper o)
        {
            _f = f; _d = new SendDriver(f, o);
            _doc = Path.Combine(f.DataDir, "contract.docx");
            // The attachment only needs a .docx name; its content is plain text.
            File.WriteAllText(_doc, "contract");
        }
        public void Dispose() { _d.CleanUp(); }

        [Theory]
        [InlineData("ePaper", false, "hand", null)]
        [InlineData("One-Click", true, "email", null)]
        [InlineData("SmartTags", false, "hand", "X-MinoZo-Smart-Tags")]
        public void ESignMethodAndSequentialGoIntoTheRegistrationData(string method, bool sequential, string esign, string extra)
        {
            var sent = _f.Delivered(() =>
            {
                _d.ComposeAndClick("to=bob@example.org;cc=dave@example.org;subject=Please sign;body=See attached;attach=" + _doc);
                _d.Run("press eSign");
                _d.Run("press " + method);
                // The sequential header is expected to be "true" only when the box was checked,
                // and absent otherwise.
                if (sequential) _d.Run("press checkBoxESignSequential");
                _d.Press("Send");
            });
            string reg = AddinFixture.RegData(Assert.Single(sent));
            Assert.Equal(esign, SendDriver.Header(reg, "X-MinoZo-ESign"));
            Assert.Equal(sequential ? "true" : null, SendDriver.Header(reg, "X-MinoZo-Sign-Sequential"));
            if (extra != null) Assert.Equal("true", SendDriver.Header(reg, extra));
        }

        [Fact]
        public void ESignWithoutOfficeOrPdfAttachmentWarnsAndSendsNothing()
        {
            // With this setting on, pressing Send without a document shows the warning and nothing
            // goes out.
            using (_d.Settings("eSignOffNeedsAttachment", true))
            {
                string text = null;
                var sent = _f.Delivered(() =>
                {
                    _d.ComposeAndClick("to=bob@example.org;subject=Please sign;body=No document");
                    _d.Run("press eSign");
                    _d.Run("press ePaper");
                    text = _d.Press("Send");
                });
                Assert.Contains("eSign needs at least one attachment", text);
                Assert.Empty(sent);
            }
        }

        [Fact]
        public void ESignOnlyWithoutOfficeOrPdfAttachmentWarnsAndSendsNoCopy()
        {
            // Even with BCC to an archive address set, the refused send must produce no copy.
            using (_d.Settings("eSignOffOnlyEnabled", true, "eSignOffOnlyService", "HandSign", "eSignOffNeedsAttachment", true,
                "BccSender", true, "BccAddress", "archive@example.org"))
            {
                string text = null;
                var sent = _f.Delivered(() =>
                {
                    text = _d.ComposeAndClick("to=bob@example.org;subject=Sign only;body=No document");
                    _d.Press("OK");
                });
                Assert.Contains("eSign needs at least one attachment", text);
                Assert.Empty(sent);
            }
        }

        [Fact]
        public void ApiESignOptionSendsHandSign()
        {
            _d.LogOn();
            var sent = _f.Delivered(() =>
            {
                _d.Run("compose to=carol@example.org;subject=API sign;body=x;attach=" + _doc);
                // SendMarked and ESign with no method given are expected to come out as "hand".
                _d.SendFromApi(new SendRegisteredOptions { SendMarked = true, ESign = true });
                _d.Settle();
            });
            Assert.Equal("hand", SendDriver.Header(AddinFixture.RegData(Assert.Single(sent)), "X-MinoZo-ESign"));
        }

        [Fact]
        public void DrawnSignatureIsSavedAndEmbedded()
        {
            string last = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MinoZo", "LastSignature.png");
            var sent = _f.Delivered(() =>
            {
                _d.ComposeAndClick("to=bob@example.org;subject=Signed;body=Hello");
                _f.Host.OnUi(() =>
                {
                    var pad = _f.Host.TopDialog().Controls.Find("pictureBoxSignaturePad", true).Single();
                    // OnMouseDown, OnMouseMove and OnMouseUp are protected members of Control, so
                    // they are raised through reflection. The stroke runs from (5,5) to (60,30)
                    // with the left button held.
                    Raise(pad, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    Raise(pad, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 60, 30, 0));
                    Raise(pad, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 60, 30, 0));
                    return 0;
                });
                _d.Run("press Add");
                _d.Press("Send");
            });
            var m = Assert.Single(sent);
            var png = Assert.Single(m.Attachments, a => a.FileName.EndsWith(".png"));
            Assert.Equal("image/png", png.MimeTag);
            Assert.Contains("<img src=\"cid:" + png.ContentID + "\"", m.HTMLBody);
            Assert.True(File.Exists(last), last);
        }

        private static void Raise(Control c, string method, EventArgs e)
        {
            // Only non-public instance methods are looked up, which covers the protected On*
            // handlers.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SideNoteGoesToTheCheckedRecipientsAndIntoTheSentCopyWhenStored(bool store)
        {
            using (_d.Settings("StoreSideNote", store))
            using (_f.HoldSweeps())
            {
                var sent = _f.Delivered(() =>
                {
                    _d.ComposeAndClick("to=bob@example.org;subject=With note " + store + ";body=Hello");
                    _d.Run("press SideNote");
                    _d.Run("press To");
                    _d.Run("type textBoxSideNote Note: numbers, dates and totals are final");
                    _d.Press("Send");
                });
                string reg = AddinFixture.RegData(Assert.Single(sent));
                // In the header the note's ':' is written as "&o;" and ',' as "&c;", the result is
                // Base64 of the UTF-8 bytes, and the recipient field ("To") comes first.
                Assert.Equal("To;" + Convert.ToBase64String(Encoding.UTF8.GetBytes("Note&o; numbers&c; dates and totals are final")), SendDriver.Header(reg, "X-MinoZo-SideNote-To"));
                // The stored copy waits among Sent Items' hidden items until the sweep shows it.
                lock (_f.Host.Store.Sync)
                    Assert.Equal(store, _f.Host.Store.SentItems.Messages.Concat(_f.Host.Store.SentItems.HiddenMessages)
                        .Any(x => x.Subject == "With note " + store && x.HTMLBody.Contains("Note: numbers, dates and totals are final")));
            }
        }

        [Fact]
        public void EmptySideNoteIsRefused()
        {
            string text = null;
            var sent = _f.Delivered(() =>
            {
                _d.ComposeAndClick("to=bob@example.org;subject=Empty note;body=Hello");
                _d.Run("press SideNote");
                _d.Run("press To");
                // No note text was typed, so the dialog refuses to send.
                text = _d.Press("Send");
            });
            Assert.Contains("Please enter the SideNote text.", text);
            Assert.Empty(sent);
        }

        [Fact]
        public void DisappearingInkSendsItsTextViewsAndTime()
        {
            // The views and time settings pass straight into their headers as "3" and "45".
            using (_d.Settings("DisappearingInkViews", 3, "DisappearingInkViewTime", 45))
            {
                var sent = _f.Delivered(() =>
                {
                    _d.ComposeAndClick("to=bob@example.org;subject=Ink;body=Hello");
                    _d.Run("press Disappearing Ink");
                    _d.Run("press To");
                    _d.Run("type textBoxDisappearingInk Gone soon");
                    _d.Press("Send");
                });
                string reg = AddinFixture.RegData(Assert.Single(sent));
                Assert.Equal("True", SendDriver.Header(reg, "X-MinoZo-Disappearing-Ink"));
                Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes("Gone soon")), SendDriver.Header(reg, "X-MinoZo-Disappearing-Ink-Custom-Text"));
                Assert.Equal("3", SendDriver.Header(reg, "X-MinoZo-Disappearing-Ink-Views"));
                Assert.Equal("45", SendDriver.Header(reg, "X-MinoZo-Disappearing-Ink-View-Duration"));
            }
        }
    }
}
