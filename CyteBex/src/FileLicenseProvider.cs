/*
 * Provides licenses for the component licensing model by reading a license file described by a
 * FileLicenseAttribute. At run time GetLicense calls LoadLicense, which builds the license and key
 * mediators named by the attribute, hands them to a TSLicenseManager to open and check the file,
 * and keeps the resulting rules and header text in fields. Those fields and mediators are then
 * passed to the new TSLicense, which reaches the mediators again through the internal License and
 * Key properties. Each load overwrites the state left by the previous one.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace CyteBex
{
    /// <summary>
    /// Designer routine, will create the license of a component
    /// </summary>
    public sealed class FileLicenseProvider : LicenseProvider
    {
        /// <summary>
        /// Header text of the last loaded license; it becomes the LicenseKey of the TSLicense, and
        /// an empty value means no license is issued.
        /// </summary>
        private string _licenseString = "";
        /// <summary>
        /// Rules from the last open, or null when the manager rejected or could not read the file.
        /// </summary>
        private LicenseRuleCollection _rules = null;
        private ILicenseKeyMediator _keyMediator = null;
        private ILicenseMediator _licenseMediator = null;

        /// <summary>
        /// Read by TSLicense so its TSLicenseObject works on the same mediators this provider
        /// configured.
        /// </summary>
        internal ILicenseMediator License
        {
            get
            {
                return _licenseMediator;
            }
        }

        internal ILicenseKeyMediator Key
        {
            get
            {
                return _keyMediator;
            }
        }

        /// <summary>
        /// An empty key or a missing rule collection makes the key invalid; a null key throws on
        /// the Length check.
        /// </summary>
        private bool KeyValid(string key)
        {
            bool isvalid = true;

            if (key.Length <= 0) isvalid = false;

            if (_rules == null) isvalid = false;
            
            return isvalid;
        }

        /// <summary>
        /// Reads the attribute from the assembly of the instance's type, not from the type itself,
        /// and returns null when that assembly carries none.
        /// </summary>
        private FileLicenseAttribute GetLicenseAttribute(object instance)
        {
            FileLicenseAttribute retval = null;
            Type type = instance.GetType();

            object[] oa = type.Assembly.GetCustomAttributes(typeof(FileLicenseAttribute), false);

            if (oa.Length > 0)
            {
                retval = oa[0] as FileLicenseAttribute;
            }

            return retval;
        }

        private bool LoadLicense(object instance)
        {
            bool isValid=false;
            string lStr=String.Empty;
            string lFile = String.Empty;
            Type mtype = null;
            Type ktype = null;

            FileLicenseAttribute fla = GetLicenseAttribute(instance);

            if (fla != null)
            {
                mtype = fla.LicenseMediatorType;
                if (mtype != null)
                {
                    _licenseMediator = Activator.CreateInstance(mtype) as ILicenseMediator;
                }
                else
                {
                    // With no mediator type in the attribute, an EncryptedFileLicenseMediator is
                    // used.
                    _licenseMediator = Activator.CreateInstance(typeof(EncryptedFileLicenseMediator)) as ILicenseMediator;
                }

                ktype = fla.KeyMediatorType;

                // The key mediator is tied to the runtime type of the instance, not to the type
                // argument of GetLicense.
                if (ktype != null)
                {
                    _keyMediator = Activator.CreateInstance(ktype) as ILicenseKeyMediator;
                    _keyMediator.LicensedType = instance.GetType();
                }

                lStr = fla.KeyLocation;
                lFile = fla.LicenseLocation;

                // The attribute constructor sets KeyLocation to null, so loading only happens when
                // the attribute usage assigns KeyLocation explicitly.
                if (lStr != null)
                {
                    _keyMediator.KeyLocation = lStr;
                    _licenseMediator.KeyMediator = _keyMediator;
                    _licenseMediator.LicenseLocation = lFile;

                    TSLicenseManager tsl = new TSLicenseManager(_licenseMediator,_keyMediator);
                    // Returns null when the header fails to verify; otherwise the collection has
                    // its key set and is sorted so the header sits at index 0.
                    _rules = tsl.OpenLicenseFile();

                    if (_rules != null)
                    {
                        LicenseHeader lh = (LicenseHeader)_rules[0];
                        _licenseString = lh.ToString();
                        isValid = true;
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// At design time no file is read and null is returned; at run time null also means the
        /// file could not be loaded or its header text was empty.
        /// </summary>
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            TSLicense l = null;

            if (context.UsageMode == LicenseUsageMode.Runtime)
            {

                if (LoadLicense(instance))
                {
                    if (_licenseString.Length > 0)
                    {

                        l = new TSLicense(this, _licenseString, _rules, type);
                    }
                }
            }

            return l;
        }

        /// <summary>
        /// Default Ctor
        /// </summary>
        public FileLicenseProvider()
        {
        }
    }
}
