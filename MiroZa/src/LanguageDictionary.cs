/*
 * Stores the serializable translation table: a list of terms, each with per-language translations,
 * plus a separate list of language names and a creation time. A lookup finds the first item whose
 * default term equals the requested text, then the first translation on that item whose name
 * equals the requested language. The search keys are written to fields that the predicate methods
 * read, so each lookup must set both fields before it calls Find.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MiroZa
{
    [Serializable]
    public class LanguageDictionary
    {
        public LanguageDictionary()
        {
            _dictionary = new List<DictionaryItem>();
            _names = new List<string>();
            // Set to local time when the object is constructed; deserialization then assigns the
            // stored value if the XML has one.
            _creationDate = DateTime.Now;
        }

        private List<DictionaryItem> _dictionary;
        private List<string> _names;

        private string _searchName;
        private string _searchLocal;
        private DateTime _creationDate;

        public DateTime CreationDate
        {
            get { return _creationDate; }
            set { _creationDate = value; }
        }

        /// <summary>
        /// A list of language names
        /// </summary>
        public List<string> Names
        {
            get { return _names; }
            set { _names = value; }
        }

        /// <summary>
        /// Dictionary contains a list of terms we use in the application
        /// </summary>
        public List<DictionaryItem> Dictionary
        {
            get { return _dictionary; }
            set { _dictionary = value; }
        }

        /// <summary>
        /// Both predicates use exact, case-sensitive string equality against the key last stored in
        /// their search field.
        /// </summary>
        bool PredicateTerm(DictionaryItem item)
        {
            if (item.DefaultTerm == _searchLocal) return true;
            else return false;
        }

        bool PredicateLanguageItem(LanguageItem item)
        {
            if (item.Name == _searchName) return true;
            else return false;
        }


        /// <summary>
        /// Returns true only when the term exists and has a translation under that exact language
        /// name; a term with no matching translation gives false.
        /// </summary>
        public bool HasTranslation(string name, string local)
        {
            _searchLocal = local;
            _searchName = name;

            //Find a dictionary entry for the default term
            DictionaryItem ditem = _dictionary.Find(new Predicate<DictionaryItem>(PredicateTerm));
            if (null != ditem)
            {
                //now find the entry for the culture
                LanguageItem litem = ditem.Translations.Find(new Predicate<LanguageItem>(PredicateLanguageItem));
                if (null != litem)
                {
                    return true;
                }
              
            }

            return false;
        }

        /// <summary>
        /// Falls back to returning the term itself, so asking for "es" on a term that has only an
        /// "fr" translation returns the term unchanged.
        /// </summary>
        public string Translation(string name, string local)
        {
            _searchLocal = local;
            _searchName = name;

            //Find a dictionary entry for the default term
            DictionaryItem ditem = _dictionary.Find(new Predicate<DictionaryItem>(PredicateTerm)); 
            if (null != ditem)
            {
                //now find the entry for the culture
                LanguageItem litem = ditem.Translations.Find(new Predicate<LanguageItem>(PredicateLanguageItem));
                if (null != litem)
                {
                     return litem.Translation;
                }
            }

            return local;

        }
    }
}
