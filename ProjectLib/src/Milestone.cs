using System;
using System.Collections;
using System.Collections.Generic;

namespace ProjectLib 
{
	[ Serializable ] 
	public class Milestone : ProjectObject, IReportable
	{
		private Guid _projectId;
		private String _name;
		private string _tag;
		private DateTime _due;
		private SortedList<Guid,Task> _taskList;
        private SortedList<Guid, Task> _deletedTasks; 

		public Milestone(Guid projectId) : base() {
            _projectId = projectId;
            _tag = "";
            _name = "";
            _taskList = new SortedList<Guid, Task>();
            _deletedTasks = new SortedList<Guid, Task>();
		}

        #region Properties

        // Name of the Milestone
        public String Name {
			get { return _name; }
			set 
			{
				_name = value;
				touch();
			}
		}

		// Tag of the Milestone
		public string Tag {
			get { return _tag; }
			set 
			{
				_tag = value;
				touch();
			}
		}

		// Due date of the milestone
		public DateTime Due {
			get { return _due; }
			set 
			{
				_due = value;
				touch();
			}
		}

		// Used to compare two dates, this is a comparitor thing.
		public int CompareDueDate() 
		{
			DateTime now = DateTime.Now.Date;
			return now.CompareTo(_due.Date);
		}

		public int NumberComplete 
		{
			get 
			{
				int total = 0;
				foreach(KeyValuePair<Guid,Task> pair in _taskList) 
				{
					if(pair.Value.Completed)
						// Add one if the task has been completed
						total++; 
				}
				return total;
			}
		}

		public int NumberIncomplete 
		{
			get 
			{
				int total = 0;
				foreach(KeyValuePair<Guid,Task> pair in _taskList) 
				{
					if(!pair.Value.Completed)
						// Add one if the task has not been completed
						total++; 
				}
				return total;
			}
		}

		/// <summary>
		/// This property contains all tasks (completed and incomplete) under this
		/// milestone.
		/// </summary>
		public SortedList<Guid,Task> TaskList 
		{
			get
			{	
				return _taskList;
			}
		}

        /// <summary>
        /// This property contains all tasks (completed and incomplete) that have been
        /// "deleted".  This is used only for synchronization.
        /// </summary>
        public SortedList<Guid,Task> DeletedTasks
        {
            get
            {
                return _deletedTasks;
            }
        }

        /// <summary>
        /// Return an array list of sorted tasks
        /// </summary>
        /// <param name="comparer">An IComparer interface that is used to sort the task array</param>
        /// <returns>The sorted array</returns>
        public ArrayList GetTaskArray(IComparer comparer) 
		{
			ArrayList list = new ArrayList();
			foreach(KeyValuePair<Guid,Task> pair in _taskList)
            {
				list.Add(pair.Value);
			}
			list.Sort(comparer);

			return list;
		}

        /// <summary>
        /// Return a list of sorted tasks
        /// </summary>
        /// <param name="comparer">An IComparer interface that is used to sort the task list</param>
        /// <returns>The sorted list</returns>
        public List<Task> GetTaskList(IComparer<Task> comparer)
        {
            List<Task> list = new List<Task>();
            foreach (KeyValuePair<Guid, Task> pair in _taskList)
            {
                Task t = pair.Value;
                if (t.MilestoneId != this.Id) t.MilestoneId = this.Id; 
                list.Add(t);
            }

            if (comparer != null)
                list.Sort(comparer);

            return list;
        }

        /// <summary>
        /// Returns a new task instance
        /// </summary>
        /// <returns></returns>
        public Task NewTask(User user)
        {
            return new Task(this.Id, "", user);
        }

        /// <summary>
        /// This method adds a new task to a milestone
        /// </summary>
        /// <param name="name">Name of the task</param>
        /// <returns>Reference to a Task instance, containing the new task</returns>
        public Task AddTask(String name, User user) 
		{
			Task task = new Task(this.Id, name, user);
			_taskList.Add(task.Id, task);
            touch();
			return task;
		}

        /// <summary>
        /// Adds a Task that already exists - this is used for syncing
        /// </summary>
        /// <param name="task">The task to add</param>
        /// <returns>Reference to a Task instance, containing the new task</returns>
        public Task AddTask(Task task)
        {
            _taskList.Add(task.Id, task);
            touch();
            return task;
        }

        /// <summary>
        /// Marks a task for deletion
        /// </summary>
        /// <param name="task">The task that is to be deleted.</param>
        public void DeleteTask(Task task) 
		{
			_taskList.Remove(task.Id);
            _deletedTasks[task.Id] = task;
            touch();
		}

        // Re-create any fields that we want but couldn't because
        // they may have been in a previous serialized object
        public override void ReCreate()
        {
            base.ReCreate();


            if (null == this._deletedTasks)
                this._deletedTasks = new SortedList<Guid, Task>();

            this.GetTaskList(null);
        }


        public override void Clean()
        {
            base.Clean();

            _deletedTasks.Clear();
        }

        #endregion

        #region Public Methods
        // Return a friendly name for the client
        public override String ToString()
        {
            string friendly;
            String tag = "";
            if (null != this._tag)
            {
                if (this._tag.Length > 0)
                {
                    tag = String.Format("[{0}] ", this._tag);
                }
            }
            friendly = tag + this._name;

            // Additions to the friendly add stats about emptiness.
            if (this._taskList.Count == 0)
            {
                friendly += " (E)";
            }
            else
            {
                if (this.NumberIncomplete == 0)
                {
                    friendly += " (C)";
                }
                else
                {
                    friendly += String.Format(" ({0})", this.NumberIncomplete);
                }
            }

            // Friendly add for archived
            if (this.Archived)
                friendly += " (A)";

            return friendly;
        }

        #endregion
        #region IReportable Members

        public List<ReportData> ReportData()
        {
            ReportData data;
            List<ReportData> reportList = new List<ReportData>();
            data = new ReportData("Name", "Name", Name);
            reportList.Add(data);

            data = new ReportData("Group", "Tag", Tag);
            reportList.Add(data);

            data = new ReportData("Due", "Due", Due.ToShortDateString());
            reportList.Add(data);

            data = new ReportData("Number Complete", "NumberComplete", NumberComplete.ToString());
            reportList.Add(data);

            data = new ReportData("Number Incomplete", "NumberIncomplete", NumberIncomplete.ToString());
            reportList.Add(data);

            return reportList;
        }

        #endregion
    }
}
