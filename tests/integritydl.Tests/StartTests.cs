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
    }
}
