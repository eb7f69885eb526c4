/*
 * Runs Form1 against a local VirusTotal service and a TestServer: files are served over HTTP and
 * downloaded through the form's URL box and buttons, and the verdicts the form stores and draws
 * are checked. The service knows a file only when its bytes sit in the Samples folder under their
 * lowercase SHA-256 hex, which Serve writes for held data. WithStandIn sets the download folder,
 * API key and lookup settings before Form1 starts. Afterwards it deletes the sample file of
 * everything served and the temporary download folder. Menu state is read after calling each
 * drop-down's opening handler, and colours are checked by sampling pixels of item images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace integritydl.Tests
{
    /// <summary>
    /// Needs the VirusTotal stand-in (stubs/virustotal/setup.sh, run as root before the tests).
    /// </summary>
    public class VirusTotalTests
    {
        /// <summary>
        /// The standard antivirus test string. Tests append a GUID so each run's bytes, and so
        /// their SHA-256, are new to the service.
        /// </summary>
        const string Eicar = @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";
        /// <summary>
        /// Taken from VT_STANDIN_DIR when it is set, otherwise from a fixed folder under /tmp. The
        /// service's server.log sits in the parent of this folder.
        /// </summary>
        static readonly string Samples = Path.Combine(Environment.GetEnvironmentVariable("VT_STANDIN_DIR") ?? "/tmp/virustotal-standin", "samples");
        /// <summary>
        /// Every array handed to Serve in the running test, so cleanup can remove its sample file.
        /// Static state is workable because test parallelization is switched off for the assembly.
        /// </summary>
        static readonly List<byte[]> served = new List<byte[]>();
        /// <summary>
        /// Set by WithStandIn for the helpers below, which all act on the current form.
        /// </summary>
        static Form1 form1;

        /// <summary>
        /// Form1 with an API key, a test server and a download folder; the stand-in's copies of
        /// the served files are removed afterwards.
        /// </summary>
        static void WithStandIn(Action<TestServer> body)
        {
            // A GUID in the name gives each test its own download folder.
            string folder = Path.Combine(Path.GetTempPath(), "integritydl-vt-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                // The server is disposed when WithForm1 returns, before the finally block removes
                // the samples and the folder.
                using (TestServer server = new TestServer())
                {
                    TestUi.WithForm1(form =>
                    {
                        form1 = form;
                        body(server);
                    }, () =>
                    {
                        // Set in the before action so Form1's constructor starts with this folder
                        // and key, after WithForm1 has reset the settings.
                        Properties.Settings.Default.downloadDirectory = folder;
                        Properties.Settings.Default.virusTotalApiKey = "test-key";
                        // Whatever earlier tests saved; the first TLS handshake of the process
                        // can take seconds.
                        Properties.Settings.Default.apiKeyURL = false;
                        Properties.Settings.Default.apiKeyDomain = false;
                        Properties.Settings.Default.timeoutEnumInt = 8;
                    });
                }
            }
            finally
            {
                // File.Delete does nothing for a file that isn't there, so data served without
                // held is cleaned up the same way.
                foreach (byte[] data in served)
                {
                    File.Delete(Path.Combine(Samples, Hex(data)));
                }
                served.Clear();
                Directory.Delete(folder, true);
            }
        }

        static string Hex(byte[] data)
        {
            // BitConverter gives "AB-CD-…". The dashes are removed and the letters lowered, giving
            // 64 characters.
            return BitConverter.ToString(SHA256.Create().ComputeHash(data)).Replace("-", "").ToLower();
        }

        /// <summary>
        /// Serves data at path; held puts it in the stand-in's samples folder too.
        /// </summary>
        static void Serve(TestServer server, string path, byte[] data, bool held)
        {
            // Recorded before anything else, so the data is cleaned up even when a later step
            // fails.
            served.Add(data);
            server.File(path, data);
            if (held)
            {
                // Writing the bytes under their hash is what makes the service know the file.
                File.WriteAllBytes(Path.Combine(Samples, Hex(data)), data);
            }
        }

        static void Download(string link)
        {
            TestUi.Get<TextBox>(form1, "tbURL").Text = link;
            TestUi.Call(form1, "btnRefresh_Click", null, EventArgs.Empty);
            // Refresh does its work in the background. The download starts only once both buttons
            // are enabled again and the noBlockedUiThread thread has ended, within 15 seconds.
            Assert.True(TestUi.Pump(() => TestUi.Get<Button>(form1, "btnDownload").Enabled && TestUi.Get<Button>(form1, "btnRefresh").Enabled && !TestUi.Get<System.Threading.Thread>(form1, "noBlockedUiThread").IsAlive, 15000));
            TestUi.Call(form1, "btnDownload_Click", null, EventArgs.Empty);
            // The download counts as finished when Refresh is enabled again, within 30 seconds.
            Assert.True(TestUi.Pump(() => TestUi.Get<Button>(form1, "btnRefresh").Enabled, 30000));
        }

        static VirusTotalResponseStruct Verdict()
        {
            return TestUi.Get<VirusTotalResponseStruct>(form1, "virusTotalResponseStruct");
        }

        static ToolStripMenuItem Item(string name)
        {
            return TestUi.Get<ToolStripMenuItem>(form1, name);
        }

        static ToolStripMenuItem OpenChecksumMenu(string name)
        {
            // The opening handler sets the items' enabled states, so it runs before an item is
            // read.
            TestUi.Call(form1, "checksumMenu_DropDownOpening", Item("checksumMenu"), EventArgs.Empty);
            return Item(name);
        }

        static void Click(string handler, string item)
        {
            TestUi.Call(form1, handler, null, new ToolStripItemClickedEventArgs(Item(item)));
        }

        static Color Center(Image image)
        {
            // The pixel at (8, 8) is taken as the colour an item image shows.
            return ((Bitmap)image).GetPixel(8, 8);
        }

        [Fact]
        public void DownloadedFilesGetTheStandInsVerdictInIconAndRunQuestion()
        {
            // One tag for both files keeps their hashes unique to this run.
            string tag = Guid.NewGuid().ToString("N");
            WithStandIn(server =>
            {
                Serve(server, "/eicar.com", Encoding.ASCII.GetBytes(Eicar + tag), true);
                Serve(server, "/clean.txt", Encoding.ASCII.GetBytes("clean " + tag), true);

                Download(server.Url + "eicar.com");
                Assert.Equal("7/3", Verdict().maliciousPerUndetected);
                // The toolbar image's corner pixel is compared with its alpha forced to 255, so
                // only its colour counts.
                Assert.Equal(Color.Red.ToArgb(), Color.FromArgb(255, ((Bitmap)TestUi.Get<ToolStripDropDownButton>(form1, "toolStripVirustotal").Image).GetPixel(0, 0)).ToArgb());
                string question = null;
                TestUi.AnswerDialogs(form =>
                {
                    question = form.Controls.Find("tbMessage", true).Single().Text;
                    // No answers the run question, so the file is not started.
                    return DialogResult.No;
                });
                Click("fileMenu_DropDownItemClicked", "runCurrentFileMenu");
                // 7 malicious of 7 + 3 = 10 engines gives 70 %.
                Assert.Contains("VirusTotal:" + Environment.NewLine + "7/3 - 70 %", question);

                Download(server.Url + "clean.txt");
                Assert.Equal("0/10", Verdict().maliciousPerUndetected);
                Assert.Equal(Color.Green, Verdict().iconColor);
            });
        }

        [Fact]
        public void ChecksumMenuUploadsUnknownFileThenUpdateInfoShowsItsVerdictAndReanalyzesOnce()
        {
            WithStandIn(server =>
            {
                byte[] data = Encoding.ASCII.GetBytes(Eicar + Guid.NewGuid().ToString("N"));
                Serve(server, "/new.com", data, false);
                Download(server.Url + "new.com");
                // The file is not held, so the service knows nothing about it: there is no
                // verdict, reanalysis is disabled and upload is offered.
                Assert.Null(Verdict().maliciousPerUndetected);
                Assert.False(OpenChecksumMenu("reanalyzeFileMenu").Enabled);
                Assert.True(Item("fileUploadMenu").Enabled);

                string status = null;
                // Called on every timer tick: other dialogs get OK. The upload dialog stays open
                // (None) until its button can be selected, is clicked once, is kept open while its
                // status is WaitingResponse, and is then closed.
                TestUi.AnswerDialogs(form =>
                {
                    if (!(form is FormUpload))
                    {
                        return DialogResult.OK;
                    }
                    Button upload = form.Controls.Find("btnUpload", true).OfType<Button>().Single();
                    if (status == null)
                    {
                        if (!upload.CanSelect)
                        {
                            return DialogResult.None;
                        }
                        upload.PerformClick();
                    }
                    status = form.Controls.Find("lbStatus", true).Single().Text;
                    return status == LangClass.getTextFromDict("WaitingResponse") ? DialogResult.None : DialogResult.OK;
                });
                Click("checksumMenu_DropDownItemClicked", "fileUploadMenu");
                Assert.Equal("OK", status);
                // The upload stored the file under its hash.
                Assert.True(File.Exists(Path.Combine(Samples, Hex(data))));

                Assert.True(OpenChecksumMenu("updateInfoMenu").Enabled);
                Click("checksumMenu_DropDownItemClicked", "updateInfoMenu");
                // Update Info fetches the verdict, which is waited for up to 5 seconds. The item
                // is disabled afterwards.
                Assert.True(TestUi.Pump(() => Verdict().maliciousPerUndetected != null, 5000));
                Assert.Equal("7/3", Verdict().maliciousPerUndetected);
                Assert.False(OpenChecksumMenu("updateInfoMenu").Enabled);

                Assert.True(Item("reanalyzeFileMenu").Enabled);
                Click("checksumMenu_DropDownItemClicked", "reanalyzeFileMenu");
                // Reanalysis is confirmed in the service's log as a POST to the file's analyse
                // path answered with 200. The item is then disabled, so reanalysis can run once.
                Assert.True(TestUi.Pump(() => File.ReadAllText(Path.Combine(Samples, "../server.log")).Contains("POST /api/v3/files/" + Hex(data) + "/analyse HTTP/1.1\" 200"), 5000));
                Assert.False(OpenChecksumMenu("reanalyzeFileMenu").Enabled);
            });
        }

        [Fact]
        public void UrlAndDomainItemsShowTheStandInsVerdictAsTheEnableApiKeyMenuSays()
        {
            WithStandIn(server =>
            {
                Serve(server, "/eicar.com", Encoding.ASCII.GetBytes(Eicar), false);
                TextBox tbURL = TestUi.Get<TextBox>(form1, "tbURL");
                ContextMenuStrip strip = TestUi.Get<ContextMenuStrip>(form1, "ctxMenuStripEdit");
                // Reproduces the context menu on the box with all its text selected. It waits
                // until the domain item has an image and returns that image's centre colour.
                Func<string, Color> open = text =>
                {
                    strip.Close();
                    tbURL.Text = text;
                    tbURL.SelectAll();
                    // As a right-click on the box does (Control.WmContextMenu).
                    TestUi.Call(strip, "SetSourceControl", tbURL);
                    strip.Show(tbURL, Point.Empty);
                    Assert.True(TestUi.Pump(() => Item("virusTotalDomainCtxMenu").Image != null, 5000));
                    return Center(Item("virusTotalDomainCtxMenu").Image);
                };

                // Switched off: a cross, no lookup. URL on: grey while waiting, then the verdict.
                open(server.Url + "eicar.com");
                // Before any lookup is switched on, the URL item shows a black pixel at (7, 7).
                Assert.Equal(Color.Black.ToArgb(), ((Bitmap)Item("virusTotalUrlCtxMenu").Image).GetPixel(7, 7).ToArgb());
                Click("enableApiKeyCtxMenu_DropDownItemClicked", "urlCtxMenu");
                open(server.Url + "eicar.com");
                // Right after opening, the URL item is grey (85, 85, 85) while the lookup runs,
                // and it turns red when the verdict arrives.
                Assert.Equal(Color.FromArgb(85, 85, 85).ToArgb(), Center(Item("virusTotalUrlCtxMenu").Image).ToArgb());
                Assert.True(TestUi.Pump(() => Center(Item("virusTotalUrlCtxMenu").Image).ToArgb() == Color.Red.ToArgb(), 5000));
                // The '?'s put a '/' into this address's base64 form; the lookup sends it URL-safe.
                open(server.Url + "eicar.com???");
                Assert.True(TestUi.Pump(() => Center(Item("virusTotalUrlCtxMenu").Image).ToArgb() == Color.Red.ToArgb(), 5000));

                // Domain on: its host held the EICAR URL; another host is clean, an unknown one stays grey.
                Click("enableApiKeyCtxMenu_DropDownItemClicked", "domainCtxMenu");
                open(server.Url + "eicar.com");
                Assert.True(TestUi.Pump(() => Center(Item("virusTotalDomainCtxMenu").Image).ToArgb() == Color.Red.ToArgb(), 5000));
                open("http://www.virustotal.com/clean");
                Assert.True(TestUi.Pump(() => Center(Item("virusTotalDomainCtxMenu").Image).ToArgb() == Color.Green.ToArgb(), 5000));
                // An unknown host is grey at once.
                Assert.Equal(Color.FromArgb(85, 85, 85).ToArgb(), open("http://no-such-host.invalid/x").ToArgb());
                // Always returns false after pumping messages for 2.5 seconds. It only gives a
                // late verdict time to arrive, so the next check can show the item stayed grey.
                TestUi.Pump(() => false, 2500);
                Assert.Equal(Color.FromArgb(85, 85, 85).ToArgb(), Center(Item("virusTotalDomainCtxMenu").Image).ToArgb());
            });
        }
    }
}
