/*
 * Switches Form1's language through its languages menu handlers and checks menu, label and button
 * texts, the saved setting and the translation dictionaries. Run wraps each form in
 * TestUi.WithForm1 and puts English back afterwards. The custom test edits the translation grid
 * through a dialog callback, and the dictionary test reads the message dialog and the clipboard.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace integritydl.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// Calls the menu handler with the named item, as if that item had been clicked.
        /// </summary>
        static void Choose(Form1 form1, string itemName)
        {
            TestUi.Call(form1, "languagesMenu_DropDownItemClicked", null, new ToolStripItemClickedEventArgs(TestUi.Get<ToolStripMenuItem>(form1, itemName)));
        }

        /// <summary>
        /// The field is either a Control or a ToolStripItem; any other type fails the cast.
        /// </summary>
        static string Text(Form1 form1, string name)
        {
            object o = TestUi.Get<object>(form1, name);
            return o is Control ? ((Control)o).Text : ((ToolStripItem)o).Text;
        }

        /// <summary>
        /// Leaves the texts English for the tests that follow.
        /// </summary>
        static void Run(Action<Form1> body, Action before = null)
        {
            try
            {
                TestUi.WithForm1(body, before);
            }
            finally
            {
                // Runs in finally, so a failing test still restores English.
                Properties.Settings.Default.currentLanguage = (int)LanguageEnum.English;
                LangClass.languageChangedInit();
            }
        }

        [Fact]
        public void FrenchRelabelsMenusCaptionsAndStatusAndHoldsAcrossRestart()
        {
            Run(form1 =>
            {
                Choose(form1, "frenchMenu");
                Assert.Equal("Affichage", Text(form1, "viewMenu"));
                Assert.Equal("Thème sombre", Text(form1, "darkThemeMenu"));
                Assert.Equal("Nom du fichier", Text(form1, "lbFileName"));
                Assert.Equal("Analyser", Text(form1, "btnScan"));
                Assert.Equal("En attente de réponse", LangClass.getTextFromDict("WaitingResponse"));
                // Reload drops the in-memory values and rereads the saved ones, so French must
                // have been saved, not just set.
                Properties.Settings.Default.Reload();
                Assert.Equal((int)LanguageEnum.French, Properties.Settings.Default.currentLanguage);
            });
            // The before action sets French ahead of the new form, standing for a restart; the
            // form opens already in French, scan2Menu included.
            Run(form1 =>
            {
                Assert.Equal("Affichage", Text(form1, "viewMenu"));
                Assert.Equal("Nom du fichier", Text(form1, "lbFileName"));
                Assert.Equal("Analyser 2", Text(form1, "scan2Menu"));
                Choose(form1, "englishMenu");
                Assert.Equal("View", Text(form1, "viewMenu"));
                Assert.Equal("File Name", Text(form1, "lbFileName"));
            }, () => Properties.Settings.Default.currentLanguage = (int)LanguageEnum.French);
        }

        [Fact]
        public void EveryLanguageHoldsEveryKeyAndTheCurrentOneIsMarked()
        {
            Run(form1 =>
            {
                ToolStripMenuItem languagesMenu = TestUi.Get<ToolStripMenuItem>(form1, "languagesMenu");
                // Items tagged with a language number, Custom excepted; ToList takes them all
                // before any is chosen.
                foreach (ToolStripItem item in languagesMenu.DropDownItems.Cast<ToolStripItem>().Where(i => i.Tag is int && (int)i.Tag != (int)LanguageEnum.Custom).ToList())
                {
                    Choose(form1, item.Name);
                    Assert.Equal((int)item.Tag, Properties.Settings.Default.currentLanguage);
                    // Each language must have exactly the English keys, compared in sorted order.
                    Assert.Equal(DictClass.langDictOrig.Keys.OrderBy(k => k), DictClass.langDictOther.Keys.OrderBy(k => k));
                    TestUi.Call(form1, "languagesMenu_DropDownOpening", languagesMenu, EventArgs.Empty);
                    // After the menu opens, the chosen item is the only one with a background
                    // image.
                    Assert.Equal(new[] { item }, languagesMenu.DropDownItems.Cast<ToolStripItem>().Where(i => i.BackgroundImage != null));
                }
                Choose(form1, "bulgarianMenu");
                Assert.Equal("Изтегляне", Text(form1, "btnDownload"));
                Choose(form1, "koreanMenu");
                Assert.Equal("다운로드", Text(form1, "btnDownload"));
            });
        }

        [Fact]
        public void TranslatedTextShowsAfterChoosingCustom()
        {
            // Starts without a custom file; File.Delete of a missing file does not throw.
            File.Delete(LangClass.customFilePath);
            try
            {
                Run(form1 =>
                {
                    // The dialog handler writes "My View" into column 2 of the viewMenu row and
                    // presses OK.
                    TestUi.AnswerDialogs(form =>
                    {
                        DataGridView grid = (DataGridView)form.Controls.Find("dataGridView1", true).Single();
                        grid.Rows.Cast<DataGridViewRow>().Single(row => (string)row.Cells[0].Value == "viewMenu").Cells[2].Value = "My View";
                        ((Button)form.Controls.Find("btnOK", true).Single()).PerformClick();
                        return DialogResult.OK;
                    });
                    Choose(form1, "translateMenu");
                    // Translating alone leaves English in place; only choosing Custom applies the
                    // translation.
                    Assert.Equal("View", Text(form1, "viewMenu"));
                    Choose(form1, "customMenu");
                    Assert.Equal("My View", Text(form1, "viewMenu"));
                    // A key left untranslated keeps its English text.
                    Assert.Equal("File Name", Text(form1, "lbFileName"));
                });
            }
            finally
            {
                File.Delete(LangClass.customFilePath);
            }
        }

        [Fact]
        public void DictionaryListsTheFrenchTermsThatDifferAndYesCopiesThem()
        {
            Run(form1 =>
            {
                ToolStripMenuItem languagesMenu = TestUi.Get<ToolStripMenuItem>(form1, "languagesMenu");
                ToolStripMenuItem dictionaryMenu = TestUi.Get<ToolStripMenuItem>(form1, "dictionaryMenu");
                TestUi.Call(form1, "languagesMenu_DropDownOpening", languagesMenu, EventArgs.Empty);
                // The dictionary item is off while English is the language and on once French is
                // chosen.
                Assert.False(dictionaryMenu.Enabled);
                Choose(form1, "frenchMenu");
                TestUi.Call(form1, "languagesMenu_DropDownOpening", languagesMenu, EventArgs.Empty);
                Assert.True(dictionaryMenu.Enabled);
                List<string> texts = new List<string>();
                TestUi.AnswerDialogs(form =>
                {
                    texts.Add(form.Controls.Find("tbMessage", true).Single().Text);
                    return DialogResult.Yes;
                });
                Choose(form1, "dictionaryMenu");
                string copied = Clipboard.GetText();
                Assert.Contains("Referer = Référent" + Environment.NewLine, copied);
                Assert.Contains("Domaine = Domain" + Environment.NewLine, copied);
                // Terms spelt the same in both languages, such as URL, are left out.
                Assert.DoesNotContain("URL = URL", copied);
                // The message text starts with the copied list: StartsWith takes the expected
                // prefix first.
                Assert.StartsWith(copied, texts.Single());
            });
        }
    }
}
