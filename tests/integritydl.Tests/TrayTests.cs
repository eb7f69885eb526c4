/*
 * Drives Form1's tray, window, About, activation, trial and Network Info behaviour by calling its
 * private handlers through TestUi's reflection helpers inside TestUi.WithForm1, which runs each
 * body on the shared UI thread with freshly reset settings. Modal dialogs that the handlers open
 * are read and closed by TestUi.AnswerDialogs timers. Values those callbacks capture are asserted
 * after WithForm1 returns. Settings are changed directly on Properties.Settings.Default, and the
 * trial and key state kept in ClassKey is rechecked through its static members.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Xunit;

namespace integritydl.Tests
{
    /// <summary>
    /// Tray and window, About and activation, the trial, Network Info.
    /// </summary>
    public class TrayTests
    {
        /// <summary>
        /// A single left-button click at (0, 0), passed as the event arguments whenever a tray
        /// click is simulated.
        /// </summary>
        static readonly MouseEventArgs leftClick = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

        /// <summary>
        /// Searches the form's whole control tree. Single throws when the name matches no control
        /// or more than one, so a missing or duplicated dialog control fails the test.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void TrayClickHidesAndShowsTheWindow()
        {
            TestUi.WithForm1(form1 =>
            {
                object notifyIcon = TestUi.Get<object>(form1, "notifyIcon1");
                // The handler is invoked directly with the notify icon as sender. The same click
                // toggles the window, so the first call hides it and the second shows it again in
                // normal state.
                TestUi.Call(form1, "notifyIcon1_MouseClick", notifyIcon, leftClick);
                Assert.False(form1.Visible);
                TestUi.Call(form1, "notifyIcon1_MouseClick", notifyIcon, leftClick);
                Assert.True(form1.Visible);
                Assert.Equal(FormWindowState.Normal, form1.WindowState);
            });
        }

        [Fact]
        public void HideEscAndTheCloseBoxHideToTheTray()
        {
            TestUi.WithForm1(form1 =>
            {
                // Three ways to hide: the Hide menu item, Escape through ProcessDialogKey, and the
                // close box with hideOnClose set. The form is shown again between them so each
                // step starts visible.
                TestUi.Call(form1, "hideIconMenu_Click", null, EventArgs.Empty);
                Assert.False(form1.Visible);
                form1.Show();
                TestUi.Call(form1, "ProcessDialogKey", Keys.Escape);
                Assert.False(form1.Visible);
                form1.Show();
                Properties.Settings.Default.hideOnClose = true;
                // With hideOnClose true, Close must leave the form hidden and undisposed, so the
                // close becomes a hide.
                form1.Close();
                Assert.False(form1.Visible);
                Assert.False(form1.IsDisposed);
            });
        }

        [Fact]
        public void ExitSavesTheWindowThatTheNextStartRestores()
        {
            // Declared outside the body so the stored values outlive the first form's disposal.
            Properties.Settings saved = null;
            TestUi.WithForm1(form1 =>
            {
                form1.Location = new Point(123, 77);
                form1.Size = new Size(850, 520);
                ToolStripItem exit = TestUi.Get<ToolStripItem>(form1, "exitCtxMenu");
                // Clicking Exit disposes the form. A new Settings instance then loads what was
                // stored, so the asserts check the persisted values.
                TestUi.Call(form1, "ctxMenuStripNotifyIcon_ItemClicked", null, new ToolStripItemClickedEventArgs(exit));
                Assert.True(form1.IsDisposed);
                saved = new Properties.Settings();
            });
            Assert.Equal(new Point(123, 77), saved.formPosition);
            Assert.Equal(new Size(850, 520), saved.formSize);
            TestUi.WithForm1(form1 =>
            {
                Assert.Equal(new Point(123, 77), form1.Location);
                Assert.Equal(new Size(850, 520), form1.Size);
            }, () =>
            {
                // WithForm1 resets the settings first, so the stored values are copied back here.
                // This before action runs ahead of Form1's constructor, which reads them.
                Properties.Settings.Default.formPosition = saved.formPosition;
                Properties.Settings.Default.formSize = saved.formSize;
                Properties.Settings.Default.prevAllScreenPosition = saved.prevAllScreenPosition;
                Properties.Settings.Default.prevAllScreenSize = saved.prevAllScreenSize;
            });
        }

        [Fact]
        public void AutostartCountsDownInTheTitleAndHides()
        {
            TestUi.WithForm1(form1 =>
            {
                // Each tick advances the countdown. After the first tick the title shows [2],
                // after the second the window is still visible, and the third hides it.
                TestUi.Call(form1, "AutostartHideTimer_Tick", null, EventArgs.Empty);
                Assert.Equal("integritydl [2]", form1.Text);
                TestUi.Call(form1, "AutostartHideTimer_Tick", null, EventArgs.Empty);
                Assert.True(form1.Visible);
                TestUi.Call(form1, "AutostartHideTimer_Tick", null, EventArgs.Empty);
                Assert.False(form1.Visible);
            });
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            string version = null;
            TestUi.WithForm1(form1 =>
            {
                // The About dialog is modal, so aboutMenu_Click returns only after this answer
                // closes it. The label is read inside the callback and asserted after the form is
                // gone.
                TestUi.AnswerDialogs(form =>
                {
                    version = Find<Label>(form, "lbVersion").Text;
                    return DialogResult.OK;
                });
                TestUi.Call(form1, "aboutMenu_Click", null, EventArgs.Empty);
            });
            Assert.Equal("Version " + typeof(Form1).Assembly.GetName().Version, version);
        }

        [Fact]
        public void ActivationRefusesATypedKey()
        {
            string page = null, info = null;
            TestUi.WithForm1(form1 =>
            {
                // The dialog must open on the activation tab. The typed key is submitted and the
                // result label is read before the dialog is closed.
                TestUi.AnswerDialogs(form =>
                {
                    page = Find<TabControl>(form, "tabControl").SelectedTab.Name;
                    Find<TextBox>(form, "tbKey").Text = "ABCD-EFGH-1234-5678";
                    Find<Button>(form, "btnActivate").PerformClick();
                    info = Find<Label>(form, "lbActivationInfo").Text;
                    return DialogResult.OK;
                });
                TestUi.Call(form1, "lbActivate_Click", null, EventArgs.Empty);
            });
            Assert.Equal("tabActivation", page);
            Assert.Equal("The key was refused.", info);
            // A refused key leaves the key's day limit at the shareware day count.
            Assert.Equal(ClassKey.sharewareDays.Days, ClassKey.keyStruct.keyMaxDays);
        }

        [Fact]
        public void TrialCountsDownFromTheFirstStart()
        {
            TestUi.WithForm1(form1 =>
            {
                ToolStripStatusLabel lbActivate = TestUi.Get<ToolStripStatusLabel>(form1, "lbActivate");
                // The first start stores today's date, and a fresh trial keeps the Activate label
                // hidden.
                Assert.Equal(DateTime.Today, Properties.Settings.Default.firstStartDate.Date);
                Assert.False(lbActivate.Available);
                // Moves the first start back and rechecks. With 10 days gone the label reads
                // "Activate [20]" and has no image; with 31 days it reads plain "Activate" and has
                // an image.
                foreach (int daysBack in new[] { 10, 31 })
                {
                    Properties.Settings.Default.firstStartDate = DateTime.Now.AddDays(-daysBack);
                    ClassKey.checkActivated();
                    TestUi.Call(form1, "showActivateInfo");
                    Assert.Equal(ClassKey.sharewareDays.Days, ClassKey.keyStruct.keyMaxDays);
                    Assert.Equal(daysBack == 10 ? "Activate [20]" : "Activate", lbActivate.Text);
                    Assert.Equal(daysBack == 31, lbActivate.Image != null);
                }
            });
        }

        [Fact]
        public void NetworkInfoListsTheAdaptersEachTimeItOpens()
        {
            TestUi.WithForm1(form1 =>
            {
                ToolStripMenuItem menu = TestUi.Get<ToolStripMenuItem>(form1, "networkInfoMenu");
                // Opening twice must not add the items twice: the count must still equal the
                // number of adapters.
                TestUi.Call(form1, "networkInfoMenu_DropDownOpening", menu, EventArgs.Empty);
                TestUi.Call(form1, "networkInfoMenu_DropDownOpening", menu, EventArgs.Empty);
                string[] items = menu.DropDownItems.Cast<ToolStripItem>().Select(x => x.Text).ToArray();
                NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
                Assert.Equal(adapters.Length, items.Length);
                // The loopback address must appear, and every unicast address of each adapter must
                // be in an item that starts with the adapter's name.
                Assert.Contains(items, x => x.Contains("127.0.0.1"));
                foreach (NetworkInterface adapter in adapters)
                {
                    foreach (UnicastIPAddressInformation address in adapter.GetIPProperties().UnicastAddresses)
                    {
                        Assert.Contains(items, x => x.StartsWith(adapter.Name) && x.Contains(address.Address.ToString()));
                    }
                }
            });
        }
    }
}
