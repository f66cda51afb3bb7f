/*
 * Holds the stamp record, the user's network details and the state flags of a license header. The
 * constructor opens a stamping window that closes fifteen days after construction, measured in
 * local time. StampLicense then stamps the header once, recording the time and the first MAC
 * address, but only while that window is open. MarkHistory records the current IP and MAC address
 * and appends each new value to its history list.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CyteBex
{
	//Holds information about the stamp including firstmac, date, and pointer to staming object instance.
	[Serializable()]  
	public struct StampStruct 
	{
		/// <summary>
		/// Guid.Empty when the license was stamped through the parameterless StampLicense.
		/// </summary>
		public System.Guid StampID;		
		public System.DateTime StampDate;
		public string MACAddress;
		public byte[] Hash;
	}

	[Serializable()]
	public struct UserInfoStruct
	{
		public string IPAddress;
		public string MACAddress;
		public string DNS;
	}

	[Serializable()]  
	public sealed partial class LicenseHeader
	{
		//licensing information
		[XmlAttribute] public System.Guid ID ;
		public StampStruct Stamp;
		public UserInfoStruct UserInfo;

		public string OwnerName = string.Empty;
		public string Email = string.Empty;
		public string Address = string.Empty;
		public string Phone = string.Empty;

		/// <summary>
		/// Once true, StampLicense returns without doing anything.
		/// </summary>
		private bool _stamped;
		private bool _open;
		private bool _ignoreMAC;
		public string LicenseText = string.Empty;
	
		public DateTime LicensePurchased;
		public DateTime PreStampExpiration;
		public DateTime LicenseLastModified;
		public DateTime LicenseAccessed;
		public DateTime ProductLastAccessed;
		public int ProductUseageCount;

		/// <summary>
		/// Address strings, each kept once, in the order first seen by MarkHistory.
		/// </summary>
		public ArrayList IPHistory;
		public ArrayList MACHistory;

		public bool Stamped
		{
			get { return _stamped;}
			set { _stamped = value; }
		}
		public bool Open
		{
			get { return _open; }
			set { _open = value; }
		}

		public bool IgnoreMAC
		{ 
			get{return _ignoreMAC;}
			set{_ignoreMAC = value;}
		}

		public LicenseHeader()
		{			
			LicenseCreated = DateTime.UtcNow;
			PreStampExpiration = DateTime.Now;
			// Sets a 15-day window: a header built at 10:00 local time on day 1 can be stamped
			// until just before 10:00 on day 16.
			TimeSpan addTime = new TimeSpan(15,0,0,0);
			PreStampExpiration = PreStampExpiration.Add(addTime);
			ID = System.Guid.NewGuid();
			IPHistory = new ArrayList();
			MACHistory = new ArrayList();
		}
	
		//placing a stamp and timestamp on this
		internal void StampLicense()
		{
			StampLicense( Guid.Empty );
		}


		internal void StampLicense( Guid stampId )
		{
			// A header that is already stamped is left alone and raises no error, even after the
			// deadline has passed.
			if (!Stamped)
			{
				// The deadline must be strictly later than the current time; if it equals the
				// current time, the else branch throws.
				if ( PreStampExpiration.CompareTo(System.DateTime.Now) > 0 )
				{
					SecurityCheck SC = new SecurityCheck();
					Stamp.StampID = stampId;
					Stamp.StampDate = System.DateTime.Now;
					Stamp.MACAddress = SC.GetFirstMac();
					Stamped = true;

					// put stamping into effect
					LicenseLastModified = System.DateTime.Now;
					LicenseAccessed = System.DateTime.Now;
				}
				else
				{
					throw new CyteBex.StampException("Preusage Stamp Expiration has elapsed.  The license cannot be used.");
				}
			}
		}

		internal void TouchLicense()
		{
			LicenseAccessed = System.DateTime.Now;
		}

		internal void MarkHistory()
		{
			//User Information
			SecurityCheck security = new SecurityCheck();
			IPInformation info = security.GetIPInformation();

			UserInfo.IPAddress = info.IPAddress;
			UserInfo.MACAddress= info.MACAddress;
			UserInfo.DNS = info.DNS;
				 
			// The lists are public fields and could have been set to null, so they are recreated
			// before use.
			if ( IPHistory == null )
				IPHistory = new ArrayList();
			if ( MACHistory == null )
				MACHistory = new ArrayList();

			// Contains compares string values, so an address that repeats is not added a second
			// time.
			if( IPHistory.Contains( info.IPAddress ) == false )
				IPHistory.Add(info.IPAddress);
			if( MACHistory.Contains( info.MACAddress ) == false )
				MACHistory.Add(info.MACAddress);
		}
	}
}
