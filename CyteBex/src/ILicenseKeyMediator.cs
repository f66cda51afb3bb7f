using System;

namespace CyteBex
{
	/// <summary>
    /// Interface that TSLicense classes shall follow
	/// </summary>
	public partial interface ILicenseKeyMediator
	{
        /// <summary>
        /// Returns the license key
        /// </summary>
        /// <returns>License key string</returns>
        string GetKey();
	}
}
