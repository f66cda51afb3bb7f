using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ProjectLib
{
	/// <summary>
	/// Base of every item Project Manager stores: id, dates, archive flag, cost and labels
	/// </summary>
	[Serializable]
	public abstract class ProjectObject : ILabeled
	{
		private Guid _id;						///< Unique id of the item
		private DateTime _createdOn;			///< Date the item was created
		private DateTime _lastModified;			///< Date of the last change
		private bool _archived;					///< Set to true if archived
		private decimal _cost;					///< Budget, cost or hourly rate of the item
		private bool _overrideCalculatedCost;	///< Use Cost instead of the calculated cost
		protected List<Label> _labels;			///< The labels of the item

		/// <summary>
		/// Sets up the item with a new id
		/// </summary>
		public ProjectObject()
		{
			_id = Guid.NewGuid();
			_createdOn = DateTime.Now;
			_labels = new List<Label>();
			touch();
		}

		/// <summary>
		/// Id of the item
		/// </summary>
		public Guid Id
		{
			get { return _id; }
		}

		/// <summary>
		/// Gives the item a brand new id
		/// </summary>
		public void ResetID()
		{
			_id = Guid.NewGuid();
		}

		/// <summary>
		/// Created on
		/// </summary>
		public DateTime CreatedOn
		{
			get { return _createdOn; }
		}

		/// <summary>
		/// Last modified
		/// </summary>
		public DateTime LastModified
		{
			get { return _lastModified; }
		}

		/// <summary>
		/// Is the item archived?
		/// </summary>
		public bool Archived
		{
			get { return _archived; }
			set 
			{ 
				_archived = value;
				touch();
			}
		}

		/// <summary>
		/// Cost of the item (the budget of a project, the hourly rate of a user)
		/// </summary>
		public decimal Cost
		{
			get { return _cost; }
			set 
			{ 
				_cost = value;
				touch();
			}
		}

		/// <summary>
		/// Use Cost instead of the calculated cost
		/// </summary>
		public bool OverrideCalculatedCost
		{
			get { return _overrideCalculatedCost; }
			set 
			{ 
				_overrideCalculatedCost = value;
				touch();
			}
		}

		/// <summary>
		/// Marks the item as modified now
		/// </summary>
		protected void touch()
		{
			_lastModified = DateTime.Now;
		}

		/// <summary>
		/// Re-create any fields that may be missing from a previously serialized object
		/// </summary>
		public virtual void ReCreate()
		{
			if(null == _labels) _labels = new List<Label>();
			if(_createdOn == DateTime.MinValue) _createdOn = DateTime.Now;
		}

		/// <summary>
		/// Clears local data that need not be stored
		/// </summary>
		public virtual void Clean()
		{
		}

		/// <summary>
		/// Runs ReCreate after deserializing
		/// </summary>
		[OnDeserialized]
		private void onDeserialized(StreamingContext context)
		{
			ReCreate();
		}

		#region ILabeled implementation

		/// <summary>
		/// The labels of the item
		/// </summary>
		public List<Label> Labels
		{
			get { return _labels; }
		}

		/// <summary>
		/// Adds a label once
		/// </summary>
		public void AddLabel(Label label)
		{
			if(!HasLabel(label))
			{
				_labels.Add(label);
				touch();
			}
		}

		/// <summary>
		/// Returns true if the item has the label
		/// </summary>
		public bool HasLabel(Label label)
		{
			return _labels.Exists(delegate(Label l) { return l.Id == label.Id; });
		}

		/// <summary>
		/// Removes the label
		/// </summary>
		public void RemoveLabel(Label label)
		{
			if(0 < _labels.RemoveAll(delegate(Label l) { return l.Id == label.Id; })) touch();
		}

		#endregion

		/// <summary>
		/// Get the label names as a comma separated string
		/// </summary>
		public string GetLabelString()
		{
			List<string> names = new List<string>();
			foreach(Label l in _labels)
			{
				names.Add(l.Name);
			}
			return string.Join(", ", names.ToArray());
		}
	}
}
