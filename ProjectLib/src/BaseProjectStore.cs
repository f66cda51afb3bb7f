using System.Collections.Generic;

namespace ProjectLib
{
	/// <summary>
	/// Base of the project stores
	/// </summary>
	public class BaseProjectStore
	{
		/// <summary>
		/// Cleans the projects and their milestones before they are stored
		/// </summary>
		protected void Clean(ProjectManager manager)
		{
			foreach(Project project in manager.GetProjectList())
			{
				project.Clean();
				foreach(Milestone milestone in project.GetMilestoneList(null))
				{
					milestone.Clean();
				}
			}
		}
	}
}
