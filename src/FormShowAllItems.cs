/*
 * Builds a picker dialog over a list of UrlStruct links: the constructor turns each link into a
 * list-view row that carries the struct in its Tag, and the OK handler copies the selected row's
 * struct to the form's Tag before closing with OK. A resize handler keeps the single URL column as
 * wide as the view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace integritydl
{
    /// <summary>
    /// Lists all items of one URL list. OK or a double click puts the chosen item into Tag;
    /// Cancel leaves Tag null. The stored lists are shown newest first, the scanned links in page
    /// order; History and Favourites show each item's icon.
    /// </summary>
    public partial class FormShowAllItems : Form
    {
        public FormShowAllItems(ShowAllItemsEnum showAllItemsEnum, List<UrlStruct> list, string title)
        {
            InitializeComponent();
            // The caption carries the item count, so three links titled "History" give "History
            // [3]".
            Text = title + " [" + list.Count + "]";
            Icon = Properties.Resources.iconmulti;
            btnOK.Text = LangClass.getTextFromDict("OK");
            btnCancel.Text = LangClass.getTextFromDict("Cancel");
            bool withIcon = showAllItemsEnum == ShowAllItemsEnum.History || showAllItemsEnum == ShowAllItemsEnum.Favourites;
            foreach (UrlStruct iUrlStruct in list)
            {
                ListViewItem listViewItem = new ListViewItem(iUrlStruct.fileUrl);
                listViewItem.Tag = iUrlStruct;
                if (withIcon)
                {
                    try
                    {
                        // If the stored image does not decode, the arrow image is used, so each
                        // row still gets its own image.
                        imageList.Images.Add(Common.Base64StringToBitmap(iUrlStruct.bitmapBase64));
                    }
                    catch
                    {
                        imageList.Images.Add(Properties.Resources.rightarrow);
                    }
                    // One image is added per row, so the newest image index belongs to this row.
                    listViewItem.ImageIndex = imageList.Images.Count - 1;
                }
                if (showAllItemsEnum == ShowAllItemsEnum.Scanned)
                {
                    lvItems.Items.Add(listViewItem);
                }
                else
                {
                    // Inserting at the top reverses the input, so A, B, C are shown as C, B, A.
                    lvItems.Items.Insert(0, listViewItem);
                }
            }
            if (lvItems.Items.Count > 0)
            {
                // With the first row already selected, OK works at once. An empty list leaves no
                // selection.
                lvItems.Items[0].Selected = true;
            }
            Theme.setForm(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing selected, the dialog stays open and Tag is unchanged.
            if (lvItems.SelectedItems.Count == 0)
            {
                return;
            }
            Tag = lvItems.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
        }

        private void lvItems_Resize(object sender, EventArgs e)
        {
            columnUrl.Width = lvItems.ClientSize.Width;
        }
    }
}
