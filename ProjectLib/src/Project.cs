using System;
using System.Collections;
using System.Collections.Generic;


namespace ProjectLib
{
	[ Serializable ] 
	public class Project : ProjectObject, IReportable, IClockable
	{
        // This is the owner of this project.  If the project is marked as "private"
        // , then only the owner can see it.
        private Guid _ownerId;

		private string _projectName;
		private string _projectMission;
		private SortedList<Guid,Milestone> _mileStones;
        private SortedList<Guid, Note> _notes;
        private SortedList<Guid, BacklogItem> _backlogs;

        // This is used for synchronization.  When we clean the local
        // data, we can remove these items.  We save the deleted data
        // for sync, though.
        private SortedList<Guid, Milestone> _deletedMilestones;
        private SortedList<Guid, Note> _deletedNotes;

        // Clocking is a concept tat is related to time tracking.  When
        // you clock in the project, it keeps track of time for you.  These
        // properties are here for that purpose.
        private bool _clockedIn;
        private List<ClockEvent> _clockEvents;

        public Project(Guid ownerId) : base()
		{
            _ownerId = ownerId;
            _projectName = "";
            _projectMission = "";
            _mileStones = new SortedList<Guid,Milestone>();
            _notes = new SortedList<Guid, Note>();
            _backlogs = new SortedList<Guid, BacklogItem>();

            _deletedMilestones = new SortedList<Guid, Milestone>();
            _deletedNotes = new SortedList<Guid, Note>();

            _clockEvents = new List<ClockEvent>();
		}

        public Project() : this(Guid.Empty) { }

        // Project owner
        public Guid OwnerId
        {
            get { return _ownerId; }
            set
            {
                _ownerId = value;
                touch();
            }
        }

        #region Properties
        // Name of the project
        public string ProjectName {
			get { return _projectName; }
			set 
			{
				_projectName = value;
				touch();
			}
		}

		// Mission of the project
		public string ProjectMission {
			get { return _projectMission; }
			set 
			{
				_projectMission = value;
				touch();
			}
		}
		
		// An array of milestones, which are sorted using an IComparer
		public SortedList<Guid,Milestone> Milestones {
			get { return _mileStones; }
		}

        // Local list of deleted milestones
        public SortedList<Guid,Milestone> DeletedMilestones
        {
            get { return _deletedMilestones; }
        }

        // Local list of deleted notes
        public SortedList<Guid,Note> DeletedNotes
        {
            get { return _deletedNotes; }
        }

        // An array of backlog items, which are sorted using an IComparer
        public SortedList<Guid,BacklogItem> Backlogs
        {
            get { return _backlogs; }
        }

        // Return an array list of sorted milestones
		public ArrayList GetMilestoneArray(IComparer comparer) 
		{
			ArrayList list = new ArrayList();
			foreach(KeyValuePair<Guid,Milestone> pair in _mileStones)
			{
				Milestone milestone = pair.Value;
				list.Add(milestone);
			}
			list.Sort(comparer);
			return list;
		}

        // Return an array list of sorted milestones
        public List<Milestone> GetMilestoneList(System.Collections.Generic.IComparer<Milestone> comparer)
        {
            List<Milestone> list = new List<Milestone>();
            foreach (KeyValuePair<Guid, Milestone> pair in _mileStones)
            {
                list.Add(pair.Value);
            }

            if(null != comparer)
                list.Sort(comparer);
            return list;
        }

        public ArrayList GetBacklogItemArray(IComparer comparer)
        {
            ArrayList list = new ArrayList();
            foreach (KeyValuePair<Guid, BacklogItem> pair in _backlogs)
            {
                BacklogItem item = pair.Value;
                list.Add(item);
            }
            if (null != comparer)
                list.Sort(comparer);

            return list;
        }

        // Return a list of sorted backlog items
        public List<BacklogItem> GetBacklogList(System.Collections.Generic.IComparer<BacklogItem> comparer)
        {
            List<BacklogItem> list = new List<BacklogItem>();
            foreach (KeyValuePair<Guid, BacklogItem> pair in _backlogs)
            {
                list.Add(pair.Value);
            }

            if (comparer != null)
                list.Sort(comparer);
            return list;
        }

        // An array of notes under the project, which are sorted using an IComparer
        public SortedList<Guid,Note> Notes 
		{
			get { return _notes; }
		}

		// Return an array list of sorted notes
		public ArrayList GetProjectNoteArray(IComparer comparer) 
		{
			ArrayList list = new ArrayList();
			foreach(KeyValuePair<Guid,Note> pair in _notes) 
			{
				Note note = pair.Value;
				list.Add(note);
			}
			if(null != comparer)
				list.Sort(comparer);
			return list;
		}

        // Return a list of sorted notes
        public List<Note> GetNoteList(IComparer<Note> comparer)
        {
            List<Note> list = new List<Note>();
            foreach (KeyValuePair<Guid, Note> pair in _notes)
            {
                list.Add(pair.Value);
            }

            if (comparer != null)
                list.Sort(comparer);
            return list;
        }

        /// <summary>
        /// Adds a note to this project
        /// </summary>
        /// <param name="name">Name of the note</param>
        /// <param name="description">Description of the note</param>
        public Note AddNote(String name, String description)
        {
            Note note = new Note();
            note.Name = name;
            note.Description = description;
            note.ProjectId = this.Id;

            _notes.Add(note.Id, note);

            touch();

            return note;
        }

        // Note deletion
        public void DeleteNote(Note note)
        {
            _notes.Remove(note.Id);
            touch();

            if (null == _deletedNotes)
                _deletedNotes = new SortedList<Guid, Note>();

            _deletedNotes.Add(note.Id, note);
        }

        /// <summary>
        /// Adds a backlog item to this project
        /// </summary>
        /// <param name="name">Name of the backlog item</param>
        /// <param name="description">Description of the backlog item</param>
        public BacklogItem AddBacklogItem(String name, String description)
        {
            BacklogItem backlog = new BacklogItem();
            backlog.Name = name;
            backlog.Description = description;
            _backlogs.Add(backlog.Id, backlog);
            touch();
            return backlog;
        }

		/// <summary>
		/// Adds a milestone to this project
		/// </summary>
		/// <param name="name">Name of the milstone</param>
		/// <param name="due">Due date of the milestone</param>
		public Milestone AddMilestone(String name, DateTime due) 
		{
            Milestone mile = new Milestone(this.Id);
			mile.Name = name;
			mile.Due = due;
			_mileStones.Add(mile.Id, mile);
            touch();
            return mile;
		}

        // milestone deletion
        public void DeleteMilestone(Milestone milestone)
        {
            _mileStones.Remove(milestone.Id);

            // Mark it for deletion.  We need to do this so that for syncing
            // it gets removed.
            _deletedMilestones.Add(milestone.Id, milestone);
            touch();
        }

		/// <summary>
		/// Returns a ProjectTotal instance, which calculates the "health" of
		/// a project by calculating the number of total, complete, and incomplete
		/// tasks in all milestones
		/// </summary>
		/// <returns></returns>
		public ProjectTotals GetTotals() 
		{
			int total = 0;
			int complete = 0;
			int incomplete = 0;

			foreach(KeyValuePair<Guid,Milestone> pair in _mileStones)
			{
				Milestone mile = pair.Value;
				total += mile.TaskList.Count;
				complete += mile.NumberComplete;
				incomplete += mile.NumberIncomplete;
			}

            return new ProjectTotals(total, complete, incomplete);
		}

		public ArrayList GetTagList() 
		{
			ArrayList list = new ArrayList();
			foreach(KeyValuePair<Guid,Milestone> milepair in _mileStones) 
			{
				Milestone s = milepair.Value;
				if(null != s.Tag) 
				{
					string tag = s.Tag;
					if(0 < tag.Length)
					{
						//Only add the tag once.  We only want a list of the tags
						if(list.IndexOf(tag) == -1) {
							list.Add(tag);
						}
					}
				}
				else
				{
					s.Tag = "";
				}
			}
			list.Sort(new CaseInsensitiveComparer());
			
			return list;
		}

        public override string ToString()
        {
            String name = this._projectName;
            if(this.Archived)
                name += " (A)";
            return name;
        }

        // Automatically called after deserializing
        public override void ReCreate()
        {
            base.ReCreate();
            if (null == this._clockEvents)
                this._clockEvents = new List<ClockEvent>();
            
            if (null == _deletedMilestones)
                _deletedMilestones = new SortedList<Guid, Milestone>();
            if (null == _deletedNotes)
                _deletedNotes = new SortedList<Guid, Note>();
        }

        public override void Clean()
        {
            base.Clean();

            // Clear any deleted records
            this._deletedMilestones.Clear();
            this._deletedNotes.Clear();
        }

        #endregion

        #region IReportable Members

        public List<ReportData> ReportData()
        {
            ReportData data;
            List<ReportData> reportList = new List<ReportData>();
            data = new ReportData("Name", "ProjectName", ProjectName);
            reportList.Add(data);

            data = new ReportData("Mission", "ProjectMission", ProjectMission);
            reportList.Add(data);

            return reportList;
        }

        #endregion

        #region Clocking

        /// <summary>
        /// Sets the in/out state for the project
        /// </summary>
        /// <param name="state">Set true if clocked in</param>
        public void SetClockedIn(bool state)
        {
            _clockedIn = state;
        }

        /// <summary>
        /// Clocks this project in.
        /// </summary>
        public void ClockIn()
        {
            ProjectHelper ph = new ProjectHelper(null);
            ph.ClockIn(this);
        }

        /// <summary>
        /// Clocks this project out.
        /// </summary>
        public void ClockOut()
        {
            ProjectHelper ph = new ProjectHelper(null);
            ph.ClockOut(this);
        }

        /// <summary>
        /// Returns the list of clock events for this project
        /// </summary>
        /// <returns>List of clock events for the project</returns>
        public List<ClockEvent> GetClockEvents()
        {
            return this._clockEvents;
        }

        /// <summary>
        /// Returns a string representing the duration that this project has
        /// been clocked in.  Probably used for display purposes.
        /// </summary>
        /// <returns></returns>
        public String GetClockDurationString()
        {
            TimeSpan ts = this.GetClockDuration();
            return String.Format("{0}:{1}:{2}:{3}", ts.Days, ts.Hours, ts.Minutes, ts.Seconds); 
        }

        /// <summary>
        /// Returns a TimeSpan containing the total clocked time accumulated
        /// for this project.
        /// </summary>
        /// <returns>Total clocked time for this project</returns>
        public TimeSpan GetClockDuration()
        {
            TimeSpan ts = new TimeSpan();
            
            foreach(ClockEvent evt in _clockEvents)
            {
                ts = ts.Add(evt.GetDuration());
            }

            return ts;
        }

        /// <summary>
        /// Returns a value indicating the clocked in status for this project
        /// </summary>
        /// <returns>True if the project is clocked in</returns>
        public bool IsClockedIn()
        {
            return this._clockedIn;
        }

        /// <summary>
        /// Adds a clock event to this project
        /// </summary>
        /// <param name="clockEvent">The ClockEvent instance that will be added</param>
        public void AddClockEvent(ClockEvent clockEvent)
        {
            this._clockEvents.Add(clockEvent);
        }

        /// <summary>
        /// Removes the clock event from this project
        /// </summary>
        /// <param name="clockEvent">The ClockEvent instance that will be removed</param>
        public void DeleteClockEvent(ClockEvent clockEvent)
        {
            this._clockEvents.Remove(clockEvent);
        }


        #endregion
    }
}
