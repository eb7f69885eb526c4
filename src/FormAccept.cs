using System;
using System.Windows.Forms;

namespace integritydl
{
    /// <summary>
    /// The terms of use. Accept sets and saves accept; closing the dialog any other way leaves it
    /// false, and Form1 then ends the program.
    /// </summary>
    public partial class FormAccept : Form
    {
        public FormAccept()
        {
            InitializeComponent();
            Text = Application.ProductName;
            Icon = Properties.Resources.iconmulti;
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.accept = true;
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
