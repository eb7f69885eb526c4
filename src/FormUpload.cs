using System.Windows.Forms;

namespace integritydl
{
    public partial class FormUpload : Form
    {
        public FormUpload(UrlStruct urlStruct)
        {
        }
    }
}
