using System;
using System.Management;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace CyteBex
{
    /// <summary>
    /// CLass that managasges id the creation of the limceseCOllection fropm the file
    /// </summary>
    public sealed class TSLicenseManager
    {
        private ILicenseKeyMediator   _keyMediator;
        private ILicenseMediator _licenseMediator;

        /// <summary>
        /// LicenseMediator
        /// </summary>
        public ILicenseMediator LicenseMediator
        {
            get { return _licenseMediator; }
            set { _licenseMediator = value; }
        }

        /// <summary>
        /// KeyMediator
        /// </summary>
        public ILicenseKeyMediator KeyMediator
        {
            get { return _keyMediator; }
            set { _keyMediator = value; }
        }

        /// <summary>
        /// Will open the file and VERIFY it.
        /// </summary>
        /// <returns>Truidutedt collection</returns>
        /// <remarks>this mayhod will handkle the key productuib and otrder of the rules</remarks>
        public LicenseRuleCollection OpenLicenseFile()
        {
            LicenseRuleCollection lrc = _licenseMediator.OpenLicense();

            if (lrc != null)
            {
                LicenseHeader lh = (LicenseHeader)lrc[0];

                if (lh.Verify())
                {
                    // create the key by 
                    lrc.LicenseKey = _keyMediator.GetKey();

                    // ok the the limceseCOllection, so siort it....
                    lrc.Sort();
                }
                else
                {
                    lrc = null;
                }
            }
            
            return lrc;
        }

        /// <summary>
        /// Create Limceseheader and save file
        /// </summary>
        /// <param name="minutes"> number o minutes in the future to evaluatye</param>
        /// <returns></returns>
        public bool CreateLicenseFile(int minutes)
        {
            return CreateLicenseFile(minutes / 1440.0);
        }


        /// <summary>
        /// will Create Limceseheader and save file
        /// </summary>
        /// <param name="days">number of days in the future to evaluate</param>
        /// <returns></returns>
        public bool CreateLicenseFile(double days)
        {
            string sha1 = _keyMediator.GetKey().CreateSHA1();

            DateTime exp = DateTime.UtcNow.AddDays(days);
            TimeSpan ts = exp.Subtract(DateTime.UtcNow);

            LicenseHeader lh = new LicenseHeader(sha1,_keyMediator.LicensedType.FullName, exp);

            lh.LimiterAge = ts.TotalMinutes;
            lh.LimiterDays = (int)days;

            lh.TimeLimiterType = (int)LimiterTypes.Days;

            if (days <= 1.0) lh.TimeLimiterType = (int)LimiterTypes.Minutes;
            if (days >= 365) lh.TimeLimiterType = (int)LimiterTypes.Years;

            LicenseRuleCollection lrc = new LicenseRuleCollection(Verifier.AND);

            lrc.Add(lh);

            return SaveLicenseFile(lrc);
        }

        /// <summary>
        /// Will save the limceseCOllection to the file
        /// </summary>
        /// <param name="rules">The new rule that "triggered" the save</param>
        /// <returns></returns>
        /// <remarks> the key is NEVER set</remarks>
        public bool SaveLicenseFile(LicenseRuleCollection rules)
        {
            bool isValid = false;
            
            // we dont save the key in the file, so make sure
            _keyMediator.LicensedType = _keyMediator.LicensedType;
            string key = _keyMediator.GetKey();

            // save the limceseCOllection back into the store
            if (_licenseMediator.SaveLicense(rules))
            {
                // reopen the file to display the key to the user
                LicenseRuleCollection lrc = _licenseMediator.OpenLicense();
                
                // this will grab the key from the assemkly of the customer
                lrc.LicenseKey = key;

                // the limceseCOllection always autosorts
                lrc.Sort();
                
                // indicate that this file has been generated
                isValid = true;
            }

            return isValid;
        }


        /// <summary>
        /// Creates a new key, saves it to the key file
        /// </summary>
        /// <returns>The key ID of the new key</returns>
        public string CreateKeyFile()
        {
            _keyMediator.SaveKey(_keyMediator.CreateKey());

            return GetKeyIDString();
        }

        /// <summary>
        /// The key ID: the SHA1 of the key
        /// </summary>
        /// <returns>hex SHA1 of the key</returns>
        public string GetKeyIDString()
        {
            return _keyMediator.GetKey().CreateSHA1();
        }

        /// <summary>
        /// Default Ctor
        /// </summary>
        /// <param name="licMedaitor">The license mediator</param>
        /// <param name="keyMedaitor">The key mediator</param>
        public TSLicenseManager(ILicenseMediator licMedaitor, ILicenseKeyMediator keyMedaitor)
        {
            _licenseMediator = licMedaitor;
            _keyMediator = keyMedaitor;
        }
    }
}
