/*
 * Sets up the main window's look and wires its buttons, tray icon and menus. It lays out the
 * file-details grid and the four bottom-right action buttons, applies fonts, theme colours and
 * translated texts, and restores the saved window placement. The checksum-type button sits on top
 * of the scan button, is shown only while that one is hidden, and cycles urlStruct.hashType
 * through the hash kinds. The delete, cancel, refresh, tray, closing and language handlers share
 * form state: urlStruct, webClient, noBlockedUiThread, savedSettings and the polling and manual
 * mode flags. Most handlers return early while an operation is in progress, and settings changes
 * are saved as soon as they are made.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic.FileIO;
using System.Windows.Forms;
using System.Security.Principal;
using System.Diagnostics;
using Microsoft.Win32;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using System.Windows.Forms.DataVisualization.Charting;

namespace integritydl {
    public partial class Form1 : Form {

        /// <summary>
        /// Styles the file-details table by column. Column 0 labels are left-anchored captions.
        /// Column 1 text boxes stretch and share the edit context menu and change handler. Column 1
        /// labels are emptied value fields. The method then sizes the four action buttons and lines
        /// them up from the panel's lower right corner, working leftwards.
        /// </summary>
        private void setControllersAppearance() {
            lbInfo.Text = "";

            pictureBox1.BackgroundImageLayout = ImageLayout.Center;

            tableLayoutPanelFile.Padding = new Padding(10);
            foreach (Control control in tableLayoutPanelFile.Controls) {
                control.Margin = new Padding(10, 0, 10, 0);

                // GetColumn reads the cell the designer placed the control in, so a control moved
                // to another column changes how it is styled here.
                if (tableLayoutPanelFile.GetColumn(control) == 0) {
                    if (control is Label)
                        control.Anchor = AnchorStyles.Left;
                }
                else if (tableLayoutPanelFile.GetColumn(control) == 1) {
                    if (control is TextBox) {
                        control.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                        control.ContextMenuStrip = ctxMenuStripEdit;
                        // Mono's TextBox has a ContextMenu of its own, shown before the strip.
                        control.ContextMenu = null;
                        (control as TextBox).BorderStyle = BorderStyle.FixedSingle;
                        (control as TextBox).TextChanged += new EventHandler(TextBox_TextChanged);
                    }
                    else if (control is Label) {
                        // Value labels get AutoSize with AutoEllipsis. Together with the
                        // MaximumSize that tableLayoutPanelFileLabelSize sets, a long value is cut
                        // with an ellipsis instead of making the row taller.
                        control.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                        control.Text = "";
                        Label label = (Label)control;
                        label.AutoSize = true;
                        label.AutoEllipsis = true;
                    }
                }
            }

            // The list exists only to give all four buttons the same size, flat style and anchor
            // in one loop.
            List<Button> buttons = new List<Button>();
            buttons.Add(btnDelete);
            buttons.Add(btnRefresh);
            buttons.Add(btnDownload);
            buttons.Add(btnScan);

            foreach (Button button in buttons) {
                button.Size = buttonSize;
                button.FlatStyle = FlatStyle.Flat;
                button.BackgroundImageLayout = ImageLayout.None;
                // Anchoring to bottom and right keeps the row fixed to the panel's lower right
                // corner when the form is resized, so the positions computed below only need
                // setting once.
                button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            }

            // Each button is placed relative to the one on its right: a 15-pixel gap before
            // Refresh and Download, and 60 before Scan. For example, a 600x100 panel with 40x40
            // buttons puts Delete at (560,45), Refresh at (505,45), Download at (450,45) and Scan
            // at (350,45).
            btnDelete.Location = new Point(panelButton.Width - buttonSize.Width, panelButton.Height - buttonSize.Height - 15);
            btnRefresh.Location = new Point(btnDelete.Location.X - buttonSize.Width - 15, btnDelete.Location.Y);
            btnDownload.Location = new Point(btnRefresh.Location.X - buttonSize.Width - 15, btnDelete.Location.Y);
            btnScan.Location = new Point(btnDownload.Location.X - buttonSize.Width - 60, btnDelete.Location.Y);
        }

        /// <summary>
        /// Copies position, size, style and anchor from btnScan, so it must run after
        /// setControllersAppearance has placed btnScan. Both buttons occupy the same spot. The
        /// button starts hidden. The click handler is attached here, so calling this twice would
        /// attach it twice.
        /// </summary>
        private void initBtnChecksumType() {
            btnChecksumType.Location = btnScan.Location;
            btnChecksumType.Size = btnScan.Size;
            btnChecksumType.FlatStyle = btnScan.FlatStyle;
            btnChecksumType.BackgroundImageLayout = btnScan.BackgroundImageLayout;
            btnChecksumType.Anchor = btnScan.Anchor;
            btnChecksumType.Visible = false;
            btnChecksumType.Click += new EventHandler(this.BtnChecksumType_Click);
        }

        private void BtnChecksumType_Click(object sender, EventArgs e) {
            try {
                // Returns early while an operation is in progress, so the hash type cannot change
                // under a running job.
                if (inProgress(true)) {
                    return;
                }

                // hashType is stored as a string. A null string converts to 0, while non-numeric
                // text throws and ends in the catch below with the value unchanged.
                int hashType = Convert.ToInt32(urlStruct.hashType);

                // Ctrl+click steps backwards and a plain click steps forwards, both wrapping. For
                // example, 0 with Ctrl becomes 4 (Sha512), and 4 without Ctrl becomes 0.
                if (ModifierKeys == Keys.Control) {
                    hashType--;
                    if (hashType < 0) {
                        hashType = (int)HashTypeEnum.Sha512;
                    }
                }
                else {
                    hashType++;
                    if (hashType > (int)HashTypeEnum.Sha512) {
                        hashType = 0;
                    }
                }

                // The new value is written back as a string, and showBtnChecksumType refreshes the
                // caption from it.
                urlStruct.hashType = hashType.ToString();
                showBtnChecksumType();
            }
            catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Makes the checksum button visible only when the checksumButton setting is on and btnScan
        /// is hidden. A blank hashType is first filled from the saved default. The caption is the
        /// enum name in upper case, so Sha512 shows as "SHA512". The method never hides the button
        /// itself.
        /// </summary>
        private void showBtnChecksumType() {

            if (!savedSettings.checksumButton) {
                return;
            }

            if (btnScan.Visible) {
                return;
            }

            btnChecksumType.Visible = true;
            if (string.IsNullOrWhiteSpace(urlStruct.hashType)) {
                urlStruct.hashType = savedSettings.hashTypeEnumInt.ToString();
            }

            HashTypeEnum hashTypeEnum = (HashTypeEnum)Convert.ToInt32(urlStruct.hashType);
            btnChecksumType.Text = hashTypeEnum.ToString().ToUpper();
        }

        /// <summary>
        /// Sets the eight caption labels from the current language dictionary. It then caps every
        /// column-1 value label at lbURL's height, with a wide fixed width limit, so each value
        /// stays on one line. It is called again after each language change so the captions and the
        /// cap follow the new texts.
        /// </summary>
        private void tableLayoutPanelFileLabelSize() {
            lbURL.Text = LangClass.getTextFromDict("URL");
            lbFileName.Text = LangClass.getTextFromDict("FileName");
            lbReferrer.Text = LangClass.getTextFromDict("Referer");
            lbFileSize.Text = LangClass.getTextFromDict("FileSize");
            lbLastModified.Text = LangClass.getTextFromDict("LastModified");
            lbContentType.Text = LangClass.getTextFromDict("ContentType");
            lbRedirectTo.Text = LangClass.getTextFromDict("Redirect");
            lbStatus.Text = LangClass.getTextFromDict("Status");

            foreach (Control control in tableLayoutPanelFile.Controls) {
                if (tableLayoutPanelFile.GetColumn(control) == 1 && control is Label) {
                    control.MaximumSize = new Size(4321, lbURL.Height);
                }
            }
        }

        /// <summary>
        /// Any edit to a field makes the last response stale, so Download is disabled and the info
        /// text cleared until a refresh. Changes made before initOk is set, or while work is in
        /// progress, are ignored. Errors are swallowed so typing never raises a message.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e) {
            try {
                if (!initOk) {
                    return;
                }

                if (inProgress(false)) {
                    return;
                }

                btnDownload.Enabled = false;

                emptyInfoLabelText();
            }
            catch { }
        }

        /// <summary>
        /// Restores the saved size and position only when the virtual screen, which covers all
        /// monitors together, has the same origin and size as when it was last recorded. Otherwise
        /// the new screen layout is recorded and saved, and the default start position applies, so
        /// a changed monitor setup never places the window off screen.
        /// </summary>
        private void setFormAppearance() {
            this.MinimumSize = new Size(700, 440);

            if (savedSettings.prevAllScreenPosition == SystemInformation.VirtualScreen.Location &&
                savedSettings.prevAllScreenSize == SystemInformation.VirtualScreen.Size) {
                // Manual start
                this.StartPosition = FormStartPosition.Manual;

                // For a maximized window, the form gets the default size at the saved position
                // plus defaultFormPosition before being maximized, so un-maximizing later gives
                // that default-size window.
                if (savedSettings.formMaximized == true) {
                    this.Size = defaultFormSize;
                    this.Location = new Point(savedSettings.formPosition.X + defaultFormPosition.X, savedSettings.formPosition.Y + defaultFormPosition.Y);
                    this.WindowState = FormWindowState.Maximized;
                }
                else {
                    this.Size = savedSettings.formSize;
                    this.Location = savedSettings.formPosition;
                    this.WindowState = FormWindowState.Normal;
                }
            }
            else {
                savedSettings.prevAllScreenPosition = SystemInformation.VirtualScreen.Location;
                savedSettings.prevAllScreenSize = SystemInformation.VirtualScreen.Size;
                savedSettings.Save();
            }
        }

        /// <summary>
        /// Element 0 of the command line is the program itself. The start counts as autostarted
        /// only when the first real argument exactly equals autostartText, and the length check
        /// keeps the index in range.
        /// </summary>
        private void checkAutostarted() {
            string[] commandLineArgs = Environment.GetCommandLineArgs();
            autostarted = commandLineArgs.Count() > 1 && commandLineArgs[1] == autostartText;
        }

        /// <summary>
        /// While the worker thread is alive or the web client is busy, Cancel delegates to the
        /// Delete button, which stops that work. Otherwise it only hides the window. The thread is
        /// checked before the web client.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e) {
            try {
                if (noBlockedUiThread != null && noBlockedUiThread.IsAlive) {
                    btnDelete.PerformClick();
                }
                else if (webClient != null && webClient.IsBusy) {
                    btnDelete.PerformClick();
                }
                else {
                    this.Hide();
                }
            }
            catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Adds the names of these menu items and buttons to LangClass.ignoredItems before
        /// langMenuInit and currentLanguageOut run. The list therefore has to be complete before
        /// the translation pass walks the form.
        /// </summary>
        private void langInit() {
            LangClass.ignoredItems.Add(englishMenu.Name);
            LangClass.ignoredItems.Add(hungarianMenu.Name);
            LangClass.ignoredItems.Add(koreanMenu.Name);
            LangClass.ignoredItems.Add(frenchMenu.Name);
            LangClass.ignoredItems.Add(italianMenu.Name);
            LangClass.ignoredItems.Add(slovakMenu.Name);
            LangClass.ignoredItems.Add(russianMenu.Name);
            LangClass.ignoredItems.Add(simplifiedChineseMenu.Name);
            LangClass.ignoredItems.Add(bulgarianMenu.Name);
            LangClass.ignoredItems.Add(customMenu.Name);
            LangClass.ignoredItems.Add(othersChecksumMenu.Name);
            LangClass.ignoredItems.Add(btnChecksumType.Name);
            LangClass.ignoredItems.Add(virusTotalMenu.Name);
            LangClass.ignoredItems.Add(runCurrentFileMenu.Name);
            LangClass.ignoredItems.Add(md5Menu.Name);
            LangClass.ignoredItems.Add(sha1Menu.Name);
            LangClass.ignoredItems.Add(sha256Menu.Name);
            LangClass.ignoredItems.Add(exportMenu.Name);
            LangClass.ignoredItems.Add(exitMenu.Name);
            LangClass.ignoredItems.Add(refererMenu.Name);
            LangClass.ignoredItems.Add(filenameMenu.Name);
            LangClass.ignoredItems.Add(userAgentMenu.Name);
            LangClass.ignoredItems.Add(scannedUrlMenu.Name);
            LangClass.ignoredItems.Add(skippedMenu.Name);
            LangClass.ignoredItems.Add(scan2Menu.Name);
            LangClass.ignoredItems.Add(updateInfoMenu.Name);
            LangClass.ignoredItems.Add(fileUploadMenu.Name);

            // These entries are given as literal names rather than read from control fields.
            addIgnoredItems();

            LangClass.langMenuInit(languagesMenu);

            // With English selected, no translation pass runs and the designer texts stay as they
            // are.
            if (savedSettings.currentLanguage != (int)LanguageEnum.English) {
                LangClass.languageChangedInit();
                LangClass.currentLanguageOut(this);
            }

            // This runs after translation, so the second scan item follows the translated scan
            // button text.
            scan2Menu.Text = btnScan.Text + " 2";
        }

        private void addIgnoredItems() {
            LangClass.ignoredItems.Add("gbUserAgent");
            LangClass.ignoredItems.Add("cbProgressBar");
            LangClass.ignoredItems.Add("rbAlt");
            LangClass.ignoredItems.Add("rbControl");
            LangClass.ignoredItems.Add("rbShift");
            LangClass.ignoredItems.Add("gbBlockedDomain");
            LangClass.ignoredItems.Add("tabCancel");
            LangClass.ignoredItems.Add("rbPolling");
            LangClass.ignoredItems.Add("rbEventDriven");
            LangClass.ignoredItems.Add("rbManual");
            LangClass.ignoredItems.Add("gbVirusTotal");
            LangClass.ignoredItems.Add("gbVirusTotalUrl");
            LangClass.ignoredItems.Add("rbNone");
            LangClass.ignoredItems.Add("cbSmartScreenIntegration");
        }

        /// <summary>
        /// Applies the theme font size to the form, then assigns fonts to the menu strip, both
        /// context menus and the status strip individually.
        /// </summary>
        private void fontSettings() {
            Theme.setFontSize(this);
            menuStrip1.Font = Theme.getFont(menuStrip1);
            ctxMenuStripNotifyIcon.Font = Theme.getFont(ctxMenuStripNotifyIcon);
            ctxMenuStripEdit.Font = Theme.getFont(ctxMenuStripEdit);
            statusStrip1.Font = Theme.getFont(statusStrip1);
        }

        /// <summary>
        /// Applies the current light or dark theme to the form, menus, icons, progress bitmaps,
        /// chart, text boxes and status strip images. It can run many times: at start, from
        /// themeMenu_Click and after the settings dialog. The light branch reloads the original
        /// resource images, while the dark branch recolours them to the form's ForeColor.
        /// </summary>
        private void setTheme() {
            Theme.setForm(this);

            Theme.setMenuTheme(menuStrip1);
            Theme.setMenuTheme(ctxMenuStripNotifyIcon);
            Theme.setMenuTheme(ctxMenuStripEdit);
            Theme.setMenuTheme(statusStrip1);

            // All three link colour states use the form's ForeColor, so the activation link looks
            // like ordinary text in either theme.
            lbActivate.LinkColor = this.ForeColor;
            lbActivate.VisitedLinkColor = this.ForeColor;
            lbActivate.ActiveLinkColor = this.ForeColor;

            if (savedSettings.darkTheme) // Dark theme
            {
                // Images =========================================
                aboutMenu.Image = ClassMyImages.ChangeToColor(Properties.Resources.about, this.ForeColor);
                networkInfoMenu.Image = ClassMyImages.ChangeToColor(Properties.Resources.network, this.ForeColor);
                hideIconMenu.Image = ClassMyImages.ChangeToColor(Properties.Resources.hide, this.ForeColor);
                settingsIconMenu.Image = ClassMyImages.ChangeToColor(Properties.Resources.settings, this.ForeColor);
                graphMenu.Image = ClassMyImages.ChangeToColor(Properties.Resources.graph, this.ForeColor);

                // The progress percentage bitmaps are rebuilt at button size in the theme's
                // progress colour on every theme change.
                Common.createPercentBitmapArray(buttonSize, savedSettings.colorProgressBarDark);

                // The series count check skips the colour change when the chart has no series yet.
                if (chart1.Series.Count > 0) {
                    chart1.Series[0].Color = savedSettings.colorGraphDark;
                }
            }
            else { // Light theme
                aboutMenu.Image = Properties.Resources.about;
                networkInfoMenu.Image = Properties.Resources.network;
                hideIconMenu.Image = Properties.Resources.hide;
                settingsIconMenu.Image = Properties.Resources.settings;
                graphMenu.Image = Properties.Resources.graph;

                Common.createPercentBitmapArray(buttonSize, savedSettings.colorProgressBarLight);

                if (chart1.Series.Count > 0) {
                    chart1.Series[0].Color = savedSettings.colorGraphLight;
                }
            }

            foreach (Control ctrl in tableLayoutPanelFile.Controls) {
                if (ctrl is TextBox) {
                    if (savedSettings.darkTheme) // Dark theme
                    {
                        // In the dark theme, text boxes are lightened by 30 grey levels. In the
                        // light theme they are darkened by 20.
                        ctrl.BackColor = Theme.addGreyLevel(this.BackColor, 30);
                        ctrl.ForeColor = Color.White;
                    }
                    else {
                        // The light theme uses a negative step, so text boxes come out darker than
                        // the form background.
                        ctrl.BackColor = Theme.addGreyLevel(this.BackColor, -20);
                        ctrl.ForeColor = Color.Black;
                    }
                }
            }

            // Status strip drop-down buttons are recoloured from their current image in both
            // themes. Repeated calls therefore recolour an image that was already recoloured.
            foreach (ToolStripItem toolStripItem in statusStrip1.Items) {
                if (toolStripItem is ToolStripDropDownButton) {
                    toolStripItem.Image = ClassMyImages.ChangeToColor((Bitmap)toolStripItem.Image, this.ForeColor);
                }
            }

            // The hosted chart control is themed only once toolStripControlHost exists.
            if (toolStripControlHost != null) {
                setThemeToolStripControlHost();
            }
        }

        /// <summary>
        /// Gives the chart host the form's colours and lets Theme style the chart inside it.
        /// </summary>
        private void setThemeToolStripControlHost() {
            toolStripControlHost.BackColor = this.BackColor;
            toolStripControlHost.ForeColor = this.ForeColor;
            Theme.setControl(chart1);
        }

        /// <summary>
        /// The setting is flipped and saved before setTheme runs, so the choice persists even if
        /// applying the theme throws.
        /// </summary>
        private void themeMenu_Click(object sender, EventArgs e) {
            try {
                savedSettings.darkTheme = !savedSettings.darkTheme;
                savedSettings.Save();

                setTheme();
            }
            catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Rebuilds the translation dictionary each time the menu opens and enables the dictionary
        /// item only when it holds entries. Each language item gets a code prefix. The item whose
        /// int Tag equals the current language gets a red background, and the others are cleared.
        /// An item whose Tag is not an int fails the cast and is skipped by the inner catch.
        /// </summary>
        private void languagesMenu_DropDownOpening(object sender, EventArgs e) {
            try {
                if (checkInProgressMenuOpen(sender)) {
                    return;
                }

                getDictionaryDict();
                dictionaryMenu.Enabled = dictionaryMenu.Tag != null;

                englishMenu.Text = "[en] " + LangClass.getTextFromDict("English");
                hungarianMenu.Text = "[hu] " + LangClass.getTextFromDict("Hungarian");
                slovakMenu.Text = "[sk] " + LangClass.getTextFromDict("Slovak");
                koreanMenu.Text = "[ko] " + LangClass.getTextFromDict("Korean");
                frenchMenu.Text = "[fr] " + LangClass.getTextFromDict("French");
                simplifiedChineseMenu.Text = "[zh-CN] " + LangClass.getTextFromDict("SimplifiedChinese");
                russianMenu.Text = "[ru] " + LangClass.getTextFromDict("Russian");
                italianMenu.Text = "[it] " + LangClass.getTextFromDict("Italian");

                bulgarianMenu.Text = "[bg] " + LangClass.getTextFromDict("Bulgarian");

                customMenu.Text = LangClass.getTextFromDict("CustomLanguage");

                foreach (ToolStripItem item in languagesMenu.DropDownItems) {
                    if (!(item is ToolStripSeparator) && item.Tag != null) {
                        try {
                            if ((int)item.Tag == savedSettings.currentLanguage) {
                                item.BackgroundImage = ClassMyImages.menuBackImage(item as ToolStripMenuItem, Color.Red);
                            }
                            else {
                                item.BackgroundImage = null;
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Closes the drop-down first, then handles the clicked item. Separators do nothing. The
        /// dictionary item shows the dictionary. An item without a Tag opens the translation dialog
        /// and reapplies the texts only on OK. An item with an int Tag becomes the saved current
        /// language, and the form and captions are retranslated.
        /// </summary>
        private void languagesMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            try {
                languagesMenu.HideDropDown();

                if (e.ClickedItem is ToolStripSeparator) {
                    return;
                }

                if (e.ClickedItem == dictionaryMenu) {
                    showDictionary();
                    return;
                }

                // languageChangedInit runs before the Enabled check below, so it also runs when
                // the menu turns out to be disabled.
                LangClass.languageChangedInit();

                if (languagesMenu.Enabled == false) {
                    return;
                }

                if (e.ClickedItem.Tag == null) {
                    // The custom language file is saved before the translation dialog opens.
                    LangClass.saveCustomFile();
                    FormTranslate formTranslate = new FormTranslate();
                    formTranslate.ShowInTaskbar = true;
                    formTranslate.ShowDialog(this);
                    if (formTranslate.DialogResult == DialogResult.OK) {
                        LangClass.currentLanguageOut(this);
                        tableLayoutPanelFileLabelSize();
                    }
                    return;
                }

                // The Tag must be an int language value, because a cast failure lands in the catch
                // and shows an error message.
                savedSettings.currentLanguage = (int)e.ClickedItem.Tag;
                savedSettings.Save();

                if (e.ClickedItem == customMenu) {
                    LangClass.saveCustomFile();
                }

                LangClass.currentLanguageOut(this);
                tableLayoutPanelFileLabelSize();
            }
            catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// For a non-English language, maps the English text of a fixed list of keys to the current
        /// language's text and stores the result in dictionaryMenu.Tag. A key missing from either
        /// dictionary throws inside the try and is skipped. A second key with the same English text
        /// is skipped, and so is a key whose translation equals the English. When English is
        /// selected or nothing differs, Tag stays null.
        /// </summary>
        private void getDictionaryDict() {
            dictionaryMenu.Tag = null;

            if (savedSettings.currentLanguage == (int)LanguageEnum.English) {
                return;
            }

            List<string> keysList = new List<string>();
            keysList.Add("URL");
            keysList.Add("Referer");
            keysList.Add("LastModified");
            keysList.Add("Domain");
            keysList.Add("BlockedDomain");
            keysList.Add("ProgressBar");
            keysList.Add("EventDriven");
            keysList.Add("Polling");
            keysList.Add("ApiKey");
            keysList.Add("SmartScreenInt");
            keysList.Add("EnableApiKey");
            // The remaining keys are menu item names, which the dictionaries also use as keys.
            keysList.Add(this.responseHeadersMenu.Name);
            keysList.Add(this.timeoutMenu.Name);
            keysList.Add(this.checksumMenu.Name);
            keysList.Add(this.redirectionsMenu.Name);



            Dictionary<string, string> dictionary = new Dictionary<string, string>();

            foreach (string key in keysList) {
                try {
                    // The English text becomes the map key, so keys that share one English text
                    // produce a single entry.
                    string orig = DictClass.langDictOrig[key];

                    if (dictionary.ContainsKey(orig)) {
                        continue;
                    }

                    string other = DictClass.langDictOther[key];

                    if (orig == other) {
                        continue;
                    }

                    dictionary.Add(orig, other);
                }
                catch { }
            }

            if (dictionary.Count > 0) {
                dictionaryMenu.Tag = dictionary;
            }
        }

        /// <summary>
        /// Shows the dictionary twice: sorted by English text as "English = translation", then
        /// sorted by translation as "translation = English". On Yes, both listings are copied to
        /// the clipboard.
        /// </summary>
        private void showDictionary() {
            if (dictionaryMenu.Tag == null) {
                return;
            }

            Dictionary<string, string> classTagDictionary = dictionaryMenu.Tag as Dictionary<string, string>;

            Dictionary<string, string> orderedDict1 = classTagDictionary.OrderBy(x => x.Key).ToDictionary(x => x.Key, x => x.Value);
            // This copy keeps the English text as its key and is only ordered by value, so two
            // entries with the same translation do not collide.
            Dictionary<string, string> orderedDict2 = classTagDictionary.OrderBy(x => x.Value).ToDictionary(x => x.Key, x => x.Value);

            StringBuilder stringBuilder = new StringBuilder();

            foreach (KeyValuePair<string, string> keyValuePair in orderedDict1) {
                stringBuilder.Append(keyValuePair.Key);
                stringBuilder.Append(" = ");
                stringBuilder.AppendLine(keyValuePair.Value);
            }

            stringBuilder.AppendLine();

            foreach (KeyValuePair<string, string> keyValuePair in orderedDict2) {
                stringBuilder.Append(keyValuePair.Value);
                stringBuilder.Append(" = ");
                stringBuilder.AppendLine(keyValuePair.Key);
            }

            // The clipboard text is captured here, before the prompt line is appended, so the
            // prompt is shown but not copied.
            string resultStringToCopyToClipboard = stringBuilder.ToString();

            stringBuilder.AppendLine();
            stringBuilder.AppendLine();
            stringBuilder.Append(LangClass.getTextFromDict("CopyInfoClipboard"));

            FormMessage formMessage = new FormMessage(dictionaryMenu.Text, stringBuilder.ToString(), true, null);
            formMessage.ShowDialog(this);
            if (formMessage.DialogResult == DialogResult.Yes) {
                Clipboard.SetText(resultStringToCopyToClipboard);
            }
        }

        /// <summary>
        /// Shows the activation link when few days remain. It stays hidden above 25 days, and above
        /// 15 days for any key whose maximum differs from the shareware period. For example, a
        /// shareware key with 20 days left shows "Activate [20]" with no icon, another key with 20
        /// days stays hidden, 3 days adds the red signal, and 0 or fewer shows no count but the red
        /// signal.
        /// </summary>
        private void showActivateInfo() {
            lbActivate.Visible = false;

            if (ClassKey.keyStruct.remainingDays > 25) {
                return;
            }

            if (ClassKey.keyStruct.keyMaxDays != ClassKey.sharewareDays.Days && ClassKey.keyStruct.remainingDays > 15) {
                return;
            }

            lbActivate.Visible = true;
            lbActivate.Text = LangClass.getTextFromDict("Activate");

            if (ClassKey.keyStruct.remainingDays > 0) {
                lbActivate.Text += " [" + ClassKey.keyStruct.remainingDays.ToString() + "]";
            }

            if (ClassKey.keyStruct.remainingDays > 5) {
                lbActivate.Image = null;
            }
            else {
                lbActivate.Image = Properties.Resources.redsignal;
            }
        }

        /// <summary>
        /// Opens the about dialog in the given mode, except while an operation is in progress or
        /// the window is minimized. The activation label is re-evaluated after the dialog closes.
        /// </summary>
        private void showAboutForm(AboutEnum startMode = AboutEnum.About) {
            if (checkInProgressClick()) {
                return;
            }

            if (this.WindowState == FormWindowState.Minimized) {
                return;
            }

            FormAbout formAbout = new FormAbout(startMode);
            formAbout.StartPosition = FormStartPosition.CenterParent;
            formAbout.ShowDialog(this);

            showActivateInfo();
        }

        private void aboutMenu_Click(object sender, EventArgs e) {
            try {
                showAboutForm();
            }
            catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void lbActivate_Click(object sender, EventArgs e) {
            try {
                showAboutForm(AboutEnum.Activation);
            }
            catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// The tray icon's context menu is detached before the settings dialog opens. On OK, the
        /// graph direction and theme are reapplied, and a restart is offered if the operating mode
        /// changed.
        /// </summary>
        private void showFormSettings() {
            notifyIcon1.ContextMenuStrip = null;
            FormSettings formSettings = new FormSettings();
            formSettings.ShowDialog(this);
            if (formSettings.DialogResult == DialogResult.OK) {
                chart1.ChartAreas[0].AxisX.IsReversed = savedSettings.reverseGraph;
                setTheme();
                restartIfModeChanged();
            }
        }

        private void restartIfModeChanged() {
            // Compares the saved modes with the modes this running instance started in. Only a
            // confirmed restart clears the paused flag, saves and restarts.
            if (savedSettings.pollingMode != currentPollingMode || savedSettings.manualMode != currentManualMode) {
                if (Common.areYouSure(LangClass.getTextFromDict("SoftwareRestart"), this)) {
                    savedSettings.paused = false;
                    savedSettings.Save();
                    Common.restart(false);
                }
            }
        }

        /// <summary>
        /// Ignored while another form is open or for anything but the left button. A minimized
        /// window is restored through ShowWindow, and otherwise visibility is toggled, with
        /// showForm running when the window becomes visible.
        /// </summary>
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e) {
            try {
                if (Application.OpenForms.Count > 1) {
                    return;
                }

                if (e.Button != MouseButtons.Left) {
                    return;
                }

                if (WindowState == FormWindowState.Minimized) {
                    ShowWindow(this.Handle, SW_RESTORE);
                }
                else {
                    this.Visible = !this.Visible;

                    if (this.Visible) {
                        showForm();
                    }
                }
            }
            catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Does nothing before initialisation finishes or during a restart. With hideOnClose set,
        /// the X button only hides the window, unless exit was chosen from the tray menu, which
        /// sets exitCtxMenu.Tag. A real close stops clipboard monitoring, saves the window geometry
        /// and cancels a running download.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e) {
            try {
                if (initOk == false) {
                    return;
                }

                if (restartFlag) {
                    return;
                }

                if (e.CloseReason == CloseReason.UserClosing && savedSettings.hideOnClose && exitCtxMenu.Tag == null) // X button
                {
                    e.Cancel = true;
                    this.Hide();
                    return;
                }

                disableClipboardCheck = true;
                pollingTimer.Stop();
                // Event-driven mode leaves the clipboard viewer chain, joining its neighbours.
                if (!currentPollingMode && !currentManualMode) {
                    ChangeClipboardChain(this.Handle, nextClipboardViewer);
                }

                // Geometry is saved only for user or shutdown closes of a window that is not
                // minimized. The size is stored only in the normal state, so closing while
                // maximized keeps the last normal size.
                if (WindowState != FormWindowState.Minimized) {
                    if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.WindowsShutDown) {
                        savedSettings.formMaximized = WindowState == FormWindowState.Maximized;
                        savedSettings.formPosition = Location;
                        if (WindowState == FormWindowState.Normal) {
                            savedSettings.formSize = Size;
                        }

                        savedSettings.Save();
                    }
                }

                if (webClient != null && webClient.IsBusy) {
                    // The flag is set before CancelAsync, so it is already in place when the web
                    // client reports the cancellation.
                    form1FormClosing = true;
                    webClient.CancelAsync();
                }
            }
            catch { }
        }

        private void ctxMenuStripNotifyIcon_Opening(object sender, CancelEventArgs e) {
            try {
                // The Exit text is refreshed each time the menu opens, so it follows the current
                // language.
                exitCtxMenu.Text = LangClass.getTextFromDict("Exit");
            }
            catch { }
        }

        private void ctxMenuStripNotifyIcon_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            try {
                if (e.ClickedItem == exitCtxMenu) {
                    // Any non-null Tag marks an explicit exit, which makes Form1_FormClosing skip
                    // hide-on-close.
                    exitCtxMenu.Tag = "Cica";
                    this.Close();
                }
                else if (e.ClickedItem == appNameCtxMenu) {
                    Process.Start("https://www.appvendor.example/index.php/integrity-downloader");
                }
                else if (e.ClickedItem == homeCtxMenu) {
                    Process.Start("https://www.appvendor.example");
                }
            }
            catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Flips and saves the paused setting, then updates the icons, the shown operating mode and
        /// the clipboard URL used by polling, in that order.
        /// </summary>
        private void changePaused() {
            savedSettings.paused = !savedSettings.paused;
            savedSettings.Save();

            showNotifyIcon();
            displayOperatingMode();
            deletePreviousPollingURL();
        }

        /// <summary>
        /// Manual mode always shows the paused icon and returns before the pause menu image is
        /// touched. Otherwise the icons follow the paused setting, and the pause menu image is red
        /// when paused and green when not.
        /// </summary>
        private void showNotifyIcon() {
            if (currentManualMode) {
                notifyIcon1.Icon = Properties.Resources.paused;
                this.Icon = Properties.Resources.paused;
                return;
            }

            notifyIcon1.Icon = savedSettings.paused ? Properties.Resources.paused : Properties.Resources.iconmulti;
            this.Icon = savedSettings.paused ? Properties.Resources.paused : Properties.Resources.iconmulti;

            Color color = savedSettings.paused ? Color.Red : Color.Green;
            pauseMenu.Image = ClassMyImages.ChangeToColor(Properties.Resources.pause, color);
        }

        /// <summary>
        /// Ignored while the checksum or redirection timer is running. Otherwise it aborts the
        /// worker thread if one is alive, or cancels a busy web client, or resets urlStruct. In
        /// each of those paths the finally block runs waitForResponseFinally.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e) {
            try {
                if (checksumCalculationTimer.Enabled || showRedirectionsTimer.Enabled) {
                    return;
                }

                if (noBlockedUiThread != null && noBlockedUiThread.IsAlive) {
                    lbStatusInfo.Text = btnDelete.Text;
                    btnDelete.Enabled = false;
                    noBlockedUiThread.Abort();
                }
                else if (webClient != null && webClient.IsBusy) {
                    lbStatusInfo.Text = btnDelete.Text;
                    btnDelete.Enabled = false;
                    webClient.CancelAsync();
                }
                else {
                    urlStruct = new UrlStruct();

                    // When the referrer or file name box has text, the URL is kept, unescaped and
                    // trimmed, and only the other fields are cleared. For example, with both boxes
                    // empty everything is cleared; with a referrer present the URL survives.
                    if (!string.IsNullOrWhiteSpace(tbReferrer.Text) || !string.IsNullOrWhiteSpace(tbFileName.Text)) {
                        urlStruct.fileUrl = Uri.UnescapeDataString(tbURL.Text.Trim());
                    }

                    showUrlStruct();

                    // A null fileUrl means a full reset, which also clears the URL left on the
                    // clipboard for polling.
                    if (urlStruct.fileUrl == null) {
                        deletePreviousPollingURL();
                    }
                }
            }
            catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
            finally {
                if (!checksumCalculationTimer.Enabled && !showRedirectionsTimer.Enabled) {
                    waitForResponseFinally();
                }
            }
        }

        /// <summary>
        /// Acts only in polling mode. If the trimmed, lower-cased clipboard text starts with
        /// "http", the clipboard is overwritten with a ready message and prevUrl is set to a fixed
        /// placeholder. Clipboard errors are swallowed.
        /// </summary>
        private void deletePreviousPollingURL() {
            if (currentPollingMode) {
                try {
                    string clipBoardText = "";

                    if (Clipboard.ContainsText()) {
                        clipBoardText = Clipboard.GetText().Trim().ToLower();
                    }

                    if (!string.IsNullOrWhiteSpace(clipBoardText) && clipBoardText.StartsWith("http")) {
                        Clipboard.SetText(Application.ProductName + " - Polling mode ready");
                        prevUrl = "Cica";
                    }
                }
                catch { }
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e) {
            try {
                if (inProgress(true)) {
                    return;
                }

                // Starts a new request for the current fields unless an operation is already in
                // progress.
                startWaitForResponse();
            }
            catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private string calcReferer(string url) {
            try {
                string[] urlSplit = url.Split('/');
                return urlSplit[0] + "//" + urlSplit[2];
            }
            catch {
                return url;
            }
        }

        private bool urlPreCheck(string url) {
            bool okToContinue = true;

            if (url.StartsWith("http://") == false && url.StartsWith("https://") == false) {
                lbStatusInfo.Text = "Please enter a valid URL";
                okToContinue = false;
            }

            return okToContinue;
        }

        private void othersMenu_DropDownOpening(object sender, EventArgs e) {
            try {
                // These captions are refreshed before the in-progress check, so they update even
                // when the method returns early.
                filenameMenu.Text = LangClass.getTextFromDict("FileName");
                refererMenu.Text = LangClass.getTextFromDict("Referer");
                userAgentMenu.Text = LangClass.getTextFromDict("UserAgent");

                if (checkInProgressMenuOpen(sender)) {
                    return;
                }

                responseHeadersMenu.Enabled = string.IsNullOrWhiteSpace(responseHeadersText) == false;
                // Redirections are offered only when a redirected URL exists and is not the "---"
                // placeholder.
                redirectionsMenu.Enabled = !string.IsNullOrWhiteSpace(urlStruct.redirectedFileUrl) && urlStruct.redirectedFileUrl != "---";
            }
            catch { }
        }
    }
}
