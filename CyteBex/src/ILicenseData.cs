/*
 * Declares a license data item with an id, title, description, payload and editing view.
 */
namespace CyteBex{
	public interface ILicenseData{
		object GetData();
		string GetId();
		string GetDescription();
		string GetTitle();
		ILicenseDataView GetView();
		void ProcessData( SetType type );
	}
}
