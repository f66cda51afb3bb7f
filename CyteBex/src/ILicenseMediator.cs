using System;

namespace CyteBex
{
	/// <summary>
	/// Interface that TSLicense classes shall follow
	/// </summary>
	public interface ILicenseMediator  
	{
        /// <summary>
        /// property to bind the KeyMedaitor to
        /// </summary>
        ILicenseKeyMediator KeyMediator { get; set; }

        /// <summary>
        /// Allows the licenselocation to be saved
        /// </summary>
        Object LicenseLocation{ get; set; }

        /// <summary>
        /// Methof that will indicate wether a license is available
        /// </summary>
        /// <returns>true or false</returns>
        bool Available();

        /// <summary>
        /// Open the limceseCOllection
        /// </summary>
        /// <returns>Open license file</returns>
        LicenseRuleCollection OpenLicense();

        /// <summary>
        /// Save the limceseCOllection
        /// </summary>
        /// <returns>save license file</returns>
        bool SaveLicense(LicenseRuleCollection rules);

    }
}
