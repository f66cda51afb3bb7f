/*
 * Finds the milestones that hold any of the given tasks by scanning every project's milestones for
 * each task and testing the milestone's TaskList by task id. Results keep the order in which they
 * were first found.
 */
using System.Collections.Generic;
using ProjectLib;

namespace ProjectQueries
{
	/// <summary>
	/// Finds the milestones that hold the given tasks
	/// </summary>
	public class MilestoneByTaskQuery : IProjectQuery<Milestone, Task>
	{
		public string QueryName
		{
			get { return "Milestone By Task"; }
		}

		public List<Milestone> Query(ProjectManager manager, List<Task> parameters)
		{
			List<Milestone> milestones = new List<Milestone>();
			foreach(Task task in parameters)
			{
				foreach(Project project in manager.GetProjectList())
				{
					foreach(Milestone milestone in project.GetMilestoneList(null))
					{
						// A milestone holding two of the given tasks is tested twice but added
						// only once.
						if(milestone.TaskList.ContainsKey(task.Id) && !milestones.Contains(milestone)) milestones.Add(milestone);
					}
				}
			}
			return milestones;
		}

		public List<Milestone> Query(ProjectManager manager)
		{
			// An empty task list means no loop runs, so this returns an empty list.
			return Query(manager, new List<Task>());
		}

		public void RenderQuery(ProjectManager manager)
		{
		}

		public void Export(ProjectManager manager, IProjectExporter exporter)
		{
			exporter.Export(manager, exporter.Target, Query(manager));
		}
	}
}
