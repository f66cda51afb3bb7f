using System;
using System.Collections;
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
       private TSLicenseObject _licenseObject = null;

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
       /// Checks the license through a TSLicenseObject on the provider's mediators:
       /// reopens the file the provider opened, stamps it on first use and checks its rules.
       /// A check that throws (e.g. no WMI) ends as not valid.
       /// </summary>
       /// <returns>Good or the failure</returns>
       public LicenseErrorType CheckValidity()
       {
           try
           {
               // only the file that opened: a blank stub licence has another header ID
               if (!_licenseObject.LoadLicense() || _licenseObject.Header.ID != LicenseHeader.ID)
                   return LicenseErrorType.NotValid;

               LicenseErrorType let = _licenseObject.CheckValidity();
               if (let == LicenseErrorType.Good)
                   let = _licenseObject.CheckRules();
               return let;
           }
           catch (Exception)
           {
               return LicenseErrorType.NotValid;
           }
       }

       /// <summary>
       /// The license data rules keyed by their ID
       /// </summary>
       public SortedList Data
       {
           get { return _licenseObject.GetData(); }
       }

       /// <summary>
       /// The rules of the license, as checked by CheckValidity
       /// </summary>
       public LicenseRuleCollection Rules
       {
           get { return _licenseObject.Rules; }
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
            _licenseObject = new TSLicenseObject(_provider.License, _provider.Key, type);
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
