/*
 * Contract for a store bound to a Source object that loads and saves a ProjectManager and handles
 * a lock described by LockInformation.
 */
using System;
using System.ComponentModel;
using CyteBex;

namespace ProjectLib {
	public interface IProjectStore {
		Object Source { get; set; }
		Boolean ReadOnly { get; set; }
		Boolean Locked { get; }
		Boolean HasLock( LockInformation lockInfo );
		Boolean HasLock();
		LockInformation LockInfo { get; }
		LockInformation Lock();
		/// <summary>
		/// Both Unlock overloads take a force flag, and one also names the lock.
		/// </summary>
		Boolean Unlock( Boolean force );
		Boolean Unlock( LockInformation lockInfo, Boolean force );
		ProjectManager LoadProject();
		ProjectManager SaveProject( ProjectManager manager );
		Boolean Updated();
	}
}
