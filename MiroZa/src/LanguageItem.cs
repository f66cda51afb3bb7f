/*
 * One translation of a term: a language name, serialized as an XML attribute, and the translated
 * text, serialized as an element.
 */
using System;
using System.Xml.Serialization;

namespace MiroZa
{
    [Serializable]
    public class LanguageItem
    {
        public LanguageItem()
        {
        }
        
        private string _name;
        [XmlAttribute]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _translation;
        public string Translation
        {
            get { return _translation; }
            set { _translation = value; }
        }
    }
}
