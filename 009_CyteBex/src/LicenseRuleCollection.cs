using System;
using System.Collections;
using System.Xml.Serialization;
using System.Xml;



namespace CyteBex
{
    /// <summary>
    /// LimceseCOllection of ILimceseRules
    /// </summary>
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
        /// Will verify the limceseCOllection to the key
        /// </summary>
        /// <returns></returns>
        public bool Verify()
        {
            foreach(object o in this)
            {
                if(o is LicenseHeader)
                {
                    return true;
                }
                else if(o is ILicenseRule)
                {
                    ILicenseRule lr = (ILicenseRule)o;

                    if (Verify(lr)) return true;
                }
            }

            return false;    
        }

        private bool Verify(ILicenseRule lr)
        {

            if (_verifierState == CyteBex.Verifier.AND && lr.Verify() == false) return false;

            if (_verifierState == CyteBex.Verifier.OR && lr.Verify() == true) return true;

            return true;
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
                    LicenseHeader lh = (LicenseHeader)o;
                    al.Add(lh);
                    break;
                }
            }

            foreach (object o in this)
            {
                if (o is ILicenseRule && !(o is LicenseHeader))
                {
                    ILicenseRule lr = (ILicenseRule)o;
                    al.Add(lr);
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
