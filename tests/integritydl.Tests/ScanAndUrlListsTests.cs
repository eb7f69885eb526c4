/*
 * Tests the menus that lead a Form1 to other links. These are the scan of a fetched page for links
 * grouped by extension, the history, favourites and latest lists, and the Show all dialog they
 * share. Server builds a TestServer whose page.html mixes absolute, relative, root-relative,
 * quoted and unquoted links. It also serves small files under /dl/ for those links and for the
 * history entries. Menu handlers are called through TestUi.Call as a click would raise them.
 * Requested then searches the server's request log to prove that choosing an entry probed that
 * exact link.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace integritydl.Tests
{
    public class ScanAndUrlListsTests
    {
        /// <summary>
        /// {0} is filled with the server URL, so only a.zip is absolute. b.exe is relative, c.png
        /// is an img source, d.pdf is an unquoted href and e.doc carries a query string.
        /// </summary>
        const string page = "<a href=\"{0}dl/a.zip\">a</a> <a href='dl/b.exe'>b</a> <img src=\"/dl/c.png\"> <a href=/dl/d.pdf>d</a> <a href=\"/dl/e.doc?x=1\">e</a>";

        static TestServer Server()
        {
            TestServer server = new TestServer();
            // Served as text/html with the server URL put in, so the probed page has something to
            // scan.
            server.File("/page.html", Encoding.UTF8.GetBytes(string.Format(page, server.Url)), "text/html");
            foreach (string name in new[] { "a.zip", "b.exe", "c.png", "d.pdf", "e.doc", "h1.zip", "h2.exe" })
            {
                server.File("/dl/" + name, new byte[] { 1, 2, 3 });
            }
            return server;
        }

        static bool Requested(TestServer server, string path)
        {
            // Searches the request log while holding a lock on the list itself, as the history
            // test also does.
            lock (server.Requests)
            {
                return server.Requests.Any(r => r.Url.AbsolutePath == path);
            }
        }

        static void Probe(Form1 form1, string url)
        {
            TestUi.Get<TextBox>(form1, "tbURL").Text = url;
            TestUi.Call(form1, "btnRefresh_Click", null, EventArgs.Empty);
            // btnScan becoming visible marks a finished probe; the status text is the failure
            // message if it never does.
            Assert.True(TestUi.Pump(() => TestUi.Get<Button>(form1, "btnScan").Visible, 10000), TestUi.Get<Label>(form1, "lbStatusInfo").Text);
        }

        static void Idle(Form1 form1)
        {
            // inProgress, called with false, has to return false before the test goes on, so one
            // step's probe is over before the next one starts.
            Assert.True(TestUi.Pump(() => !(bool)TestUi.Call(form1, "inProgress", false), 10000));
        }

        static ToolStripMenuItem Menu(Form1 form1, string name)
        {
            return TestUi.Get<ToolStripMenuItem>(form1, name);
        }

        static void Choose(Form1 form1, string menu, ToolStripItem item)
        {
            // Raises the menu's item-clicked handler with the given item as the clicked one.
            TestUi.Call(form1, menu + "_DropDownItemClicked", Menu(form1, menu), new ToolStripItemClickedEventArgs(item));
        }

        static string ShowAll(int count)
        {
            // Builds the expected Show all label from the translated text and a count; for
            // example, ShowAll(4) gives that text followed by " [4]".
            return LangClass.getTextFromDict("ShowAllItems") + " [" + count + "]";
        }

        static void PickInShowAll(int index)
        {
            // Answers the first list only.
            bool answered = false;
            // Dialogs other than FormShowAllItems, and any list after the first, get their own
            // DialogResult back untouched.
            TestUi.AnswerDialogs(form =>
            {
                if (answered || !(form is FormShowAllItems))
                {
                    return form.DialogResult;
                }
                answered = true;
                // Selects the row at index and presses OK, so the dialog closes with that entry
                // chosen.
                form.Controls.Find("lvItems", true).OfType<ListView>().Single().Items[index].Selected = true;
                form.Controls.Find("btnOK", true).OfType<Button>().Single().PerformClick();
                return form.DialogResult;
            });
        }

        [Fact]
        public void ScanGroupsLinksByWhitelistedExtensionAndChoosingOneProbesIt()
        {
            using (TestServer server = Server())
            {
                TestUi.WithForm1(form1 =>
                {
                    Probe(form1, server.Url + "page.html");
                    TestUi.Call(form1, "btnScan_Click", null, EventArgs.Empty);
                    // scannedUrlMenu turns enabled once the scan has links to offer.
                    Assert.True(TestUi.Pump(() => Menu(form1, "scannedUrlMenu").Enabled, 10000), TestUi.Get<Label>(form1, "lbStatusInfo").Text);
                    TestUi.Call(form1, "scannedUrlMenu_DropDownOpening", Menu(form1, "scannedUrlMenu"), EventArgs.Empty);
                    ToolStripItemCollection items = Menu(form1, "scannedUrlMenu").DropDownItems;
                    Assert.Equal(string.Format(page, server.Url), Common.siteSource);
                    // Groups come sorted by extension, each with its count. e.doc goes to Others
                    // and c.png is left out entirely, so Show all counts 4 of the page's 5 links.
                    Assert.Equal(new[] { ".exe [1]", ".pdf [1]", ".zip [1]", LangClass.getTextFromDict("Others") + " [1]", "", ShowAll(4) }, items.Cast<ToolStripItem>().Select(i => i.Text).Take(6).ToArray());
                    // The Others entry keeps in Tag the absolute URL resolved from /dl/e.doc
                    // against the server, with its query string.
                    Assert.Equal(server.Url + "dl/e.doc?x=1", ((ToolStripMenuItem)items[3]).DropDownItems[0].Tag);
                    ((ToolStripMenuItem)items[0]).DropDownItems[0].PerformClick();
                    // The first group is .exe, whose only entry is b.exe, resolved from a relative
                    // href against the page URL.
                    Assert.True(TestUi.Pump(() => Requested(server, "/dl/b.exe"), 10000));
                    Idle(form1);
                    // The image link the scan left out is never requested.
                    Assert.False(Requested(server, "/dl/c.png"));

                    // Choosing a link cleared the kept source; Scan 2 parses it again for absolute links.
                    TestUi.Set(typeof(Common), "siteSource", string.Format(page, server.Url));
                    // Scan 2 is run as a urlMenu item click.
                    TestUi.Call(form1, "urlMenu_DropDownItemClicked", Menu(form1, "urlMenu"), new ToolStripItemClickedEventArgs(Menu(form1, "scan2Menu")));
                    // Only a.zip is written as an absolute URL in the page, so it is the single
                    // key Scan 2 finds.
                    Assert.Equal(new[] { server.Url + "dl/a.zip" }, TestUi.Get<System.Collections.Generic.Dictionary<string, string>>(form1, "allUrlFromSiteDict").Keys);
                    // Scan 2 empties the kept source when it is done.
                    Assert.Equal("", Common.siteSource);
                });
            }
        }

        [Fact]
        public void HistoryShowsIconsShowAllProbesAndAddPutsNewestIntoFavourites()
        {
            using (TestServer server = Server())
            {
                TestUi.WithForm1(form1 =>
                {
                    // A solid red icon lets the test read one pixel back after the base64 round
                    // trip through the stored entry.
                    Bitmap red = new Bitmap(16, 16);
                    using (Graphics g = Graphics.FromImage(red))
                    {
                        g.Clear(Color.Red);
                    }
                    // Both lists start empty so the menus show only what this test adds.
                    Properties.Settings.Default.urlStructList.Clear();
                    Properties.Settings.Default.favouritesList.Clear();
                    foreach (string name in new[] { "h1.zip", "h2.exe" })
                    {
                        // Each entry gets its own referer, so the request can prove which stored
                        // entry was used.
                        UrlStruct stored = new UrlStruct { fileUrl = server.Url + "dl/" + name, referer = server.Url + "ref-" + name, fileName = name, hashType = "2", bitmapBase64 = Common.BitmapToBase64String(red, ImageFormat.Png) };
                        Properties.Settings.Default.urlStructList.Add(Common.getStringFromUrlStruct(stored));
                    }
                    TestUi.Call(form1, "historyMenu_DropDownOpening", Menu(form1, "historyMenu"), EventArgs.Empty);
                    ToolStripItemCollection items = Menu(form1, "historyMenu").DropDownItems;
                    // h2 was added last but comes first: the history menu lists the newest entry
                    // at the top.
                    Assert.Equal(server.Url + "dl/h2.exe", items[0].Text);
                    Assert.Equal(server.Url + "dl/h1.zip", items[1].Text);
                    // The icon drawn in the menu decodes back to the same red.
                    Assert.Equal(Color.Red.ToArgb(), ((Bitmap)items[1].Image).GetPixel(8, 8).ToArgb());
                    Assert.Equal(ShowAll(2), items[3].Text);

                    // Index 1 picks h1, so the Show all list uses the same newest-first order as
                    // the menu.
                    PickInShowAll(1);
                    // The dialog handler is registered before the click, since the list opens from
                    // inside the menu handler.
                    Choose(form1, "historyMenu", items[3]);
                    Assert.True(TestUi.Pump(() => Requested(server, "/dl/h1.zip"), 10000));
                    lock (server.Requests)
                    {
                        // The request's referrer equals the stored referer, so choosing a history
                        // entry sends its referer along.
                        Assert.Equal(server.Url + "ref-h1.zip", server.Requests.Last(r => r.Url.AbsolutePath == "/dl/h1.zip").UrlReferrer.ToString());
                    }
                    // The chosen entry becomes the form's urlStruct.
                    Assert.Equal("h1.zip", TestUi.Get<UrlStruct>(form1, "urlStruct").fileName);

                    Idle(form1);
                    // urlStruct is set by hand so that add-to-favourites has a known link to
                    // store.
                    TestUi.Set(form1, "urlStruct", new UrlStruct { fileUrl = server.Url + "dl/h2.exe" });
                    TestUi.Call(form1, "urlMenu_DropDownOpening", Menu(form1, "urlMenu"), EventArgs.Empty);
                    // The menu's opening handler enables the add item for the current link.
                    Assert.True(Menu(form1, "addToFavouritesMenu").Enabled);
                    TestUi.Call(form1, "urlMenu_DropDownItemClicked", Menu(form1, "urlMenu"), new ToolStripItemClickedEventArgs(Menu(form1, "addToFavouritesMenu")));
                    TestUi.Call(form1, "favouritesMenu_DropDownOpening", Menu(form1, "favouritesMenu"), EventArgs.Empty);
                    items = Menu(form1, "favouritesMenu").DropDownItems;
                    // The favourites menu shows the added link, an empty-text item and Show all
                    // with a count of 1.
                    Assert.Equal(new[] { server.Url + "dl/h2.exe", "", ShowAll(1) }, items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                    Choose(form1, "favouritesMenu", items[0]);
                    // Choosing the favourite probes its link.
                    Assert.True(TestUi.Pump(() => Requested(server, "/dl/h2.exe"), 10000));
                    Idle(form1);
                });
            }
        }

        [Fact]
        public void LatestShowsTenNewestAndShowAllCountsEveryEntry()
        {
            using (TestServer server = Server())
            {
                TestUi.WithForm1(form1 =>
                {
                    Properties.Settings.Default.latestUrlList.Clear();
                    for (int i = 0; i < 12; i++)
                    {
                        // Twelve links are stored, l0 oldest and l11 newest; none of these files
                        // exists, so only the request itself is checked.
                        Properties.Settings.Default.latestUrlList.Add(server.Url + "dl/l" + i + ".zip");
                    }
                    TestUi.Call(form1, "latestMenu_DropDownOpening", Menu(form1, "latestMenu"), EventArgs.Empty);
                    ToolStripItemCollection items = Menu(form1, "latestMenu").DropDownItems;
                    // Ten links, an extra item and Show all make 12: items 0 to 9 run from l11
                    // down to l2.
                    Assert.Equal(12, items.Count);
                    Assert.Equal(server.Url + "dl/l11.zip", items[0].Text);
                    Assert.Equal(server.Url + "dl/l2.zip", items[9].Text);
                    // Show all counts all twelve entries, not just the ten shown.
                    Assert.Equal(ShowAll(12), items[11].Text);
                    // In the full newest-first list, index 11 is l0, the oldest entry and one the
                    // menu itself no longer shows.
                    PickInShowAll(11);
                    Choose(form1, "latestMenu", items[11]);
                    Assert.True(TestUi.Pump(() => Requested(server, "/dl/l0.zip"), 10000));
                    Idle(form1);
                });
            }
        }
    }
}
