/*
 * Declares a view that creates new license data or edits given data.
 */
namespace CyteBex{
	public interface ILicenseDataView{
		ILicenseData AddData();
		ILicenseData EditData( ILicenseData data );
	}
}
