/*
 * Backs up, restores and clears the user's saved settings and URL lists through a menu, storing
 * everything in an XML file. The menu handler sends each choice to deleteLists, export or import,
 * and any exception from them ends up in its catch. Export writes groups of values from
 * savedSettings, each inside its own settingsText element under a productNameText root. Import
 * reads that file back one element at a time and matches each element by name. Settings are
 * applied directly to savedSettings, while the four URL lists are merged through
 * addItemToStringCollection. After a successful import the settings are saved and the theme, chart
 * and fonts are refreshed.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Media;
using System.Net.Http;
using System.Security.Cryptography;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Collections.Specialized;
using System.Text;
using System.Web.Script.Serialization;
using System.Web;
using System.Web.UI;
using System.Xml.Serialization;
using System.Xml;
using System.Windows.Forms.VisualStyles;

namespace integritydl
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handles clicks on the items of the export/import drop-down menu. Each item compares by
        /// reference to one menu field and runs the matching action. A clicked item that matches
        /// none of the five does nothing.
        /// </summary>
        private void exportImportMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Closes the view menu's drop-down before the chosen action, which may show a file
                // dialog or a confirmation box.
                viewMenu.HideDropDown();
                if (e.ClickedItem == deleteListsMenu)
                {
                    deleteLists();
                }
                else if (e.ClickedItem == exportMenu)
                {
                    export();
                }
                else if (e.ClickedItem == importSettingsMenu)
                {
                    import(ImportEnum.Settings);
                }
                else if (e.ClickedItem == importListsMenu)
                {
                    import(ImportEnum.Lists);
                }
                else if (e.ClickedItem == importAllMenu)
                {
                    import(ImportEnum.All);
                }
            }
            catch (Exception e2)
            {
                // Any failure in delete, export or import is reported here and goes no further.
                // Settings changed in memory before the failure go back to the saved ones.
                savedSettings.Reload();
                FormMessage.ExceptionTextOut(e2);
            }
        }

        /// <summary>
        /// Empties the latest, skipped, history and favourites lists and saves the result, but only
        /// after the user confirms. The other settings are not touched.
        /// </summary>
        private void deleteLists()
        {
            // Clears the status label first, so a prompt the user cancels leaves it empty and does
            // not keep an earlier "OK" message.
            lbInfo.Text = "";

            // Builds the confirmation text: a title line, a blank line, then one line per list
            // with its current size in brackets. For example, 12 latest entries give "<latest menu
            // text> [12]".
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(deleteListsMenu.Text);
            sb.AppendLine();
            sb.Append(latestMenu.Text);
            sb.Append(" [");
            sb.Append(savedSettings.latestUrlList.Count);
            sb.AppendLine("]");
            sb.Append(LangClass.getTextFromDict("Skipped"));
            sb.Append(" [");
            sb.Append(savedSettings.skippedUrlList.Count);
            sb.AppendLine("]");
            sb.Append(historyMenu.Text);
            sb.Append(" [");
            sb.Append(savedSettings.urlStructList.Count);
            sb.AppendLine("]");
            sb.Append(favouritesMenu.Text);
            sb.Append(" [");
            sb.Append(savedSettings.favouritesList.Count);
            sb.AppendLine("]");
            // If the user cancels, nothing is cleared or saved. On confirm, all four lists are
            // emptied together before one Save writes them to storage.
            if (Common.areYouSure(sb.ToString(), this, null))
            {
                savedSettings.latestUrlList.Clear();
                savedSettings.skippedUrlList.Clear();
                savedSettings.urlStructList.Clear();
                savedSettings.favouritesList.Clear();
                savedSettings.Save();
                lbInfo.Text = deleteListsMenu.Text + ": " + LangClass.getTextFromDict("OK");
            }
        }

        /// <summary>
        /// Writes every exported setting and list to an XML file the user picks, overwriting that
        /// file. The element names come from the *Text fields, and import matches against the same
        /// fields. Renaming one of them therefore breaks reading files written before the change.
        /// </summary>
        private void export()
        {
            lbInfo.Text = "";

            // Cancelling the save dialog returns before any file is created.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = exportFileDescription + "|" + exportFileExtension;
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Indents child elements with four spaces so the exported file can be read and edited
            // by hand.
            XmlWriterSettings settings = new XmlWriterSettings
            {
                Indent = true,
                IndentChars = "    "
            };
            XmlWriter writer = XmlWriter.Create(saveFileDialog.FileName, settings);
            writer.WriteStartDocument();
            // These XML comments record the company, product, version and export time. Import
            // skips them, because it only acts on start elements.
            writer.WriteComment(System.Windows.Forms.Application.CompanyName);
            writer.WriteComment(System.Windows.Forms.Application.ProductName);
            writer.WriteComment(System.Windows.Forms.Application.ProductVersion);
            writer.WriteComment(DateTime.Now.ToString());
            // Root element. Import skips it by name, together with the settingsText group
            // elements, and reads only their children.
            writer.WriteStartElement(productNameText);

            // Each list is written as repeated elements with the same name, inside its own
            // settingsText group. An empty list produces an empty group.
            writer.WriteStartElement(settingsText);
            foreach (string latestUrl in savedSettings.latestUrlList)
            {
                writer.WriteElementString(latestUrlListText, latestUrl);
            }
            writer.WriteEndElement();
            writer.WriteStartElement(settingsText);
            foreach (string skippedUrl in savedSettings.skippedUrlList)
            {
                writer.WriteElementString(skippedUrlListText, skippedUrl);
            }
            writer.WriteEndElement();
            writer.WriteStartElement(settingsText);
            foreach (string urlStruct in savedSettings.urlStructList)
            {
                writer.WriteElementString(urlStructListText, urlStruct);
            }
            writer.WriteEndElement();
            writer.WriteStartElement(settingsText);
            foreach (string fav in savedSettings.favouritesList)
            {
                writer.WriteElementString(favouritesListText, fav);
            }
            writer.WriteEndElement();

            writer.WriteStartElement(settingsText);
            // Colours are stored with ColorTranslator.ToHtml, which gives either a known colour
            // name or a "#RRGGBB" value. Import turns them back with FromHtml.
            writer.WriteElementString(colorProgressBarLightText, ColorTranslator.ToHtml(savedSettings.colorProgressBarLight));
            writer.WriteElementString(colorProgressBarDarkText, ColorTranslator.ToHtml(savedSettings.colorProgressBarDark));
            writer.WriteElementString(colorGraphLightText, ColorTranslator.ToHtml(savedSettings.colorGraphLight));
            writer.WriteElementString(colorGraphDarkText, ColorTranslator.ToHtml(savedSettings.colorGraphDark));
            writer.WriteEndElement();

            writer.WriteStartElement(settingsText);
            // The enum-backed choices are stored as their integer values in decimal text. Import
            // reads them back with Convert.ToInt32.
            writer.WriteElementString(userAgentEnumIntText, savedSettings.userAgentEnumInt.ToString());
            writer.WriteElementString(timeoutEnumIntText, savedSettings.timeoutEnumInt.ToString());
            writer.WriteElementString(hashTypeEnumIntText, savedSettings.hashTypeEnumInt.ToString());
            writer.WriteElementString(maxFilesizeEnumIntText, savedSettings.maxFilesizeEnumInt.ToString());
            writer.WriteElementString(abbreviationLevelEnumIntText, savedSettings.abbreviationLevelEnumInt.ToString());
            writer.WriteElementString(skipButtonEnumIntText, savedSettings.skipButtonEnumInt.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement(settingsText);
            // The download directory and the VirusTotal key and URL are written exactly as stored.
            writer.WriteElementString(downloadDirectoryText, savedSettings.downloadDirectory);
            writer.WriteElementString(virusTotalApiKeyText, savedSettings.virusTotalApiKey);
            writer.WriteElementString(virusTotalUrlText, savedSettings.virusTotalUrl);
            writer.WriteEndElement();

            writer.WriteStartElement(settingsText);
            // The user-agent and play-stream lists are exported in full and in order. Import
            // applies them by position and only when the count matches the number of enum members.
            foreach (string userAgentList in savedSettings.userAgentList)
            {
                writer.WriteElementString(userAgentListText, userAgentList);
            }
            writer.WriteEndElement();
            writer.WriteStartElement(settingsText);
            foreach (string playStreamInt in savedSettings.playStreamIntList)
            {
                writer.WriteElementString(playStreamIntListText, playStreamInt);
            }
            writer.WriteEndElement();

            writer.WriteStartElement(settingsText);
            foreach (string extensionBlacklist in savedSettings.extensionBlacklist)
            {
                writer.WriteElementString(extensionBlacklistText, extensionBlacklist);
            }
            writer.WriteEndElement();
            writer.WriteStartElement(settingsText);
            foreach (string extensionWhitelist in savedSettings.extensionWhitelist)
            {
                writer.WriteElementString(extensionWhitelistText, extensionWhitelist);
            }
            writer.WriteEndElement();
            writer.WriteStartElement(settingsText);
            foreach (string blockedDomain in savedSettings.blockedDomainList)
            {
                writer.WriteElementString(blockedDomainListText, blockedDomain);
            }
            writer.WriteEndElement();
            writer.WriteStartElement(settingsText);
            // Booleans are written with bool.ToString. Import treats a value as true only when it
            // equals trueText, so the two must stay in agreement.
            writer.WriteElementString(darkThemeText, savedSettings.darkTheme.ToString());
            writer.WriteElementString(classicFontStyleText, savedSettings.classicFontStyle.ToString());
            writer.WriteElementString(hideOnCloseText, savedSettings.hideOnClose.ToString());
            writer.WriteElementString(pollingModeText, savedSettings.pollingMode.ToString());
            writer.WriteElementString(progressBarText, savedSettings.progressBar.ToString());
            writer.WriteElementString(addChecksumFileText, savedSettings.addChecksumFile.ToString());
            writer.WriteElementString(checkFileSizeText, savedSettings.checkFileSize.ToString());
            writer.WriteElementString(abbreviationMainInfoText, savedSettings.abbreviationMainInfo.ToString());
            writer.WriteElementString(infoExtensionText, savedSettings.infoExtension.ToString());
            writer.WriteElementString(forceUrlText, savedSettings.forceUrl.ToString());
            writer.WriteElementString(reverseGraphText, savedSettings.reverseGraph.ToString());
            writer.WriteElementString(manualModeText, savedSettings.manualMode.ToString());
            writer.WriteElementString(smartScreenIntegrationText, savedSettings.smartScreenIntegration.ToString());
            writer.WriteElementString(showInfoText, savedSettings.showInfo.ToString());
            writer.WriteElementString(lowerCaseText, savedSettings.lowerCase.ToString());
            writer.WriteElementString(abbreviationHeaderText, savedSettings.abbreviationHeader.ToString());
            writer.WriteElementString(abbreviationBottomText, savedSettings.abbreviationBottom.ToString());
            writer.WriteElementString(checksumButtonText, savedSettings.checksumButton.ToString());
            writer.WriteElementString(infoFileNameText, savedSettings.infoFileName.ToString());
            writer.WriteElementString(infoURLText, savedSettings.infoURL.ToString());
            writer.WriteElementString(optimizedModeText, savedSettings.optimizedMode.ToString());
            writer.WriteElementString(apiKeyURLText, savedSettings.apiKeyURL.ToString());
            writer.WriteElementString(apiKeyDomainText, savedSettings.apiKeyDomain.ToString());
            writer.WriteElementString(useVirusTotalCacheText, savedSettings.useVirusTotalCache.ToString());
            writer.WriteEndElement();

            // Close flushes the writer and finishes the file. The status message is set only after
            // the whole export has run without an exception.
            writer.Close();
            lbInfo.Text = exportMenu.Text + ": " + LangClass.getTextFromDict("OK");
        }

        /// <summary>
        /// Loads a file written by export into savedSettings. importEnum selects the lists, the
        /// other settings, or both. Reading happens in one forward pass over the XML, and the
        /// result is saved at the end.
        /// </summary>
        private void import(ImportEnum importEnum)
        {
            lbInfo.Text = "";

            // Keeps the font style from before the import, so the costly font refresh at the end
            // runs only if the imported value differs.
            bool prevClassicFontStyle = savedSettings.classicFontStyle;

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = exportFileDescription + "|" + exportFileExtension;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Cancelling the dialog returns before any setting is changed.
            XmlReader reader = XmlReader.Create(openFileDialog.FileName);
            // User agents and play-stream values are gathered here first instead of being written
            // directly. They are applied only after reading ends, and only as a complete set.
            List<string> userAgentList = new List<string>();
            List<string> playStreamIntList = new List<string>();
            // In Settings or All mode, the extension blacklist, whitelist and blocked-domain list
            // are emptied before reading. The file's entries replace these lists instead of being
            // added to them. If the file has no entries for them, they stay empty.
            if (importEnum == ImportEnum.Settings || importEnum == ImportEnum.All)
            {
                savedSettings.extensionBlacklist.Clear();
                savedSettings.extensionWhitelist.Clear();
                savedSettings.blockedDomainList.Clear();
            }
            using (reader)
            while (reader.Read())
            {
                // A value that fails to convert, such as a bad colour or non-numeric integer text,
                // throws here. Only that element is dropped and reading goes on with the next
                // node. An error in the XML itself, from Read in the loop condition or from
                // ReadString, ends the import through the menu handler's catch before Save runs.
                try
                {
                    // Only start elements carry values. Text, end tags, comments and the XML
                    // declaration are passed over.
                    if (!reader.IsStartElement())
                    {
                        continue;
                    }
                    // The root and group wrappers hold child elements, not text. Skipping them
                    // lets Read move into their children on the next loop pass.
                    if (reader.Name == settingsText || reader.Name == productNameText)
                    {
                        continue;
                    }
                    // ReadString returns the element's text and leaves the reader on its end tag.
                    // That end tag has the same Name, so the name checks below still see the
                    // element just read. An element with no text gives "".
                    string value = reader.ReadString();
                    // The URL lists are merged, not replaced. Each value goes through
                    // addItemToStringCollection, which removes duplicates and trims the list to
                    // its maximum length.
                    if (importEnum == ImportEnum.Lists || importEnum == ImportEnum.All)
                    {
                        bool isListItem = true;
                        if (reader.Name == latestUrlListText)
                        {
                            addItemToStringCollection(savedSettings.latestUrlList, value);
                        }
                        else if (reader.Name == skippedUrlListText)
                        {
                            addItemToStringCollection(savedSettings.skippedUrlList, value);
                        }
                        else if (reader.Name == urlStructListText)
                        {
                            addItemToStringCollection(savedSettings.urlStructList, value);
                        }
                        else if (reader.Name == favouritesListText)
                        {
                            addItemToStringCollection(savedSettings.favouritesList, value);
                        }
                        else
                        {
                            isListItem = false;
                        }
                        // In All mode, an element already handled as a list item skips the
                        // settings checks. In Lists mode those checks do not run at all. In
                        // Settings mode, list element names match nothing below and are ignored.
                        if (isListItem && importEnum == ImportEnum.All)
                        {
                            continue;
                        }
                    }
                    if (importEnum == ImportEnum.Settings || importEnum == ImportEnum.All)
                    {
                        if (reader.Name == darkThemeText)
                        {
                            // Any text other than trueText sets the flag to false, and that
                            // includes an empty element. The same rule holds for each boolean
                            // below.
                            savedSettings.darkTheme = value == trueText;
                        }
                        else if (reader.Name == classicFontStyleText)
                        {
                            savedSettings.classicFontStyle = value == trueText;
                        }
                        else if (reader.Name == hideOnCloseText)
                        {
                            savedSettings.hideOnClose = value == trueText;
                        }
                        else if (reader.Name == pollingModeText)
                        {
                            savedSettings.pollingMode = value == trueText;
                        }
                        else if (reader.Name == progressBarText)
                        {
                            savedSettings.progressBar = value == trueText;
                        }
                        else if (reader.Name == addChecksumFileText)
                        {
                            savedSettings.addChecksumFile = value == trueText;
                        }
                        else if (reader.Name == checkFileSizeText)
                        {
                            savedSettings.checkFileSize = value == trueText;
                        }
                        else if (reader.Name == abbreviationMainInfoText)
                        {
                            savedSettings.abbreviationMainInfo = value == trueText;
                        }
                        else if (reader.Name == infoExtensionText)
                        {
                            savedSettings.infoExtension = value == trueText;
                        }
                        else if (reader.Name == forceUrlText)
                        {
                            savedSettings.forceUrl = value == trueText;
                        }
                        else if (reader.Name == reverseGraphText)
                        {
                            savedSettings.reverseGraph = value == trueText;
                        }
                        else if (reader.Name == manualModeText)
                        {
                            savedSettings.manualMode = value == trueText;
                        }
                        else if (reader.Name == smartScreenIntegrationText)
                        {
                            savedSettings.smartScreenIntegration = value == trueText;
                        }
                        else if (reader.Name == showInfoText)
                        {
                            savedSettings.showInfo = value == trueText;
                        }
                        else if (reader.Name == lowerCaseText)
                        {
                            savedSettings.lowerCase = value == trueText;
                        }
                        else if (reader.Name == abbreviationHeaderText)
                        {
                            savedSettings.abbreviationHeader = value == trueText;
                        }
                        else if (reader.Name == abbreviationBottomText)
                        {
                            savedSettings.abbreviationBottom = value == trueText;
                        }
                        else if (reader.Name == checksumButtonText)
                        {
                            savedSettings.checksumButton = value == trueText;
                        }
                        else if (reader.Name == infoFileNameText)
                        {
                            savedSettings.infoFileName = value == trueText;
                        }
                        else if (reader.Name == infoURLText)
                        {
                            savedSettings.infoURL = value == trueText;
                        }
                        else if (reader.Name == optimizedModeText)
                        {
                            savedSettings.optimizedMode = value == trueText;
                        }
                        else if (reader.Name == apiKeyURLText)
                        {
                            savedSettings.apiKeyURL = value == trueText;
                        }
                        else if (reader.Name == apiKeyDomainText)
                        {
                            savedSettings.apiKeyDomain = value == trueText;
                        }
                        else if (reader.Name == useVirusTotalCacheText)
                        {
                            savedSettings.useVirusTotalCache = value == trueText;
                        }
                        else if (reader.Name == colorProgressBarLightText)
                        {
                            // A colour string that FromHtml cannot parse throws. The previous
                            // colour is then kept, and reading goes on with the next element.
                            savedSettings.colorProgressBarLight = ColorTranslator.FromHtml(value);
                        }
                        else if (reader.Name == colorProgressBarDarkText)
                        {
                            savedSettings.colorProgressBarDark = ColorTranslator.FromHtml(value);
                        }
                        else if (reader.Name == colorGraphLightText)
                        {
                            savedSettings.colorGraphLight = ColorTranslator.FromHtml(value);
                        }
                        else if (reader.Name == colorGraphDarkText)
                        {
                            savedSettings.colorGraphDark = ColorTranslator.FromHtml(value);
                        }
                        else if (reader.Name == userAgentListText)
                        {
                            // Values are added in file order, which export writes by index. This
                            // order decides which slot each value fills when the list is applied
                            // after reading.
                            userAgentList.Add(value);
                        }
                        else if (reader.Name == playStreamIntListText)
                        {
                            playStreamIntList.Add(value);
                        }
                        else if (reader.Name == extensionBlacklistText)
                        {
                            // These lists were emptied before the loop, so each element adds one
                            // entry and duplicates are kept as they appear.
                            savedSettings.extensionBlacklist.Add(value);
                        }
                        else if (reader.Name == extensionWhitelistText)
                        {
                            savedSettings.extensionWhitelist.Add(value);
                        }
                        else if (reader.Name == blockedDomainListText)
                        {
                            savedSettings.blockedDomainList.Add(value);
                        }
                        else if (reader.Name == userAgentEnumIntText)
                        {
                            // The integer is taken as it is; this code does not check it against
                            // the enum's range. Empty or non-numeric text makes ToInt32 throw, and
                            // the setting keeps its earlier value.
                            savedSettings.userAgentEnumInt = Convert.ToInt32(value);
                        }
                        else if (reader.Name == timeoutEnumIntText)
                        {
                            savedSettings.timeoutEnumInt = Convert.ToInt32(value);
                        }
                        else if (reader.Name == hashTypeEnumIntText)
                        {
                            savedSettings.hashTypeEnumInt = Convert.ToInt32(value);
                        }
                        else if (reader.Name == maxFilesizeEnumIntText)
                        {
                            savedSettings.maxFilesizeEnumInt = Convert.ToInt32(value);
                        }
                        else if (reader.Name == abbreviationLevelEnumIntText)
                        {
                            savedSettings.abbreviationLevelEnumInt = Convert.ToInt32(value);
                        }
                        else if (reader.Name == skipButtonEnumIntText)
                        {
                            savedSettings.skipButtonEnumInt = Convert.ToInt32(value);
                        }
                        else if (reader.Name == downloadDirectoryText)
                        {
                            // The path, key and URL are copied as they are, with no check. An
                            // empty element sets them to "".
                            savedSettings.downloadDirectory = value;
                        }
                        else if (reader.Name == virusTotalApiKeyText)
                        {
                            savedSettings.virusTotalApiKey = value;
                        }
                        else if (reader.Name == virusTotalUrlText)
                        {
                            savedSettings.virusTotalUrl = value;
                        }
                    }
                }
                catch (XmlException)
                {
                    throw;
                }
                catch
                {
                }
            }
            reader.Close();

            // The lists are applied only when the file holds exactly one entry per enum member.
            // For example, with a three-member enum, a file with two or four entries leaves the
            // whole saved list unchanged. Entries are assigned by index, so the saved lists must
            // already have at least that many entries.
            if (importEnum == ImportEnum.Settings || importEnum == ImportEnum.All)
            {
                int userAgentNum = Enum.GetNames(typeof(UserAgentEnum)).Length;
                if (userAgentList.Count == userAgentNum)
                {
                    for (int i = 0; i < userAgentNum; i++)
                    {
                        savedSettings.userAgentList[i] = userAgentList[i];
                    }
                }
                int playStreamNum = Enum.GetNames(typeof(PlayStreamEnum)).Length;
                if (playStreamIntList.Count == playStreamNum)
                {
                    for (int i = 0; i < playStreamNum; i++)
                    {
                        savedSettings.playStreamIntList[i] = playStreamIntList[i];
                    }
                }
            }

            // Save runs for every mode, including Lists, where only the URL lists have changed. It
            // is reached only if the whole file was read without an XmlException.
            savedSettings.Save();
            // Applies the imported theme and graph direction to the visible form straight away,
            // without waiting for a restart.
            setTheme();
            chart1.ChartAreas[0].AxisX.IsReversed = savedSettings.reverseGraph;
            // Fonts and the file-label layout are rebuilt only when the imported classic-font flag
            // differs from the one recorded before reading.
            if (prevClassicFontStyle != savedSettings.classicFontStyle)
            {
                fontSettings();
                tableLayoutPanelFileLabelSize();
            }
            // Called after Save, so any mode setting it checks reflects the imported values.
            restartIfModeChanged();
            string importEnumText = "";
            // Picks the menu text of the chosen import for the status line. For example, an All
            // import shows "<import all text>: OK".
            switch (importEnum)
            {
                case ImportEnum.Settings:
                    importEnumText = importSettingsMenu.Text;
                    break;
                case ImportEnum.Lists:
                    importEnumText = importListsMenu.Text;
                    break;
                case ImportEnum.All:
                    importEnumText = importAllMenu.Text;
                    break;
            }
            lbInfo.Text = importEnumText + ": " + LangClass.getTextFromDict("OK");
        }

        /// <summary>
        /// Adds item to the end of one of the saved URL lists. If the list already holds a matching
        /// entry, that entry is removed first, so the item moves to the end instead of appearing
        /// twice. For example, [A, B, C] plus B becomes [A, C, B]. The list is then trimmed to
        /// maxSavedListCount entries.
        /// </summary>
        private void addItemToStringCollection(StringCollection stringCollection, string item)
        {
            int index = -1;
            // The collections are compared by reference to find which saved list this is. Latest
            // and skipped entries are matched on the exact string.
            if (stringCollection == savedSettings.latestUrlList || stringCollection == savedSettings.skippedUrlList)
            {
                index = stringCollection.IndexOf(item);
            }
            else
            {
                // History and favourites entries are matched by the file URL parsed from the
                // stored text. An entry with the same URL but other fields is replaced by the new
                // one.
                UrlStruct urlStruct = Common.getUrlStructFromString(item);
                index = Common.getIndexByFileUrl(stringCollection, urlStruct.fileUrl);
            }
            // If no match is found the index stays -1, and the item is only appended.
            if (index >= 0)
            {
                stringCollection.RemoveAt(index);
            }
            stringCollection.Add(item);
            // Trimming runs after the append, so the newly added item counts toward the limit.
            Common.keepsItemNumber(stringCollection, maxSavedListCount);
        }

        /// <summary>
        /// Disposes the designer-created component container when the form is disposed explicitly,
        /// then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
