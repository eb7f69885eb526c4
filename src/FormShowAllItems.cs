using System.Collections.Generic;
using System.Windows.Forms;

namespace integritydl
{
    public partial class FormShowAllItems : Form
    {
        public FormShowAllItems(ShowAllItemsEnum showAllItemsEnum, List<UrlStruct> list, string title)
        {
        }
    }
}
