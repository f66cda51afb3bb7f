namespace CyteBex
{
	/// <summary>
	/// A way to associate a rule to a visual component into a tightly bound unit
	/// when in the designer mode.
	/// </summary>
	public interface ILicenseRuleView
	{
		ILicenseRule Rule{ get; }
		ILicenseRule AddRule( );
		ILicenseRule EditRule( ILicenseRule rule ); 
	}

}
