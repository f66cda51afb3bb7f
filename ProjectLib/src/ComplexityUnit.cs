using System;
using System.Collections.Generic;

namespace ProjectLib
{
	/// <summary>
	/// A named amount of work, in minutes, used to estimate a task
	/// </summary>
	[Serializable]
	public class ComplexityUnit
	{
		private string _name;	///< Display name
		private int _minutes;	///< Minutes of work

		public ComplexityUnit(string name, int minutes)
		{
			_name = name;
			_minutes = minutes;
		}

		/// <summary>
		/// Minutes of work
		/// </summary>
		public int Minutes
		{
			get { return _minutes; }
		}

		public override string ToString()
		{
			return _name;
		}
	}

	/// <summary>
	/// The list of complexities to choose from
	/// </summary>
	[Serializable]
	public class ComplexityUnitList : List<ComplexityUnit>
	{
		/// <summary>
		/// Returns the unit with the fewest minutes, or null when empty
		/// </summary>
		public ComplexityUnit GetLeastComplex()
		{
			ComplexityUnit least = null;
			foreach(ComplexityUnit unit in this)
			{
				if(null == least || unit.Minutes < least.Minutes) least = unit;
			}
			return least;
		}
	}
}
