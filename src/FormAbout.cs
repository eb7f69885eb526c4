using System;
using System.Windows.Forms;

namespace integritydl
{
    /// <summary>
    /// About (product, version, company) and Activation (the trial's days and a key for the
    /// licence check), opened on the page startMode names.
    /// </summary>
    public partial class FormAbout : Form
    {
        public FormAbout(AboutEnum startMode)
        {
            InitializeComponent();
            Text = Application.ProductName;
            Icon = Properties.Resources.iconmulti;
            pictureBoxIcon.Image = Properties.Resources.icon128.ToBitmap();
            lbProduct.Text = Application.ProductName;
            lbVersion.Text = "Version " + Application.ProductVersion;
            lbCompany.Text = Application.CompanyName;
            tabAbout.Text = LangClass.getTextFromDict("About");
            btnOK.Text = LangClass.getTextFromDict("OK");
            // Only a positive day count shows the trial. Zero or a negative count reads as ended,
            // and 3 shows "Trial: 3 days left.".
            lbActivationInfo.Text = ClassKey.keyStruct.remainingDays > 0 ? "Trial: " + ClassKey.keyStruct.remainingDays + " days left." : "The trial has ended.";
            // Any startMode other than Activation opens the About page.
            tabControl.SelectedTab = startMode == AboutEnum.Activation ? tabActivation : tabAbout;
            Theme.setForm(this);
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // Surrounding spaces from a pasted key are trimmed before the check. On success this
            // handler leaves the label unchanged.
            if (!ClassKey.activate(tbKey.Text.Trim()))
            {
                lbActivationInfo.Text = "The key was refused.";
            }
        }
    }
}
