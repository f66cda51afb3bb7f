using System;
using System.Collections.Generic;

namespace ProjectLib 
{
	[ Serializable ] 
	public class Label 
	{
        private Guid _id = new Guid();
        private String _name = null;

        private DateTime _lastModified;
        private DateTime _createdOn;

		public Label()
		{
            _id = Guid.NewGuid();
            _createdOn = System.DateTime.Now;
            touch();
		}

        /// <summary>
        /// Modifies the ID of this label with a brand new ID
        /// </summary>
        public void ResetID()
        {
            this._id = Guid.NewGuid();
        }

        private void touch()
        {
            this._lastModified = DateTime.Now;
        }

        #region Properties

        // ID of the label
        public Guid Id
        {
            get { return (_id); }
        }

        // Name of the label
        public String Name
        {
            get { return _name; }
            set
            {
                _name = value;
                touch();
            }
        }

        // Last Modified
        public DateTime LastModified
        {
            get { return _lastModified; }
        }

        // Created On
        public DateTime CreatedOn
        {
            get { return _createdOn; }
        }
        #endregion

        // Re-create any fields that we want but couldn't because
        // they may have been in a previous serialized object
        public void ReCreate()
        {
            if (this._createdOn == DateTime.Parse("1/1/0001 00:00:00"))
                _createdOn = System.DateTime.Now;
        }

        // For Display
        public override string ToString()
        {
            return _name;
        }
	}

	[ Serializable ]
	public class LabelList : List<Label>
	{
		public LabelList() : base() {}
	}
}
