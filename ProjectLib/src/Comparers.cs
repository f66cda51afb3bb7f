using System;
using System.Collections;
using System.Collections.Generic;

namespace ProjectLib
{
	/// <summary>
	/// Comparer class for datetimes represented as strings for sorting purposes during grouping
	/// </summary>
	public class DateTimeComparer : IComparer<string>
	{
		/// <summary>
		/// IComparer implementation to compare two date times
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public int Compare(string x, string y)
		{
			try
			{
				DateTime dt1 = Convert.ToDateTime(x);
				DateTime dt2 = Convert.ToDateTime(y);	

				return dt1.CompareTo(dt2);
			}
			catch
			{
				return String.Compare(x, y);
			}
		}

	}

	/// <summary>
	/// Comparer class for integers represented as strings for sorting purposes during grouping
	/// </summary>
	public class IntegerComparer : IComparer<string>
	{
		/// <summary>
		/// IComparer implementation to compare two integers
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public int Compare(string x, string y)
		{			
			try
			{
				int i1 =  Convert.ToInt32(x);
				int i2 = Convert.ToInt32(y);

				return i2.CompareTo(i1);			
			}
			catch
			{
				return 0;
			}
		}
	}

	public class GenericaNoteCreateDateComparer : IComparer<Note>
	{
		public int Compare(Note x, Note y)
		{
			return x.CreatedOn.CompareTo(y.CreatedOn);
		}
	}

	public class GenericLabelNameComparer : IComparer<Label>
	{
		public int Compare(Label x, Label y)
		{
			return x.Name.CompareTo(y.Name);
		}
	}

    /// <summary>
    /// IComparer generic for Milestone
    /// Compares by simply calling Milestone.Due.CompareTo
    /// </summary>
    public class GenericMilestoneComparerDue : IComparer<Milestone>
    {
        public int Compare(Milestone x, Milestone y)
        {
            MilestoneComparerDue comparer = new MilestoneComparerDue();
            return comparer.Compare(x, y);
        }
    }

    /// <summary>
    /// IComparer for Milestone
    /// Compares by simply calling Milestone.Due.CompareTo
    /// </summary>
    public class MilestoneComparerDue : IComparer
    {
        public int Compare(object x, object y)
        {
            int i = 0;

            Milestone md1 = x as Milestone;
            Milestone md2 = y as Milestone;

            if(md1 != null && md2 != null)
            {
                i = md1.Due.CompareTo(md2.Due);
            }
            else if(md1 == null && md2 == null)
            {
                i = 0;
            }
            else
            {
                if(md1 == null)
                    i = 1;
                else
                    i = -1;
            }
            return i;
        }
    }

    /// <summary>
    /// Generic IComparer for Task
    /// Compares by simply calling Task.Due.CompareTo
    /// </summary>
    public class GenericTaskComparerDue : IComparer<Task>
    {
        public int Compare(Task x, Task y)
        {
            return x.Due.CompareTo(y.Due);
        }
    }

	/// <summary>
	/// Generic IComparer for Task
	/// Compares by rating through TaskComparerRating
	/// </summary>
	public class GenericTaskComparerRating : IComparer<Task>
	{
        public int Compare(Task x, Task y)
        {
            TaskComparerRating comparer = new TaskComparerRating();
            return comparer.Compare(x, y);
        }
	}
}
