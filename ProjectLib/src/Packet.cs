using System;
using System.Collections;
using System.Collections.Generic;

namespace ProjectLib
{
	/// <summary>
	/// Container for a collection of Change instances
	/// </summary>
	[Serializable]
	public class Packet : ProjectObject
	{
		private string _name;		///< Packet name
		private string _description;		///< Packet description
		private SortedList<Guid, Change> _changes;	///< List of changes

		/// <summary>
		/// Construct an empty Packet
		/// </summary>
		public Packet()
		{
			_name = "";
			_description = "";
			_changes = new SortedList<Guid, Change>();
		}

		/// <summary>
		/// Get the changes as an ArrayList
		/// </summary>
		public ArrayList GetChangeArray(System.Collections.IComparer comparer)
		{
			ArrayList list = new ArrayList();

			foreach(KeyValuePair <Guid, Change> kvp in _changes)
			{
				list.Add(kvp.Value);
			}

			if(null != comparer) list.Sort(comparer);
			return list;
		}

		/// <summary>
		/// Packet name
		/// </summary>
		public string Name
		{
			get { return _name; }
			set 
			{ 
				_name = value;
				touch();
			}
		}

		/// <summary>
		/// Packet description
		/// </summary>
		public string Description
		{
			get { return _description; }
			set 
			{
				_description = value;
				touch();
			}
		}

		/// <summary>
		/// Packet changes
		/// </summary>
		public SortedList<Guid, Change> Changes
		{
			get { return _changes; }
		}
	}
}
