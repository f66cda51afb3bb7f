/*
 * Localizes a Windows Forms program: it loads and saves a translation table as XML, translates the
 * Text and ToolTipText of controls, tool strips and menus at run time, and collects those same
 * strings from compiled assemblies to seed the table. A typical run calls LoadDictionary, then
 * sets Name to a culture, then calls TranslateControls on each form; Translate returns its input
 * unchanged until both a table and a culture exist. To build the table, GenerateTermList gathers
 * strings, Merge(List<string>) adds the new ones as untranslated items, and SaveDictionary writes
 * the file. Lookups pass their keys through fields that predicate methods read, so each key is set
 * just before its Find call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace MiroZa
{
    public sealed class Localizer
    {
        
        //-----------------------------------------------------------------------
        #region : Private Fields :

        private static readonly Localizer	instance = new Localizer();
        private CultureInfo					_culture;
        /// <summary>
        /// Null until LoadDictionary finds a file or CreateDictionary runs; while it is null, Merge
        /// and Translate do nothing.
        /// </summary>
        private LanguageDictionary          _dictionary;

        //temp field items for merging
        private List<string>                _terms;
        /// <summary>
        /// Search keys read by the Merge predicates; each is assigned immediately before the Find
        /// call that uses it.
        /// </summary>
        private string                      _findDefaultTerm                = "";
        private string                      _findDefaultName                = "";

        //temp field item for culture
        private string                      _findCulture                    = "";

        /// <summary>
        /// Relative name, so it resolves against the current working directory; LoadDictionary and
        /// SaveDictionary(string) replace it.
        /// </summary>
        private string                      _filename                       = "dictionary.xml";
        #endregion
        //-----------------------------------------------------------------------
        #region : Properties :

        public static Localizer Instance
        {
            get { return instance; }
        }

        public string Filename
        {
            get { return _filename; }
            set { _filename = value; }
        }

        private CultureInfo CurrentCulture
        {
            get { return _culture; }
            set { _culture = value; }
        }

        public string Name
        {
            // Setting a culture name such as "es" enables Translate; an unknown name makes the
            // CultureInfo constructor throw, and the property has no getter.
            set { _culture = new CultureInfo(value); }
        }

        public LanguageDictionary Dictionary
        {
            // Exposes the live table, not a copy, so edits through it are saved by SaveDictionary;
            // null before a load.
            get { return _dictionary; }
        }
        #endregion
        //-----------------------------------------------------------------------
        #region : Constructors :

        public Localizer()
        {
            _terms = new List<string>();
        }
        #endregion
        //-----------------------------------------------------------------------
        #region : Public Methods :

        bool PredicateDictionary(DictionaryItem item)
        {
            if (item.DefaultTerm == _findDefaultTerm) return true;
            else return false;
        }

        bool PredicateLanguageItem(LanguageItem item)
        {
            if (item.Name == _findDefaultName) return true;
            else return false;
        }

        bool PredicateLanguageItemCulture(LanguageItem item)
        {
            if (item.Name == _findCulture) return true;
            else return false;
        }

        public void Merge(LanguageDictionary import)
        {
            // Without a loaded table there is nothing to merge into, so the import is ignored.
            if (null == _dictionary) return; //nothing to do

            //merge names
            foreach (string n in import.Names)
            {
                // A name is appended only if it is absent, so repeated imports add no duplicate
                // names.
                if (!_dictionary.Names.Contains(n)) _dictionary.Names.Add(n);
            }

            //merge terms
            foreach (DictionaryItem item in import.Dictionary)
            {
                _findDefaultTerm = item.DefaultTerm;
                DictionaryItem d = _dictionary.Dictionary.Find(new Predicate<DictionaryItem>(PredicateDictionary));
                if (null == d)
                {
                    // An unknown term is added as the imported item object itself, together with
                    // all of its translations.
                    _dictionary.Dictionary.Add(item);
                }
                else
                {
                    //merge translations
                    foreach (LanguageItem n in item.Translations)
                    {
                        _findDefaultName = n.Name; //save name so we can find it
                        // Only languages missing from the existing item are added, and existing
                        // translations are never overwritten: local es=Hola merged with imported
                        // es=Buenos and fr=Salut keeps es=Hola and adds fr=Salut.
                        if (d.Translations.Find(new Predicate<LanguageItem>(PredicateLanguageItem)) == null) d.Translations.Add(n);
                    }
                }
            }
        }

        /// <summary>
        /// Search key for PredicateTerm, used only by Merge(List&lt;string&gt;).
        /// </summary>
        string _searchString = "";
        bool PredicateTerm(DictionaryItem item)
        {
            if (item.DefaultTerm == _searchString)
                return true;
            else
                return false;
        }

        /// <summary>
        /// This method compares the terms with those already stored and adds those that are missing
        /// </summary>
        public void Merge(List<string> terms)
        {
            if (null == _dictionary) return; //nothing to do

            // Each string that is not yet a default term becomes a new item with no translations;
            // repeats inside terms are added once, because the second search finds the item the
            // first added, so [OK, OK, Cancel] with OK already stored adds only Cancel.
            foreach (string s in terms)
            {
                _searchString = s;
                DictionaryItem d = _dictionary.Dictionary.Find(new Predicate<DictionaryItem>(PredicateTerm));
                if (null == d)
                {
                    DictionaryItem i = new DictionaryItem();
                    i.DefaultTerm = s;
                    _dictionary.Dictionary.Add(i);
                }
            }
        }

        public string Translate(string translation)
        {
            // Needs both a table and a culture; the lookup uses the culture's Name, so only
            // translations stored under exactly that name match, and text with no match is
            // returned unchanged.
            if(!(_dictionary == null || null == _culture))
                return _dictionary.Translation(_culture.Name,translation); 
            else
                return translation; 
        }

        public void TranslateControls(Control control)
        {
            // These return before any other work, so neither their Text nor any child controls
            // they hold are translated.
            if (control is DateTimePicker) return;
            if (control is TextBox) return;

            PropertyInfo p;

            // Reflection lets every control type go through the same path; only properties that
            // can be read and written and that hold a non-null string are replaced.
            p = control.GetType().GetProperty("Text");

            if (null != p)
            {
                if (p.CanWrite && p.CanRead)
                {
                    string s = p.GetValue(control, null) as string;
                    if (null != s)
                    {
                        p.SetValue(control, Translate(s), null);
                    }
                }
            }

            // The base Control type has no ToolTipText property, so this step only applies to
            // derived types that declare one.
            p = control.GetType().GetProperty("ToolTipText");
            if (null != p) //if has
            {
                if (p.CanWrite && p.CanRead)
                {
                    string s = p.GetValue(control, null) as string;
                    if (null != s)
                    {
                        p.SetValue(control, Translate(s), null);
                    }
                }
            }

            // Children are handled depth first, after the parent's own text.
            if (control.HasChildren)
            {
                foreach (Control c in control.Controls)
                    TranslateControls(c);
            }

            // Tool strip items are not child controls, so strips are walked separately through
            // their Items collections.
            if (control is ToolStrip)
                TranslateToolStrips(control as ToolStrip);

            // StatusStrip derives from ToolStrip, so a status strip has also passed the ToolStrip
            // check above.
            if (control is StatusStrip)
                translateStatusStrip(control as StatusStrip);

        }

        /// <summary>
        /// Translates each item's text and tool tip, then descends into menu items and drop-down
        /// buttons.
        /// </summary>
        private void translateStatusStrip(StatusStrip bar)
        {
            foreach (ToolStripItem item in bar.Items)
            {
                item.Text = Translate(item.Text);
                item.ToolTipText = Translate(item.ToolTipText);

                if (item is ToolStripMenuItem)
                    translateToolStripMenuItems(item as ToolStripMenuItem);
                else
                    if(item is ToolStripDropDownButton)
                        translateDropDownButtons(item as ToolStripDropDownButton);
            }


        }

        private void translateDropDownButtons(ToolStripDropDownButton item)
        {
            // Handles only the button's direct drop-down items; nested menu items recurse through
            // translateToolStripMenuItems.
            if (null != item && item.DropDownItems.Count > 0)
            {
                foreach (ToolStripItem i in item.DropDownItems)
                {
                    i.Text = Translate(i.Text);
                    i.ToolTipText = Translate(i.ToolTipText);

                    if (i is ToolStripMenuItem)
                        translateToolStripMenuItems(i as ToolStripMenuItem);
                }
            }
        }

        /// <summary>
        /// Collects the non-empty string values of Text, ToolTip and ToolTipText into _terms, then
        /// recurses through children and tool strips in the same order TranslateControls uses.
        /// </summary>
        private void GenerateTerms(Control control)
        {
            Type type = control.GetType();
            PropertyInfo p;

            p = type.GetProperty("Text");
            if (null != p) //if has
            {
                if (p.CanWrite && p.CanRead)
                {
                    string s = p.GetValue(control, null) as string;
                    // Null and empty strings are skipped, so blank captions never become terms.
                    if (null != s && s.Length > 0)
                    {
                        _terms.Add(s);
                    }
                }
            }

            p = type.GetProperty("ToolTip");
            if (null != p) //if has
            {
                if (p.CanWrite && p.CanRead)
                {
                    string s = p.GetValue(control, null) as string;
                    if (null != s && s.Length > 0)
                    {
                        _terms.Add(s);
                    }
                }
            }

            p = type.GetProperty("ToolTipText");
            if (null != p) //if has
            {
                if (p.CanWrite && p.CanRead)
                {
                    string s = p.GetValue(control, null) as string;
                    if (null != s && s.Length > 0)
                    {
                        _terms.Add(s);
                    }
                }
            }

            if (control.HasChildren)
            {
                foreach (Control c in control.Controls)
                    GenerateTerms(c);
            }

            if (control is ToolStrip)
                generateToolStrips(control as ToolStrip);

            if (control is StatusStrip)
                generateStatusStrip(control as StatusStrip);
        }

        /// <summary>
        /// Unlike the property path, strip items are added without an empty check, and only menu
        /// items are descended into here.
        /// </summary>
        private void generateStatusStrip(StatusStrip toolStrip)
        {
            foreach (ToolStripItem item in toolStrip.Items)
            {
                _terms.Add(item.Text);
                _terms.Add(item.ToolTipText);

                if (item is ToolStripMenuItem)
                    generateToolStripMenuItems(item as ToolStripMenuItem);
            }
        }

        /// <summary>
        /// Covers the same item kinds that TranslateToolStrips translates, so every string it
        /// translates has a matching term.
        /// </summary>
        private void generateToolStrips(ToolStrip toolStrip)
        {
            foreach (ToolStripItem item in toolStrip.Items)
            {
                _terms.Add(item.Text);
                _terms.Add(item.ToolTipText);

                if (item is ToolStripMenuItem)
                    generateToolStripMenuItems(item as ToolStripMenuItem);
                else
                    if (item is ToolStripDropDownButton)
                        generateToolStripButtonItems(item as ToolStripDropDownButton);
            }
        }

        private void generateToolStripButtonItems(ToolStripDropDownButton item)
        {
            if (null != item && item.DropDownItems.Count > 0)
            {
                foreach (ToolStripItem i in item.DropDownItems)
                {
                    _terms.Add(i.Text);
                    _terms.Add(i.ToolTipText);

                    if (i is ToolStripMenuItem)
                        generateToolStripMenuItems(i as ToolStripMenuItem);
                }
            }
        }

        /// <summary>
        /// Recurses through nested menus to any depth, adding each item's text and tool tip.
        /// </summary>
        private void generateToolStripMenuItems(ToolStripMenuItem toolStripMenuItem)
        {
            if (null != toolStripMenuItem && toolStripMenuItem.DropDownItems.Count > 0)
            {
                foreach (ToolStripItem i in toolStripMenuItem.DropDownItems)
                {
                    _terms.Add(i.Text);
                    _terms.Add(i.ToolTipText);

                    if(i is ToolStripMenuItem)
                        generateToolStripMenuItems(i as ToolStripMenuItem);
                }
            }
        }

        /// <summary>
        /// Loads each assembly, creates every Control-derived type through its parameterless
        /// constructor, gathers its strings and disposes it; types that cannot be created, or whose
        /// constructor throws, are skipped by the empty catch.
        /// </summary>
        public List<string> GenerateTermList(string[] fileNames)
        {
            // Clears results from any earlier call; the returned list is this same field, so the
            // next call clears it again.
            _terms.Clear();
            
            //need to load our target and generate all the terms we need to transalte!
            Object obj = null;
            foreach (string fileName in fileNames)
            {
               //load our latest DLL
                Assembly a = Assembly.LoadFrom(fileName);

                //get an instance of all the forms
                Type[] types = a.GetTypes();
                foreach (Type type in types)
                {
                    // Form derives from Control, so the second test alone already includes forms.
                    if (type.IsSubclassOf(typeof(Form)) || type.IsSubclassOf(typeof(Control)))
                    {
                        try
                        {
                            obj = null;
                            obj = Activator.CreateInstance(type);
                            GenerateTerms(obj as Control);
                            (obj as Control).Dispose();
                        }
                        catch
                        {
                            //if the constructions throws we cant do anything so we carry on
                        }
                    }
                }
            }

            return _terms;
            
        }

        /// <summary>
        /// Gives every item that has no "ur" translation a placeholder one and leaves existing
        /// translations alone; it needs a loaded table.
        /// </summary>
        public void GenerateTestTranslation()
        {
            foreach (DictionaryItem item in _dictionary.Dictionary)
            {
                _findCulture = "ur";
                if (item.Translations.Find(new Predicate<LanguageItem>(PredicateLanguageItemCulture)) == null)
                {
                    LanguageItem i = new LanguageItem();
                    i.Name = "ur";
                    i.Translation = "XXXXXXXXXX";
                    item.Translations.Add(i);
                }
            }
        }

        /// <summary>
        /// Only top-level menu items and their submenus are translated; other kinds of top-level
        /// item keep their text.
        /// </summary>
        public void TranslateContextMenuStrip(ContextMenuStrip menu)
        {
            foreach (ToolStripItem item in menu.Items)
            {
                if (item is ToolStripMenuItem)
                {
                    item.Text = Translate(item.Text);
                    item.ToolTipText = Translate(item.ToolTipText);
                    translateToolStripMenuItems(item as ToolStripMenuItem);
                }
            }
        }

        /// <summary>
        /// Recurses through nested drop-down menus, translating each item's text and tool tip.
        /// </summary>
        private void translateToolStripMenuItems(ToolStripMenuItem item)
        {
            if (null != item && item.DropDownItems.Count > 0)
            {
                foreach (ToolStripItem i in item.DropDownItems)
                {
                    i.Text = Translate(i.Text);
                    i.ToolTipText = Translate(i.ToolTipText);

                    if (i is ToolStripMenuItem)
                        translateToolStripMenuItems(i as ToolStripMenuItem);
                }
            }
        }

        /// <summary>
        /// Same walk as the status strip version: translates each item, then descends into menu
        /// items and drop-down buttons.
        /// </summary>
        private void TranslateToolStrips(ToolStrip strip)
        {
            foreach (ToolStripItem item in strip.Items)
            {
                item.Text = Translate(item.Text);
                item.ToolTipText = Translate(item.ToolTipText);

                if (item is ToolStripMenuItem)
                    translateToolStripMenuItems(item as ToolStripMenuItem);
                else
                    if (item is ToolStripDropDownButton)
                        translateDropDownButtons(item as ToolStripDropDownButton);
            }
        }

        /// <summary>
        /// Replaces any loaded table with a one-entry sample and writes it at once to the current
        /// file name, overwriting that file.
        /// </summary>
        public void CreateDictionary()
        {
            _dictionary = new LanguageDictionary();
            DictionaryItem item = new DictionaryItem();
            item.DefaultTerm = "Hello";
            LanguageItem i = new LanguageItem();
            i.Name = "es";
            i.Translation = "Hola";
            item.Translations.Add(i);

            _dictionary.Dictionary.Add(item);
            _dictionary.Names.Add("en");
            _dictionary.Names.Add("es");

            SaveDictionary(_filename);
        }

        public void LoadDictionary(string filename)
        {
            // The name is kept even when the file does not exist, so a later SaveDictionary()
            // writes to it.
            _filename = filename;

            // A missing file sets the table to null instead of keeping an earlier one, which makes
            // Translate and Merge pass-throughs.
            if (File.Exists(_filename))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(LanguageDictionary));
                TextReader reader = new StreamReader(filename);
                try
                {
                    _dictionary = (LanguageDictionary)serializer.Deserialize(reader);
                }
                finally
                {
                    // Closing in finally releases the file even when the XML cannot be
                    // deserialized.
                    reader.Close();
                }
            }
            else _dictionary = null;
        }

        public void SaveDictionary()
        {
            // Skips saving when the file name has been set to an empty string.
            if(_filename.Length > 0)SaveDictionary(_filename);
        }

        public void SaveDictionary(string filename)
        {
            _filename = filename;

            XmlSerializer serializer = new XmlSerializer(typeof(LanguageDictionary));
            // StreamWriter creates the file or overwrites an existing one, and Close flushes the
            // serialized table to disk.
            TextWriter writer = new StreamWriter(filename);
            serializer.Serialize(writer, _dictionary);
            writer.Close();
        }

        #endregion
    }
}
