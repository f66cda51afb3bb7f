/*
 * Finds the projects that hold any of the given milestones by testing each project's Milestones by
 * milestone id, once for each parameter. Projects appear in the order first found, each only once.
 */
using System.Collections.Generic;
using ProjectLib;

namespace ProjectQueries
{
	/// <summary>
	/// Finds the projects that hold the given milestones
	/// </summary>
	public class ProjectByMilestoneQuery : IProjectQuery<Project, Milestone>
	{
		public string QueryName
		{
			get { return "Project By Milestone"; }
		}

		public List<Project> Query(ProjectManager manager, List<Milestone> parameters)
		{
			List<Project> projects = new List<Project>();
			foreach(Milestone milestone in parameters)
			{
				foreach(Project project in manager.GetProjectList())
				{
					if(project.Milestones.ContainsKey(milestone.Id) && !projects.Contains(project)) projects.Add(project);
				}
			}
			return projects;
		}

		public List<Project> Query(ProjectManager manager)
		{
			// With no milestones the loop never runs, so this returns an empty list, which Export
			// passes on.
			return Query(manager, new List<Milestone>());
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
