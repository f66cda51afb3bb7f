namespace ProjectLib
{
	/// <summary>
	/// Brings a ProjectManager from an older file up to date
	/// </summary>
	public class ProjectUpdater
	{
		private ProjectManager _manager;	///< The manager to update

		public ProjectUpdater(ProjectManager manager)
		{
			_manager = manager;
		}

		/// <summary>
		/// Re-creates every item and marks the manager as updated
		/// </summary>
		public void Update()
		{
			_manager.ReCreate();
			foreach(User user in _manager.GetUserList()) user.ReCreate();
			foreach(Label label in _manager.GetLabelList()) label.ReCreate();
			foreach(Project project in _manager.GetProjectList())
			{
				project.ReCreate();
				foreach(Milestone milestone in project.GetMilestoneList(null))
				{
					milestone.ReCreate();
					foreach(Task task in milestone.GetTaskList(null)) task.ReCreate();
				}
				foreach(Note note in project.GetNoteList(null)) note.ReCreate();
			}
			_manager.SetUpdated();
		}
	}
}
