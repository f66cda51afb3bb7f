using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Serialization.Advanced;
using System.Security.Cryptography;


namespace CyteBex
{
    public sealed class EncryptedFileLicenseMediator : LicenseFileMediator, ILicenseMediator
    {
        private string _licenseFile = string.Empty;
        private ILicenseKeyMediator _keyMediator;
        private  byte[] key = Encoding.ASCII.GetBytes("YOUR-32-BYTE-ENCRYPTION-KEY-HERE");
 
        private  byte[] iv = Encoding.ASCII.GetBytes("YOUR-16-BYTE-IV!");


        public ILicenseKeyMediator KeyMediator
        {
            get { return _keyMediator; }
            set { _keyMediator = value; }
        }

        public object LicenseLocation
        {
            get { return _licenseFile; }
            set {   _licenseFile = value as string; }
        }

        public bool Available()
        {
            if (File.Exists(_licenseFile)) return true;
            else return false;
        }

        public LicenseRuleCollection OpenLicense()
        {
            LicenseRuleCollection lrc = null;

            try
            {
                if (Available())
                {
                    XmlSerializer xmls = new XmlSerializer(typeof(LicenseRuleCollection));
                    FileStream fileStream = File.OpenRead(_licenseFile);

                    // the file is encrypted, so it is read through a decrypting stream
                    try
                    {
                        CryptoStream cryptoStream = this.SetEncryptStream(fileStream, CryptoStreamMode.Read);

                        XmlReaderSettings settings = new XmlReaderSettings();
                        settings.DtdProcessing = DtdProcessing.Prohibit;
                        settings.XmlResolver = null;

                        lrc = (LicenseRuleCollection)xmls.Deserialize(XmlReader.Create(cryptoStream, settings));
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


        public bool SaveLicense(LicenseRuleCollection rules)
        {
            XmlSerializer xmls = new XmlSerializer(typeof(LicenseRuleCollection));
            FileStream fileStream = File.Create(_licenseFile);

            // the file is encrypted, so it is written through an encrypting stream
            try
            {
                CryptoStream cryptoStream = this.SetEncryptStream(fileStream, CryptoStreamMode.Write);

                xmls.Serialize(cryptoStream, rules);

                cryptoStream.FlushFinalBlock();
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


        // creates a crypto stream over the passed in file stream that decrypts on read
        // and encrypts on write; the file stream still needs to be closed by the caller
        private CryptoStream SetEncryptStream(FileStream fileStream,CryptoStreamMode csm)
        {
            RijndaelManaged myRM = new RijndaelManaged();
            myRM.Key = key;
            myRM.IV = iv;

            ICryptoTransform transform;

            if (csm == CryptoStreamMode.Read)
                transform = myRM.CreateDecryptor(myRM.Key, myRM.IV);
            else
                transform = myRM.CreateEncryptor(myRM.Key, myRM.IV);

            return new CryptoStream(fileStream, transform, csm);
        }
    }
}
