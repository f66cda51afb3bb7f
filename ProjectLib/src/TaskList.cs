using System.Collections.Generic;


namespace ProjectLib
{
	/// <summary>
	/// Class that represents a generic List<Task>
	/// </summary>
	public class TaskList : List<Task>
	{
		public TaskList() : base()
		{
			
		}
	}
}
