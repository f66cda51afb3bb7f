using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace CyteBex
{
    /// <summary>
    /// Concrete class to support X/ML based limcense file
    /// </summary>
    public sealed class XMLFileLicenseMediator : LicenseFileMediator, ILicenseMediator
	{
        // location of the license file
        private string _licenseFile = string.Empty;
 
        // stores the keymedaiator
        private ILicenseKeyMediator _keyMediator;

        /// <summary>
        /// Key mediator property
        /// </summary>
        public ILicenseKeyMediator KeyMediator
        {
            get { return _keyMediator; }
            set { _keyMediator = value; }
        }

        /// <summary>
        /// LicenseLocation property 
        /// </summary>
        public object LicenseLocation
        {
            get { return _licenseFile; }
            set { _licenseFile = value as string; }
        }

        /// <summary>
        /// The limceseCOllection is "Available" if the file exists
        /// </summary>
        /// <returns>existing limceseCOllection</returns>
        public bool Available()
        {
            if (File.Exists(_licenseFile)) return true;
            else return false;
        }
		
		/// <summary>
		/// Reads the limceseCOllection from the license file
		/// </summary>
		/// <returns>The limceseCOllection read from the file</returns>
		public LicenseRuleCollection OpenLicense()
		{
            LicenseRuleCollection lrc = null;

            try
            {
                if (Available())
                {
                    XmlSerializer xmls = new XmlSerializer(typeof(LicenseRuleCollection));
                    FileStream fileStream = File.OpenRead(_licenseFile);

                    try
                    {
                        XmlReaderSettings settings = new XmlReaderSettings();
                        settings.DtdProcessing = DtdProcessing.Prohibit;
                        settings.XmlResolver = null;

                        lrc = (LicenseRuleCollection)xmls.Deserialize(XmlReader.Create(fileStream, settings));
                    }
                    finally
                    {
                        fileStream.Close();
                    }
                }
            }
            catch
            {
                return lrc;

            }

            return lrc;
        }

		/// <summary>
		/// Writes the limceseCOllection to the license file
		/// </summary>
		/// <param name="rules">instance to save</param>
		/// <returns>if sucessful</returns>
		public bool SaveLicense(LicenseRuleCollection rules)
		{
			XmlSerializer xmls = new XmlSerializer(typeof(LicenseRuleCollection));
            FileStream fileStream = File.Create(_licenseFile);

            try
            {
                xmls.Serialize(fileStream, rules);
            }
            catch
            {
                return false;
            }
            finally
            {
                fileStream.Close();
            }

            return true;
        }
	}
}
