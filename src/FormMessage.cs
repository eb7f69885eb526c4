/*
 * FormMessage is the program's own message box, with localized button texts and the theme applied,
 * and ExceptionTextOut uses it to report an exception's message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace integritydl
{
    /// <summary>
    /// A message with Yes and No when yesNo is set, else with OK.
    /// </summary>
    public partial class FormMessage : Form
    {
        /// <summary>
        /// Only one button set is visible, and Enter and Escape map to it: Yes and No when yesNo is
        /// set, otherwise OK for both.
        /// </summary>
        public FormMessage(string title, string text, bool yesNo, Icon icon = null)
        {
            InitializeComponent();
            Text = title;
            tbMessage.Text = text;
            Icon = icon ?? Properties.Resources.iconmulti;
            btnYes.Text = LangClass.getTextFromDict("Yes");
            btnNo.Text = LangClass.getTextFromDict("No");
            btnOK.Text = LangClass.getTextFromDict("OK");
            btnYes.Visible = yesNo;
            btnNo.Visible = yesNo;
            btnOK.Visible = !yesNo;
            AcceptButton = yesNo ? btnYes : btnOK;
            CancelButton = yesNo ? btnNo : btnOK;
            Theme.setForm(this);
        }

        public static void ExceptionTextOut(Exception ex)
        {
            // TopMost keeps the box above the main window, and ShowDialog blocks until it is
            // closed.
            new FormMessage(Application.ProductName, ex.Message, false) { TopMost = true }.ShowDialog();
        }
    }
}
