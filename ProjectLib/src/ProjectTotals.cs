namespace ProjectLib
{
	public sealed class ProjectTotals
	{
		#region Data
		private int _taskTotal;
		private int _taskComplete;
		private int _taskIncomplete;
		#endregion

		/// <summary>
		/// Constructs a project totals instance
		/// </summary>
		/// <param name="taskTotal">Number of tasks</param>
		/// <param name="taskComplete">Number of complete tasks</param>
		/// <param name="taskIncomplete">Number of incomplete tasks</param>
		public ProjectTotals(int taskTotal, int taskComplete, int taskIncomplete)
		{
            _taskTotal = taskTotal;
            _taskComplete = taskComplete;
            _taskIncomplete = taskIncomplete;
		}

        // Since this class is used as a calculator, we don't really
        // create properties for it.
    }
}
