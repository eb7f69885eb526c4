using System.Windows.Forms;

namespace integritydl
{
    public partial class FormTranslate : Form
    {
        public FormTranslate()
        {
        }
    }
}
