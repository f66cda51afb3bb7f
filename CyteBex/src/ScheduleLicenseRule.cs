/*
 * Limits use to a daily time window on chosen weekdays. Passed compares the current local time of
 * day with the time parts of Start and End, then looks up today in the Days flags. By default the
 * rule is enabled and exclusive, its window runs from 08:00 to 17:00 and no days are selected, so
 * every check fails until days are chosen.
 */
using System;
using System.Xml.Serialization;
using System.Globalization;
namespace CyteBex
{
	[Serializable]
	public class ScheduleLicenseRule : ILicenseRule
	{
		private DateTime _start;
		private DateTime _end;
		private Guid _id = Guid.NewGuid();
		private bool _enabled = true;
		private bool _exclusive = true;
		/// <summary>
		/// Display labels indexed Monday=0 to Sunday=6, the same order as _days.
		/// </summary>
		private string[] weekDays = new string[]{"Mon","Tue","Wed","Thu","Fri","Sat","Sun"};
		private bool[] _days = new bool[7];

		/// <summary>
		/// The fixed en-US culture fixes the month/day order of these strings, and only the time of
		/// day is ever read from Start and End.
		/// </summary>
		public ScheduleLicenseRule()
		{
			IFormatProvider culture = new CultureInfo("en-US", true);

			_start = DateTime.Parse("1/1/1970 08:00:00", culture);
			_end = DateTime.Parse("1/1/1970 17:00:00", culture);
		}


		public bool Enabled
		{
			get{return _enabled;}
			set{_enabled = value;}
		}

		public DateTime Start
		{
			get{return _start;}
			set{_start = value;}
		}
		public DateTime End
		{
			get{return _end;}
			set{_end = value;}
		}

		public bool[] Days
		{
			get{return _days;}
			set{_days = value;}
		}

		#region ILicenseRule Members

		public void Set(SetType type, object data)
		{}

		public LicenseCheckResult Passed(LicenseHeader header, Type licensedType)
		{
			if(!_enabled)
				return new LicenseCheckResult(false, "OK", this.GetHashCode(), this);

			DateTime now = DateTime.Now;

			TimeSpan timeNow = now.TimeOfDay;
			TimeSpan timeStart = _start.TimeOfDay;
			TimeSpan timeEnd = _end.TimeOfDay;

			// Both bounds are exclusive: at exactly 08:00:00 or 17:00:00 the check fails with the
			// time-period message. The day is tested only inside the window.
			if((timeNow.CompareTo(timeStart) > 0) && (timeNow.CompareTo(timeEnd) < 0))
			{
				bool day = false;

				DayOfWeek dayOfWeek = now.DayOfWeek;

				// DayOfWeek numbers Sunday as 0, but _days puts Monday first, so Sunday maps to
				// index 6 and every other day to its number minus one.
				switch(dayOfWeek)
				{
					case DayOfWeek.Sunday:
					if(_days[6])
						day = true;
						break;
					case DayOfWeek.Monday:
						if(_days[0])
							day = true;
						break;
					case DayOfWeek.Tuesday:
						if(_days[1])
							day = true;
						break;

					case DayOfWeek.Wednesday:
						if(_days[2])
							day = true;
						break;

					case DayOfWeek.Thursday:
						if(_days[3])
							day = true;
						break;

					case DayOfWeek.Friday:
						if(_days[4])
							day = true;
						break;

					case DayOfWeek.Saturday:
						if(_days[5])
							day = true;
						break;
				}


				if(day)
				{
					return new LicenseCheckResult(false, "OK", this.GetHashCode(), this);
				}
				else
				{
					return new LicenseCheckResult(true, "This license does not allow access on this day.", this.GetHashCode(), this);
				}
			}
			else
			{
				return new LicenseCheckResult(true, "This license does not allow access during this time period.", this.GetHashCode(), this);
			}
		}

		public void Enable(bool enabled)
		{
			_enabled = enabled;
		}

		public void SetExclusive(bool exclusive)
		{
			_exclusive = exclusive;
		}

		public bool Exclusive()
		{
			return _exclusive;
		}


		public string RuleString()
		{
			string result = string.Empty;

			result = _start.ToShortTimeString() + " to " + _end.ToShortTimeString() + " on ";

			for(int i = 0; i < 7; i++)
			{
				if(_days[i])
				{
					result += weekDays[i] + ", ";
				}
			}
			
			// The string always ends with at least " on ", so the index is in range. The trim
			// removes only the trailing ", " left after a selected day.
			if(result[result.Length - 2] == ',')
			{
				result = result.Remove(result.Length - 2, 2);
			}

			if(!_enabled)
				result = "Disabled: " + result;

			return result;
		}

		public string RuleName()
		{
			return "Schedule Rule";
		}

		public string GetId()
		{
			return _id.ToString();
		}

		public ILicenseRuleView GetView()
		{
			return new RuleScheduleForm();
		}
		#endregion
	}
}
