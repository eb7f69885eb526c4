using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using integritydl.Properties;

namespace integritydl
{
    public partial class Form1 : Form
    {
        #region Abbreviation/MenuDropDownOpening

        private void abbreviationMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Tag == null)
                {
                    return;
                }
                if (e.ClickedItem.Tag is AbbreviationLevelEnum)
                {
                    savedSettings.abbreviationLevelEnumInt = (int)e.ClickedItem.Tag;
                }
                else if (e.ClickedItem.Tag is AbbreviationViewEnum)
                {
                    switch ((AbbreviationViewEnum)e.ClickedItem.Tag)
                    {
                        case AbbreviationViewEnum.Header:
                            savedSettings.abbreviationHeader = !savedSettings.abbreviationHeader;
                            break;
                        case AbbreviationViewEnum.MainInfo:
                            savedSettings.abbreviationMainInfo = !savedSettings.abbreviationMainInfo;
                            break;
                        case AbbreviationViewEnum.Bottom:
                            savedSettings.abbreviationBottom = !savedSettings.abbreviationBottom;
                            break;
                    }
                }
                savedSettings.Save();
                displayHash();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        #endregion

        private async void btnScan_Click(object sender, EventArgs e)
        {
            try
            {
                if (inProgress(true))
                {
                    return;
                }
                // Ctrl or Alt held alone repeats the single whitelisted link found by the last
                // scan, instead of scanning again. A combination such as Ctrl+Alt matches neither
                // key and falls through to a new scan.
                if (ModifierKeys == Keys.Control || ModifierKeys == Keys.Alt)
                {
                    if (!string.IsNullOrWhiteSpace(uniqueScannedWhitelistUrl))
                    {
                        urlStruct = new UrlStruct();
                        urlStruct.fileUrl = uniqueScannedWhitelistUrl;
                        loadUrlStructFromSettings();
                        showUrlStruct();
                        startWaitForResponse();
                    }
                    return;
                }
                // The remembered shortcut link and the old results are cleared before the
                // asynchronous scan. This stops a stale link from being reused if the scan fails.
                uniqueScannedWhitelistUrl = "";
                scannedUrlMenu.Enabled = false;
                allUrlFromSiteDict = new Dictionary<string, string>();
                startShowRedirectionsTimer();
                await Task.Run(() =>
                {
                    // The result is assigned on a worker thread. The UI reads allUrlFromSiteDict
                    // only after the await resumes on the UI thread.
                    allUrlFromSiteDict = Common.getAllUrlFromSite(urlStruct);
                });
                lbStatusInfo.Text = LangClass.getTextFromDict("Scanned") + ": " + allUrlFromSiteDict.Count.ToString();
                scannedUrlMenu.Enabled = true;
                // The Ctrl shortcut is only offered when the scan found exactly one link and its
                // extension is whitelisted.
                if (allUrlFromSiteDict.Count == 1)
                {
                    try
                    {
                        string extension = Path.GetExtension(allUrlFromSiteDict.First().Value);
                        if (!string.IsNullOrWhiteSpace(extension))
                        {
                            extension = extension.TrimStart(new char[] { '.' });
                        }
                        if (!string.IsNullOrWhiteSpace(extension) && savedSettings.extensionWhitelist.Contains(extension.ToLower()))
                        {
                            uniqueScannedWhitelistUrl = allUrlFromSiteDict.First().Key;
                            lbStatusInfo.Text += "      [" + btnScan.Text + " + Ctrl]";
                        }
                    }
                    catch
                    {
                        uniqueScannedWhitelistUrl = "";
                    }
                }
                else if (allUrlFromSiteDict.Count == 0 && Common.siteSource.Contains("http"))
                {
                    lbStatusInfo.Text += "      [" + urlMenu.Text + " - " + scan2Menu.Text + "]";
                }
            }
            catch (Exception ex)
            {
                lbStatusInfo.Text = ex.Message;
            }
            finally
            {
                // The redirection timer is stopped on every exit path, including the early
                // returns.
                showRedirectionsTimer.Stop();
            }
        }

        // scannedUrlMenu

        private void scannedUrlMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                scannedUrlMenu.DropDownItems.Clear();
                Dictionary<string, ToolStripMenuItem> extensionToolMenuItemDict = new Dictionary<string, ToolStripMenuItem>();
                Dictionary<string, int> extensionNumberDict = new Dictionary<string, int>();
                // This suffix is in lower case so it compares equal to the result of
                // getExtensionForScannedUrl, which lowercases every extension. The grouping key of
                // the "Others" submenu and its later match both depend on that.
                string nonWhitelistSubName = ".nonwhitelisttext";
                char[] trimChars = new char[] { '.' };
                Dictionary<string, string> nonWhitelistMenuItemDict = new Dictionary<string, string>();
                foreach (KeyValuePair<string, string> kvp in allUrlFromSiteDict)
                {
                    string extension = getExtensionForScannedUrl(kvp.Value);
                    if (string.IsNullOrWhiteSpace(extension))
                    {
                        continue;
                    }
                    // Extensions on the whitelist keep their own value; any other extension gets
                    // nonWhitelistSubName appended, so every non-whitelisted link ends with the
                    // same extension and is grouped under one "Others" submenu. Example: "a.exe"
                    // stays ".exe" and "b.tmp" becomes "b.tmp.nonwhitelisttext".
                    if (savedSettings.extensionWhitelist.Contains(extension.ToLower().TrimStart(trimChars)))
                    {
                        nonWhitelistMenuItemDict.Add(kvp.Key, kvp.Value);
                    }
                    else
                    {
                        nonWhitelistMenuItemDict.Add(kvp.Key, kvp.Value + nonWhitelistSubName);
                    }
                }
                foreach (KeyValuePair<string, string> kvp in nonWhitelistMenuItemDict)
                {
                    string extension = getExtensionForScannedUrl(kvp.Value);
                    if (string.IsNullOrWhiteSpace(extension))
                    {
                        continue;
                    }
                    if (extensionNumberDict.ContainsKey(extension))
                    {
                        extensionNumberDict[extension]++;
                    }
                    else
                    {
                        extensionNumberDict.Add(extension, 1);
                    }
                    // At most maxMenuItemCount extension groups are created, and they are taken in
                    // dictionary order before sorting. An extension that arrives after the cap has
                    // no group, so its links are counted in extensionNumberDict but shown nowhere.
                    if (extensionToolMenuItemDict.Count < maxMenuItemCount
                        && !extensionToolMenuItemDict.ContainsKey(extension))
                    {
                        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                        toolStripMenuItem.Text = extension;
                        extensionToolMenuItemDict.Add(extension, toolStripMenuItem);
                    }
                }
                // The groups are sorted by extension text only after the cap is applied. The cap
                // therefore keeps the first groups found, not the first groups alphabetically.
                extensionToolMenuItemDict = extensionToolMenuItemDict.OrderBy(x => x.Key).ToDictionary(x => x.Key, x => x.Value);
                foreach (KeyValuePair<string, string> kvp in nonWhitelistMenuItemDict)
                {
                    string extension = getExtensionForScannedUrl(kvp.Value);
                    if (string.IsNullOrWhiteSpace(extension))
                    {
                        continue;
                    }
                    // Each group takes at most maxMenuItemCount links. The count shown in the
                    // group's label (e.g. "[20/35]") makes the truncation visible.
                    if (extensionToolMenuItemDict.ContainsKey(extension)
                        && extensionToolMenuItemDict[extension].DropDownItems.Count < maxMenuItemCount)
                    {
                        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                        toolStripMenuItem.Text = Common.cutFileNameCenter(kvp.Key, maxMenuLength);
                        toolStripMenuItem.Tag = kvp.Key;
                        toolStripMenuItem.Click += new EventHandler(ScannedUrlMenuItem_Click);
                        extensionToolMenuItemDict[extension].DropDownItems.Add(toolStripMenuItem);
                    }
                }
                foreach (KeyValuePair<string, ToolStripMenuItem> kvp in extensionToolMenuItemDict)
                {
                    int addedNumber = extensionToolMenuItemDict[kvp.Key].DropDownItems.Count;
                    // extensionNumberDict holds a key for every group created. A group is only
                    // created after its extension has been counted, so this lookup cannot miss.
                    int existingNumber = extensionNumberDict[kvp.Key];
                    if (addedNumber == existingNumber)
                    {
                        extensionToolMenuItemDict[kvp.Key].Text += " [" + (addedNumber).ToString() + "]";
                    }
                    else
                    {
                        extensionToolMenuItemDict[kvp.Key].Text += " [" + addedNumber.ToString() + "/" + existingNumber.ToString() + "]";
                    }
                }
                List<ToolStripMenuItem> scannedMenuList = new List<ToolStripMenuItem>();
                // With several groups the submenus are shown, and "Others" is always moved to the
                // end. With exactly one group its links are lifted directly into the menu, so the
                // user skips one level of nesting.
                if (extensionToolMenuItemDict.Count > 1)
                {
                    ToolStripMenuItem toolStripItemOthers = null;
                    foreach (KeyValuePair<string, ToolStripMenuItem> kvp in extensionToolMenuItemDict)
                    {
                        if (kvp.Key == nonWhitelistSubName)
                        {
                            toolStripItemOthers = kvp.Value;
                        }
                        else
                        {
                            scannedMenuList.Add(kvp.Value);
                        }
                    }
                    if (toolStripItemOthers != null)
                    {
                        // The internal suffix in the label is swapped for the localised word. The
                        // "[n]" or "[n/m]" count appended earlier is kept.
                        toolStripItemOthers.Text = toolStripItemOthers.Text.Replace(nonWhitelistSubName, LangClass.getTextFromDict("Others"));
                        toolStripItemOthers.Image = Resources.others;
                        scannedMenuList.Add(toolStripItemOthers);
                    }
                }
                else if (extensionToolMenuItemDict.Count == 1)
                {
                    foreach (ToolStripMenuItem toolStripItem in extensionToolMenuItemDict.First().Value.DropDownItems)
                    {
                        scannedMenuList.Add(toolStripItem);
                    }
                }
                if (scannedMenuList.Count > 0)
                {
                    this.scannedUrlMenu.DropDownItems.AddRange(scannedMenuList.ToArray());
                }
                if (this.scannedUrlMenu.DropDownItems.Count == 0)
                {
                    this.scannedUrlMenu.DropDownItems.Add(LangClass.getTextFromDict("Empty"));
                }
                else
                {
                    this.scannedUrlMenu.DropDownItems.Add(new ToolStripSeparator());
                    ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                    toolStripMenuItem.Text = LangClass.getTextFromDict("ShowAllItems") + " [" + nonWhitelistMenuItemDict.Count + "]";
                    // A bool Tag marks the "show all" entry. scannedUrlMenu_DropDownItemClicked
                    // tells it apart from the string Tags of link items by this type.
                    toolStripMenuItem.Tag = true;
                    this.scannedUrlMenu.DropDownItems.Add(toolStripMenuItem);
                }
            }
            catch
            {
            }
        }

        private string getExtensionForScannedUrl(string fileName)
        {
            // Path.GetExtension throws on characters that are invalid in paths. The caller's
            // catch-all then leaves the menu only partly built.
            return Path.GetExtension(fileName).Trim().ToLower();
        }

        private void ScannedUrlMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
                if (toolStripMenuItem.Tag == null)
                {
                    return;
                }
                if (toolStripMenuItem.Tag is string)
                {
                    urlStruct = new UrlStruct();
                    urlStruct.fileUrl = toolStripMenuItem.Tag.ToString();
                    loadUrlStructFromSettings();
                    showUrlStruct();
                    startWaitForResponse();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void scannedUrlMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Tag == null)
                {
                    return;
                }
                urlMenu.HideDropDown();
                if (e.ClickedItem.Tag is bool)
                {
                    List<UrlStruct> list = new List<UrlStruct>();
                    foreach (KeyValuePair<string, string> kvp in allUrlFromSiteDict)
                    {
                        try
                        {
                            UrlStruct iUrlStruct = new UrlStruct();
                            iUrlStruct.fileUrl = kvp.Key;
                            list.Add(iUrlStruct);
                        }
                        catch
                        {
                        }
                    }
                    FormShowAllItems formShowAllItems = new FormShowAllItems(ShowAllItemsEnum.Scanned, list, LangClass.getTextFromDict("Scanned"));
                    formShowAllItems.ShowDialog(this);
                    if (formShowAllItems.Tag != null)
                    {
                        urlStruct = (UrlStruct)formShowAllItems.Tag;
                        loadUrlStructFromSettings();
                        showUrlStruct();
                        startWaitForResponse();
                    }
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        // urlMenu: Url Base Dir

        private void historyMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                urlMenuCommonDropDownOpeningEvent(sender, e);
            }
            catch
            {
            }
        }

        private void urlMenuCommonDropDownOpeningEvent(object sender, EventArgs e)
        {
            System.Collections.Specialized.StringCollection stringList = savedSettings.urlStructList;
            ToolStripMenuItem parentMenu = sender as ToolStripMenuItem;
            if (sender == favouritesMenu)
            {
                stringList = savedSettings.favouritesList;
            }
            parentMenu.DropDownItems.Clear();
            // The list is walked from the end, so the newest entries are shown first. It is
            // limited to maxMenuItemCount entries, while "show all" reports the full count.
            for (int i = stringList.Count - 1; i >= 0; i--)
            {
                try
                {
                    ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                    var iUrlStruct = Common.getUrlStructFromString(stringList[i]);
                    toolStripMenuItem.Text = Common.cutFileNameCenter(iUrlStruct.fileUrl, maxMenuLength);
                    toolStripMenuItem.Tag = iUrlStruct;
                    if (!string.IsNullOrWhiteSpace(iUrlStruct.bitmapBase64))
                    {
                        toolStripMenuItem.Image = Common.Base64StringToBitmap(iUrlStruct.bitmapBase64);
                    }
                    // Falls back to a default icon when there is no stored bitmap or it fails to
                    // decode.
                    if (toolStripMenuItem.Image == null)
                    {
                        toolStripMenuItem.Image = Resources.rightarrow;
                    }
                    parentMenu.DropDownItems.Add(toolStripMenuItem);
                    if (parentMenu.DropDownItems.Count >= maxMenuItemCount)
                    {
                        break;
                    }
                }
                catch
                {
                }
            }
            if (parentMenu.DropDownItems.Count > 0)
            {
                parentMenu.DropDownItems.Add(new ToolStripSeparator());
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                toolStripMenuItem.Text = LangClass.getTextFromDict("ShowAllItems") + " [" + stringList.Count + "]";
                toolStripMenuItem.Tag = true;
                parentMenu.DropDownItems.Add(toolStripMenuItem);
            }
            else
            {
                parentMenu.DropDownItems.Add(LangClass.getTextFromDict("Empty"));
            }
        }

        private void historyMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                urlMenuCommonDropDownItemClickedEvent(sender, e);
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void urlMenuCommonDropDownItemClickedEvent(object sender, ToolStripItemClickedEventArgs e)
        {
            urlMenu.HideDropDown();
            if (e.ClickedItem.Tag == null)
            {
                return;
            }
            if (e.ClickedItem.Tag is bool)
            {
                ShowAllItemsEnum showAllItemsEnum = ShowAllItemsEnum.History;
                System.Collections.Specialized.StringCollection stringList = savedSettings.urlStructList;
                if (sender == favouritesMenu)
                {
                    showAllItemsEnum = ShowAllItemsEnum.Favourites;
                    stringList = savedSettings.favouritesList;
                }
                List<UrlStruct> list = new List<UrlStruct>();
                foreach (string historyItem in stringList)
                {
                    try
                    {
                        var iUrlStruct = Common.getUrlStructFromString(historyItem);
                        list.Add(iUrlStruct);
                    }
                    catch
                    {
                    }
                }
                var clickedToolStrip = (ToolStripMenuItem)sender;
                var formShowAllItems = new FormShowAllItems(showAllItemsEnum, list, clickedToolStrip.Text);
                formShowAllItems.ShowDialog(this);
                if (formShowAllItems.Tag != null)
                {
                    urlStruct = (UrlStruct)formShowAllItems.Tag;
                    // Unlike the other "show all" paths, no settings are reloaded here. Stored
                    // history and favourites entries already carry their own referer, file name
                    // and hash type.
                    showUrlStruct();
                    startWaitForResponse();
                }
            }
            else if (e.ClickedItem.Tag is UrlStruct)
            {
                UrlStruct iUrlStruct = (UrlStruct)e.ClickedItem.Tag;
                // A fresh copy is built from the Tag so that later edits to urlStruct do not
                // change the object held by the menu item.
                urlStruct = new UrlStruct();
                urlStruct.fileUrl = iUrlStruct.fileUrl;
                urlStruct.referer = iUrlStruct.referer;
                urlStruct.fileName = iUrlStruct.fileName;
                urlStruct.hashType = iUrlStruct.hashType;
                showUrlStruct();
                startWaitForResponse();
            }
        }

        private void favouritesMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                urlMenuCommonDropDownOpeningEvent(sender, e);
            }
            catch
            {
            }
        }

        private void favouritesMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                urlMenuCommonDropDownItemClickedEvent(sender, e);
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void urlMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                scannedUrlMenu.Text = LangClass.getTextFromDict("Scanned");
                if (allUrlFromSiteDict.Count > 0)
                {
                    scannedUrlMenu.Text += " [" + allUrlFromSiteDict.Count.ToString() + "]";
                }
                skippedMenu.Text = LangClass.getTextFromDict("Skipped");
                if (savedSettings.skippedUrlList.Count > 0)
                {
                    skippedMenu.Text += " [" + savedSettings.skippedUrlList.Count.ToString() + "]";
                }
                scan2Menu.Text = btnScan.Text + " 2";
                bool canScan2 = Common.siteSource.Contains("http");
                scan2Menu.Visible = canScan2;
                scanFromClipboardMenu.Visible = !canScan2;

                // When a download is in progress, every item in the menu is disabled and the
                // favourites check is skipped.
                if (checkInProgressMenuOpen(sender))
                {
                    return;
                }
                int index = Common.getIndexByFileUrl(savedSettings.urlStructList, urlStruct.fileUrl);
                // Adding to favourites is only allowed when the current URL is the newest history
                // entry. That entry is the one copied into favourites.
                this.addToFavouritesMenu.Enabled = (index >= 0 && index == savedSettings.urlStructList.Count - 1);
            }
            catch
            {
            }
        }

        private void urlMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem == addToFavouritesMenu
                    || e.ClickedItem == scanFromClipboardMenu
                    || e.ClickedItem == scan2Menu)
                {
                    urlMenu.HideDropDown();
                }

                if (e.ClickedItem == addToFavouritesMenu)
                {
                    int index = Common.getIndexByFileUrl(savedSettings.urlStructList, urlStruct.fileUrl);
                    if (index < 0 || index != savedSettings.urlStructList.Count - 1)
                    {
                        return;
                    }
                    string lastStoredItem = savedSettings.urlStructList[index];
                    int favouritesListIndex = Common.getIndexByFileUrl(savedSettings.favouritesList, urlStruct.fileUrl);
                    // Any existing copy is removed first, so the URL appears once and moves to the
                    // end as the newest favourite. The list is then trimmed to maxSavedListCount.
                    if (favouritesListIndex >= 0)
                    {
                        savedSettings.favouritesList.RemoveAt(favouritesListIndex);
                    }
                    savedSettings.favouritesList.Add(lastStoredItem);
                    Common.keepsItemNumber(savedSettings.favouritesList, maxSavedListCount);
                    savedSettings.Save();
                }
                else if (e.ClickedItem == scanFromClipboardMenu || e.ClickedItem == scan2Menu)
                {
                    scanFromHtmlSource(e.ClickedItem);
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void scanFromHtmlSource(ToolStripItem menuItem)
        {
            string siteSource = "";
            lbStatusInfo.Text = LangClass.getTextFromDict("Scanned");
            if (menuItem == scan2Menu)
            {
                siteSource = Common.siteSource;
                // The stored source is cleared so that "Scan 2" can be run only once for each
                // fetched page.
                Common.siteSource = "";
            }
            else
            {
                siteSource = Clipboard.GetText();
            }
            string siteSourceOrg = siteSource;
            allUrlFromSiteDict = new Dictionary<string, string>();
            List<string> httpList = new List<string>();
            List<string> httpsList = new List<string>();
            if (siteSource.Contains("https://"))
            {
                httpsList = getSplittedPartList(siteSource, "https://");
                foreach (var iHttps in httpsList)
                {
                    try
                    {
                        siteSource = siteSource.Replace(iHttps, "");
                    }
                    catch
                    {
                    }
                }
            }
            if (siteSource.Contains("http://"))
            {
                httpList = getSplittedPartList(siteSource, "http://");
            }
            List<string> httpAndHttpsList = new List<string>();
            httpAndHttpsList.AddRange(httpList);
            httpAndHttpsList.AddRange(httpsList);
            Dictionary<string, int> foundIndexDict = new Dictionary<string, int>();
            foreach (var iHttpAndHttps in httpAndHttpsList)
            {
                try
                {
                    // The URLs are ordered by where they first occur in the untouched source, so
                    // the list follows page order no matter which protocol pass found them.
                    // Duplicates keep only their first position.
                    int foundIndex = siteSourceOrg.IndexOf(iHttpAndHttps);
                    if (foundIndex < 0)
                    {
                        continue;
                    }
                    if (!foundIndexDict.ContainsKey(iHttpAndHttps))
                    {
                        foundIndexDict.Add(iHttpAndHttps, foundIndex);
                    }
                }
                catch
                {
                }
            }
            foundIndexDict = foundIndexDict.OrderBy(x => x.Value).ToDictionary(x => x.Key, x => x.Value);
            httpAndHttpsList.Clear();
            foreach (var iItem in foundIndexDict)
            {
                httpAndHttpsList.Add(iItem.Key);
            }
            // The list is reversed so the link that appears last on the page is added first. The
            // dictionary keeps its first insertion, so later duplicates are ignored.
            httpAndHttpsList.Reverse();
            foreach (var iHttpAndHttps in httpAndHttpsList)
            {
                try
                {
                    string itemName = Path.GetFileName(iHttpAndHttps);
                    if (string.IsNullOrWhiteSpace(itemName))
                    {
                        continue;
                    }
                    if (Common.checkInvalidFileNameChars(itemName))
                    {
                        continue;
                    }
                    string extension = Path.GetExtension(itemName);
                    if (string.IsNullOrWhiteSpace(extension))
                    {
                        continue;
                    }
                    // The extension is lowercased for the blacklist check, like the whitelist
                    // checks elsewhere. Example: ".EXE" becomes "exe".
                    if (savedSettings.extensionBlacklist.Contains(extension.TrimStart(new char[] { '.' }).ToLower()))
                    {
                        continue;
                    }
                    if (!allUrlFromSiteDict.ContainsKey(iHttpAndHttps))
                    {
                        allUrlFromSiteDict.Add(iHttpAndHttps, itemName);
                    }
                }
                catch
                {
                }
            }
            lbStatusInfo.Text += ": " + allUrlFromSiteDict.Count.ToString();
        }

        private List<string> getSplittedPartList(string sourceText, string urlTypeText)
        {
            List<string> list = new List<string>();
            // Each piece after the protocol marker is cut at the first delimiter, including '?',
            // so query strings are dropped. The protocol is then put back. Pieces that do not form
            // a valid Uri are silently dropped. Text before the first marker also becomes a
            // candidate, but it only survives if it happens to parse.
            string[] partArray = sourceText.Split(new string[] { urlTypeText }, StringSplitOptions.RemoveEmptyEntries);
            char[] splitChars = new char[] { ';', ',', '"', '\\', '<', '>', '\'', '\t', '\r', '\n', '|', ' ', '?' };
            foreach (string iPart in partArray)
            {
                try
                {
                    var appenderAddr1 = urlTypeText + iPart.Split(splitChars)[0];
                    new Uri(appenderAddr1);
                    list.Add(appenderAddr1);
                }
                catch
                {
                }
            }
            return list;
        }

        private void latestMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                latestAndSkippedMenuDropDownOpeningEvent(sender, e);
            }
            catch
            {
            }
        }

        private void latestMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                latestAndSkippedMenuDropDownItemClickedEvent(sender, e);
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void latestAndSkippedMenuDropDownOpeningEvent(object sender, EventArgs e)
        {
            System.Collections.Specialized.StringCollection stringList = savedSettings.latestUrlList;
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
            if (sender == skippedMenu)
            {
                stringList = savedSettings.skippedUrlList;
            }
            toolStripMenuItem.DropDownItems.Clear();
            for (int i = stringList.Count - 1; i >= 0; i--)
            {
                try
                {
                    string fileUrl = stringList[i];
                    if (string.IsNullOrWhiteSpace(fileUrl))
                    {
                        continue;
                    }
                    ToolStripMenuItem toolStripDropdownItem = new ToolStripMenuItem();
                    toolStripDropdownItem.Text = Common.cutFileNameCenter(fileUrl, maxMenuLength);
                    toolStripDropdownItem.Tag = fileUrl;
                    toolStripMenuItem.DropDownItems.Add(toolStripDropdownItem);
                    if (toolStripMenuItem.DropDownItems.Count >= maxMenuItemCount)
                    {
                        break;
                    }
                }
                catch
                {
                }
            }
            if (toolStripMenuItem.DropDownItems.Count == 0)
            {
                toolStripMenuItem.DropDownItems.Add(LangClass.getTextFromDict("Empty"));
            }
            else
            {
                toolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());
                ToolStripMenuItem toolStripMenuItemShowAllItems = new ToolStripMenuItem();
                toolStripMenuItemShowAllItems.Text = LangClass.getTextFromDict("ShowAllItems") + " [" + stringList.Count + "]";
                toolStripMenuItemShowAllItems.Tag = true;
                toolStripMenuItem.DropDownItems.Add(toolStripMenuItemShowAllItems);
            }
        }

        private void latestAndSkippedMenuDropDownItemClickedEvent(object sender, ToolStripItemClickedEventArgs e)
        {
            urlMenu.HideDropDown();
            if (e.ClickedItem.Tag == null)
            {
                return;
            }
            if (e.ClickedItem.Tag is string)
            {
                urlStruct = new UrlStruct();
                urlStruct.fileUrl = e.ClickedItem.Tag.ToString();
                loadUrlStructFromSettings();
                showUrlStruct();
                startWaitForResponse();
            }
            else if (e.ClickedItem.Tag is bool)
            {
                ShowAllItemsEnum showAllItemsEnum = ShowAllItemsEnum.Latest;
                System.Collections.Specialized.StringCollection stringList = savedSettings.latestUrlList;
                if (sender == skippedMenu)
                {
                    showAllItemsEnum = ShowAllItemsEnum.Skipped;
                    stringList = savedSettings.skippedUrlList;
                }
                List<UrlStruct> list = new List<UrlStruct>();
                foreach (string item in stringList)
                {
                    try
                    {
                        UrlStruct iUrlStruct = new UrlStruct();
                        iUrlStruct.fileUrl = item;
                        list.Add(iUrlStruct);
                    }
                    catch
                    {
                    }
                }
                var dropDownMenu = (ToolStripMenuItem)sender;
                string formTitle = dropDownMenu.Text;
                // The skipped menu's text carries a "[n]" count, so the plain localised word is
                // used as the title instead.
                if (dropDownMenu == skippedMenu)
                {
                    formTitle = LangClass.getTextFromDict("Skipped");
                }
                FormShowAllItems formShowAllItems = new FormShowAllItems(showAllItemsEnum, list, formTitle);
                formShowAllItems.ShowDialog(this);
                if (formShowAllItems.Tag != null)
                {
                    urlStruct = (UrlStruct)formShowAllItems.Tag;
                    loadUrlStructFromSettings();
                    showUrlStruct();
                    startWaitForResponse();
                }
            }
        }

        private void skippedMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                latestAndSkippedMenuDropDownOpeningEvent(sender, e);
            }
            catch
            {
            }
        }

        private void skippedMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                latestAndSkippedMenuDropDownItemClickedEvent(sender, e);
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        // Network Info Menu

        private void networkInfoMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                ClassNetworkInfo.networkInfoMenu_DropDownOpening(networkInfoMenu);
            }
            catch
            {
            }
        }

        // Other Menu

        private void settingsIconMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (checkInProgressClick())
                {
                    return;
                }
                showFormSettings();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
            finally
            {
                // The tray icon's context menu is reassigned after the settings dialog, even when
                // the dialog throws.
                notifyIcon1.ContextMenuStrip = ctxMenuStripNotifyIcon;
            }
        }

        private bool checkInProgressClick()
        {
            if (!inProgress(true))
            {
                return false;
            }
            lbInfo.Text = noActionText;
            return true;
        }

        private bool checkInProgressMenuOpen(object sender)
        {
            // Passing false plays no sound, unlike inProgress(true) in the click paths. For a sender that is not a menu, the method reports not in progress.
            var inProgressBool = inProgress(false);
            if (sender is ToolStripMenuItem)
            {
                foreach (var item in (sender as ToolStripMenuItem).DropDownItems)
                {
                    ((ToolStripItem)item).Enabled = !inProgressBool;
                }
            }
            else if (sender is ContextMenuStrip)
            {
                foreach (var item in (sender as ContextMenuStrip).Items)
                {
                    ((ToolStripItem)item).Enabled = !inProgressBool;
                }
            }
            else
            {
                inProgressBool = false;
            }
            return inProgressBool;
        }

        private void hideIconMenu_Click(object sender, EventArgs e)
        {
            try
            {
                Hide();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void pauseMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (checkInProgressClick())
                {
                    return;
                }
                changePaused();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        // Export Import

        private void exportImportMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                exportMenu.Text = LangClass.getTextFromDict("Export");
            }
            catch
            {
            }
        }
    }
}
