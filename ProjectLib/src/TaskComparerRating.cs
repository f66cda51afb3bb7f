/*
 * Orders tasks for ArrayList sorting so higher ratings come first, equal ratings fall back to
 * earlier due dates, and anything that is not a Task sorts after every task.
 */
using System;
using System.Collections;

namespace ProjectLib
{
    public class TaskComparerRating : IComparer
    {
        public TaskComparerRating () {}

        public int Compare(object x, object y) 
        {
            int val = 0;
            Task t1 = x as Task;
            Task t2 = y as Task;
            if(t1 != null && t2 != null) 
            {
                // Returning 1 when t1 rates lower places it later: ratings 2 and 5 give 1, so the
                // task rated 5 comes first.
                if(t1.Rating < t2.Rating) 
                {
                    val = 1;
                }
                else if(t1.Rating == t2.Rating) 
                {
                    if(t1.Due.CompareTo(t2.Due) == 0)
                        val = 0;
                    else if(t1.Due.CompareTo(t2.Due) == -1)
                        val = -1;
                    else if(t1.Due.CompareTo(t2.Due) == 1)
                        val = 1;
                }
                else if(t1.Rating > t2.Rating) 
                {
                    val = -1;
                }
            }
            else 
            {
                if(t1 == null && t2 == null)
                {
                    val = 0;
                }
                else
                {
                    // An object that failed the Task cast counts as null here and is placed behind
                    // the real task.
                    if(t1 == null)
                    {
                        val = 1;
                    }
                    else
                    {
                        val = -1;
                    }
                }
            }
            
            return val;
        }
    }
}
