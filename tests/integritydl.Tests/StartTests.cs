/*
 * Tests startup. Once the terms dialog is accepted, the main window opens in polling mode.
 * ClassInstances.processName does not report a shell launcher as integritydl when its arguments
 * include the integritydl exe path.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace integritydl.Tests
{
    public class StartTests
    {
        [Fact]
        public void AcceptedTermsOpenTheMainWindowInPollingMode()
        {
            string title = null;
            // The second delegate runs before the form is shown: it clears accept and presses
            // btnAccept in the terms dialog.
            TestUi.WithForm1(form1 => title = form1.Text, () =>
            {
                Properties.Settings.Default.accept = false;
                TestUi.AnswerDialogs(form =>
                {
                    form.Controls.Find("btnAccept", true).OfType<Button>().Single().PerformClick();
                    return form.DialogResult;
                });
            });
            Assert.True(Properties.Settings.Default.accept);
            Assert.Equal("integritydl [Polling]", title);
        }

        [Fact]
        public void ALauncherThatNamesTheExeAmongItsArgumentsIsNoSecondInstance()
        {
            // As xvfb-run does in README's start.
            using (var launcher = System.Diagnostics.Process.Start("/bin/sh", "-c \"sleep 10\" sh src/bin/Release/net48/integritydl.exe"))
            {
                // processName is private and static, so it is reached through reflection.
                var processName = typeof(ClassInstances).GetMethod("processName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
                Assert.NotEqual("integritydl", processName.Invoke(null, new object[] { launcher }));
                // Ends the launcher instead of waiting out its 10-second sleep.
                launcher.Kill();
            }
        }
    }
}
