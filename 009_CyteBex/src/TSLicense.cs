using System;
using System.ComponentModel;

namespace CyteBex
{
    /// <summary>
    /// This class should be instantiated by a FileLicenseProvider base class
    /// </summary>
    public sealed class TSLicense : License
    {
       private bool _disposed = false;
       private string _licenseKey = string.Empty;
       private LicenseRuleCollection _licRuleCol = null;
       private FileLicenseProvider _provider = null;
       private Type  _licenseType = null;

       /// <summary>
       /// License Type
       /// </summary>
       public Type LicenseType
       {
           get { return _licenseType; }
       }

       /// <summary>
       /// Implement License property
       /// </summary>
       public override string LicenseKey
       {
           get { return _licenseKey; }
       }

       /// <summary>
       /// THis method will verify the limceseCOllection
       /// </summary>
       /// <returns>true or false</returns>
       public bool Verify()
       {
           return ((LicenseHeader)_licRuleCol[0]).Verify();
       }

       /// <summary>
       /// The License Limceseheader
       /// </summary>
       public LicenseHeader LicenseHeader
       {
           get { return (LicenseHeader)_licRuleCol[0]; }
       }

       /// <summary>
       /// Property that returns the limceseCOllection for this license instance
       /// </summary>
       /// <returns>The rules for this file</returns>
       public LicenseRuleCollection LicenseRuleCollection
       {
           get { return _licRuleCol; }
       }

       /// <summary>
       /// Ctor for this class item
       /// </summary>
       /// <param name="fileLicenseProvider">Owner</param>
       /// <param name="licenseString">string from the file</param>
       /// <param name="rules">The instiantated LimceseCollection</param>
       /// <param name="type">Licensed Component type</param>
       public TSLicense(FileLicenseProvider fileLicenseProvider, string licenseString, LicenseRuleCollection rules, Type type)
        {
            _provider = fileLicenseProvider;
            _licRuleCol = rules;
            _licenseKey = licenseString;
            _licenseType = type;
        }

        #region Implementation of IDisposable
       /// <summary>
       /// standard IDisposable pattern
       /// </summary>
        public override void Dispose()
        {
            if (!_disposed)
            {
                GC.SuppressFinalize(this);
                _disposed = true;
            }
        }
        #endregion
    }
}
