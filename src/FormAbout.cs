using System.Windows.Forms;

namespace integritydl
{
    public partial class FormAbout : Form
    {
        public FormAbout(AboutEnum startMode)
        {
        }
    }
}
