using System.Collections.Generic;
using ProjectLib;

namespace ProjectQueries
{
	/// <summary>
	/// The projects to search and the options that narrow a TaskByProjectQuery.
	/// Options: completed (true/false), taskname, key, due_begin/due_end,
	/// completed_begin/completed_end, created_begin/created_end (short dates),
	/// rating_high/rating_low.
	/// </summary>
	public class TaskQueryParameter
	{
		private List<Project> _projects = new List<Project>();	///< Projects to search
		private LabelList _labels = new LabelList();	///< A task must have one of these, when any
		private Dictionary<string, string> _options = new Dictionary<string, string>();	///< Filter options

		public List<Project> Projects
		{
			get { return _projects; }
		}

		public LabelList Labels
		{
			get { return _labels; }
			set { _labels = value; }
		}

		public Dictionary<string, string> Options
		{
			get { return _options; }
		}
	}
}
