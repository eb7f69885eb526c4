/*
 * Tests the settings side of Form1. This covers export and import of settings and lists as an XML
 * file, emptying the four lists, the restart prompt on a mode change, and the view menu toggles.
 * It also covers save and cancel in the settings form and the autostart value in the current
 * user's Run key. Answer installs a dialog handler that types a path into the file dialog and says
 * yes to each FormMessage. Menu raises an export/import menu click. Each test sets
 * Properties.Settings.Default, triggers the form, then reads the settings, the form or the file
 * back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using Xunit;

namespace integritydl.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Short name for the shared default settings, which every test here changes and reads.
        /// </summary>
        static Properties.Settings settings { get { return Properties.Settings.Default; } }

        /// <summary>
        /// Types path into Mono's file dialog and presses its Save/Open button; answers each
        /// FormMessage with yes and keeps its text.
        /// </summary>
        static List<string> Answer(string path, DialogResult yes = DialogResult.Yes)
        {
            // Collects the text of each FormMessage so a test can assert which prompts appeared.
            List<string> texts = new List<string>();
            TestUi.AnswerDialogs(form =>
            {
                if (form is FormMessage)
                {
                    texts.Add(form.Controls.Find("tbMessage", true).Single().Text);
                    return yes;
                }
                // The path goes into the editable box: the ComboBox of exactly that type,
                // excluding subclasses, in DropDown style. AcceptButton then confirms the dialog.
                form.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                form.AcceptButton.PerformClick();
                return form.DialogResult;
            });
            return texts;
        }

        static void Menu(Form1 form1, string item)
        {
            // Calls the handler with a null sender and the named ToolStripItem as the clicked
            // item.
            TestUi.Call(form1, "exportImportMenu_DropDownItemClicked", null, new ToolStripItemClickedEventArgs(TestUi.Get<ToolStripItem>(form1, item)));
        }

        [Fact]
        public void ExportWritesListsAndSettingsAndImportReadsThemBack()
        {
            // A unique temp file name keeps runs from reading each other's exports; it is removed
            // in finally.
            string file = Path.Combine(Path.GetTempPath(), "settings-test-" + Guid.NewGuid() + ".idl");
            try
            {
                TestUi.WithForm1(form1 =>
                {
                    settings.latestUrlList.Add("http://127.0.0.1/a.bin");
                    settings.blockedDomainList.Add("old.example");
                    // The handler is set before the export so the save dialog receives the temp
                    // path.
                    Answer(file);
                    Menu(form1, "exportMenu");
                    // The export is read back directly: the root is named integritydl, the latest
                    // URL is present and darkTheme is written as False.
                    XElement root = XElement.Load(file);
                    Assert.Equal("integritydl", root.Name.LocalName);
                    Assert.Contains("http://127.0.0.1/a.bin", root.Descendants("latestUrlList").Select(x => x.Value));
                    Assert.Equal("False", root.Descendants("darkTheme").Single().Value);

                    // The edited copy: dark theme, other blocked domains, one more latest URL.
                    root.Descendants("darkTheme").Single().Value = "True";
                    // Removes every blockedDomainList element, then adds new.example and a b.bin
                    // latest URL under the first settings element.
                    root.Descendants("blockedDomainList").Remove();
                    root.Elements("settings").First().Add(new XElement("blockedDomainList", "new.example"));
                    root.Elements("settings").First().Add(new XElement("latestUrlList", "http://127.0.0.1/b.bin"));
                    root.Save(file);
                    // Makes the current list differ from the file, so each import shows what it
                    // changes and what it leaves.
                    settings.latestUrlList.Clear();
                    settings.latestUrlList.Add("http://127.0.0.1/c.bin");

                    // Importing settings applies dark theme to the open window at once and
                    // replaces the blocked domains. It does not touch latestUrlList.
                    Menu(form1, "importSettingsMenu");
                    Assert.True(settings.darkTheme);
                    Assert.True(form1.BackColor.GetBrightness() < 0.5);
                    Assert.Equal(new[] { "new.example" }, settings.blockedDomainList.Cast<string>());
                    Assert.Equal(new[] { "http://127.0.0.1/c.bin" }, settings.latestUrlList.Cast<string>());

                    Menu(form1, "importListsMenu");
                    // Importing lists appends the file's entries, a then b, after the current
                    // c.bin.
                    Assert.Equal(new[] { "http://127.0.0.1/c.bin", "http://127.0.0.1/a.bin", "http://127.0.0.1/b.bin" }, settings.latestUrlList.Cast<string>());

                    // A cut-off file fails and leaves the saved settings as they were.
                    File.WriteAllText(file, "<integritydl><settings><blockedDomainList>cut.example</blockedDomainList>");
                    Menu(form1, "importSettingsMenu");
                    // The blocked list still holds only new.example from the earlier import.
                    Assert.Equal(new[] { "new.example" }, settings.blockedDomainList.Cast<string>());
                });
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void DeleteListsEmptiesTheFourListsOnlyAfterYes()
        {
            TestUi.WithForm1(form1 =>
            {
                settings.latestUrlList.Add("a");
                settings.skippedUrlList.Add("b");
                settings.favouritesList.Add(Common.getStringFromUrlStruct(new UrlStruct { fileUrl = "http://127.0.0.1/f" }));
                settings.urlStructList.Add(Common.getStringFromUrlStruct(new UrlStruct { fileUrl = "http://127.0.0.1/h" }));
                DialogResult answer = DialogResult.No;
                // The lambda reads answer each time a dialog appears, so setting it to Yes before
                // the second call changes the reply.
                TestUi.AnswerDialogs(form => answer);
                Menu(form1, "deleteListsMenu");
                // One entry was added to each list, and all four remain after No.
                Assert.Equal(4, settings.latestUrlList.Count + settings.skippedUrlList.Count + settings.favouritesList.Count + settings.urlStructList.Count);
                answer = DialogResult.Yes;
                Menu(form1, "deleteListsMenu");
                Assert.Equal(0, settings.latestUrlList.Count + settings.skippedUrlList.Count + settings.favouritesList.Count + settings.urlStructList.Count);
            });
        }

        [Fact]
        public void ImportingAnotherModeAsksToRestart()
        {
            string file = Path.Combine(Path.GetTempPath(), "settings-test-" + Guid.NewGuid() + ".idl");
            // The file holds only manualMode set to True, so importing it switches the mode.
            File.WriteAllText(file, "<integritydl><settings><manualMode>True</manualMode></settings></integritydl>");
            try
            {
                TestUi.WithForm1(form1 =>
                {
                    // No is the reply to the restart question.
                    List<string> texts = Answer(file, DialogResult.No);
                    Menu(form1, "importAllMenu");
                    Assert.True(settings.manualMode);
                    // Exactly one prompt appears, the restart question.
                    Assert.Equal(new[] { LangClass.getTextFromDict("SoftwareRestart") }, texts);
                    // Declining the restart leaves restartFlag unset.
                    Assert.False(Form1.restartFlag);
                });
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ViewMenuTogglesThemeFontAndTopMost()
        {
            TestUi.WithForm1(form1 =>
            {
                // Kept to compare after the font toggle.
                Font font = form1.Font;
                foreach (string item in new[] { "darkThemeMenu", "classicFontStyleMenu", "alwaysOnTopMenu" })
                {
                    // Clicks each of the three view items once, turning each option on.
                    TestUi.Call(form1, "viewMenu_DropDownItemClicked", null, new ToolStripItemClickedEventArgs(TestUi.Get<ToolStripItem>(form1, item)));
                }
                Assert.True(settings.darkTheme && settings.classicFontStyle && form1.TopMost);
                Assert.NotEqual(font, form1.Font);
                Color back = form1.BackColor;
                // themeMenu_Click switches dark theme back off and recolours the form.
                TestUi.Call(form1, "themeMenu_Click", null, EventArgs.Empty);
                Assert.False(settings.darkTheme);
                Assert.NotEqual(back, form1.BackColor);
            });
        }

        [Fact]
        public void SettingsSaveWritesHashAndFolderAndCancelSavesNothing()
        {
            string folder = Path.GetTempPath();
            TestUi.WithForm1(form1 =>
            {
                // Starts at Sha256 so a cancelled dialog can be seen to change nothing.
                settings.hashTypeEnumInt = (int)HashTypeEnum.Sha256;
                List<string> shown = new List<string>();
                TestUi.AnswerDialogs(form =>
                {
                    // Cancel first, then MD5 and the folder with Save, then look again.
                    Control[] find(string name) => form.Controls.Find(name, true);
                    // Records the MD5 radio state and the folder box text at each showing, so
                    // shown[0] to shown[2] are the three calls below.
                    shown.Add(((RadioButton)find("rbMD5")[0]).Checked + " " + find("tbDownloadFolder")[0].Text);
                    TabControl tabs = (TabControl)find("tabControl1")[0];
                    // In this handler, selecting tabSaveSettings stands for Save and tabCancel for
                    // Cancel.
                    if (shown.Count == 2)
                    {
                        ((RadioButton)find("rbMD5")[0]).Checked = true;
                        // The box text carries a "Download Folder: " prefix, and the saved setting
                        // has to hold the folder alone.
                        find("tbDownloadFolder")[0].Text = "Download Folder: " + folder;
                        tabs.SelectedTab = (TabPage)find("tabSaveSettings")[0];
                    }
                    else
                    {
                        tabs.SelectedTab = (TabPage)find("tabCancel")[0];
                    }
                    return form.DialogResult;
                });
                TestUi.Call(form1, "showFormSettings");
                Assert.Equal((int)HashTypeEnum.Sha256, settings.hashTypeEnumInt);
                TestUi.Call(form1, "showFormSettings");
                Assert.Equal((int)HashTypeEnum.MD5, settings.hashTypeEnumInt);
                Assert.Equal(folder, settings.downloadDirectory);
                // As after a restart: the saved file is read back and shown.
                settings.Reload();
                // The third showing proves that the reloaded settings fill the form with MD5
                // checked and the prefixed folder.
                TestUi.Call(form1, "showFormSettings");
                Assert.Equal("True Download Folder: " + folder, shown[2]);
            });
        }

        [Fact]
        public void AutoStartWritesTheRunEntryWithTheAutostartArgument()
        {
            const string runPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";
            // Creates the Run key if absent, so the form has a key to write its value into.
            Registry.CurrentUser.CreateSubKey(runPath).Close();
            // Under Mono, closing the program's handle of the key leaves handles opened earlier
            // without its value, so the entry is read through a new one.
            RegistryKey run = null;
            try
            {
                TestUi.WithForm1(form1 =>
                {
                    TestUi.AnswerDialogs(form =>
                    {
                        ((CheckBox)form.Controls.Find("cbAutoStart", true)[0]).Checked = true;
                        // The test checks cbAutoStart and returns Cancel, and the Run value is
                        // still expected to be written.
                        return DialogResult.Cancel;
                    });
                    TestUi.Call(form1, "showFormSettings");
                });
                run = Registry.CurrentUser.OpenSubKey(runPath, true);
                // The value is the quoted executable path followed by the autostart argument.
                Assert.Equal("\"" + Application.ExecutablePath + "\" autostart", run.GetValue("integritydl"));
            }
            finally
            {
                // false stops DeleteValue from throwing when the value is missing.
                run?.DeleteValue("integritydl", false);
            }
        }
    }
}
