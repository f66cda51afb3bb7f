/*
 * Contract for objects that record clock events, report their total duration as a TimeSpan and as
 * text, and track a clocked-in state.
 */
using System;
using System.Collections.Generic;

namespace ProjectLib {
	public interface IClockable {
		List<ClockEvent> GetClockEvents();
		String GetClockDurationString();
		TimeSpan GetClockDuration();
		void ClockIn();
		void ClockOut();
		Boolean IsClockedIn();
		/// <summary>
		/// Sets the clocked-in flag directly, apart from ClockIn and ClockOut.
		/// </summary>
		void SetClockedIn( Boolean state );
		void AddClockEvent( ClockEvent clockEvent );
		void DeleteClockEvent( ClockEvent clockEvent );
	}
}
