using System;

namespace ProjectLib {
	/// <summary>
	/// This is the interface for the receiver of exported data.  Classes implementing this interface have the ability
	/// to receive exported data from an IProjectExporter object.
	/// </summary>
	public interface IExportTarget {
		Object ReceiveExport( Object export );
	}
}
