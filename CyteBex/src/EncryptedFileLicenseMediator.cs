/*
 * Keeps a LicenseRuleCollection in a file encrypted with Rijndael, using the key and IV from the
 * TSKeyContainer that KeyMediator opens. Both KeyMediator and LicenseLocation must be set before
 * OpenLicense or SaveLicense is called. SaveLicense binary-serializes the rules through an
 * encrypting CryptoStream. OpenLicense reverses this through a decrypting one. A file can be read
 * back only with the same key and IV it was written with.
 */
using System.IO;
using System.Security.Cryptography;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace CyteBex
{
    /// <summary>Encrypted file mediator class.</summary>
    public sealed class EncryptedFileLicenseMediator : LicenseFileMediator, ILicenseMediator
    {
        #region Local Variables

        private string _licenseFile=string.Empty;
        private ILicenseKeyMediator _keyProvider;

        #endregion


        #region ILicenseMediator Members

        public ILicenseKeyMediator KeyMediator
        {
            get
            {
                return _keyProvider;
            }
            set
            {
                _keyProvider = value;
            }
        }

        /// <summary>License file location.</summary>
        public object LicenseLocation
        {
            get
            {
                return _licenseFile;
            }
            set
            {
                // The "as string" cast turns any non-string value into null, and File.Exists then
                // reports false for it.
                _licenseFile = value as string;
            }
        }

        /// <summary>Is license available on the file.</summary>
        public bool Available()
        {
            if (File.Exists(_licenseFile)) return true; else return false;
            
        }

        /// <summary>Deserialize file and decrypt it. Returns null if error occur.</summary>
        public LicenseRuleCollection OpenLicense()
        {
            // Stays null unless every step succeeds. A missing key file, a null container or a
            // missing license file each skip decryption, and the catch below turns any exception,
            // such as a wrong key or corrupt data, into a null result as well.
            LicenseRuleCollection rules = null;
            try
            {
                if (_keyProvider.Available())
                {
                    TSKeyContainer container = _keyProvider.OpenKey();
                    if (container != null)
                    {
                        if (Available())
                        {
                            IFormatter formatter = new BinaryFormatter();
                            RijndaelManaged RijndaelCrypto = new RijndaelManaged();
                            // RijndaelManaged defaults to CBC mode with PKCS7 padding, so the key
                            // and IV must match those used by SaveLicense for the padding check
                            // and deserialization to succeed.
                            ICryptoTransform transformer = RijndaelCrypto.CreateDecryptor(container.GetKey(), container.GetIV());
                            BinaryReader reader = new BinaryReader(new FileStream(_licenseFile, FileMode.Open));
                            CryptoStream cs = new CryptoStream(reader.BaseStream, transformer, CryptoStreamMode.Read);
                            try
                            {
                                rules = (LicenseRuleCollection)formatter.Deserialize(cs);
                            }
                            finally
                            {
                                // The CryptoStream is closed first, then the reader, which also
                                // closes the FileStream underneath.
                                cs.Close();
                                reader.Close();
                            }
                        }
                    }
                }
            }
            catch
            {
                return rules;
            }
            return rules;
        }

        /// <summary>Serializes file and encrypts it. Returns false if no key is available.</summary>
        public bool SaveLicense(LicenseRuleCollection rules)
        {
		    // Stays false, and the license file is left untouched, when the key file is missing or
		    // OpenKey returns null.
		    bool successful = false;
		    if (_keyProvider.Available())
		    {
			    TSKeyContainer container = _keyProvider.OpenKey();
			    if(container != null)
			    {
				    IFormatter formatter = new BinaryFormatter();
				    RijndaelManaged RijndaelCrypto = new RijndaelManaged();
				    RijndaelCrypto.Key  = container.GetKey();
				    RijndaelCrypto.IV = container.GetIV();
				    ICryptoTransform transformer = RijndaelCrypto.CreateEncryptor(container.GetKey(), container.GetIV());
				    // FileMode.Create truncates an existing license file before the new content is
				    // written.
				    FileStream outFile = File.Open(_licenseFile, FileMode.Create, FileAccess.Write);
				    CryptoStream cs = new CryptoStream(outFile, transformer, CryptoStreamMode.Write);
				    try
				    {
					    formatter.Serialize(cs, rules);
				    }
                    finally
				    {
					    cs.Flush();
					    // Completes and writes the final padded block before the streams are
					    // closed, so the file ends on a whole cipher block.
					    cs.FlushFinalBlock();
					    cs.Close();
					    outFile.Close();
				    }
				    // This line is reached only if no exception escaped. Errors from file access
				    // or serialization are not caught here and reach the caller.
				    successful = true;
			    }
		    }
		    return successful;
        }
        #endregion
    }
}
