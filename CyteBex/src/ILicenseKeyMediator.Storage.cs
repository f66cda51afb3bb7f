using System;

namespace CyteBex
{
	/// <summary>
	/// Declares an interface for creating and opening license keys
	/// </summary>
	public partial interface ILicenseKeyMediator
	{
		string KeyLocation{ get; set; }
		bool Designer{ get; set; }
		System.Type LicensedType{ get; set; }

		bool Available();
		TSKeyContainer	CreateKey( );
		TSKeyContainer OpenKey( );
		void SaveKey( TSKeyContainer key );
	}
}
