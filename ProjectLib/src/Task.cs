using System;
using System.Collections.Generic;

namespace ProjectLib
{
	/// <summary>
	/// Tasks represent work that needs to be done.
	/// </summary>
	[Serializable]
	public class Task : ProjectObject, IReportable, IClockable
	{
		private Guid _milestoneId;		///< The milestone we belong to
		private Guid _assignedUserID;	///< The user we are assigned to
		private string _taskName;		///< Task name
		private string _notes;			///< Task notes
		private string _key;			///< Task key
		private DateTime _due;			///< Due data
		private DateTime _completedOn;	///< Date we were completed on
		private bool _completed;		///< Set to true if completed
		private bool _clockedIn;		///< Set to true if we are clocked in
		private ComplexityUnit _complexity;		///< How much is this thing worth
		private TimeSpan _manualEstimate;		///< A manual estimate
		private bool _useManualEstimate;		///< Use a manual estimate, not complexity
		private int _rating = 0;						///< The rating for this task
		private List<ClockEvent> _clockEvents;	///< A list of clock events

		/// <summary>
		/// Sets up the task
		/// </summary>
		public Task(Guid milestoneId, string name, User user)
		{
			_milestoneId = milestoneId;
			_taskName = name;
			_assignedUserID = user.Id;
			_due = DateTime.Now;
			_clockedIn = false;
			_notes = "";
			_key = "";
			_complexity = null;
			_rating = 0;
			_clockEvents = new List<ClockEvent>();
		}

		/// <summary>
		/// Task name
		/// </summary>
		public String TaskName
		{
			get { return _taskName; }
			set 
			{ 
				_taskName = value;
				touch();
			}
		}

		/// <summary>
		/// The note
		/// </summary>
		public string Notes
		{
			get { return _notes; }
			set 
			{
				_notes = value;
				touch();
			}
		}

		/// <summary>
		/// The Task key
		/// </summary>
		public string Key
		{
			get 
			{ 
				if(null == _key) _key = "";
				return _key; 
			}
			set 
			{ 
				_key = value;
				touch();
			}
		}

		/// <summary>
		/// Is the task completed?
		/// </summary>
		public bool Completed
		{
			get { return _completed; }
			set 
			{ 
				touch();
				// force clockout if task is set to completed and we are clocked in
				_completed = value; 
				if(_completed)
				{
					_completedOn = DateTime.Now; // now
					ClockOut();
				}
			}
		}

		/// <summary>
		/// The completed on date
		/// </summary>
		public DateTime CompletedOn
		{
			get { return _completedOn; }
			set 
			{ 
				_completedOn = value; 
				touch();
			}
		}

		/// <summary>
		/// The assigned User
		/// </summary>
		public Guid AssignedUserID
		{
			get { return _assignedUserID; }
			set 
			{
				_assignedUserID = value; 
				touch();
			}
		}

		/// <summary>
		/// The milestone ID
		/// </summary>
		public Guid MilestoneId
		{
			get { return _milestoneId; }
			set 
			{ 
				_milestoneId = value;
				touch();
			}
		}

		/// <summary>
		/// Due date
		/// </summary>
		public DateTime Due
		{
			get 
			{
				if(_due < DateTime.Parse("1/1/1800 00:00:00")) _due = DateTime.Now; 
				return _due; 
			}
			set 
			{ 
				_due = value;
				touch();
			}
		}

		/// <summary>
		/// An entered manual estimate in Hours, Minutes and Seconds
		/// </summary>
		public TimeSpan ManualEstimate
		{
			get { return _manualEstimate; }
			set 
			{
				_manualEstimate = value; 
				touch();
			}
		}

		/// <summary>
		/// Use a manual estimate instead of its complexity
		/// </summary>
		public bool UseManualEstimate
		{
			get { return _useManualEstimate; }
			set 
			{ 
				_useManualEstimate= value;
				touch();
			}
		}

		/// <summary>
		/// Get the compare value for the due date versus NOW
		/// </summary>
		public int CompareDueDate()
		{
			return DateTime.Now.Date.CompareTo(this._due.Date);
		}

		/// <summary>
		/// Complexity unit
		/// </summary>
		public ComplexityUnit Complexity
		{
			get { return _complexity; }
			set 
			{ 
				_complexity= value;
				touch();
			}
		}

		/// <summary>
		/// Rating of the task
		/// </summary>
		public int Rating
		{
			get { return _rating; }
			set 
			{ 
				_rating = value;
				if(_rating > 100) 
				{
					_rating = 100;
				}
				if(_rating < -100) 
				{
					_rating = -100;
				}
				touch();
			}
		}

		/// <summary>
		/// Increase the rating
		/// </summary>
		public void IncreaseRating()
		{
			_rating++;
			if(_rating > 100) 
			{
				_rating = 100;
			}
			touch();
		}

		/// <summary>
		/// Decrease the rating
		/// </summary>
		public void DecreaseRating()
		{
			_rating--;
			if(_rating < -100) 
			{
				_rating = -100;
			}
			touch();
		}

		public bool ClockedIn
		{
			get { return _clockedIn; }
		}

		/// <summary>
		/// Get the estimated time for this Task
		/// </summary>
		/// <returns></returns>
		public TimeSpan GetEstimatedTime()
		{
			if(UseManualEstimate)
			{
				return _manualEstimate;
			}
			else
			{
				return new TimeSpan(0, null == _complexity ? 0 : _complexity.Minutes, 0);
			}
		}

		/// <summary>
		/// Gets a friendly display string for the estimated time
		/// </summary>
		/// <returns></returns>
		public string GetEstimatedTimeString()
		{
			TimeSpan t;
			if(UseManualEstimate)
			{
				return string.Format("{0}:{1}:{2}:{3}", _manualEstimate.Days, _manualEstimate.Hours, _manualEstimate.Minutes, _manualEstimate.Seconds);
			}
			else
			{
				t = new TimeSpan(0, null == _complexity ? 0 : _complexity.Minutes, 0);
				return string.Format("{0}:{1}:{2}:{3}", t.Days, t.Hours, t.Minutes, t.Seconds);
			}
		}

		/// <summary>
		/// Returns a value if we find a supplied label in the list
		/// </summary>
		/// <param name="labels"></param>
		/// <returns></returns>
		public bool HasAnyLabel(LabelList labels)
		{
			bool rc = false;
			foreach(Label l in labels)
			{
				if(_labels.Contains(l))
				{
					rc = true;
					break;
				}
			}

			return rc;
		}

		/// <summary>
		/// Get the object as a string
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string s = _taskName;
			if(_completed) s += " (completed)";

			return s;
		}


		/// <summary>
		/// Overridden so that we can set some of our properties
		/// </summary>
		public override void ReCreate()
		{
			base.ReCreate();
			if(null == _key) _key = "";
            if(_clockEvents == null) _clockEvents = new List<ClockEvent>();
		}

		#region IReportable implementation

		/// <summary>
		/// Get a list of labels and data points that represents the reportable items
		/// </summary>
		/// <returns></returns>
		public List<ReportData> ReportData()
		{
			List<ReportData> list = new List<ReportData>();
			
			ReportData data = new ReportData("Task", "TaskName", this.TaskName);
			list.Add(data);
			data = new ReportData("Tags", "Tags", GetLabelString());
			list.Add(data);
			data = new ReportData("Rating", "Rating", this.Rating.ToString());
			list.Add(data);
			data = new ReportData("Completed", "Completed", this.Completed.ToString());
			list.Add(data);
			if(this.Completed)
				data = new ReportData("Completed On", "CompletedOn", this.CompletedOn.ToShortDateString());
			else
				data = new ReportData("Completed On", "CompletedOn", "");
			list.Add(data);
			data = new ReportData("Due", "Due", this.Due.ToShortDateString());
			list.Add(data);
			data = new ReportData("Time On", "TimeOn", this.GetClockDurationString());
			list.Add(data);
			data = new ReportData("Created On", "CreatedOn", this.CreatedOn.ToShortDateString());
			list.Add(data);
			data = new ReportData("Key", "Key", this.Key);
			list.Add(data);

			return list;
		}

		#endregion

		/// <summary>
		/// Puts the clocked in state for this Task
		/// This is used by the clock events mechanism - not to be call by users. 
		/// This is only public because it has to be
		/// </summary>
		/// <param name="state"></param>
		public void SetClockedIn(bool state)
		{
			_clockedIn = state;
		}


		/// <summary>
		/// Clock in for this object
		/// 
		/// A clock event is added to the list
		/// If the last clock event was completed (IE we already clocked out of it)
		/// then a new clock event is created
		/// </summary>
        public void ClockIn()
        {
            ProjectHelper helper = new ProjectHelper(null);
            helper.ClockIn(this);
        }

		/// <summary>
		/// Clock out for this object
		/// </summary>
		public void ClockOut()
		{
            ProjectHelper helper = new ProjectHelper(null);
            helper.ClockOut(this);
		}

		/// <summary>
		/// Get the clock events
		/// </summary>
		/// <returns></returns>
		public List<ClockEvent> GetClockEvents()
		{
			return _clockEvents;
		}

        /// <summary>
        /// Is this task clocked in?
        /// </summary>
        /// <returns></returns>
        public bool IsClockedIn()
        {
            return _clockedIn;
        }

		/// <summary>
		/// Add a clock event
		/// </summary>
		public void AddClockEvent(ClockEvent clockEvent)
		{
			_clockEvents.Add(clockEvent);
		}

        /// <summary>
        /// Delete a clock event
        /// </summary>
        /// <param name="clock"></param>
        public void DeleteClockEvent(ClockEvent clock)
        {
            _clockEvents.Remove(clock);
        }

		/// <summary>
		/// Get the total clock duration
		/// </summary>
		public TimeSpan GetClockDuration()
		{
			TimeSpan total = new TimeSpan();
			foreach(ClockEvent e in _clockEvents)
			{
				total = total.Add(e.GetDuration());
			}
			return total;
		}

        /// <summary>
        /// Get formatted string option 
        /// </summary>
        /// <returns></returns>
        public string GetClockDurationString()
        {
            TimeSpan ts = GetClockDuration();
			return string.Format("{0}:{1}:{2}:{3}", ts.Days, ts.Hours, ts.Minutes, ts.Seconds);
        }
	}
}
