/*
 * Finds the projects that hold any of the given tasks by scanning each project's milestones for
 * the task id in their TaskList. A project keeps the place where it was first found.
 */
using System.Collections.Generic;
using ProjectLib;

namespace ProjectQueries
{
	/// <summary>
	/// Finds the projects that hold the given tasks
	/// </summary>
	public class ProjectByTaskQuery : IProjectQuery<Project, Task>
	{
		public string QueryName
		{
			get { return "Project By Task"; }
		}

		public List<Project> Query(ProjectManager manager, List<Task> parameters)
		{
			List<Project> projects = new List<Project>();
			foreach(Task task in parameters)
			{
				foreach(Project project in manager.GetProjectList())
				{
					foreach(Milestone milestone in project.GetMilestoneList(null))
					{
						// A project is added on its first matching milestone, and later matches
						// are skipped.
						if(milestone.TaskList.ContainsKey(task.Id) && !projects.Contains(project)) projects.Add(project);
					}
				}
			}
			return projects;
		}

		public List<Project> Query(ProjectManager manager)
		{
			// An empty task list yields an empty result.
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
