/*
 * Checks a Localizer against a small XML dictionary. Each test writes or creates a dictionary file
 * and loads it for a culture name. It then expects terms, control texts and menu items to come
 * back translated for that culture and unchanged for any other. A missing file and a freshly
 * created dictionary are covered too.
 */
using System.IO;
using System.Windows.Forms;
using MiroZa;
using Xunit;

namespace MiroZa.Tests
{
    public class LocalizerTests
    {
        /// <summary>
        /// One language, "es", with two terms, Save and File; any other term or culture has no
        /// entry.
        /// </summary>
        const string Xml = "<?xml version=\"1.0\"?><LanguageDictionary><Names><string>es</string></Names><Dictionary>"
            + "<DictionaryItem><DefaultTerm>Save</DefaultTerm><Translations><LanguageItem Name=\"es\"><Translation>Guardar</Translation></LanguageItem></Translations></DictionaryItem>"
            + "<DictionaryItem><DefaultTerm>File</DefaultTerm><Translations><LanguageItem Name=\"es\"><Translation>Archivo</Translation></LanguageItem></Translations></DictionaryItem>"
            + "</Dictionary></LanguageDictionary>";

        /// <summary>
        /// Name is set before LoadDictionary so the load has a culture to pick. The temp file is
        /// deleted right after, so later translations work from what the load kept in memory.
        /// </summary>
        static Localizer Load(string culture)
        {
            string f = Path.GetTempFileName();
            File.WriteAllText(f, Xml);
            Localizer l = new Localizer();
            l.Name = culture;
            l.LoadDictionary(f);
            File.Delete(f);
            return l;
        }

        [Fact]
        public void TranslatesKnownTermsForItsCultureOnly()
        {
            Localizer es = Load("es");
            Assert.Equal("Guardar", es.Translate("Save"));
            // "Open" has no entry, and "fr" is not among the dictionary's names, so both calls
            // return the term exactly as given.
            Assert.Equal("Open", es.Translate("Open"));
            Assert.Equal("Save", Load("fr").Translate("Save"));
        }

        [Fact]
        public void MissingDictionaryLeavesTermsUnchanged()
        {
            Localizer l = new Localizer();
            l.Name = "es";
            // The path does not exist, so the load leaves Dictionary null instead of throwing, and
            // every later call passes terms through.
            l.LoadDictionary(Path.Combine(Path.GetTempPath(), "no-such-dictionary.xml"));
            Assert.Null(l.Dictionary);
            Assert.Equal("Save", l.Translate("Save"));
            l.Merge(new System.Collections.Generic.List<string> { "Open" });   // nothing to merge into
            Assert.Null(l.Dictionary);
        }

        [Fact]
        public void TranslatesControlsAndMenusButNotTextBoxes()
        {
            Localizer l = Load("es");
            using (Form form = new Form())
            {
                Label label = new Label { Text = "File" };
                Button button = new Button { Text = "Save" };
                TextBox text = new TextBox { Text = "Save" };
                MenuStrip menu = new MenuStrip();
                ToolStripMenuItem file = new ToolStripMenuItem("File");
                file.DropDownItems.Add(new ToolStripMenuItem("Save"));
                menu.Items.Add(file);
                form.Controls.AddRange(new Control[] { label, button, text, menu });
                ContextMenuStrip context = new ContextMenuStrip();
                context.Items.Add(new ToolStripMenuItem("Save"));

                // Walking the form reaches the MenuStrip's nested drop-down items. The context
                // menu is not on the form, so it needs its own call.
                l.TranslateControls(form);
                l.TranslateContextMenuStrip(context);

                Assert.Equal("Archivo", label.Text);
                Assert.Equal("Guardar", button.Text);
                // The TextBox keeps "Save" even though that term has an entry, so typed text is
                // left alone.
                Assert.Equal("Save", text.Text);
                Assert.Equal("Archivo", file.Text);
                Assert.Equal("Guardar", file.DropDownItems[0].Text);
                Assert.Equal("Guardar", context.Items[0].Text);
            }
        }

        [Fact]
        public void CreatedDictionaryLoadsAgain()
        {
            string f = Path.GetTempFileName();
            Localizer l = new Localizer();
            // CreateDictionary works from Filename. Saving to the same path and loading it into a
            // second Localizer is expected to give the names en and es and "Hello" as "Hola", so
            // the created dictionary carries that starter content.
            l.Filename = f;
            l.CreateDictionary();
            l.SaveDictionary(f);

            Localizer again = new Localizer();
            again.Name = "es";
            again.LoadDictionary(f);
            File.Delete(f);
            Assert.Equal(new[] { "en", "es" }, again.Dictionary.Names.ToArray());
            Assert.Equal("Hola", again.Translate("Hello"));
        }
    }
}
