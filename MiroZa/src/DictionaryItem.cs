/*
 * Holds one translatable term, made of its default text and a list of per-language translations,
 * in a form XmlSerializer can write and read back.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MiroZa
{
    [Serializable]
    public class DictionaryItem
    {
        public DictionaryItem()
        {
            _translations = new List<LanguageItem>();
        }
        
        private string defaultTerm;
        private List<LanguageItem>  _translations;
 
        public string DefaultTerm
        {
            get { return defaultTerm; }
            set { defaultTerm = value; }
        }

        public List<LanguageItem> Translations
        {
            get { return _translations; }
            set { _translations = value; }
        }

        /// <summary>
        /// Joins the translation names with single spaces, so es and fr give "es fr"; Trim drops
        /// the trailing space, and an item with no translations gives an empty string.
        /// </summary>
        public string GetLanguageNames()
        {
            string s = "";
            foreach (LanguageItem n in _translations)
            {
                s += n.Name+ " ";
            }

            return s.Trim();
        }
    }
}
