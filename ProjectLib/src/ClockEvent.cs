using System;

namespace ProjectLib
{
	/// <summary>
	/// One period of clocked time: starts when created and ends at ClockOut
	/// </summary>
	[Serializable]
	public class ClockEvent
	{
		private DateTime _clockIn;		///< Time clocked in
		private DateTime _clockOut;		///< Time clocked out
		private bool _completed;		///< Set to true once clocked out

		/// <summary>
		/// Starts the clock now
		/// </summary>
		public ClockEvent()
		{
			_clockIn = DateTime.Now;
			_completed = false;
		}

		/// <summary>
		/// Has this event been clocked out?
		/// </summary>
		public bool Completed
		{
			get { return _completed; }
		}

		/// <summary>
		/// Stops the clock now
		/// </summary>
		public void ClockOut()
		{
			_clockOut = DateTime.Now;
			_completed = true;
		}

		/// <summary>
		/// The time clocked, up to now while still running
		/// </summary>
		public TimeSpan GetDuration()
		{
			if(_completed) return _clockOut - _clockIn;
			return DateTime.Now - _clockIn;
		}
	}
}
