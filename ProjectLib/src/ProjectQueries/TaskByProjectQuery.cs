/*
 * Collects tasks by walking each parameter's projects, their milestones and those milestones'
 * tasks, and keeps a task only when matches accepts it under that parameter's options and labels.
 * Each parameter is applied on its own, so the result is the union over all parameters, in the
 * order first found, with each task listed once. Option values are strings converted at each test,
 * so a malformed value throws from Convert.
 */
using System;
using System.Collections.Generic;
using ProjectLib;

namespace ProjectQueries
{
	/// <summary>
	/// Finds the tasks of the given projects that pass each parameter's options
	/// </summary>
	public class TaskByProjectQuery : IProjectQuery<Task, TaskQueryParameter>
	{
		public string QueryName
		{
			get { return "Tasks By Project"; }
		}

		public List<Task> Query(ProjectManager manager, List<TaskQueryParameter> parameters)
		{
			List<Task> tasks = new List<Task>();
			foreach(TaskQueryParameter parameter in parameters)
			{
				foreach(Project project in parameter.Projects)
				{
					foreach(Milestone milestone in project.GetMilestoneList(null))
					{
						foreach(Task task in milestone.GetTaskList(null))
						{
							if(matches(task, parameter) && !tasks.Contains(task)) tasks.Add(task);
						}
					}
				}
			}
			return tasks;
		}

		/// <summary>
		/// All tasks of all projects
		/// </summary>
		public List<Task> Query(ProjectManager manager)
		{
			// One parameter that covers every project and sets no options.
			TaskQueryParameter parameter = new TaskQueryParameter();
			parameter.Projects.AddRange(manager.GetProjectList());
			List<TaskQueryParameter> parameters = new List<TaskQueryParameter>();
			parameters.Add(parameter);
			return Query(manager, parameters);
		}

		public void RenderQuery(ProjectManager manager)
		{
		}

		public void Export(ProjectManager manager, IProjectExporter exporter)
		{
			exporter.Export(manager, exporter.Target, Query(manager));
		}

		private bool matches(Task task, TaskQueryParameter parameter)
		{
			Dictionary<string, string> o = parameter.Options;
			string value;

			// Each test runs only when its key is present, so an empty Options dictionary rejects
			// nothing in these checks.
			if(o.TryGetValue("completed", out value) && task.Completed != Convert.ToBoolean(value)) return false;
			if(o.TryGetValue("taskname", out value) && !contains(task.TaskName, value)) return false;
			if(o.TryGetValue("key", out value) && !contains(task.Key, value)) return false;
			if(!inRange(task.Due, o, "due_begin", "due_end")) return false;
			// Any completed_begin or completed_end key also excludes tasks that are not completed,
			// even when the date alone would pass.
			if(o.ContainsKey("completed_begin") || o.ContainsKey("completed_end"))
			{
				if(!task.Completed || !inRange(task.CompletedOn, o, "completed_begin", "completed_end")) return false;
			}
			if(!inRange(task.CreatedOn, o, "created_begin", "created_end")) return false;
			// Both bounds are inclusive: rating_low 2 with rating_high 4 keeps ratings 2, 3 and 4.
			if(o.TryGetValue("rating_high", out value) && task.Rating > Convert.ToInt32(value)) return false;
			if(o.TryGetValue("rating_low", out value) && task.Rating < Convert.ToInt32(value)) return false;
			// A null or empty label list skips the label test.
			if(null != parameter.Labels && parameter.Labels.Count > 0 && !task.HasAnyLabel(parameter.Labels)) return false;

			return true;
		}

		private static bool contains(string text, string part)
		{
			// A null text counts as empty, so it only matches an empty part, and case is ignored.
			return (text ?? "").IndexOf(part, StringComparison.CurrentCultureIgnoreCase) >= 0;
		}

		// Both ends are dates and included
		private static bool inRange(DateTime date, Dictionary<string, string> options, string begin, string end)
		{
			string value;
			// Times are dropped, so a task due at 17:00 on the end date still passes.
			if(options.TryGetValue(begin, out value) && date.Date < Convert.ToDateTime(value).Date) return false;
			if(options.TryGetValue(end, out value) && date.Date > Convert.ToDateTime(value).Date) return false;
			return true;
		}
	}
}
