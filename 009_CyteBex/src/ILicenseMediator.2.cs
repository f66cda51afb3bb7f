namespace CyteBex
{
	/// <summary>
	/// Declares an interface for creating and opening licencess
	/// </summary>
	public partial interface ILicenseMediator
	{
	}
}
