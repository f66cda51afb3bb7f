using System;
using System.Collections;
using System.Xml.Serialization;
using System.Xml;



namespace CyteBex
{
    /// <summary>
    /// LimceseCOllection of ILimceseRules
    /// </summary>
    [Serializable, XmlInclude(typeof(LicenseHeader)), XmlInclude(typeof(DateLicenseRule)), XmlInclude(typeof(ScheduleLicenseRule)), XmlInclude(typeof(AssemblyLicenseRule)), XmlInclude(typeof(IdentifierLicenseRule))]
    public sealed class LicenseRuleCollection : ArrayList
    {
        private string _licenseKey=String.Empty;
        private Verifier _verifierState = CyteBex.Verifier.AND;

        /// <summary>
        /// Property that returns/sets a strinjg conisting of the keymediator results
        /// </summary>
        [XmlIgnore()]
        public string LicenseKey
        {
            get
            {
                return _licenseKey;
            }

            set
            {
                _licenseKey = value;
            }
        }

        [XmlAttribute()]
        public int   Verifier
        {
            get
            {
                return (int)_verifierState;
            }
            set
            {
                _verifierState = (Verifier)value;
            }
        }

        /// <summary>
        /// The license header, always the first item
        /// </summary>
        public LicenseHeader Header
        {
            get { return this[0] as LicenseHeader; }
        }

        /// <summary>
        /// Default Ctor
        /// </summary>
        public LicenseRuleCollection()
        {
        }

        /// <summary>
        /// Ctor with the verifier state
        /// </summary>
        /// <param name="verifier">How the rules are combined</param>
        public LicenseRuleCollection(Verifier verifier)
        {
            _verifierState = verifier;
        }

        /// <summary>
        /// Will verify the rules of the limceseCOllection, combined by the Verifier (AND / OR)
        /// </summary>
        /// <param name="licensedType">The licensed type the rules check</param>
        /// <returns></returns>
        public bool Verify(Type licensedType)
        {
            foreach(object o in this)
            {
                if(o is ILicenseRule)
                {
                    ILicenseRule lr = (ILicenseRule)o;
                    bool passed = !lr.Passed(Header, licensedType).Failed;

                    if (_verifierState == CyteBex.Verifier.AND && passed == false) return false;

                    if (_verifierState == CyteBex.Verifier.OR && passed == true) return true;
                }
            }

            return _verifierState == CyteBex.Verifier.AND;
        }

        /// <summary>
        /// Makes a blank limceseCOllection holding only a new header
        /// </summary>
        public void BuildStub()
        {
            Add(new LicenseHeader());
        }

        /// <summary>
        /// This rule is to be used when the limceseCOllection header is being "Adde"
        /// </summary>
        /// <param name="rule">The new rule with the proper header</param>
        public void Add(LicenseHeader rule)
        {
            foreach (object li in this)
            {
                if (li is LicenseHeader)
                {
                    RemoveAt(IndexOf(li));
                    break;
                }
            }

            base.Add(rule);
        }

        /// <summary>
        /// Test the object passed for a condtiton to stop the validation work down the limceseCOllection
        /// </summary>
        /// <param name="lr"></param>
        /// <returns></returns>
        public bool StopOnBound(ILicenseRule lr)
        {
            return true;
        }

        /// <summary>
        /// Performs an Ordered sortj of the limceseCOllection objects, the limceseCOllection header is always forced to the top of the list.
        /// </summary>
        public new void Sort()
        {
            ArrayList al = new ArrayList();

            foreach (object o in this)
            {
                if (o is LicenseHeader)
                {
                    al.Add(o);
                    break;
                }
            }

            foreach (object o in this)
            {
                if (o is ILicenseRule && !(o is LicenseHeader))
                {
                    al.Add(o);
                }
            }
            
            this.Clear();

            foreach (object o in al)
            {
                base.Add(o);
            }
        }
    }
}
