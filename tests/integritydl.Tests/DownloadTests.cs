/*
 * Drives Form1 through TestUi, which reaches its private fields and handlers by name, against a
 * local TestServer. It checks the files, status text and saved history that a download leaves.
 * Each test makes a fresh temporary folder and sets it as the download folder through WithForm1's
 * before action. Probe fills the link box, clicks refresh and waits for the probe thread; Download
 * then clicks download and waits for refresh to come back, so the checks run only after the form
 * has finished.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Xunit;

namespace integritydl.Tests
{
    public class DownloadTests
    {
        /// <summary>
        /// Lower-case hex without dashes, the form the status shows: bytes 0xAB, 0x01 give "ab01".
        /// </summary>
        static string Hex(byte[] hash)
        {
            return BitConverter.ToString(hash).Replace("-", "").ToLower();
        }

        /// <summary>
        /// Waits up to 15 s until both buttons are enabled and the thread in noBlockedUiThread has
        /// ended; a wait that runs out fails the test.
        /// </summary>
        static void Probe(Form1 form1, string link)
        {
            TestUi.Get<TextBox>(form1, "tbURL").Text = link;
            TestUi.Call(form1, "btnRefresh_Click", null, EventArgs.Empty);
            Assert.True(TestUi.Pump(() => TestUi.Get<Button>(form1, "btnDownload").Enabled && TestUi.Get<Button>(form1, "btnRefresh").Enabled && !TestUi.Get<System.Threading.Thread>(form1, "noBlockedUiThread").IsAlive, 15000));
        }

        /// <summary>
        /// Downloads the probed link and waits until the completion handler has ended.
        /// </summary>
        static void Download(Form1 form1)
        {
            TestUi.Call(form1, "btnDownload_Click", null, EventArgs.Empty);
            Assert.True(TestUi.Pump(() => TestUi.Get<Button>(form1, "btnRefresh").Enabled, 30000));
        }

        static void ProbeAndDownload(Form1 form1, string link)
        {
            Probe(form1, link);
            Download(form1);
        }

        static string Status(Form1 form1)
        {
            return TestUi.Get<Label>(form1, "lbStatusInfo").Text;
        }

        /// <summary>
        /// Passed to WithForm1 as its before action, so each form uses the test's own folder.
        /// </summary>
        static void Before(string folder)
        {
            Properties.Settings.Default.downloadDirectory = folder;
        }

        /// <summary>
        /// A GUID in N format gives 32 hex digits, so separate runs don't share a folder. The
        /// server is disposed before the folder is deleted, and the folder is deleted recursively
        /// even when body fails.
        /// </summary>
        static void WithFolder(Action<string, TestServer> body)
        {
            string folder = Path.Combine(Path.GetTempPath(), "integritydl-download-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (TestServer server = new TestServer())
                {
                    body(folder, server);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void DownloadShowsChecksumWritesChecksumFileKeepsHistoryAndFollowsTheTypeButton()
        {
            byte[] data = new byte[3 * 1024 * 1024];
            // A fixed seed gives the same 3 MiB on every run.
            new Random(4).NextBytes(data);
            WithFolder((folder, server) =>
            {
                server.File("/file.bin", data);
                TestUi.WithForm1(form1 =>
                {
                    ProbeAndDownload(form1, server.Url + "file.bin");
                    string sha256 = Hex(SHA256.Create().ComputeHash(data));
                    // With no type chosen, the status is the lower-case SHA-256, and a .sha256
                    // file beside the download holds it in sha256sum's "hash *name" line form.
                    Assert.Equal(sha256, Status(form1));
                    Assert.Equal(sha256 + " *file.bin" + Environment.NewLine, File.ReadAllText(Path.Combine(folder, "file.bin.sha256")));
                    // Single() fails unless the history holds exactly one saved entry.
                    UrlStruct entry = Common.getUrlStructFromString(Properties.Settings.Default.urlStructList.Cast<string>().Single());
                    Assert.Equal(server.Url + "file.bin", entry.fileUrl);
                    Assert.Equal(sha256, entry.hashValue);

                    // Sha256 -> Sha384 -> Sha512 -> MD5; the second download overwrites nothing.
                    for (int i = 0; i < 3; i++)
                    {
                        TestUi.Call(form1, "BtnChecksumType_Click", null, EventArgs.Empty);
                    }
                    Assert.Equal("MD5", TestUi.Get<Button>(form1, "btnChecksumType").Text);
                    Download(form1);
                    Assert.Equal(Hex(MD5.Create().ComputeHash(data)), Status(form1));
                    // file.bin is already taken, so the second copy gets " (1)" before the
                    // extension, and its .md5 file follows that name.
                    Assert.Equal(data, File.ReadAllBytes(Path.Combine(folder, "file (1).bin")));
                    Assert.True(File.Exists(Path.Combine(folder, "file (1).bin.md5")));
                    // Still one entry: downloading the same link again adds no second history
                    // item.
                    Assert.Single(Properties.Settings.Default.urlStructList);
                }, () => Before(folder));
            });
        }

        [Fact]
        public void ChecksumMenuSetsTypeCaseChecksumFileAbbreviationAndCopies()
        {
            byte[] data = System.Text.Encoding.ASCII.GetBytes("checksum menu");
            WithFolder((folder, server) =>
            {
                server.File("/menu.txt", data);
                TestUi.WithForm1(form1 =>
                {
                    TestUi.Call(form1, "typeMenu_DropDownOpening", null, EventArgs.Empty);
                    TestUi.Call(form1, "typeMenu_DropDownItemClicked", null, new ToolStripItemClickedEventArgs(TestUi.Get<ToolStripMenuItem>(form1, "md5Menu")));
                    TestUi.Call(form1, "othersChecksumMenu_DropDownItemClicked", null, new ToolStripItemClickedEventArgs(TestUi.Get<ToolStripMenuItem>(form1, "upperCaseMenu")));
                    TestUi.Call(form1, "othersChecksumMenu_DropDownItemClicked", null, new ToolStripItemClickedEventArgs(TestUi.Get<ToolStripMenuItem>(form1, "addChecksumFileMenu")));
                    ProbeAndDownload(form1, server.Url + "menu.txt");
                    string md5 = Hex(MD5.Create().ComputeHash(data)).ToUpper();
                    Assert.Equal(md5, Status(form1));
                    // The folder ends with menu.txt alone, so after the checksum-file click no
                    // checksum file is written.
                    Assert.Equal(new[] { Path.Combine(folder, "menu.txt") }, Directory.GetFiles(folder));

                    // Picks the abbreviation entry by its Tag "MainInfo" rather than by its
                    // position.
                    ToolStripItem mainInfo = TestUi.Get<ToolStripMenuItem>(form1, "abbreviationMenu").DropDownItems.Cast<ToolStripItem>()
                        .Single(item => item.Tag != null && item.Tag.ToString() == "MainInfo");
                    TestUi.Call(form1, "abbreviationMenu_DropDownItemClicked", null, new ToolStripItemClickedEventArgs(mainInfo));
                    // A 32-character MD5 shrinks to its first 3 and last 3 characters
                    // (Substring(29) takes indexes 29 to 31), followed by the length and type, as
                    // in "ABC...DEF   [32 / MD5]".
                    Assert.Equal(md5.Substring(0, 3) + "..." + md5.Substring(29) + "   [32 / MD5]", Status(form1));

                    TestUi.Call(form1, "checksumMenu_DropDownItemClicked", null, new ToolStripItemClickedEventArgs(TestUi.Get<ToolStripMenuItem>(form1, "copyChecksumMenu")));
                    // Copy gives the full checksum in the chosen upper case.
                    Assert.Equal(md5, Clipboard.GetText());
                }, () => Before(folder));
            });
        }

        [Fact]
        public void FileThatChangesSizeAfterTheProbeIsDeleted()
        {
            WithFolder((folder, server) =>
            {
                int requests = 0;
                server.Routes["/grow.bin"] = context =>
                {
                    // Each request gets 1000 more zero bytes than the one before, so a later
                    // request returns a size other than the one the probe saw.
                    byte[] data = new byte[++requests * 1000];
                    context.Response.ContentLength64 = data.Length;
                    context.Response.OutputStream.Write(data, 0, data.Length);
                };
                TestUi.WithForm1(form1 =>
                {
                    ProbeAndDownload(form1, server.Url + "grow.bin");
                    // A size mismatch deletes the file and keeps the link out of history.
                    Assert.Equal(LangClass.getTextFromDict("SizeNotCorrect"), Status(form1));
                    Assert.Empty(Directory.GetFiles(folder));
                    Assert.Empty(Properties.Settings.Default.urlStructList);
                }, () => Before(folder));
            });
        }

        [Fact]
        public void DeleteDuringDownloadCancelsAndRemovesThePartialFile()
        {
            WithFolder((folder, server) =>
            {
                server.Routes["/slow.bin"] = context =>
                {
                    context.Response.ContentLength64 = 100000;
                    context.Response.OutputStream.Write(new byte[1000], 0, 1000);
                    context.Response.OutputStream.Flush();
                    if (server.Requests.Count > 1)
                    {
                        System.Threading.Thread.Sleep(3000);
                    }
                };
                TestUi.WithForm1(form1 =>
                {
                    Probe(form1, server.Url + "slow.bin");
                    TestUi.Call(form1, "btnDownload_Click", null, EventArgs.Empty);
                    // Waits for the partial file so that the delete hits a running download.
                    Assert.True(TestUi.Pump(() => Directory.GetFiles(folder).Length > 0, 20000));
                    TestUi.Call(form1, "btnDelete_Click", null, EventArgs.Empty);
                    // The file being gone and the WebClient no longer being busy together show
                    // that the download was cancelled, not just that the file was removed.
                    Assert.True(TestUi.Pump(() => Directory.GetFiles(folder).Length == 0 && !TestUi.Get<System.Net.WebClient>(form1, "webClient").IsBusy, 20000));
                }, () => Before(folder));
            });
        }

        [Fact]
        public void RunCurrentFileRunsTheDownloadedScriptOnlyAfterYes()
        {
            WithFolder((folder, server) =>
            {
                string marker = Path.Combine(folder, "ran");
                // The script appends its own path to the marker, so the marker exists only if the
                // file ran.
                server.File("/run.sh", System.Text.Encoding.ASCII.GetBytes("#!/bin/sh\necho $0 >> " + marker + "\n"));
                TestUi.WithForm1(form1 =>
                {
                    ProbeAndDownload(form1, server.Url + "run.sh");
                    // Files from the web are not executable here; the user marks it as one.
                    System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(folder, "run.sh")).WaitForExit();
                    ToolStripMenuItem menu = TestUi.Get<ToolStripMenuItem>(form1, "runCurrentFileMenu");
                    TestUi.Call(form1, "fileMenu_DropDownOpening", TestUi.Get<ToolStripMenuItem>(form1, "fileMenu"), EventArgs.Empty);
                    Assert.True(menu.Enabled);

                    DialogResult answer = DialogResult.No;
                    // The callback reads answer at each dialog, so changing the local below
                    // changes the reply.
                    TestUi.AnswerDialogs(form => answer);
                    TestUi.Call(form1, "fileMenu_DropDownItemClicked", null, new ToolStripItemClickedEventArgs(menu));
                    // Waits a full second while the form works; the result is ignored, since the
                    // condition never holds.
                    TestUi.Pump(() => false, 1000);
                    Assert.False(File.Exists(marker));
                    answer = DialogResult.Yes;
                    TestUi.Call(form1, "fileMenu_DropDownItemClicked", null, new ToolStripItemClickedEventArgs(menu));
                    Assert.True(TestUi.Pump(() => File.Exists(marker), 5000));
                }, () => Before(folder));
            });
        }
    }
}
