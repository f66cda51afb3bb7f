namespace CyteBex
{
	/// <summary>
	/// Declares an interface for creating and opening licencess
	/// </summary>
	public interface ILicenseMediator
	{
		ILicenseKeyMediator KeyMediator{ get; set; }
		object LicenseLocation{ get; set; }

		bool Available();
		LicenseRuleCollection OpenLicense();
		bool SaveLicense( LicenseRuleCollection rules );
	}
}
