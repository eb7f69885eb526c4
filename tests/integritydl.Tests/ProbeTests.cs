/*
 * Drives a Form1 against a local TestServer and checks how it probes links. The four cases are a
 * link handed in as if from the command line and followed through a redirect, a typed link that
 * gets a 404, a link on a blocked domain, and a probe cancelled by delete. Each test feeds the
 * form a URL, either through clipboardCheck or by filling tbURL and calling btnRefresh_Click. It
 * then uses TestUi.Pump until the probe's result shows, before reading labels, buttons and the
 * stored settings lists.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace integritydl.Tests
{
    public class ProbeTests
    {
        /// <summary>
        /// Served as the file body; its byte count is what lbFileSizeInfo must start with.
        /// </summary>
        static readonly byte[] data = Encoding.ASCII.GetBytes("integritydl probe test file");

        /// <summary>
        /// Reads the text of a named Label on the form, such as the info labels a probe fills.
        /// </summary>
        static string Info(Form1 form1, string label) => TestUi.Get<Label>(form1, label).Text;

        [Fact]
        public void LinkGivenAtStartAndItsRedirectAreProbed()
        {
            using (TestServer server = new TestServer())
            {
                server.File("/files/sample.bin", data);
                // /go answers with a redirect, so the probe has to follow it: the name shown comes
                // from the final path and the target appears in lbRedirectToInfo.
                server.Redirect("/go", server.Url + "files/sample.bin");
                TestUi.WithForm1(form1 =>
                {
                    // As Form1_Shown hands on a link given on the command line. The clipboard path is
                    // the same from here on; under Mono one process's clipboard is not reliable
                    // across the many windows the tests open.
                    form1.clipboardCheck(server.Url + "go");
                    // btnDownload becoming enabled marks a successful probe, and Pump must report
                    // it within its 10000 limit.
                    Assert.True(TestUi.Pump(() => TestUi.Get<Button>(form1, "btnDownload").Enabled, 10000));
                    Assert.Equal("sample.bin", TestUi.Get<TextBox>(form1, "tbFileName").Text);
                    Assert.StartsWith(data.Length.ToString(), Info(form1, "lbFileSizeInfo"));
                    Assert.Equal("2024-01-02 03:04:05", Info(form1, "lbLastModifiedInfo"));
                    Assert.Equal("application/octet-stream", Info(form1, "lbContentTypeInfo"));
                    Assert.Equal(server.Url + "files/sample.bin", Info(form1, "lbRedirectToInfo"));
                    // An empty status label means the probe ended without an error message.
                    Assert.Equal("", Info(form1, "lbStatusInfo"));
                    // The link as given, not the redirect target, is the one appended to
                    // latestUrlList.
                    Assert.Equal(server.Url + "go", Properties.Settings.Default.latestUrlList.Cast<string>().Last());
                });
            }
        }

        [Fact]
        public void TypedLinkWithRefreshShowsTheServersError()
        {
            using (TestServer server = new TestServer())
            {
                TestUi.WithForm1(form1 =>
                {
                    TestUi.Get<TextBox>(form1, "tbURL").Text = server.Url + "missing.zip";
                    TestUi.Call(form1, "btnRefresh_Click", null, EventArgs.Empty);
                    // The status text is passed as the failure message, so a failing run shows
                    // what the form displayed instead of the 404.
                    Assert.True(TestUi.Pump(() => Info(form1, "lbStatusInfo").Contains("404"), 10000), Info(form1, "lbStatusInfo"));
                    // A failed probe leaves downloading disabled.
                    Assert.False(TestUi.Get<Button>(form1, "btnDownload").Enabled);
                });
            }
        }

        [Fact]
        public void BlockedDomainGoesToSkippedWithoutARequestAndPauseShowsInTheTitle()
        {
            using (TestServer server = new TestServer())
            {
                server.File("/a.bin", data);
                TestUi.WithForm1(form1 =>
                {
                    // This link's domain has to be in the blocked list: it lands in skippedUrlList
                    // and tbURL stays empty, so no probe starts.
                    form1.clipboardCheck("https://www.google.com/file.zip");
                    Assert.Contains("https://www.google.com/file.zip", Properties.Settings.Default.skippedUrlList.Cast<string>());
                    Assert.Equal("", TestUi.Get<TextBox>(form1, "tbURL").Text);
                    // changePaused flips the paused setting and adds the pause suffix to the
                    // window title together.
                    TestUi.Call(form1, "changePaused");
                    Assert.Equal("integritydl [Pause]", form1.Text);
                    Assert.True(Properties.Settings.Default.paused);
                });
            }
        }

        [Fact]
        public void DeleteCancelsAProbeAndThenClearsTheForm()
        {
            using (TestServer server = new TestServer())
            {
                // This route holds the request open for 3000 ms, long enough to press delete while
                // the probe is still waiting.
                server.Routes["/slow"] = context => System.Threading.Thread.Sleep(3000);
                TestUi.WithForm1(form1 =>
                {
                    TestUi.Get<TextBox>(form1, "tbURL").Text = server.Url + "slow";
                    TestUi.Call(form1, "btnRefresh_Click", null, EventArgs.Empty);
                    // The request has to reach the server first, so that the delete hits a probe
                    // in flight.
                    Assert.True(TestUi.Pump(() => server.Requests.Count > 0, 5000));
                    TestUi.Call(form1, "btnDelete_Click", null, EventArgs.Empty);
                    // The probe thread kept in noBlockedUiThread has to end after the delete,
                    // within the 5000 limit.
                    Assert.True(TestUi.Pump(() => !TestUi.Get<System.Threading.Thread>(form1, "noBlockedUiThread").IsAlive, 5000));
                    Assert.Equal("", TestUi.Get<Label>(form1, "lbFileSizeInfo").Text);
                    // A referer in the box keeps the link for one more press.
                    TestUi.Call(form1, "btnDelete_Click", null, EventArgs.Empty);
                    Assert.Equal(server.Url + "slow", TestUi.Get<TextBox>(form1, "tbURL").Text);
                    Assert.Equal("", TestUi.Get<TextBox>(form1, "tbReferrer").Text);
                    // The third press clears the URL as well.
                    TestUi.Call(form1, "btnDelete_Click", null, EventArgs.Empty);
                    Assert.Equal("", TestUi.Get<TextBox>(form1, "tbURL").Text);
                });
            }
        }
    }
}
