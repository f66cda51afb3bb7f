namespace CyteBex
{

	/// <summary>
	/// Declares the behavior of a license rule.  Inheritors are included to expand 
	/// the basic rule of LicensePassed
	/// </summary>
	public partial interface ILicenseRule
	{
		void Set( SetType type, object data );
		LicenseCheckResult Passed( LicenseHeader header, System.Type licensedType );
		void Enable( bool enabled );
		bool Exclusive();
		string RuleString();
		string RuleName();
		string GetId();
		ILicenseRuleView GetView();
	}
}
