/*
 * Decides whether a license can be used right now by comparing the current local time against an
 * expiration date, an activation date, and a day limit counted from the header's stamp date. Each
 * check has its own on/off flag, and a master flag covers the whole rule. Passed runs the enabled
 * checks in a fixed order and returns at the first failure. DaysLeft and RuleString read the same
 * fields to report the remaining days and a one-line summary, and GetView hands out the editor
 * form.
 */
using System;

namespace CyteBex
{
	/// <summary>
	/// Date based license.
	/// </summary>
	[Serializable]
	public class DateLicenseRule : ILicenseRule
	{
		/// <summary>
		/// Created once per new instance; GetId returns its string form, so two rules built
		/// separately never share an id.
		/// </summary>
		private Guid _id = Guid.NewGuid() ;

		private bool _enabled = true ;
		
		/// <summary>
		/// The date this license will expire.
		/// </summary>
		private DateTime _expirationDate = DateTime.Now ;

		/// <summary>
		/// Is the expiration checked for this license.
		/// </summary>
		private bool _expirationDateEnabled = true ;

		/// <summary>
		/// The date this license will be active.
		/// </summary>
		private DateTime _activationDate = DateTime.Now ;

		/// <summary>
		/// Is the activation date checked for this license.
		/// </summary>
		private bool _activationDateEnabled = true ;

		/// <summary>
		/// The number of days that the license will be good.
		/// </summary>
		private int _days = 0 ;

		/// <summary>
		/// Is the days field checked for this license.
		/// </summary>
		private bool _daysEnabled = true ;


		/// <summary>
		/// Every failing return passes true as the first argument, and the single passing return
		/// passes false, so true marks failure. Expiration is tested before activation and days, so
		/// a license that is both expired and past its day limit reports only the expiry.
		/// </summary>
		public LicenseCheckResult Passed( LicenseHeader header,
    		Type licensedType )
		{
            //Check this rule only if its enabled
			if ( _enabled )
			{
				if ( _expirationDateEnabled )
                {
					//Check that the license has not expired.
					if ( DateTime.Now > _expirationDate )
                    {
						return new LicenseCheckResult(true, "License has expired." , this.GetHashCode() , this );
					}
 				}

				if ( _activationDateEnabled )
				{
					//Check that the license is active. 
					if ( _activationDate > DateTime.Now )
                    {
						return new LicenseCheckResult( true,
							String.Format( "License has not activated yet.  Will activate on {0}" , _activationDate.ToShortDateString() ),
							this.GetHashCode(),
							this );
					}
				}

				if ( _daysEnabled )
				{
					//Check the number of days that have elapsed since the header was 
					//stamped to see if this license is still valid.
					TimeSpan span = DateTime.Now.Subtract( header.Stamp.StampDate ) ;
					// span.Days counts whole elapsed days and drops the remainder. With _days 30,
					// a license stamped 30 days and 20 hours ago still passes; it fails once 31
					// full days have gone by.
					if ( span.Days > _days )
                    {
						return new LicenseCheckResult(true , "The number of days you can use this license has elapsed." , this.GetHashCode(), this );
					}
				}
			}

			// Also reached when the master flag is off, so a disabled rule always passes.
			return new LicenseCheckResult(false , "Rule passed.", this.GetHashCode() , this );
		}

		/// <summary>
		/// Compares calendar dates only, so the count drops at midnight rather than at the stamp's
		/// time of day. A license stamped yesterday at 23:00 and checked at 01:00 gives span.Days 1
		/// and returns _days - 1, while Passed still sees 0 elapsed days.
		/// </summary>
		public int DaysLeft( LicenseHeader header )
		{
			if ( header.Stamped )
			{
				//Determine how many days are left on this license. Only
				//stamped licenses can tell how many days are left.
				DateTime now = DateTime.Now.Date ;
				TimeSpan span = now.Subtract( header.Stamp.StampDate.Date ) ;
				// Goes negative once the day limit has been passed; an unstamped header gets the
				// full _days instead.
				return ( _days - span.Days ) ;
			}else
				return _days ;
		}

		public bool Enabled
		{
			get{ return _enabled ; }
			set{ _enabled = value ; }
		}
			
		public void Enable( bool enabled )
		{
			_enabled = enabled ;
		}
			
		public string RuleString()
		{
			string str = String.Empty;

			if ( _activationDateEnabled )
			{
				str = "Activation: " + _activationDate.ToShortDateString() + ", " ;
			}

			if ( _expirationDateEnabled )
			{
				str = str + "Expiration: " + _expirationDate.ToShortDateString() + ", " ;
			}

			if ( _daysEnabled )
			{
				str = str + "Days: " + _days.ToString();
			}

			//Remove trailing comma and space.
			if ( str.Length >= 2 && str[str.Length-2] == ',' )
			{
				// The activation and expiration parts each end in ", " but the days part does not,
				// so a trailing separator is left only when days are off. Activation alone gives
				// "Activation: <date>, ", which is trimmed to "Activation: <date>". With every
				// part off, the string stays empty.
				str = str.Remove( str.Length - 2 , 2 );
			}

			// The prefix is added after trimming, so a disabled rule with every part off yields
			// "Disabled: ".
			if ( ! _enabled )
				str = "Disabled: " + str ;

			return str ;
		}

		public ILicenseRuleView GetView()
		{
			return new RuleDateTimeForm() ;
		}

		public string RuleName()
		{
			return "Date and Days Rule";
		}
			
		public void Set( SetType type , object data )
		{
		}

		public string GetId()
		{
			return _id.ToString();
		}

		public bool Exclusive()
		{
			return true;
		}

		public DateTime Expiration
		{
			get{ return _expirationDate ; }
			set{ _expirationDate = value ; }
		}

		public bool ExpirationEnabled
		{
			get{ return _expirationDateEnabled ; }
			set{ _expirationDateEnabled = value ; }
		}

		public DateTime Activation
		{
			get{ return _activationDate ; }
			set{ _activationDate = value ; }
		}

		public bool ActivationEnabled
		{
			get{ return _activationDateEnabled ; }
			set{ _activationDateEnabled = value ; }
		}

		public int Days
		{
			get{ return _days ; }
			set{ _days = value ; }
		}

		public bool DaysEnabled
		{
			get{ return _daysEnabled ; }
			set{ _daysEnabled = value ; }
		}
	}
}
