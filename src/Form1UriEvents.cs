/*
 * Handles the main form's menu, context-menu and button events for inspecting and downloading a
 * file URL. The Others menu walks a URL's redirect chain on a worker thread while a 200 ms timer
 * animates the status label, or it lists the stored response headers. The View, File name,
 * Referer, User agent and Timeout menus mostly toggle fields of savedSettings, saving each change
 * at once, or they fill urlStruct. The edit context menu offers clipboard actions and, when a
 * VirusTotal API key is saved, looks up domain and URL reports asynchronously and caches the
 * resulting icons in two dictionaries. The Download button resets progress state and starts a
 * WebClient file download, guarded by inProgress, which gathers the busy states used in this file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace integritydl
{
    partial class Form1 : Form
    {
        #region Others / diverse

        /// <summary>
        /// Runs the Others menu's two actions. For redirections, the blocking HTTP walk runs
        /// through Task.Run so the UI thread stays free to process timer ticks. The await resumes
        /// on the UI thread, where redirectionsText is read and the dialog shown. Any exception,
        /// including one thrown by the walk, ends in the catch and its message replaces the status
        /// text.
        /// </summary>
        private async void othersMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem == responseHeadersMenu)
                {
                    this.othersMenu.HideDropDown();
                    showResponseHeaders();
                }
                else if (e.ClickedItem == redirectionsMenu)
                {
                    this.othersMenu.HideDropDown();

                    // showRedirections assigns this field only after the whole walk succeeds.
                    this.redirectionsText = "";

                    // The timer's Enabled state also makes inProgress report the form as busy
                    // while the walk runs.
                    startShowRedirectionsTimer();

                    await Task.Run(() => showRedirections());

                    // Stopped here so the status label is not rewritten after being cleared on the
                    // next line; the finally block stops it again on every path.
                    this.showRedirectionsTimer.Stop();

                    this.lbStatusInfo.Text = "";

                    // Keeps the plain list before the clipboard prompt is appended, so a Yes in
                    // the dialog copies only the numbered addresses.
                    var redirText = this.redirectionsText;

                    this.redirectionsText += Environment.NewLine + Environment.NewLine + LangClass.getTextFromDict("CopyInfoClipboard");

                    FormMessage formMessage = new FormMessage(this.redirectionsMenu.Text, this.redirectionsText, true);

                    formMessage.ShowDialog(this);

                    // Only a Yes result from FormMessage copies; any other result leaves the
                    // clipboard untouched.
                    if (formMessage.DialogResult == DialogResult.Yes)
                    {
                        Clipboard.SetText(redirText);
                    }
                }
            }
            catch (Exception ex)
            {
                this.lbStatusInfo.Text = ex.Message;
            }
            finally
            {
                // Covers the exception path, where the Stop above was skipped, so the dots
                // animation never outlives the handler.
                this.showRedirectionsTimer.Stop();
            }
        }

        /// <summary>
        /// Creates a new Windows Forms timer on each call and resets its tick counter. Its ticks
        /// run on the UI thread, so they can update lbStatusInfo while showRedirections runs on a
        /// worker thread.
        /// </summary>
        private void startShowRedirectionsTimer()
        {
            this.elapsedTimeShowRedirections = 0;

            this.showRedirectionsTimer = new Timer();
            this.showRedirectionsTimer.Interval = 200;
            this.showRedirectionsTimer.Tick += ShowRedirectionsTimer_Tick;
            this.showRedirectionsTimer.Start();
        }

        private void ShowRedirectionsTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                this.elapsedTimeShowRedirections += 1;

                // Shows between zero and six dots, cycling with the tick count. After 9 ticks
                // (about 1.8 s at 200 ms each), 9 % 7 gives 2 dots, and every 7th tick gives none.
                this.lbStatusInfo.Text = LangClass.getTextFromDict("WaitingResponse") + " " + new string('.', this.elapsedTimeShowRedirections % 7);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs on a worker thread through Task.Run and touches no control; it passes its result
        /// back through redirectionsText, which the caller reads after the await.
        /// </summary>
        void showRedirections()
        {
            var tempString = new System.Text.StringBuilder();

            // Follows the Location header of each hop by hand, one request per hop, until a
            // response carries no Location or points back to an address already listed, which is
            // listed once more and ends the walk. Each hop is sent with the same user agent,
            // referrer and timeout as the download.
            string url = string.Copy(this.urlStruct.fileUrl);

            int count = 0;

            var visitedUrls = new HashSet<string>();

            while(!string.IsNullOrWhiteSpace(url))
            {
                // Appended before the duplicate check, so a chain A, B, A prints entries 1, 2 and
                // 3 and then stops.
                tempString.Append(++count);

                tempString.Append(". ");

                // Unescaped only for display; the request below uses the address as it is.
                tempString.AppendLine(Uri.UnescapeDataString(url));

                tempString.AppendLine();

                if (!visitedUrls.Add(url))
                {
                    break;
                }

                // WebRequest.Create throws for an address it cannot parse or a scheme it does not
                // support; that exception leaves this method and reaches the caller's catch.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);

                if (!string.IsNullOrWhiteSpace(this.urlStruct.userAgent))
                {
                    httpWebRequest.UserAgent = this.urlStruct.userAgent;
                }

                if (!string.IsNullOrWhiteSpace(this.urlStruct.referer))
                {
                    httpWebRequest.Referer = this.urlStruct.referer;
                }

                // A request that exceeds this timeout throws a WebException, which ends the walk
                // with no text assigned.
                httpWebRequest.Timeout = Common.getTimeOutMsec();

                // Without this, the framework would follow redirects itself and this loop would
                // see only the final response, with no Location to read.
                httpWebRequest.AllowAutoRedirect = false;

                // GetResponse throws a WebException for error status codes, so a hop answering
                // with a 4xx or 5xx status ends the whole walk in the caller's catch and the
                // partial list is not kept.
                using (HttpWebResponse webResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    // A missing Location header yields an empty or null string, which ends the
                    // loop. A relative Location is resolved against the address just requested.
                    url = webResponse.GetResponseHeader("Location");
                    if (!string.IsNullOrWhiteSpace(url))
                    {
                        url = new Uri(webResponse.ResponseUri, url).AbsoluteUri;
                    }
                }
            }

            // Reached only when the loop ends normally.
            this.redirectionsText = tempString.ToString();
        }

        /// <summary>
        /// Shows the stored response headers as a sorted, numbered list in a FormMessage dialog. A
        /// Yes result copies the original responseHeadersText, unsorted and uncut, to the
        /// clipboard.
        /// </summary>
        void showResponseHeaders()
        {
            // RemoveEmptyEntries drops blank lines, so an empty responseHeadersText gives no items
            // and the dialog shows only the clipboard prompt.
            var items = responseHeadersText.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            // Array.Sort with the default string comparer orders the lines alphabetically by their
            // whole text.
            Array.Sort(items);

            var tempString = new System.Text.StringBuilder();

            for (int i = 0; i < items.Count(); i++)
            {
                try
                {
                    tempString.Append(i + 1);
                    tempString.Append(". ");

                    // Pads numbers 1 to 9 with one extra space so their text lines up with
                    // two-digit numbers: "9.  Server" against "10. Date".
                    if (i < 9)
                    {
                        tempString.Append(" ");
                    }

                    // Each line is passed through Common.cutFileName with 80 as the length limit
                    // before display.
                    tempString.Append(Common.cutFileName(items[i], 80));
                    tempString.Append(Environment.NewLine);
                }
                catch
                {

                }
            }

            var newText = tempString.ToString();

            newText += Environment.NewLine + Environment.NewLine + LangClass.getTextFromDict("CopyInfoClipboard");

            FormMessage formMessage = new FormMessage(this.responseHeadersMenu.Text, newText, true);

            formMessage.ShowDialog(this);

            if (formMessage.DialogResult == DialogResult.Yes)
            {
                Clipboard.SetText(responseHeadersText);
            }
        }

        #endregion Others / diverse

        #region View <=> info / view / diverse

        /// <summary>
        /// Prepares the View menu each time it opens. The Exit item and its separator are shown
        /// only when hideOnClose is on. They are set before the in-progress check, so they are
        /// right even when the method returns early there. The check marks are then refreshed from
        /// savedSettings and TopMost.
        /// </summary>
        private void viewMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                this.exitMenu.Text = LangClass.getTextFromDict("Exit");

                this.exitMenu.Visible = savedSettings.hideOnClose;

                this.exitSeparator.Visible = savedSettings.hideOnClose;

                // When checkInProgressMenuOpen returns true, the remaining check marks are left as
                // they were.
                if (checkInProgressMenuOpen(sender))
                {
                    return;
                }

                this.darkThemeMenu.Checked = savedSettings.darkTheme;

                this.classicFontStyleMenu.Checked = savedSettings.classicFontStyle;

                this.alwaysOnTopMenu.Checked = this.TopMost;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Each toggle flips a savedSettings flag and saves it at once before applying it; Always
        /// on top changes only TopMost and is not saved.
        /// </summary>
        private void viewMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem == darkThemeMenu)
                {
                    savedSettings.darkTheme = !savedSettings.darkTheme;

                    savedSettings.Save();

                    setTheme();
                }
                else if (e.ClickedItem == classicFontStyleMenu)
                {
                    savedSettings.classicFontStyle = !savedSettings.classicFontStyle;

                    savedSettings.Save();

                    fontSettings();

                    tableLayoutPanelFileLabelSize();
                }
                else if (e.ClickedItem == alwaysOnTopMenu)
                {
                    TopMost = !TopMost;
                }
                else if (e.ClickedItem == hideMenu)
                {
                    this.Hide();
                }
                else if (e.ClickedItem == settingsMenu)
                {
                    showFormSettings();
                }
                else if (e.ClickedItem == showDataMenu)
                {
                    showData();
                }
                else if (e.ClickedItem == exitMenu)
                {
                    // The Tag marks the close as an explicit exit: Form1_FormClosing then closes
                    // instead of hiding the window when hideOnClose is on.
                    exitCtxMenu.Tag = "Cica";

                    Close();
                }
            }
            catch(Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
            finally
            {
                // Runs after every item, including after Close and after an exception, putting
                // ctxMenuStripNotifyIcon back on the tray icon.
                notifyIcon1.ContextMenuStrip = ctxMenuStripNotifyIcon;
            }
        }

        /// <summary>
        /// Builds a text report of the file panel. For each row whose column 0 holds a Label, it
        /// lists the caption and the column 1 text, or "---" when that text is blank.
        /// </summary>
        private void showData()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            for (int i = 0; i < tableLayoutPanelFile.RowCount; i++)
            {
                Control captionControl = this.tableLayoutPanelFile.GetControlFromPosition(0, i);

                if (captionControl != null && captionControl is Label)
                {
                    Control valueControl = this.tableLayoutPanelFile.GetControlFromPosition(1, i);

                    // Numbers come from the row index, not a running count, so rows skipped
                    // because column 0 is not a Label leave gaps: Labels in rows 0, 1 and 3 are
                    // listed as 1, 2 and 4.
                    builder.Append(i + 1);

                    builder.Append(". ");

                    builder.Append(captionControl.Text);

                    builder.AppendLine(":");

                    // valueControl is assumed to be present whenever column 0 holds a Label. A null
                    // here throws out of showData to the caller's catch.
                    builder.AppendLine(string.IsNullOrWhiteSpace(valueControl.Text) ? "---" : valueControl.Text);

                    builder.AppendLine();
                }
            }

            // Taken before the clipboard prompt is appended, so a Yes copies only the report.
            var newText = builder.ToString();

            builder.AppendLine();

            builder.AppendLine(LangClass.getTextFromDict("CopyInfoClipboard"));

            FormMessage formMessage = new FormMessage(this.showDataMenu.Text, builder.ToString(), true);

            formMessage.ShowDialog(this);

            if (formMessage.DialogResult == DialogResult.Yes)
            {
                Clipboard.SetText(newText);
            }
        }

        #endregion View <=> info / view / diverse

        #region FileName Menu

        /// <summary>
        /// Rebuilds the file-name drop-down on each opening from the List&lt;string&gt; kept in
        /// filenameMenu.Tag. Each entry's Tag holds the full name for the click handler, and the
        /// entry matching tbFileName is checked.
        /// </summary>
        private void filenameMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                this.filenameMenu.DropDownItems.Clear();

                if (this.filenameMenu.Tag != null)
                {
                    foreach (string item in this.filenameMenu.Tag as List<string>)
                    {
                        try
                        {
                            ToolStripMenuItem tempMenuItem = new ToolStripMenuItem();

                            tempMenuItem.Text = Common.cutFileName(item, maxMenuLength);

                            // When cutFileName changed the text, the full length is appended: a
                            // 120-character name shows its cut form followed by " [120]".
                            if (tempMenuItem.Text != item)
                            {
                                tempMenuItem.Text += " [" + item.Length + "]";
                            }

                            tempMenuItem.Tag = item;

                            tempMenuItem.Checked = this.tbFileName.Text == item;

                            this.filenameMenu.DropDownItems.Add(tempMenuItem);
                        }
                        catch
                        {

                        }
                    }
                }

                // The "Empty" placeholder gets no Tag, so filenameMenu_DropDownItemClicked ignores
                // clicks on it.
                if (filenameMenu.DropDownItems.Count == 0)
                {
                    filenameMenu.DropDownItems.Add(LangClass.getTextFromDict("Empty"));
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies the full name from the clicked item's Tag into tbFileName; items without a Tag,
        /// such as the placeholder, do nothing.
        /// </summary>
        private void filenameMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Tag == null)
                {
                    return;
                }

                this.tbFileName.Text = e.ClickedItem.Tag.ToString();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        #endregion FileName Menu

        #region Referer

        /// <summary>
        /// Offers as referrers every path prefix of the URL box text and of the redirected file
        /// URL, deduplicated in the order found, followed by a separator and the Force URL toggle.
        /// Referrer entries carry a string Tag and the toggle carries the bool true; the click
        /// handler tells them apart by that type.
        /// </summary>
        private void refererMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                var refererList = new System.Collections.Generic.List<string>();

                if (!string.IsNullOrWhiteSpace(this.tbURL.Text))
                {
                    // urlEndTrim characters are removed from the end before splitting.
                    buildRefererList(refererList, this.tbURL.Text.TrimEnd(this.urlEndTrim));
                }

                if (!string.IsNullOrWhiteSpace(this.urlStruct.redirectedFileUrl))
                {
                    buildRefererList(refererList, this.urlStruct.redirectedFileUrl.TrimEnd(this.urlEndTrim));
                }

                this.refererMenu.DropDownItems.Clear();

                foreach (var item in refererList)
                {
                    try
                    {
                        ToolStripMenuItem tempMenuItem = new ToolStripMenuItem();

                        string tempString = item.TrimEnd(this.urlEndTrim);

                        tempMenuItem.Tag = tempString;

                        tempMenuItem.Text = Common.cutFileName(tempString, maxMenuLength);

                        // An entry equal to the URL box text is labelled with the URL caption, and
                        // one equal to the redirect info text with the redirect caption plus "
                        // URL". Other entries that cutFileName shortened get their length
                        // appended.
                        if (tempString == tbURL.Text)
                        {
                            tempMenuItem.Text = lbURL.Text;
                        }
                        else if (tempString == lbRedirectToInfo.Text)
                        {
                            tempMenuItem.Text = lbRedirectTo.Text + " URL";
                        }
                        else if (tempMenuItem.Text != tempString)
                        {
                            tempMenuItem.Text += " [" + tempString.Length + "]";
                        }

                        // The entry matching the current referrer box text is checked.
                        tempMenuItem.Checked = tempString == this.tbReferrer.Text;

                        this.refererMenu.DropDownItems.Add(tempMenuItem);
                    }
                    catch
                    {

                    }
                }

                // HasDropDownItems is false here only when the list was empty, since the items
                // were cleared above.
                if (!this.refererMenu.HasDropDownItems)
                {
                    refererMenu.DropDownItems.Add(LangClass.getTextFromDict("Empty"));
                }

                this.refererMenu.DropDownItems.Add(new ToolStripSeparator());

                var forceUrlMenu = new ToolStripMenuItem();

                forceUrlMenu.Text = LangClass.getTextFromDict("ForceURL");

                // A bool Tag, not a string, marks this item for refererMenu_DropDownItemClicked.
                forceUrlMenu.Tag = true;

                forceUrlMenu.Checked = savedSettings.forceUrl;

                this.refererMenu.DropDownItems.Add(forceUrlMenu);
            }
            catch
            {

            }
        }

        private void buildRefererList(List<string> refererList, string url)
        {
            try
            {
                Uri uri = new Uri(url.Trim());

                var segments = uri.Segments;

                var urlCombine = uri.Scheme + Uri.SchemeDelimiter + uri.Authority;

                foreach (var item in segments)
                {
                    urlCombine += item;

                    if (!refererList.Contains(urlCombine.TrimEnd(this.urlEndTrim)))
                    {
                        refererList.Add(urlCombine.TrimEnd(this.urlEndTrim));
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The string case sets the referrer directly. The bool case flips forceUrl, saves it, and
        /// either makes the referrer equal to the file URL or clears it to null. In both cases,
        /// when a file URL is loaded, showUrlStruct and startWaitForResponse are called with the
        /// new referrer already in urlStruct.
        /// </summary>
        private void refererMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Placeholder and separator items carry no Tag and are ignored.
                if (e.ClickedItem.Tag == null)
                {
                    return;
                }
                
                if (e.ClickedItem.Tag is string)
                {
                    this.urlStruct.referer = e.ClickedItem.Tag.ToString();
                }
                else if (e.ClickedItem.Tag is bool)
                {
                    savedSettings.forceUrl = !savedSettings.forceUrl;

                    savedSettings.Save();

                    if (savedSettings.forceUrl)
                    {
                        urlStruct.referer = urlStruct.fileUrl;
                    }
                    else
                    {
                        urlStruct.referer = null;
                    }
                }

                if (!string.IsNullOrWhiteSpace(this.urlStruct.fileUrl))
                {
                    this.showUrlStruct();

                    startWaitForResponse();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        #endregion Referer

        #region User Agent

        /// <summary>
        /// Checks the user-agent entry whose int Tag equals the saved userAgentEnumInt; the
        /// show-info toggle is refreshed separately after the loop.
        /// </summary>
        private void userAgentMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                foreach (ToolStripItem item in this.userAgentMenu.DropDownItems)
                {
                    if (item is ToolStripSeparator)
                    {
                        // The loop stops at the first separator. Every item before it must be a
                        // ToolStripMenuItem with an int Tag, or the cast throws into the empty
                        // catch.
                        break;
                    }

                    ((ToolStripMenuItem)item).Checked = (int)item.Tag == savedSettings.userAgentEnumInt;
                }

                showInfomenuItem.Checked = savedSettings.showInfo;
            }
            catch
            {

            }
        }

        /// <summary>
        /// A user-agent choice is saved first. Its description is shown through
        /// Common.viewUserAgent only when showInfo is on and the choice is not UserAgentEnum.None.
        /// </summary>
        private void userAgentMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem is ToolStripSeparator)
                {
                    return;
                }

                if (e.ClickedItem == showInfomenuItem)
                {
                    savedSettings.showInfo = !savedSettings.showInfo;

                    savedSettings.Save();
                }
                else if (e.ClickedItem.Tag != null)
                {
                    // The Tag must be a boxed int; the same value is cast to UserAgentEnum below.
                    savedSettings.userAgentEnumInt = (int)e.ClickedItem.Tag;

                    savedSettings.Save();

                    if (!savedSettings.showInfo)
                    {
                        return;
                    }

                    UserAgentEnum userAgentEnum = (UserAgentEnum)e.ClickedItem.Tag;

                    if (userAgentEnum == UserAgentEnum.None)
                    {
                        return;
                    }

                    Common.viewUserAgent(userAgentEnum, this);
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        #endregion User Agent

        #region Timeout

        /// <summary>
        /// Checks the timeout entry whose int Tag equals the saved timeoutEnumInt; the foreach cast
        /// requires every drop-down item to be a ToolStripMenuItem.
        /// </summary>
        private void timeoutMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                foreach (ToolStripMenuItem item in this.timeoutMenu.DropDownItems)
                {
                    item.Checked = (int)item.Tag == savedSettings.timeoutEnumInt;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Saves the clicked item's int Tag as the new timeout choice.
        /// </summary>
        private void timeoutMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {                
                savedSettings.timeoutEnumInt = (int)e.ClickedItem.Tag;

                savedSettings.Save();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        #endregion Timeout

        #region Edit Context Menu Strip

        /// <summary>
        /// Resets every dynamic entry on each opening, so nothing from the previous source text
        /// survives, then rebuilds them. The open-selected-URL and VirusTotal URL entries need a
        /// selection that, trimmed, starts with "http" in any case, contains a dot, spans more than
        /// 12 characters and parses as a Uri. The VirusTotal domain entry needs the whole box text
        /// to pass a similar test with more than 8 characters, and its Tag becomes the host.
        /// </summary>
        private void ctxMenuStripEdit_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                this.openSelectedUrlCtxMenu.Visible = false;

                this.openSelectedUrlCtxMenu.Text = "";

                this.openSelectedUrlCtxMenu.Tag = null;

                this.virusTotalDomainCtxMenu.Visible = false;

                this.virusTotalDomainCtxMenu.Text = "";

                this.virusTotalDomainCtxMenu.Tag = null;

                this.virusTotalDomainCtxMenu.Image = null;

                this.virusTotalUrlCtxMenu.Visible = false;

                this.virusTotalUrlCtxMenu.Text = "";

                this.virusTotalUrlCtxMenu.Tag = null;

                this.virusTotalUrlCtxMenu.Image = null;

                this.enableApiKeyCtxMenu.Visible = false;

                this.enableApiKeyCtxMenu.Text = "";

                this.cutCtxMenu.Text = LangClass.getTextFromDict("Cut");

                this.copyCtxMenu.Text = LangClass.getTextFromDict("Copy");

                this.pasteCtxMenu.Text = LangClass.getTextFromDict("Paste");

                this.selectAllCtxMenu.Text = LangClass.getTextFromDict("SelectAll");

                // Localized clipboard texts are set before this check, so they are current even
                // when it returns early with the dynamic entries hidden.
                if (checkInProgressMenuOpen(sender))
                {
                    return;
                }

                var senderControl = this.ctxMenuStripEdit.SourceControl;

                if (senderControl == this.tbURL)
                {
                    this.itemNameCtxMenu.Text = lbURL.Text;
                }
                else if (senderControl == tbReferrer)
                {
                    itemNameCtxMenu.Text = lbReferrer.Text;
                }
                else if (senderControl == tbFileName)
                {
                    itemNameCtxMenu.Text = lbFileName.Text;
                }

                if (senderControl is TextBox)
                {
                    var textBox = senderControl as TextBox;

                    if (!string.IsNullOrWhiteSpace(textBox.SelectedText) && textBox.SelectedText.Trim().ToLower().StartsWith("http") && textBox.SelectedText.Contains(".") && textBox.SelectionLength > 12)
                    {
                        try
                        {
                            // The Uri is built only to validate the text: a malformed address
                            // makes the constructor throw, the inner catch swallows it and the
                            // entries stay hidden.
                            Uri uri = new Uri(textBox.SelectedText);

                            this.openSelectedUrlCtxMenu.Visible = true;

                            this.openSelectedUrlCtxMenu.Text = LangClass.getTextFromDict("OpenSelectedUrl");

                            this.openSelectedUrlCtxMenu.Tag = textBox.SelectedText;

                            // The URL scanning API identifies a URL by its unpadded URL-safe
                            // base64 form, so the '=' padding is stripped and '+' and '/' become
                            // '-' and '_'.
                            string urlBase64Text = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(textBox.SelectedText)).TrimEnd('=').Replace('+', '-').Replace('/', '_');

                            this.virusTotalUrlCtxMenu.Visible = true;

                            this.virusTotalUrlCtxMenu.Text = "VirusTotal [" + LangClass.getTextFromDict("URL") + "]";

                            this.virusTotalUrlCtxMenu.Tag = urlBase64Text;
                        }
                        catch
                        {

                        }
                    }

                    if (!string.IsNullOrWhiteSpace(textBox.Text) && textBox.Text.TrimStart().ToLower().StartsWith("http"))
                    {
                        var txt = textBox.Text.Trim();

                        if (txt.Contains(".") && txt.Length > 8)
                        {
                            try
                            {
                                Uri uri = new Uri(txt);

                                this.virusTotalDomainCtxMenu.Visible = true;

                                this.virusTotalDomainCtxMenu.Text = "VirusTotal [" + LangClass.getTextFromDict("Domain") + "]";

                                this.virusTotalDomainCtxMenu.Tag = uri.Host;
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs after the menu is shown. With a saved API key, it reveals the options entry and
        /// starts both lookups. They are async void, so neither is awaited, and each sets its icon
        /// whenever its response arrives while the menu stays open.
        /// </summary>
        private void ctxMenuStripEdit_Opened(object sender, EventArgs e)
        {
            try
            {
                if (checkInProgressMenuOpen(sender))
                {
                    return;
                }

                if(!string.IsNullOrWhiteSpace(savedSettings.virusTotalApiKey))
                {
                    this.enableApiKeyCtxMenu.Text = LangClass.getTextFromDict("EnableApiKey");

                    this.enableApiKeyCtxMenu.Visible = true;

                    setVirusTotalUrlCtxMenu();

                    setVirusTotalDomainCtxMenu();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sets the domain entry's icon from a VirusTotal v3 domain report. It does nothing when
        /// the entry has no Tag or is hidden, shows a black cross when domain lookups are off, and
        /// uses a cached image when caching is on. Otherwise a gray circle is shown during the
        /// request. A failed status, a timeout or any other exception is swallowed, leaving the
        /// gray circle.
        /// </summary>
        private async void setVirusTotalDomainCtxMenu()
        {
            try
            {
                if (this.virusTotalDomainCtxMenu.Tag == null)
                {
                    return;
                }

                if (!this.virusTotalDomainCtxMenu.Visible)
                {
                    return;
                }

                if (!savedSettings.apiKeyDomain)
                {
                    virusTotalDomainCtxMenu.Image = ClassMyImages.getCross(Color.Black);

                    return;
                }

                var urlText = this.virusTotalDomainCtxMenu.Tag.ToString();

                if (savedSettings.useVirusTotalCache)
                {
                    if (virusTotalDomainCacheDict.ContainsKey(urlText))
                    {
                        this.virusTotalDomainCtxMenu.Image = virusTotalDomainCacheDict[urlText];

                        return;
                    }
                }

                this.virusTotalDomainCtxMenu.Image = ClassMyImages.getCircle(grayIconColor);

                HttpClient httpClient = new HttpClient();

                // The short 2-second timeout keeps the icon from staying gray for long. Each call
                // creates a new HttpClient, disposed with the response.
                httpClient.Timeout = TimeSpan.FromMilliseconds(ctxMenuTimeout);

                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri("https://www.virustotal.com/api/v3/domains/" + urlText),
                    Headers =
                    {
                        { "accept", "application/json" },
                        { "x-apikey", savedSettings.virusTotalApiKey },
                    },
                };

                using (httpClient)
                using (var response = await httpClient.SendAsync(request))
                {
                    // A non-success status throws here, which skips the cache step below, so
                    // nothing is cached for it.
                    response.EnsureSuccessStatusCode();

                    var body = await response.Content.ReadAsStringAsync();

                    virusTotalDomainCtxMenu.Image = Common.getVirusTotalMenuIcon(body);
                }

                // The result is stored even when useVirusTotalCache is off; that setting only
                // controls reading the cache above. Only the first image for a key is kept.
                if (!virusTotalDomainCacheDict.ContainsKey(urlText))
                {
                    virusTotalDomainCacheDict.Add(urlText, virusTotalDomainCtxMenu.Image);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Works like setVirusTotalDomainCtxMenu but fetches the URL report, keyed by the base64
        /// form kept in the entry's Tag. URL lookups are governed by apiKeyURL instead of
        /// apiKeyDomain.
        /// </summary>
        private async void setVirusTotalUrlCtxMenu()
        {
            try
            {
                if (this.virusTotalUrlCtxMenu.Tag == null)
                {
                    return;
                }

                if (!this.virusTotalUrlCtxMenu.Visible)
                {
                    return;
                }

                if (!savedSettings.apiKeyURL)
                {
                    virusTotalUrlCtxMenu.Image = ClassMyImages.getCross(Color.Black);

                    return;
                }

                var urlBase64Text = this.virusTotalUrlCtxMenu.Tag.ToString();

                if (savedSettings.useVirusTotalCache)
                {
                    if (virusTotalUrlCacheDict.ContainsKey(urlBase64Text))
                    {
                        this.virusTotalUrlCtxMenu.Image = virusTotalUrlCacheDict[urlBase64Text];

                        return;
                    }
                }

                virusTotalUrlCtxMenu.Image = ClassMyImages.getCircle(grayIconColor);

                HttpClient httpClient = new HttpClient();

                httpClient.Timeout = TimeSpan.FromMilliseconds(ctxMenuTimeout);

                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri("https://www.virustotal.com/api/v3/urls/" + urlBase64Text),
                    Headers =
                    {
                        { "accept", "application/json" },
                        { "x-apikey", savedSettings.virusTotalApiKey },
                    },
                };

                using (httpClient)
                using (var response = await httpClient.SendAsync(request))
                {
                    response.EnsureSuccessStatusCode();

                    var body = await response.Content.ReadAsStringAsync();

                    virusTotalUrlCtxMenu.Image = Common.getVirusTotalMenuIcon(body);
                }

                // As for domains, the cache fills regardless of useVirusTotalCache.
                if (!virusTotalUrlCacheDict.ContainsKey(urlBase64Text))
                {
                    virusTotalUrlCacheDict.Add(urlBase64Text, virusTotalUrlCtxMenu.Image);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Acts on the TextBox that opened the menu. Every clicked item except the API key options
        /// entry closes the menu first, so that entry can show its own drop-down. The caption entry
        /// shows the full text in a dialog and copies it only on Yes.
        /// </summary>
        private void ctxMenuStripEdit_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                var textBox = this.ctxMenuStripEdit.SourceControl as TextBox;

                if (e.ClickedItem != this.enableApiKeyCtxMenu)
                {
                    this.ctxMenuStripEdit.Close();
                }

                if (e.ClickedItem == this.itemNameCtxMenu)
                {
                    if (!string.IsNullOrWhiteSpace(textBox.Text))
                    {
                        var text = textBox.Text + Environment.NewLine + Environment.NewLine + LangClass.getTextFromDict("CopyInfoClipboard");

                        FormMessage formMessage = new FormMessage(itemNameCtxMenu.Text, text, true);

                        formMessage.ShowDialog(this);

                        if (formMessage.DialogResult == DialogResult.Yes)
                        {
                            Clipboard.SetText(textBox.Text);
                        }
                    }
                }
                else if (e.ClickedItem == cutCtxMenu)
                {
                    textBox.Cut();
                }
                else if (e.ClickedItem == copyCtxMenu)
                {
                    textBox.Copy();
                }
                else if (e.ClickedItem == pasteCtxMenu)
                {
                    textBox.Paste();
                }
                else if (e.ClickedItem == selectAllCtxMenu)
                {
                    // Focus comes first so the selection is visible in the box.
                    textBox.Focus();

                    textBox.SelectAll();
                }
                else if (e.ClickedItem == openSelectedUrlCtxMenu)
                {
                    if (e.ClickedItem.Tag != null)
                    {
                        // The Tag holds the selected text as captured when the menu opened.
                        Process.Start(e.ClickedItem.Tag.ToString().Trim());
                    }
                }
                else if (e.ClickedItem == virusTotalDomainCtxMenu)
                {
                    if (e.ClickedItem.Tag != null)
                    {
                        Process.Start(Path.Combine("https://www.virustotal.com/gui/domain", e.ClickedItem.Tag.ToString()));
                    }
                }
                else if (e.ClickedItem == virusTotalUrlCtxMenu)
                {
                    if (e.ClickedItem.Tag != null)
                    {
                        Process.Start(Path.Combine("https://www.virustotal.com/gui/url", e.ClickedItem.Tag.ToString()));
                    }
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Refreshes the options drop-down. Texts are reset from the dictionary on each opening,
        /// which keeps the counts appended below from piling up; with 3 cached domains and 5 cached
        /// URLs, the clear entry reads its text plus " [3/5]". Caching can be toggled only while
        /// URL or domain lookups are on, and clearing is enabled only while caching is on and a
        /// cache holds something.
        /// </summary>
        private void enableApiKeyCtxMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                this.urlCtxMenu.Text = LangClass.getTextFromDict("URL");

                this.domainCtxMenu.Text = LangClass.getTextFromDict("Domain");

                this.useCacheCtxMenu.Text = LangClass.getTextFromDict("UseCache");

                this.clearCacheCtxMenu.Text = LangClass.getTextFromDict("ClearCache");

                this.urlCtxMenu.Checked = savedSettings.apiKeyURL;

                this.domainCtxMenu.Checked = savedSettings.apiKeyDomain;                

                if (savedSettings.apiKeyURL || savedSettings.apiKeyDomain)
                {
                    this.useCacheCtxMenu.Enabled = true;

                    this.useCacheCtxMenu.Checked = savedSettings.useVirusTotalCache;
                }
                else
                {
                    this.useCacheCtxMenu.Enabled = false;

                    this.useCacheCtxMenu.Checked = false;
                }

                if (useCacheCtxMenu.Checked)
                {
                    this.clearCacheCtxMenu.Text += $" [{virusTotalDomainCacheDict.Count}/{virusTotalUrlCacheDict.Count}]";

                    this.clearCacheCtxMenu.Enabled = virusTotalDomainCacheDict.Count > 0 || virusTotalUrlCacheDict.Count > 0;
                }
                else
                {
                    this.clearCacheCtxMenu.Enabled = false;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Each toggle is saved at once; clearing empties both in-memory caches and saves nothing.
        /// </summary>
        private void enableApiKeyCtxMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem == urlCtxMenu)
                {
                    savedSettings.apiKeyURL = !savedSettings.apiKeyURL;

                    savedSettings.Save();
                }
                else if (e.ClickedItem == domainCtxMenu)
                {
                    savedSettings.apiKeyDomain = !savedSettings.apiKeyDomain;

                    savedSettings.Save();
                }
                else if (e.ClickedItem == useCacheCtxMenu)
                {
                    savedSettings.useVirusTotalCache = !savedSettings.useVirusTotalCache;

                    savedSettings.Save();
                }
                else if (e.ClickedItem == clearCacheCtxMenu)
                {
                    virusTotalDomainCacheDict.Clear();

                    virusTotalUrlCacheDict.Clear();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        #endregion Edit Context Menu Strip

        #region Buttons

        /// <summary>
        /// Starts a download of urlStruct.fileUrl unless some operation is busy. It first resets
        /// status, icon, checksum button, VirusTotal results, speed history and chart points. A
        /// missing download directory opens changeFolder and stops there. Otherwise a new
        /// WebClient, configured from urlStruct, downloads to a unique path in that directory, with
        /// progress and completion reported through its two event handlers.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                if (inProgress(true))
                {
                    return;
                }

                this.lbStatusInfo.Text = this.btnDownload.Text + " - " + LangClass.getTextFromDict("WaitingResponse");

                this.btnChecksumType.Visible = false;                

                this.Text = Application.ProductName;

                this.lbInfo.Text = "";

                this.downloadedFileIcon = null;

                this.pictureBox1.BackgroundImage = null;

                this.downloadedFileSizeEnum = DownloadedFileSizeEnum.NotEqual;

                this.nullVirusTotalResponseStruct();

                this.prevBytesReceived = 0;

                // new double[1] holds a single 0, so each chart point drops to zero while keeping
                // its X position.
                foreach (DataPoint item in this.chart1.Series[0].Points)
                {
                    item.YValues = new double[1];
                }

                this.speedBufferList.Clear();

                if (!Directory.Exists(savedSettings.downloadDirectory))
                {
                    this.lbStatusInfo.Text = "";

                    changeFolder();

                    return;
                }

                this.webClient = new WebClient();

                Common.configWebClient(webClient, urlStruct);

                // Handlers are attached before DownloadFileAsync, so no progress or completion
                // event can be missed.
                this.webClient.DownloadProgressChanged += WebClient_DownloadProgressChanged;

                this.webClient.DownloadFileCompleted += WebClient_DownloadFileCompleted;

                var tempFilePath = Path.Combine(savedSettings.downloadDirectory, urlStruct.fileName);

                // The path chosen by Common.getUniqueFileName is the one written, and it is kept
                // in currentFilePath.
                this.urlStruct.currentFilePath = Common.getUniqueFileName(tempFilePath);

                this.downloadDateTime = DateTime.MinValue;

                // DownloadFileAsync returns at once; the lines below change the buttons while the
                // transfer runs.
                this.webClient.DownloadFileAsync(new Uri(urlStruct.fileUrl), urlStruct.currentFilePath);

                this.btnRefresh.Enabled = false;

                this.btnDelete.Text = LangClass.getTextFromDict("Cancel");

                // Keeps the button's current text in its Tag.
                this.btnDownload.Tag = this.btnDownload.Text;

                // Reset to Indefinite for the new transfer.
                totalBytesToReceiveEnum = TotalBytesToReceiveEnum.Indefinite;
            }
            catch(Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Reports whether any operation is busy: a live noBlockedUiThread, a busy webClient, a
        /// running checksum timer or a running redirect-walk timer. Every check runs. If any is
        /// true, the clipboard text is recorded in prevUrl and, when soundIfInProgress is set, a
        /// sound plays.
        /// </summary>
        private bool inProgress(bool soundIfInProgress = false)
        {
            bool inProgress = false;

            if (this.noBlockedUiThread != null && this.noBlockedUiThread.IsAlive)
            {
                inProgress = true;
            }

            if (this.webClient != null && this.webClient.IsBusy)
            {
                inProgress = true;
            }

            if (this.checksumCalculationTimer.Enabled)
            {
                inProgress = true;
            }
            
            if (this.showRedirectionsTimer.Enabled)
            {
                inProgress = true;
            }

            if(inProgress)
            {
                if (Clipboard.ContainsText())
                {
                    // The clipboard text is recorded as already seen while busy, so polling does
                    // not take it up as a new URL afterwards.
                    this.prevUrl = Clipboard.GetText();
                }

                if (soundIfInProgress)
                {
                    Common.playStreamByEnum(PlayStreamEnum.Others);
                }
            }

            return inProgress;
        }

        #endregion Buttons
    }
}
