/*
 * Drives Form1's others, view, user agent, referer, file name and timeout menus against a local
 * TestServer. It checks the messages, clipboard text, box contents and the requests the server
 * received. AnswerYes replies Yes to each message dialog, which copies what the dialog shows, and
 * keeps the texts. Probe sets a link and waits for the probe thread to end, and Click calls a
 * named menu handler with one item.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace integritydl.Tests
{
    public class OthersMenuTests
    {
        /// <summary>
        /// Needs no enabled download button, so a probe that fails, such as the timed-out one,
        /// still ends the wait.
        /// </summary>
        static void Probe(Form1 form1, string url)
        {
            TestUi.Get<TextBox>(form1, "tbURL").Text = url;
            TestUi.Call(form1, "btnRefresh_Click", null, System.EventArgs.Empty);
            Thread thread = TestUi.Get<Thread>(form1, "noBlockedUiThread");
            // The probe's status and buttons are posted to the form's thread as it ends.
            Assert.True(TestUi.Pump(() => !thread.IsAlive && TestUi.Get<Button>(form1, "btnRefresh").Enabled, 15000));
        }

        static void Click(Form1 form1, string handler, ToolStripItem item)
        {
            TestUi.Call(form1, handler, null, new ToolStripItemClickedEventArgs(item));
        }

        /// <summary>
        /// Answers every FormMessage with Yes and keeps its text.
        /// </summary>
        static List<string> AnswerYes()
        {
            List<string> texts = new List<string>();
            TestUi.AnswerDialogs(form =>
            {
                string text = form.Controls.Find("tbMessage", true).Single().Text;
                // A text seen before is not added again, so the list holds distinct messages in
                // the order they were first shown.
                if (!texts.Contains(text))
                {
                    texts.Add(text);
                }
                return DialogResult.Yes;
            });
            return texts;
        }

        [Fact]
        public void RedirectionsShowTheChainInOrderAndYesCopiesIt()
        {
            using (TestServer server = new TestServer())
            {
                // The chain runs from a to b, then to the file c.bin.
                server.Redirect("/a", server.Url + "b");
                server.Redirect("/b", server.Url + "c.bin");
                server.File("/c.bin", new byte[] { 1, 2, 3 });
                TestUi.WithForm1(form1 =>
                {
                    List<string> texts = AnswerYes();
                    Probe(form1, server.Url + "a");
                    Click(form1, "othersMenu_DropDownItemClicked", TestUi.Get<ToolStripMenuItem>(form1, "redirectionsMenu"));
                    Assert.True(TestUi.Pump(() => texts.Count == 1, 10000));
                    // Each hop is "n. address" followed by two line breaks; with server Url U, the
                    // first hop is "1. Ua".
                    string chain = string.Format("1. {0}a{1}{1}2. {0}b{1}{1}3. {0}c.bin{1}{1}", server.Url, System.Environment.NewLine);
                    // The message starts with the chain, while the clipboard gets the chain alone.
                    Assert.StartsWith(chain, texts[0]);
                    Assert.Equal(chain, Clipboard.GetText());
                });
            }
        }

        [Fact]
        public void RedirectionsResolveARelativeAddressAndEndWhereTheChainLoopsBack()
        {
            using (TestServer server = new TestServer())
            {
                server.Routes["/r"] = context =>
                {
                    context.Response.StatusCode = 302;
                    // A relative Location: "s" resolved against /r gives /s.
                    context.Response.Headers["Location"] = "s";
                };
                server.Redirect("/s", server.Url + "c.bin");
                server.File("/c.bin", new byte[] { 1 });
                TestUi.WithForm1(form1 =>
                {
                    List<string> texts = AnswerYes();
                    Probe(form1, server.Url + "r");
                    // The server now sends the chain back to its start.
                    server.Redirect("/s", server.Url + "r");
                    Click(form1, "othersMenu_DropDownItemClicked", TestUi.Get<ToolStripMenuItem>(form1, "redirectionsMenu"));
                    Assert.True(TestUi.Pump(() => texts.Count == 1, 10000));
                    // The chain is fetched again when the menu is used, so it shows the loop. It
                    // stops at the repeated /r, which is listed as entry 3 and followed by one
                    // more line break.
                    Assert.StartsWith(string.Format("1. {0}r{1}{1}2. {0}s{1}{1}3. {0}r{1}{1}{1}", server.Url, System.Environment.NewLine), texts[0]);
                });
            }
        }

        [Fact]
        public void ResponseHeadersAndShowDataListTheProbeAndYesCopiesThem()
        {
            using (TestServer server = new TestServer())
            {
                server.Routes["/h.bin"] = context =>
                {
                    // An extra header and a content type that the listings must show.
                    context.Response.Headers["X-Probe"] = "seen";
                    context.Response.ContentType = "application/x-test";
                    context.Response.ContentLength64 = 3;
                    context.Response.OutputStream.Write(new byte[] { 1, 2, 3 }, 0, 3);
                };
                TestUi.WithForm1(form1 =>
                {
                    List<string> texts = AnswerYes();
                    Probe(form1, server.Url + "h.bin");
                    Click(form1, "othersMenu_DropDownItemClicked", TestUi.Get<ToolStripMenuItem>(form1, "responseHeadersMenu"));
                    // texts[0] is the headers message and texts[1] the show data one, in the order
                    // they were shown.
                    Assert.Contains("X-Probe: seen", texts[0]);
                    Assert.Contains("X-Probe: seen", Clipboard.GetText());
                    Click(form1, "viewMenu_DropDownItemClicked", TestUi.Get<ToolStripMenuItem>(form1, "showDataMenu"));
                    Assert.Contains(server.Url + "h.bin", texts[1]);
                    Assert.Contains("application/x-test", texts[1]);
                    Assert.Contains("application/x-test", Clipboard.GetText());
                });
            }
        }

        [Fact]
        public void ChosenUserAgentIsShownAndSentByTheNextProbe()
        {
            using (TestServer server = new TestServer())
            {
                server.File("/u.bin", new byte[] { 1 });
                TestUi.WithForm1(form1 =>
                {
                    List<string> texts = AnswerYes();
                    ToolStripMenuItem menu = TestUi.Get<ToolStripMenuItem>(form1, "userAgentMenu");
                    // Menu position equals the enum value, so index 2 is Firefox.
                    Click(form1, "userAgentMenu_DropDownItemClicked", menu.DropDownItems[(int)UserAgentEnum.Firefox]);
                    // Choosing an agent shows its string in a message.
                    Assert.Equal(Common.UserAgentArray[(int)UserAgentEnum.Firefox], texts.Single());
                    Probe(form1, server.Url + "u.bin");
                    // The probe's last request carried that agent.
                    Assert.Equal(Common.UserAgentArray[(int)UserAgentEnum.Firefox], server.Requests.Last().UserAgent);
                    TestUi.Call(form1, "userAgentMenu_DropDownOpening", menu, System.EventArgs.Empty);
                    // Opening the menu checks the current choice.
                    Assert.True(((ToolStripMenuItem)menu.DropDownItems[(int)UserAgentEnum.Firefox]).Checked);
                });
            }
        }

        [Fact]
        public void RefererListsThePrefixesAndAChoiceProbesAgainWithIt()
        {
            using (TestServer server = new TestServer())
            {
                // A redirect across folders gives the referer menu prefixes of both addresses.
                server.Redirect("/dir/r", server.Url + "files/f.bin");
                server.File("/files/f.bin", new byte[] { 1 });
                TestUi.WithForm1(form1 =>
                {
                    Probe(form1, server.Url + "dir/r");
                    ToolStripMenuItem menu = TestUi.Get<ToolStripMenuItem>(form1, "refererMenu");
                    TestUi.Call(form1, "refererMenu_DropDownOpening", menu, System.EventArgs.Empty);
                    string root = server.Url.TrimEnd('/');
                    List<object> tags = menu.DropDownItems.Cast<ToolStripItem>().Select(item => item.Tag).ToList();
                    // Items with a null Tag are left out. The rest are every path prefix of the
                    // first link and of the redirect target, from the bare host up, then an item
                    // tagged true.
                    Assert.Equal(new object[] { root, root + "/dir", root + "/dir/r", root + "/files", root + "/files/f.bin", true }, tags.Where(tag => tag != null));
                    int count = server.Requests.Count;
                    // Item 1 is root/dir; choosing it starts a new probe on the probe thread.
                    Click(form1, "refererMenu_DropDownItemClicked", menu.DropDownItems[1]);
                    Thread thread = TestUi.Get<Thread>(form1, "noBlockedUiThread");
                    Assert.True(TestUi.Pump(() => !thread.IsAlive, 15000));
                    // Skip(count) passes over the earlier requests, so the first new one is
                    // checked for the chosen Referer.
                    Assert.Equal(root + "/dir", server.Requests.Skip(count).First().Headers["Referer"]);
                });
            }
        }

        [Fact]
        public void FileNameChoiceSetsTheFileNameBox()
        {
            using (TestServer server = new TestServer())
            {
                server.Routes["/n.bin"] = context =>
                {
                    // No body, only a filename in Content-Disposition, which the menu lists first;
                    // the link's last segment is offered as well.
                    context.Response.Headers["Content-Disposition"] = "attachment; filename=\"report.pdf\"";
                };
                TestUi.WithForm1(form1 =>
                {
                    Probe(form1, server.Url + "n.bin");
                    ToolStripMenuItem menu = TestUi.Get<ToolStripMenuItem>(form1, "filenameMenu");
                    TestUi.Call(form1, "filenameMenu_DropDownOpening", menu, System.EventArgs.Empty);
                    List<string> names = menu.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text).ToList();
                    Assert.Equal("report.pdf", names[0]);
                    Assert.Contains("n.bin", names);
                    Click(form1, "filenameMenu_DropDownItemClicked", menu.DropDownItems[names.IndexOf("n.bin")]);
                    Assert.Equal("n.bin", TestUi.Get<TextBox>(form1, "tbFileName").Text);
                });
            }
        }

        [Fact]
        public void OneSecondTimeoutEndsTheProbeOfASlowServer()
        {
            using (TestServer server = new TestServer())
            {
                server.Routes["/slow"] = context => Thread.Sleep(3000);
                TestUi.WithForm1(form1 =>
                {
                    // The first timeout item is chosen, and the server holds each request 3 s,
                    // longer than that timeout, so the status reports a time-out.
                    Click(form1, "timeoutMenu_DropDownItemClicked", TestUi.Get<ToolStripMenuItem>(form1, "timeoutMenu").DropDownItems[0]);
                    Probe(form1, server.Url + "slow");
                    Assert.Contains("timed out", TestUi.Get<Label>(form1, "lbStatusInfo").Text);
                });
            }
        }
    }
}
