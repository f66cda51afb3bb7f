/*
 * Holds every project, user and label under its Guid, the list of complexity units, and the
 * current project, milestone, task and note that views share. Construction checks the license,
 * builds empty collections and five default complexity units, and stores the assembly's version
 * and write time so NeedsUpdating can compare them later. Merge folds another manager into this
 * one: without copy, items matched by id keep whichever side was modified later and ids on a
 * deleted list are not brought back; with copy, incoming items get new ids and are added. The cost
 * methods turn clocked or estimated time into money at the hourly cost of the assigned user or the
 * project owner.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Diagnostics;

using CyteBex;

namespace ProjectLib {

	[Serializable]
	[LicenseProvider(typeof(FileLicenseProvider))]
	public class ProjectManager {

		/// <summary>
		/// Keyed by each project's Id, so SortedList orders by Guid, not by name or creation.
		/// </summary>
		private SortedList<Guid, Project> _projects;
		private SortedList<Guid, User> _users;
		private SortedList<Guid, Label> _labels;
		private ComplexityUnitList _complexities;


		/// <summary>
		/// The current selection; the CurrentProject and CurrentMilestone setters clear the levels
		/// below them.
		/// </summary>
		private Project _currentProject;
		private Milestone _currentMilestone;
		private Task _currentTask;
		private Note _currentNote;

		/// <summary>
		/// Written together by SetUpdated and read by NeedsUpdating; they are serialized with the
		/// manager.
		/// </summary>
		private DateTime _lastUpdated;
		private DateTime _fileVersionUpdated;
		private string _lastUpdateVersion;

        /// <summary>
        /// Not serialized, so a deserialized manager holds no license until GetLicense runs again.
        /// </summary>
        [NonSerialized()]
		private TSLicense _license = null;

		#region Constructors
		/// <summary>
		/// GetLicense runs before the collections exist; a failed check leaves _license null
		/// instead of throwing.
		/// </summary>
		public ProjectManager() {
			GetLicense();
			_projects = new SortedList<Guid, Project>();
			_users = new SortedList<Guid, User>();
			_labels = new SortedList<Guid, Label>();
			createDefaultComplexities();
			SetUpdated();
		}

		/// <summary>
		/// Five units from 480 minutes down to 15, so GetLeastComplex on this list returns "Very
		/// Low".
		/// </summary>
		private void createDefaultComplexities() {
			_complexities = new ComplexityUnitList();
			_complexities.Add( new ComplexityUnit( "Very High", 480 ) );
			_complexities.Add( new ComplexityUnit( "High", 240 ) );
			_complexities.Add( new ComplexityUnit( "Normal", 60 ) ); 
			_complexities.Add( new ComplexityUnit( "Low", 30 ) );
			_complexities.Add( new ComplexityUnit( "Very Low", 15 ) );
		}

		/// <summary>
		/// Projects are added by Id, so two with the same Id make SortedList.Add throw. The first
		/// array element becomes current and an empty array leaves none. A user with first name
		/// "Default" is always added and made the default.
		/// </summary>
		public ProjectManager(Project[] projects) : this() {
			if( projects.Length > 0 ) {
				foreach ( Project project in projects ) {
					_projects.Add( project.Id, project );
				}
				CurrentProject = projects[0];
			}
			User user = AddUser( "User", "Default" );
			DefaultUser = user;
		}

		/// <summary>
		/// Sets no current project and no default user; DefaultUser then falls back to the first
		/// user in key order.
		/// </summary>
		public ProjectManager(Project[] projects, User[] users, Label[] labels) : this() {
			foreach( Project project in projects ) {
				_projects.Add( project.Id, project );
			}

			foreach( User user in users ) {
				_users.Add( user.Id, user );
			}

			foreach( Label label in labels ) {
				_labels.Add( label.Id, label );
			}
		}
		#endregion

		#region Update and Validation

		/// <summary>
		/// A license that fails CheckValidity, or a LicenseException during validation, leaves
		/// _license null.
		/// </summary>
		public void GetLicense() {
			try {
				_license = (TSLicense) (LicenseManager.Validate( typeof(ProjectManager), this ));
				if( _license.CheckValidity() != LicenseErrorType.Good ) _license = null;
			}
			catch( LicenseException ) {
				_license = null;
			}
		}

		/// <summary>
		/// Stores the running assembly's file version and its last write time in UTC, plus the
		/// local time of this call.
		/// </summary>
		public void SetUpdated() {
			Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
			FileVersionInfo info = FileVersionInfo.GetVersionInfo( assembly.Location );
			FileInfo fileInfo = new FileInfo( assembly.Location );

			_lastUpdated = System.DateTime.Now;
			_fileVersionUpdated = fileInfo.LastWriteTimeUtc;
			_lastUpdateVersion = info.FileVersion;
		}

		/// <summary>
		/// Restores the default complexity units when the field is null, as the Complexities getter
		/// also does on demand.
		/// </summary>
		public void ReCreate() {
			if( null == _complexities ) createDefaultComplexities();
		}
		#endregion

		#region Merging

		/// <summary>
		/// True when the assembly's file version or its UTC write time differs from what SetUpdated
		/// last stored; either difference alone is enough.
		/// </summary>
		public Boolean NeedsUpdating() {
			Boolean needsUpdating = false;
			Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
			FileVersionInfo info = FileVersionInfo.GetVersionInfo( assembly.Location );
			FileInfo fileInfo = new FileInfo( assembly.Location );

			if( _lastUpdateVersion != info.FileVersion ) needsUpdating = true;
			if( _fileVersionUpdated != fileInfo.LastWriteTimeUtc ) needsUpdating = true;

			return needsUpdating;
		}

		/// <summary>
		/// Users and labels are merged first and only when asked; projects are always merged. copy
		/// picks between matching by id and adding fresh copies.
		/// </summary>
		public void Merge(ProjectManager manager, Boolean copy, Boolean users, Boolean labels) {
			if( users ) 
				mergeUsers( manager, copy );

			if( labels )
				mergeLabels( manager, copy );

			mergeProjects( manager, copy );
		}

		/// <summary>
		/// Each task gets a new id, so TaskList is cleared and refilled under the new keys;
		/// otherwise the keys would still hold the old ids.
		/// </summary>
		private void resetTaskID(Milestone milestone) {
			List<Task> taskList = milestone.GetTaskList( null );
			foreach( Task task in taskList ) {
				task.ResetID();
			}
			milestone.TaskList.Clear();
			foreach( Task task in taskList ) milestone.TaskList.Add( task.Id, task );
		}

		/// <summary>
		/// The same re-keying one level up: every milestone and its tasks get new ids, then
		/// Milestones is rebuilt under them.
		/// </summary>
		private void resetMilestoneID( Project project ) {

			List<Milestone> milestoneList = project.GetMilestoneList( null );
			foreach( Milestone milestone in milestoneList ) {
				milestone.ResetID();
				resetTaskID( milestone );
			}
			project.Milestones.Clear();
			foreach( Milestone milestone in milestoneList ) project.Milestones.Add( milestone.Id, milestone );

		}

		private void mergeProjects(ProjectManager manager, Boolean copy) {
			foreach( KeyValuePair<Guid, Project> projectPair in manager.Projects ) {
				Project project = projectPair.Value;

				// By id: a project already here is merged in depth, an unknown one is added as the
				// same object.
				if( !copy ) {
					if( _projects.ContainsKey( project.Id ) ) {
						Project currProj = _projects[project.Id];
						mergeProject( currProj, project );

						// Only merge project information if current project information is older
						if( currProj.LastModified.CompareTo( project.LastModified ) == -1 ) {
							// A tie in LastModified keeps the local name and mission.
							currProj.ProjectName = project.ProjectName;
							currProj.ProjectMission = project.ProjectMission;
						}
					}
					else {
						// The project never existed on this machine => add it to the list of projects
						_projects.Add( project.Id, project );
					}
				}
				else {
					// Make copy of project, including unique ids
					project.ResetID();
					// The incoming project object itself gets new ids before it is added, so it
					// can sit beside an existing project with the same content.
					resetMilestoneID( project );
					_projects.Add( project.Id, project );
				}
			}
		}

		/// <summary>
		/// Merges milestones and notes; labels on the project itself are not touched here.
		/// </summary>
		private void mergeProject(Project currProj, Project inProj) {

			foreach( KeyValuePair<Guid, Milestone> milestonePair in inProj.Milestones ) {
				Milestone milestone = milestonePair.Value;

				if( currProj.Milestones.ContainsKey( milestone.Id ) ) {
					Milestone currMilestone = currProj.Milestones[ milestone.Id ];

					// For example, when the local milestone was modified before the incoming one,
					// its name and tag are taken from the incoming one.
					if( currMilestone.LastModified.CompareTo( milestone.LastModified ) == -1 ) {
						currMilestone.Name = milestone.Name;
						currMilestone.Tag = milestone.Tag;
					}
					// Tasks are merged whichever milestone is newer.
					mergeTasks( currMilestone, milestone );
				}
				else {
					// Add new milestone or remove from deleted milestone list
					if( !currProj.DeletedMilestones.ContainsKey( milestone.Id ) ) {
						// An id found on the deleted list is not added back; instead that entry is
						// removed from the deleted list.
						currProj.Milestones.Add( milestone.Id, milestone );
					}
					else
						currProj.DeletedMilestones.Remove( milestone.Id );
				}
			}

			// Notes follow the milestone rule; only ProjectId and Description are copied when the
			// local note is older.
			foreach( KeyValuePair<Guid, Note> notePair in inProj.Notes ) {
				Note note = notePair.Value;

				if( currProj.Notes.ContainsKey( note.Id ) ) {
					Note currNote = currProj.Notes[ note.Id ];

					if( currNote.LastModified.CompareTo( note.LastModified ) == -1 ) {
						currNote.ProjectId = note.ProjectId;
						currNote.Description = note.Description;
					}
				}
				else {
					// Add new note or remove from deleted note list
					if( !currProj.DeletedNotes.ContainsKey( note.Id ) ) {
						currProj.Notes.Add( note.Id, note );
					}
					else
						currProj.DeletedNotes.Remove( note.Id );
				}
			}
		}

		/// <summary>
		/// Tasks follow the same rule: when the local task is older, its fields are overwritten by
		/// the incoming task's.
		/// </summary>
		private void mergeTasks(Milestone currMilestone, Milestone milestone) {
			foreach( KeyValuePair<Guid, Task> taskPair in milestone.TaskList ) {
				Task task = taskPair.Value;

				if( currMilestone.TaskList.ContainsKey( task.Id) ) {
					Task currTask = currMilestone.TaskList[task.Id];

					if( currTask.LastModified.CompareTo( task.LastModified ) == -1 ) {
						currTask.TaskName = task.TaskName;
						currTask.Notes = task.Notes;
						currTask.Rating = task.Rating;
						currTask.MilestoneId = task.MilestoneId;
						currTask.Completed = task.Completed;
						currTask.CompletedOn = task.CompletedOn;
						currTask.Archived = task.Archived;
						currTask.Due = task.Due;

						// Labels are only added, so a label missing on the incoming task still
						// stays on the local one.
						foreach( Label label in task.Labels ) {
							currTask.AddLabel( label );
						}
					}
				}
				else {
					// Add new task or remove from deleted task list
					if( !currMilestone.DeletedTasks.ContainsKey( task.Id ) ) {
						currMilestone.TaskList.Add( task.Id, task );
					}
					else
						currMilestone.DeletedTasks.Remove( task.Id );
				}
			}
		}

		/// <summary>
		/// A newer incoming label replaces the local object as a whole instead of updating its
		/// fields.
		/// </summary>
		private void mergeLabels(ProjectManager manager, Boolean copy) {
			foreach( KeyValuePair<Guid, Label> labelPair in manager.Labels ) {
				Label label = labelPair.Value;
				if( !copy ){
					if( _labels.ContainsKey( label.Id ) ) {
						Label currLabel = _labels[label.Id];
						if( currLabel.LastModified.CompareTo( label.LastModified ) == -1 ) {
							_labels.Remove( currLabel.Id );
							_labels.Add( label.Id, label );
						}
					}
					else {
						_labels.Add( label.Id, label );
					}
				}
				else {
					// Copy mode adds each label under a new id even when an equal label already
					// exists.
					label.ResetID();
					_labels.Add( label.Id, label );
				}
			}
		}

		/// <summary>
		/// Users follow the label rule: the newer object replaces the local one under the same id.
		/// </summary>
		private void mergeUsers(ProjectManager manager, Boolean copy) {
			foreach( KeyValuePair <Guid, User> userPair in manager.Users ) {
				User user = userPair.Value;

				if( !copy ) {
					if( _users.ContainsKey( user.Id ) ) {
						User currUser = _users[user.Id];

						if( currUser.LastModified.CompareTo( user.LastModified ) == -1 ) {
                            _users.Remove(currUser.Id);
                            _users.Add(user.Id, user);
						}
					}
					else {
                        _users.Add(user.Id, user);
					}
				}
				else {
					user.ResetID();
					_users.Add( user.Id, user );
				}

				// cleared after the comparison, as clearing it touches the user
				user.DefaultUser = false;
			}
		}

		#endregion

		#region Default User
		/// <summary>
		/// Returns the user flagged DefaultUser, else the first user in Guid key order, or null
		/// when there are no users.
		/// </summary>
		private User getDefaultUser() {
			User user = null;
			if( _users.Count > 0 ) user = _users.Values[0];

			foreach( KeyValuePair<Guid, User> pair in _users ) {
				if( pair.Value.DefaultUser ) {
					user = pair.Value;
					break;
				}
			}
			return user;
		}

		/// <summary>
		/// Clears the flag on every stored user so only the given one keeps it; a null user throws
		/// on the last line.
		/// </summary>
		private void setDefaultUser(User user) {
			foreach( KeyValuePair<Guid, User> pair in _users ) {
				pair.Value.DefaultUser = false;
			}
			user.DefaultUser = true;
		}

		public User DefaultUser {
			get {
				return getDefaultUser();
			}
			set {
				setDefaultUser( value );
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Setting null clears the current milestone, task and note too; setting a project leaves
		/// them unchanged.
		/// </summary>
		public Project CurrentProject {
			get { 
				return _currentProject; 
			}
			set { 
				_currentProject = value; 
				if( null == _currentProject ) {
					_currentMilestone = null;
					_currentTask = null;
					_currentNote = null;
				}
			}

		}

		/// <summary>
		/// Setting null also clears the current task.
		/// </summary>
		public Milestone CurrentMilestone {
			get { 
				return _currentMilestone; 
			}
			set {
				_currentMilestone = value; 
				if( null == _currentMilestone ) {
					_currentTask = null;
				}
			}
		}

		public Task CurrentTask {
			get {
				return _currentTask; 
			}
			set { 
				_currentTask = value; 
			}
		}

		/// <summary>
		/// Rebuilds the default units on first access when the field is null.
		/// </summary>
		public ComplexityUnitList Complexities {
			get {
				if( null == _complexities ) createDefaultComplexities();
				return _complexities;
			}
		}

		public Note CurrentNote {
			get {
				return _currentNote;
			}
			set {
				_currentNote = value;
			}
		}

		/// <summary>
		/// Returns the live collection, so changes by callers act on this manager.
		/// </summary>
		public SortedList<Guid, Project> Projects {
			get {
				return _projects;
			}
		}

		/// <summary>
		/// A new list on each call, in Guid key order.
		/// </summary>
		public List<Project> GetProjectList() {
			List<Project> projectList = new List<Project>();
			foreach( KeyValuePair<Guid, Project> pair in _projects ) {
				projectList.Add( pair.Value );
			}
			return projectList;
		}

		public SortedList<Guid, User> Users {
			get {
				return _users;
			}
		}

		public List<User> GetUserList() {
			List<User> userList = new List<User>();
			foreach ( KeyValuePair<Guid, User> pair in _users ) {
				userList.Add( pair.Value );
			}
			return userList;
		}
		#endregion

		#region Project, User, and Label methods
		/// <summary>
		/// Sets the field directly rather than CurrentProject, so the current milestone, task and
		/// note are not cleared. Only the owner's Id is stored, and a null owner throws.
		/// </summary>
		public Project AddProject(string projectName, User owner) {
			Project project = new Project( owner.Id );
			project.ProjectName = projectName;
			_projects.Add( project.Id, project );

			_currentProject = project;

			return project;
		}

		/// <summary>
		/// A duplicate Id makes SortedList.Add throw; the project becomes current without clearing
		/// the lower selections.
		/// </summary>
		public Project AddProject(Project project ) {
			_projects.Add(project.Id, project );
			_currentProject = project;
			return project;
		}

		public User AddUser(string lastName, string firstName) {
			User user = new User();
			user.LastName = lastName;
			user.FirstName = firstName;
			_users.Add( user.Id, user );
			return user;
		}

		/// <summary>
		/// For example, labels A and B give "A, B, "; Trim makes "A, B," and TrimEnd drops the last
		/// comma, giving "A, B". No labels give "".
		/// </summary>
		public string GetLabelString( List<Label> labels ) {
			string list = "";
			foreach ( Label tag in labels ) {
				list += string.Format( "{0}, ", tag.Name );
			}
			list = list.Trim();
			list = list.TrimEnd( new Char[] { ',' } );

			return list;
		}
		#endregion
		
		#region Label Methods
		/// <summary>
		/// Created on first access when null.
		/// </summary>
		public SortedList<Guid, Label> Labels {
			get { 
				if( _labels == null ) _labels = new SortedList<Guid, Label>();
				return _labels; 
			}
		}

		public List<Label> GetLabelList() {
			List<Label> labelList = new List<Label>();

			foreach ( KeyValuePair<Guid, Label> pair in Labels ) {
				labelList.Add( pair.Value );
			}

			return labelList;
		}

		/// <summary>
		/// Writes to _labels directly, not through the Labels getter.
		/// </summary>
		public Label AddLabel(string name) {
			Label label = new Label();
			label.Name = name;
			_labels.Add( label.Id, label );
			return label;
		}

		/// <summary>
		/// Removes the label from the registry, then from every task, milestone, note and project
		/// that carries it.
		/// </summary>
		public void DeleteLabel(Label tag) {
			_labels.Remove( tag.Id );

			foreach( KeyValuePair<Guid, Project>projectPair in _projects ) {
				foreach( KeyValuePair<Guid, Milestone> milestonePair in projectPair.Value.Milestones ) {
					foreach( KeyValuePair<Guid, Task> taskPair in milestonePair.Value.TaskList ) {
						taskPair.Value.RemoveLabel( tag );
					}

					milestonePair.Value.RemoveLabel( tag );
				}
				List<Note> noteList = projectPair.Value.GetNoteList( null );
				foreach( Note note in noteList ) {
					note.RemoveLabel( tag );
				}
				projectPair.Value.RemoveLabel( tag );
			}
		}
		#endregion

		#region Calculation methods
		/// <summary>
		/// Clocked hours times the assigned user's Cost; for example, 90 minutes at 40 gives 1.5 *
		/// 40 = 60. Zero when nothing is clocked or the user is not in _users.
		/// </summary>
		public Decimal GetTaskCalculatedCost( Task task ) {
			Decimal cost = 0.0m;

			if( task.GetClockDuration().Ticks == 0 ) {
				cost = 0.0m;
			}
			else {
				TimeSpan time = task.GetClockDuration();
				Decimal hours = Convert.ToDecimal( time.TotalHours );
				User user = null;
				if( _users.ContainsKey( task.AssignedUserID ) ) user = _users[ task.AssignedUserID ];

				if( user != null ) {
					cost = user.Cost * hours;
				}
			}

			return cost;
		}

		/// <summary>
		/// With a manual estimate, its hours are priced at the assigned user's Cost; otherwise the
		/// complexity's minutes are, e.g. Normal at 60 minutes and a cost of 50 gives 50. An
		/// unknown user or a zero estimate gives zero.
		/// </summary>
		public Decimal GetTaskEstimatedCost(Task task) {
			Decimal cost = 0.0m;
			if( task.UseManualEstimate ) {
				if( task.ManualEstimate.Ticks == 0 ) {
					cost = 0.0m;
				}
				else {
					Decimal hours = Convert.ToDecimal( task.ManualEstimate.TotalHours );
					User user = null;
					if( _users.ContainsKey( task.AssignedUserID ) ) user = _users[ task.AssignedUserID ];

					if( user != null ){
						cost = user.Cost * hours;
					}
				}
			}
			else {
				// A task with no complexity counts as 0 minutes, so its estimate costs nothing.
				TimeSpan time = new TimeSpan( 0, null == task.Complexity ? 0 : task.Complexity.Minutes, 0);
				Decimal hours = Convert.ToDecimal( time.TotalHours );
				User user = null;
				if( _users.ContainsKey( task.AssignedUserID ) ) user = _users[ task.AssignedUserID ];

				if( user != null ){
					cost = user.Cost * hours;
				}
			}

			return cost;
		}

		/// <summary>
		/// Prices the project's own clocked time at the owner's Cost; zero with no clocked time or
		/// an unknown owner.
		/// </summary>
		public Decimal GetProjectCalculatedCost( Project project ) {
			Decimal cost = 0.0m;

			if( project.GetClockDuration().Ticks == 0 ) {
				cost = 0.0m;
			}
			else {
				TimeSpan time = project.GetClockDuration();
				Decimal hours = Convert.ToDecimal( time.TotalHours );
				User user = null;
				if( _users.ContainsKey( project.OwnerId ) ) user = _users[ project.OwnerId ];
				if( user != null ) {
					cost = user.Cost * hours;
				}
			}

			return cost;
		}

		/// <summary>
		/// Adds each task's overridden Cost or its clocked cost, skipping archived milestones
		/// unless includeArchived, then the project's own clocked time via the other overload. The
		/// comparers only set the order, which does not change the sum.
		/// </summary>
		public Decimal GetProjectCalculatedCost( Project project, Boolean includeArchived ) {
			Decimal cost = 0.0m;
			ArrayList milestones = project.GetMilestoneArray( new MilestoneComparerDue() );
			foreach( Milestone milestone in milestones ) {
				if( !includeArchived && milestone.Archived )
					continue;

				ArrayList tasks = milestone.GetTaskArray( new TaskComparerRating() );
				foreach( Task task in tasks ) {
					if( task.OverrideCalculatedCost ) 
						cost += task.Cost;
					else
						cost += GetTaskCalculatedCost( task );
				}
			}

			// add the cost of any clocks assigned to the project with no task
			cost += GetProjectCalculatedCost( project );

			return cost;
		}

		/// <summary>
		/// Sums only task estimates; no overridden cost or project-level time is added here.
		/// </summary>
		public Decimal GetProjectEstimatedCost(Project project, Boolean includeArchived) {
			Decimal cost = 0.0m;
			ArrayList milestones = project.GetMilestoneArray( new MilestoneComparerDue() );
			foreach( Milestone milestone in milestones ) {
				if( !includeArchived && milestone.Archived )
					continue;

				ArrayList tasks = milestone.GetTaskArray( new TaskComparerRating() );
				foreach( Task task in tasks ) {
					cost += GetTaskEstimatedCost( task );
				}
			}
			return cost;
		}

		#endregion
	}
}
