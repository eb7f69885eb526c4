/*
 * Loads the stored application settings into the controls when the dialog opens, lets the user
 * edit them, and writes them back only when the Save Settings tab is entered. The last two tabs
 * act as buttons: entering Save Settings copies every control into Properties.Settings.Default and
 * saves, and entering Cancel closes without saving. Autostart is the exception: it lives in the
 * current user's Run registry key and is written as soon as the checkbox changes. Reset All and
 * Upgrade stay disabled until Advanced is checked, and both restart the application. Group boxes
 * on the two settings tabs are highlighted as the mouse enters them.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace integritydl
{
    public partial class FormSettings : Form
    {
        /// <summary>
        /// Holds the group boxes that are direct children of the two settings tabs, filled by
        /// groupboxInit and read by Item_MouseEnter to clear the old highlight.
        /// </summary>
        private List<GroupBox> groupboxList = new List<GroupBox>();
        /// <summary>
        /// Keeps the base AutoStart caption; autostartLoad appends a notice to it and
        /// cbAutoStart_CheckedChanged restores it.
        /// </summary>
        public static class global
        {
            public const string autoStartText = "AutoStart";
        }
        /// <summary>
        /// Not placed on any tab; it only serves as the form's CancelButton, and its Click handler
        /// closes the dialog.
        /// </summary>
        private Button btnCancel = new Button();

        public FormSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reset All and Upgrade start disabled, and only cbAdvanced_CheckedChanged enables them.
        /// The caption is reset before ctrlLoad so a notice set by autostartLoad is kept. Default
        /// is disabled when getDefaultDownloadFolder finds no existing folder.
        /// </summary>
        private void FormSettings_Load(object sender, EventArgs e)
        {
            Icon = Properties.Resources.icon128;
            Text = Application.ProductName + " - Settings";
            btnResetAll.Enabled = false;
            btnUpgrade.Enabled = false;
            cbAutoStart.Text = global.autoStartText;
            ctrlLoad();
            if (getDefaultDownloadFolder() == "") { btnDefault.Enabled = false; }
            tabMainForm.Text = @"Main Panel";
            tabDownloadForm.Text = @"Download Panel";
            fontSettings();
            setTheme();
            groupboxInit(tabMainForm);
            groupboxInit(tabDownloadForm);
            CancelButton = btnCancel;
            btnCancel.Click += BtnCancel_Click;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The tabs copy the form's BackColor and ForeColor, so Theme.setForm runs before them.
        /// nudShortTt sits inside a group box rather than directly on a tab, so setTabTheme never
        /// reaches it and it is colored here.
        /// </summary>
        private void setTheme()
        {
            Theme.setForm(this);
            setTabTheme(tabDownloadForm);
            setTabTheme(tabMainForm);
            nudShortTt.BackColor = BackColor;
            nudShortTt.ForeColor = ForeColor;
        }

        /// <summary>
        /// Only direct children of the tab are recolored. PictureBox is skipped so pbGraphColor
        /// keeps showing the chosen graph color as its BackColor.
        /// </summary>
        private void setTabTheme(TabPage tabPage)
        {
            tabPage.BackColor = BackColor;
            tabPage.ForeColor = ForeColor;
            foreach (Control cc in tabPage.Controls)
            {
                if (!(cc is PictureBox))
                {
                    cc.BackColor = BackColor;
                    cc.ForeColor = ForeColor;
                }
            }
        }

        /// <summary>
        /// Hooks MouseEnter on every direct child of the tab, but only group boxes go into the
        /// list. Load calls it once per tab; a second call would attach the handler twice. On any
        /// exception the list is cleared, which turns the highlighting off.
        /// </summary>
        private void groupboxInit(TabPage tabPage)
        {
            try
            {
                foreach (Control control in tabPage.Controls)
                {
                    control.MouseEnter += Item_MouseEnter;
                    if (control is GroupBox)
                    {
                        groupboxList.Add((GroupBox)control);
                    }
                }
            }
            catch
            {
                groupboxList.Clear();
            }
        }

        /// <summary>
        /// Entering any hooked control first resets all group boxes to the form color. Only when
        /// the control entered is itself a group box is it then given the highlight. Controls
        /// inside a group box have no handler, so moving onto them leaves the highlight unchanged.
        /// </summary>
        private void Item_MouseEnter(object sender, EventArgs e)
        {
            if (!groupboxList.Any()) { return; }
            foreach (GroupBox item in groupboxList)
            {
                item.BackColor = BackColor;
            }

            if (sender is GroupBox)
            {
                GroupBox g = (GroupBox)sender;
                int c = 220;
                // The dark theme gets the darker highlight, 50,50,50; the light theme gets
                // 220,220,220.
                if (Properties.Settings.Default.darkTheme) { c = 50; }
                g.BackColor = Color.FromArgb(c, c, c);
            }
        }

        private void fontSettings()
        {
            Theme.setFontSize(this);
            Theme.setFontSize(tabDownloadForm);
            Theme.setFontSize(tabMainForm);
        }

        /// <summary>
        /// Registry.GetValue returns null when the key is missing, so ToString throws and the catch
        /// returns "". A missing value gives the empty default, and a path that no longer exists is
        /// also turned into "". Any non-empty result is therefore an existing directory.
        /// </summary>
        private string getDefaultDownloadFolder()
        {
            string downloadFolder = "";
            try
            {
                downloadFolder = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", "{374DE290-123F-4565-9164-39C4925E467B}", string.Empty).ToString();
                if (!Directory.Exists(downloadFolder)) { downloadFolder = ""; }
            }
            catch
            {
                downloadFolder = "";
            }
            return downloadFolder;
        }

        /// <summary>
        /// Stored values must lie within each NumericUpDown range or setting Value throws: redirect
        /// level 1-9, short tooltip 4-10, and form size 0-4 as stored. The form size setting is
        /// zero-based and shown plus one, so a stored 3 appears as 4. A separate graph color is
        /// kept for each theme, and only the current theme's color is shown and edited.
        /// </summary>
        private void ctrlLoad()
        {
            hashTypeLoad();
            balloonModeLoad();
            hashTooltipLoad();
            cbSkipDirectory.Checked = Properties.Settings.Default.skipDirectory;
            cbShowTooltip.Checked = Properties.Settings.Default.enableBalloon;
            cbPlaySound.Checked = Properties.Settings.Default.playSound;
            cbAddChecksumFile.Checked = Properties.Settings.Default.addChecksumFile;
            tbDownloadFolder.Text = @"Download Folder: " + Properties.Settings.Default.downloadDirectory;
            nudRedirectLevel.Value = Properties.Settings.Default.redirectLevel;
            nudShortTt.Value = Properties.Settings.Default.shortTooltipChar;
            nudDlFormSize.Value = Properties.Settings.Default.dlFormSize + 1;
            pbGraphColor.BackColor = Properties.Settings.Default.darkTheme ? Properties.Settings.Default.colorGraphDark : Properties.Settings.Default.colorGraphLight;
            if (!Properties.Settings.Default.reverseGraph) { rbLeftRight.Checked = true; }
            else { rbRightLeft.Checked = true; }
            autostartLoad();
            cbOriginalDate.Checked = Properties.Settings.Default.useOriginalDate;
            cbAutoHide.Checked = Properties.Settings.Default.autohide;
            cbClassicFont.Checked = Properties.Settings.Default.classicFontStyle;
        }

        /// <summary>
        /// The Run key is opened writable because a stale entry may be deleted here. Setting
        /// Checked to true fires cbAutoStart_CheckedChanged, which resets the caption and writes
        /// the same value back. If the key cannot be opened, key is null and the catch disables the
        /// checkbox, which also stops its handler from writing.
        /// </summary>
        private void autostartLoad()
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                var value = key.GetValue(Application.ProductName);
                if (value != null)
                {
                    // Only an exact string match with autostartValue counts as enabled. Any other
                    // stored path is removed.
                    if (autostartValue() == (string)value)
                    {
                        cbAutoStart.Checked = true;
                    }
                    else
                    {
                        key.DeleteValue(Application.ProductName, false);
                        cbAutoStart.Checked = false;
                        cbAutoStart.Text = global.autoStartText + @" - " + Application.ProductName + " is moved \nand autostart is deleted!";
                    }
                }
                else
                {
                    cbAutoStart.Checked = false;
                }
                key.Close();
            }
            catch
            {
                cbAutoStart.Checked = false;
                cbAutoStart.Enabled = false;
            }
        }


        /// <summary>
        /// A stored value other than 0, 1 or 2 leaves all three buttons unchecked, and
        /// hashTooltipSave then stores 2 through its else branch.
        /// </summary>
        private void hashTooltipLoad()
        {
            switch (Properties.Settings.Default.hashTooltip)
            {
                case 0:
                    rbDisable.Checked = true;
                    break;
                case 1:
                    rbShort.Checked = true;
                    break;
                case 2:
                    rbFull.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Uses the same mapping as balloonModeSave. For example, a stored 7 checks nothing here
        /// and is saved back as 2.
        /// </summary>
        private void balloonModeLoad()
        {
            switch (Properties.Settings.Default.balloonAction)
            {
                case 0:
                    rbShowForm.Checked = true;
                    break;
                case 1:
                    rbStartDownload.Checked = true;
                    break;
                case 2:
                    rbHideTooltip.Checked = true;
                    break;
            }
        }


        /// <summary>
        /// A stored integer matching none of the three cases leaves all buttons unchecked, so
        /// hashTypeSave falls back to MD5.
        /// </summary>
        private void hashTypeLoad()
        {
            switch ((HashTypeEnum)Properties.Settings.Default.hashTypeEnumInt)
            {
                case HashTypeEnum.MD5:
                    rbMD5.Checked = true;
                    break;
                case HashTypeEnum.Sha1:
                    rbSHA1.Checked = true;
                    break;
                case HashTypeEnum.Sha256:
                    rbSHA256.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// MD5 is the fallback when neither SHA button is checked.
        /// </summary>
        private void hashTypeSave()
        {
            if (rbSHA256.Checked) { Properties.Settings.Default.hashTypeEnumInt = (int)HashTypeEnum.Sha256; }
            else if (rbSHA1.Checked) { Properties.Settings.Default.hashTypeEnumInt = (int)HashTypeEnum.Sha1; }
            else { Properties.Settings.Default.hashTypeEnumInt = (int)HashTypeEnum.MD5; }
        }

        /// <summary>
        /// Selecting the Cancel tab closes the dialog without copying anything into the settings.
        /// </summary>
        private void tabCancel_Enter(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Entering this tab is the save action. It copies every control back into the settings,
        /// saves them and closes the dialog with OK.
        /// </summary>
        private void tabSaveSettings_Enter(object sender, EventArgs e)
        {
            hashTypeSave();
            hashTooltipSave();
            redirectLevelSave();
            balloonModeSave();
            // The textbox shows the folder behind a caption prefix, and the prefix is removed here
            // to get the stored path.
            Properties.Settings.Default.downloadDirectory = tbDownloadFolder.Text.Replace(@"Download Folder: ", "");
            Properties.Settings.Default.skipDirectory = cbSkipDirectory.Checked;
            Properties.Settings.Default.enableBalloon = cbShowTooltip.Checked;
            Properties.Settings.Default.playSound = cbPlaySound.Checked;
            Properties.Settings.Default.addChecksumFile = cbAddChecksumFile.Checked;
            Properties.Settings.Default.shortTooltipChar = (int)nudShortTt.Value;
            // Converts the one-based value shown in the control back to the stored zero-based form
            // size.
            Properties.Settings.Default.dlFormSize = (int)nudDlFormSize.Value - 1;
            // Only the color for the active theme is overwritten, and the other theme's color
            // stays as it was.
            if (Properties.Settings.Default.darkTheme) { Properties.Settings.Default.colorGraphDark = pbGraphColor.BackColor; } else { Properties.Settings.Default.colorGraphLight = pbGraphColor.BackColor; }
            if (rbLeftRight.Checked) { Properties.Settings.Default.reverseGraph = false; } else { Properties.Settings.Default.reverseGraph = true; }
            Properties.Settings.Default.useOriginalDate = cbOriginalDate.Checked;
            Properties.Settings.Default.autohide = cbAutoHide.Checked;
            Properties.Settings.Default.classicFontStyle = cbClassicFont.Checked;
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Writes the setting only when the value in the control differs from the stored one.
        /// </summary>
        private void redirectLevelSave()
        {
            if (Properties.Settings.Default.redirectLevel != (int)nudRedirectLevel.Value)
            {
                Properties.Settings.Default.redirectLevel = (int)nudRedirectLevel.Value;
            }
        }
        private void hashTooltipSave()
        {
            if (rbDisable.Checked) { Properties.Settings.Default.hashTooltip = 0; }
            else if (rbShort.Checked) { Properties.Settings.Default.hashTooltip = 1; }
            else { Properties.Settings.Default.hashTooltip = 2; }
        }

        private void balloonModeSave()
        {
            if (rbShowForm.Checked) { Properties.Settings.Default.balloonAction = 0; }
            else if (rbStartDownload.Checked) { Properties.Settings.Default.balloonAction = 1; }
            else { Properties.Settings.Default.balloonAction = 2; }
        }


        /// <summary>
        /// The browser opens at the folder currently shown, without the caption prefix. The textbox
        /// is read-only, so this button and Default are the only ways to change it.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = tbDownloadFolder.Text.Replace(@"Download Folder: ", "");
            folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                tbDownloadFolder.Text = @"Download Folder: " + folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Asks for confirmation with the label text and refuses while other windows are open. Only
        /// then does it reset every setting to its default and restart.
        /// </summary>
        private void btnResetAll_Click(object sender, EventArgs e)
        {
            if (!Common.areYouSure(lbReset.Text, this)) { return; }
            if (isOtherFormsOpened()) { return; }
            // restartFlag is set before the settings are reset and the application restarts.
            Form1.restartFlag = true;
            integritydl.Properties.Settings.Default.Reset();
            Common.restart(false);
        }

        /// <summary>
        /// A count of two is allowed: this dialog and one other form. Any third open form shows a
        /// message and blocks the action.
        /// </summary>
        private bool isOtherFormsOpened()
        {
            bool b = false;
            if (Application.OpenForms.Count > 2)
            {
                MessageBox.Show(@"Please close all other windows", Application.ProductName + @" - Close");
                b = true;
            }
            return b;
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            tbDownloadFolder.Text = @"Download Folder: " + getDefaultDownloadFolder();
        }

        /// <summary>
        /// The dialog starts at the current color, and cancelling it keeps that color. A new color
        /// is stored only when the Save Settings tab is entered.
        /// </summary>
        private void pbGraphColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = pbGraphColor.BackColor;
            colorDialog1.FullOpen = true;

            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pbGraphColor.BackColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// Runs the same confirmation and open-window checks as Reset All, but calls
        /// Settings.Upgrade instead of Reset before restarting.
        /// </summary>
        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            if (!Common.areYouSure(lbUpgrade.Text, this)) { return; }
            if (isOtherFormsOpened()) { return; }
            Form1.restartFlag = true;
            integritydl.Properties.Settings.Default.Upgrade();
            Common.restart(false);
        }

        /// <summary>
        /// Changes the Run key at once, so leaving through Cancel does not undo it. When the
        /// checkbox is disabled the handler returns early. On an error a message is shown and the
        /// checkbox keeps its new state.
        /// </summary>
        private void cbAutoStart_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbAutoStart.Enabled) { return; }
            cbAutoStart.Text = global.autoStartText;
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                if (cbAutoStart.Checked)
                {
                    key.SetValue(Application.ProductName, autostartValue());
                }
                else
                {
                    key.DeleteValue(Application.ProductName, false);
                }
                key.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + @" Error");
            }

        }

        /// <summary>
        /// Builds the one string that is both written to the Run value and compared against it in
        /// autostartLoad. Quoting the path keeps a path containing spaces as a single argument.
        /// </summary>
        private string autostartValue()
        {
            // Form1 reads the argument after the path as its autostart flag.
            return "\"" + Application.ExecutablePath + "\" " + Form1.autostartText;
        }

        /// <summary>
        /// Both restart actions follow the Advanced checkbox, which ctrlLoad never sets, so it
        /// starts unchecked and they start disabled.
        /// </summary>
        private void cbAdvanced_CheckedChanged(object sender, EventArgs e)
        {
            btnResetAll.Enabled = cbAdvanced.Checked;
            btnUpgrade.Enabled = cbAdvanced.Checked;
        }
    }
}
