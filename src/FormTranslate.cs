/*
 * The grid is filled from the custom file on opening, and OK writes its rows back to that file in
 * the key=value form that LangClass.readDict parses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace integritydl
{
    /// <summary>
    /// Edits the custom texts: each key with its English text and its custom text. OK writes the
    /// custom file; Cancel leaves it as it was.
    /// </summary>
    public partial class FormTranslate : Form
    {
        public FormTranslate()
        {
            InitializeComponent();
            Text = LangClass.getTextFromDict("translateMenu");
            Icon = Properties.Resources.iconmulti;
            btnOK.Text = LangClass.getTextFromDict("OK");
            btnCancel.Text = LangClass.getTextFromDict("Cancel");
            colEnglish.HeaderText = LangClass.getTextFromDict("English");
            colCustom.HeaderText = LangClass.getTextFromDict("CustomLanguage");
            // Rows come from the keys in the custom file, not from the English list, so a key
            // missing from that file gets no row; the file has to exist before the form opens.
            Dictionary<string, string> custom = LangClass.readDict(File.ReadAllText(LangClass.customFilePath));
            foreach (KeyValuePair<string, string> keyValuePair in custom)
            {
                string english;
                // A key that has no English text leaves english null, which shows as an empty
                // cell.
                DictClass.langDictOrig.TryGetValue(keyValuePair.Key, out english);
                dataGridView1.Rows.Add(keyValuePair.Key, english, keyValuePair.Value);
            }
            Theme.setForm(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited, so its text reaches the file.
            dataGridView1.EndEdit();
            StringBuilder sb = new StringBuilder();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Writes key=custom text; a custom cell with a null value yields "key=", which
                // readDict reads back as an empty text.
                sb.AppendLine(row.Cells[0].Value + "=" + row.Cells[2].Value);
            }
            File.WriteAllText(LangClass.customFilePath, sb.ToString());
            DialogResult = DialogResult.OK;
        }
    }
}
