using System;
using System.Collections.Generic;

namespace ProjectLib 
{
	[ Serializable ] 
	public class Note : ProjectObject, IReportable
	{
		
		private Guid _projectId;
		private string _name = null;
		private string _description = null;

		public Note() : base() {}
		#region Properties
		// Name of the note
		public string Name 
		{
			get 
			{ 
				//If the note name is empty, we set it to an 
				//empty string and return it to the calling method
				if(null == _name)
					_name = "";
				return _name; 
			}
			set 
			{
				_name = value;
				touch();
			}
		}
		
		// Description of the note
		public string Description 
		{
			get 
			{ 
				//If the note description is empty, we set it to an 
				//empty string and return it to the calling method
				if(null == _description)
					_description = "";
				return _description; 
			}
			set 
			{
				_description = value;
				touch();
			}
		}

		// Id of the Project this note belongs to
		public Guid ProjectId 
		{
			get { return _projectId; }
			set 
			{
				_projectId = value;
				touch();
			}
		}
		#endregion

		public override string ToString()
		{
			// Generate a short version of the description
			// to use as the client version string
			string preview;
			if(this.Description.Length > 80)
				preview = this.Description.Substring(0, 80) + "...";
			else
				preview = this.Description;

			preview = preview.Replace('\r', ' ');
			preview = preview.Replace('\n', ' ');
			
			return CreatedOn.ToShortDateString() + " - " + preview;
		}

        public List<ReportData> ReportData()
        {
            ReportData data;
            List<ReportData> reportList = new List<ReportData>();
            data = new ReportData("Description", "Description", this.Description);
            reportList.Add(data);

            return reportList;
        }
	}
}
