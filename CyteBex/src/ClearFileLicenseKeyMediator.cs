/*
 * Stores a TSKeyContainer as a plain, unencrypted binary-serialized file at the path held in
 * KeyLocation. KeyLocation must be set before the other members are used. OpenKey reads the file
 * back, SaveKey replaces it, GetKey turns the stored key into a hash string, and Available reports
 * whether the file exists. Designer and LicensedType are only held here.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace CyteBex
{
    /// <summary>File Key provider for UnEncrypted files. Should only be
    /// used for debug and testing purpose.</summary>
    public sealed class ClearFileLicenseKeyMediator : LicenseKeyMediator, ILicenseKeyMediator
    {
        #region Variables Declaration

        private string _keyFile;
        private bool _designer;
        private Type _type;

        #endregion

        /// <summary>
        /// Returns null when no file exists at KeyLocation. A file that does not hold a serialized
        /// TSKeyContainer makes Deserialize or the cast throw, and that exception reaches the
        /// caller.
        /// </summary>
        private TSKeyContainer DeserializeLicenseKey() 
        {
            string keyFile = KeyLocation;
            TSKeyContainer  container = null;
            if (File.Exists(keyFile))
            {
                IFormatter formatter = new BinaryFormatter();
                // FileShare.Read lets other readers open the file at the same time. The finally
                // block closes the stream even when deserialization throws.
                Stream stream = new FileStream(keyFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                try
                {
                    container = (TSKeyContainer)formatter.Deserialize(stream);
                }
                finally
                {
                    stream.Close();
                }
            }
            return container;
      	}

        private void SerializeLicenseKey(TSKeyContainer container) 
        {
            IFormatter formatter = new BinaryFormatter();
            string keyFile = KeyLocation;
            // Any existing key file is deleted and a new one is created, so SaveKey always
            // overwrites the key and never merges with it.
            if (File.Exists(keyFile))
            {
                File.Delete(keyFile);
            }
            Stream stream = new FileStream(keyFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            try
            {
                formatter.Serialize(stream, container);
            }
            finally
            {
                stream.Close();
            }
        }

        #region ILicenseKeyMediator Members

        public TSKeyContainer OpenKey()
        {
            // An empty path gives null without touching the disk.
            if(_keyFile.Length >0) return DeserializeLicenseKey(); else return null;
        }

        public void SaveKey(TSKeyContainer key)
        {
            SerializeLicenseKey(key);
        }

        TSKeyContainer ILicenseKeyMediator.CreateKey()
        {
 	        return base.CreateKey();
        }

        public string GetKey()
        {
            TSKeyContainer container = OpenKey();
            // When no key can be opened, the result is an empty string rather than an exception.
            if (container == null) return string.Empty;
            return new SecurityCheck().HashToString(container.GetKey());
        }

        public bool Available()
        {
            if (File.Exists (_keyFile)) return true; else return false;
        }

        public string KeyLocation
        {
            get
            {
                return _keyFile;
            }
            set
            {
                _keyFile = value;
            }
        }

        public bool Designer
        {
            get
            {
                return _designer;
            }
            set
            {
                _designer = value;
            }
        }

        public Type LicensedType
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        #endregion
    }
}
