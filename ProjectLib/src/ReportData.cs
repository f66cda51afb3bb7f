namespace ProjectLib
{
	/// <summary>
	/// One data point of an IReportable: its display title, the property it comes from and its value
	/// </summary>
	public class ReportData
	{
		private string _title;		///< Display title
		private string _property;	///< Name of the property
		private string _data;		///< The value as text

		public ReportData(string title, string property, string data)
		{
			_title = title;
			_property = property;
			_data = data;
		}

		public string Title
		{
			get { return _title; }
		}

		public string Property
		{
			get { return _property; }
		}

		public string Data
		{
			get { return _data; }
		}
	}
}
