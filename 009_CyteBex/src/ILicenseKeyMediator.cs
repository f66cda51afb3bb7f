using System;

namespace CyteBex
{
	/// <summary>
    /// Interface that TSLicense classes shall follow
	/// </summary>
	public interface ILicenseKeyMediator
	{
        /// <summary>
        /// to be set in FileLicenseProvider
        /// </summary>
        Object KeyLocation { get; set; }

        /// <summary>
        /// The licensed type
        /// </summary>
        Type LicensedType { get; set; }

        /// <summary>
        /// Returns the license key
        /// </summary>
        /// <returns>License key string</returns>
        string GetKey();
	}
}
