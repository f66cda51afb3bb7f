/*
 * Checks and maintains a license held as a rule collection whose slot 0 is the LicenseHeader and
 * whose later slots are rules and data entries. TSLicenseObject starts from a stub collection,
 * which LoadLicense can replace with one read through TSLicenseManager. CheckValidity stamps an
 * unstamped header, or matches a stamped one against this machine's first MAC address. CheckRules
 * then runs each rule and records the deciding LicenseCheckResult. Stamping and SaveLicense both
 * write the whole collection back through the manager.
 */
namespace CyteBex
{
	using System;
	using System.Collections;
	using System.Security;
	using System.Security.Policy;

 
	public sealed class TSLicenseObject
	{
		LicenseCheckResult _checkResult;
		private Type _licensedType;
		private ILicenseMediator _licenseProvider;
		private ILicenseKeyMediator _keyProvider;
		private TSLicenseManager _manager;
		private LicenseRuleCollection _rules;

		/// <summary>
		/// The key mediator is attached to the license provider before the manager is built from
		/// both.
		/// </summary>
		public TSLicenseObject(ILicenseMediator licenseProvider, ILicenseKeyMediator keyProvider, Type licensedType)
		{
			_licensedType = licensedType;
			_keyProvider = keyProvider;
			_licenseProvider = licenseProvider;
			_licenseProvider.KeyMediator = _keyProvider;
			_manager = new TSLicenseManager(_licenseProvider, _keyProvider);
			_rules = new LicenseRuleCollection();
			_rules.BuildStub();
		}

		internal void Stamp()
		{
			Stamp(Guid.NewGuid());
		}

		internal void Stamp(Guid stampId)
		{
			// Any StampException is rethrown as a new one carrying only the message, which
			// CheckValidity turns into StampExpired.
			if(Header != null)
			{
				try
				{
					Header.StampLicense(stampId);
					SaveLicense();
				}
				catch(StampException se)
				{
					throw new StampException(se.Message);
				}
			}
		}

		internal SortedList GetData()
		{
			SortedList sl = new SortedList();
			ILicenseData ld;
			// Index 0 holds the header, so every loop over entries starts at 1.
			for(int i = 1; i < _rules.Count; i++)
			{
				if(_rules[i] != null && _rules[i] is ILicenseData)
				{
					ld = (ILicenseData)(_rules[i]);
					// SortedList.Add throws on a duplicate key, so two data entries with the same
					// id make this call fail.
					sl.Add(ld.GetId(), ld);
				}
			}
			return sl;
		}

		internal void SetData(SetType type)
		{
			ILicenseRule lr;
			for(int i = 1; i < _rules.Count; i++)
			{
				if(_rules[i] != null && _rules[i] is ILicenseRule)
				{
					lr = (ILicenseRule)_rules[i];
					lr.Set(type, this);
				}
			}
		}

		internal LicenseErrorType CheckRules()
		{
			// A collection holding only the header has no rules to fail.
			if(_rules.Count == 1 && _rules[0] is LicenseHeader)
				return LicenseErrorType.Good;
			ArrayList exclusiveFailed = new ArrayList();
			ArrayList inclusiveFailed = new ArrayList();

			for(int i = 1; i < _rules.Count; i++)
			{
				if(_rules[i] != null && _rules[i] is ILicenseRule)
				{
					ILicenseRule rb = (ILicenseRule)(_rules[i]);
					LicenseCheckResult lcr = rb.Passed(Header, _licensedType);
					// A rule that returns null counts as passed and joins neither list.
					if(lcr!=null)
					{
						if(rb.Exclusive())
							exclusiveFailed.Add(lcr);
						else
							inclusiveFailed.Add(lcr);
					}
				}
			}


			bool outcome = false;

			if(inclusiveFailed.Count == 0) outcome = true;
			// The inclusive group passes if it is empty or if any result in it is not Failed; for
			// example, results Failed and not-Failed give true.
			for(int i = 0; i < inclusiveFailed.Count; i++)
			{
				LicenseCheckResult lcr = (LicenseCheckResult)(inclusiveFailed[i]);
				_checkResult = lcr;
				if(!lcr.Failed)
				{
					outcome = true;
				}
			}
	
			bool outcome2 = true;
			// A single Failed exclusive result fails the whole check, and its result replaces any
			// inclusive one.
			for(int i = 0; (i < exclusiveFailed.Count); i++)
			{
				LicenseCheckResult lcr = (LicenseCheckResult)(exclusiveFailed[i]);
				if(lcr.Failed)
				{
					_checkResult = lcr;
					outcome2 = false;
				}
			}
	

			// _checkResult is not cleared at the start, so a result from an earlier call stays in
			// place when no rule reports one.
			if(_checkResult == null) _checkResult = new LicenseCheckResult(false, "OK", GetHashCode(), null);
			
			if(!outcome || !outcome2)
			{
				return LicenseErrorType.RuleFailed;
			}

			return LicenseErrorType.Good;
		}

		internal LicenseErrorType CheckValidity()
		{
			LicenseErrorType let = LicenseErrorType.Good;
			// An unstamped license is stamped on this first check instead of being rejected.
			if(!Stamped)
			{
				try
				{
					Stamp();
				}
				catch(StampException)
				{
					let = LicenseErrorType.StampExpired;
				}
			}
			else
			{
				// Stamped is true only when Header is not null, so Header is read here only with a
				// header. An Open header skips the machine check.
				if(!Header.Open)
				{
					if(!IsValidOnMachine())
					{
						let = LicenseErrorType.NotValid;
					}
				}
			}

			if(let != LicenseErrorType.Good) _checkResult = new LicenseCheckResult(true, "License validation failed.", GetHashCode(), null);
			return let;
		}




		internal bool Stamped
		{
			get
			{
				bool stamped = false;
				if(Header != null)
				{
					stamped = Header.Stamped;
				}
				return stamped;
			}
		}

		public LicenseCheckResult LastRuleCheckResult
		{
			get
			{
				return this._checkResult;
			}
		}


		private bool IsValidOnMachine()
		{
			bool valid = false;
			if(Stamped)
			{
				if(Header != null)
				{
					if(!Header.IgnoreMAC)
					{
						SecurityCheck sc = new SecurityCheck();
						string mac   = sc.GetFirstMac();
						// Only the first MAC address is compared with the stamped one, by ordinal
						// string comparison.
						if(mac.CompareTo(Header.Stamp.MACAddress)==0)
						{
							valid = true;
						}
					}
					else
					{
						valid = true;
					}
				}
			}
			return valid;
		}

		/// <summary>
		/// Clears stamp, history and usage fields and assigns a new ID, without saving; call
		/// SaveLicense to keep the change.
		/// </summary>
		public void InitializeLicense()
		{
			if(Header != null)
			{
				Header.Stamped = false;
				if(Header.Stamp.Hash != null)
					Header.Stamp.Hash.Initialize();
				Header.Stamp.MACAddress		= "";
				Header.Stamp.StampDate      = DateTime.FromBinary(0);
				Header.Stamp.StampID		= Guid.Empty;
				Header.IPHistory.Clear();
				Header.MACHistory.Clear();
				Header.UserInfo.DNS         = "";
				Header.UserInfo.IPAddress   = "";
				Header.UserInfo.MACAddress  = "";
				Header.ProductUseageCount  = 0;
				Header.ProductLastAccessed = DateTime.FromBinary(0);
				Header.LicenseLastModified  = DateTime.FromBinary(0);
				Header.ID                   = Guid.NewGuid();
			}
		}

		public bool SaveLicense()
		{
			if(Header != null) 
			{
				Header.LicenseLastModified   = DateTime.Now;
				Header.TouchLicense();
			}
			return _manager.SaveLicenseFile(_rules);
		}

		public string CreateKeyFile()
		{
			return _manager.CreateKeyFile().ToString();
		}

		public string KeyIDString
		{
			get
			{
				return _manager.GetKeyIDString();
			}
		}

		/// <summary>
		/// FileMode.Create overwrites any existing file; the writer is closed before its stream.
		/// </summary>
		public void GenerateKeyIDFile(string fileName)
		{
			System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
			System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
			try
			{
				sw.WriteLine(KeyIDString);
			}
			finally
			{
				sw.Close();
				fs.Close();
			}

		}


		public bool LoadLicense()
		{
			bool outcome = false;
			// If the file cannot be opened, the current rules are kept and false is returned.
			if(_licenseProvider.Available())
			{
				LicenseRuleCollection tmpRules = _manager.OpenLicenseFile();
				if(tmpRules != null)
				{
					if(_rules != null)
						_rules = null;
					_rules = tmpRules;
					outcome = true;
				}
			}
			else
			{
				// With no provider available, a fresh stub replaces the rules and the call still
				// returns true.
				LicenseRuleCollection tmpRules = new LicenseRuleCollection();
				tmpRules.BuildStub();
				if(_rules != null)
					_rules = null;
				_rules = tmpRules;
				outcome = true;
			}
			return outcome;
		}

		public LicenseRuleCollection Rules
		{
			get
			{
				return _rules;
			}
		}

		/// <summary>
		/// Throws InvalidCastException if slot 0 holds anything other than a LicenseHeader.
		/// </summary>
		public LicenseHeader Header
		{
			get
			{
				LicenseHeader lh = null;
				if(_rules[0]!=null)
				{
					lh = (LicenseHeader)(_rules[0]);
				}
				return lh;
			}
		}


		internal string OwnerName
		{
			set
			{
				if(Header != null)
					Header.OwnerName = value;
			}
		}

		internal string Email
		{
			set
			{
				if(Header != null)
					Header.Email = value;
			}
		}


		internal void ProcessLicenseData(SetType type)
		{
			ILicenseData ld;
			for(int i	= 1; i < _rules.Count; i++)
			{
				if(_rules[i] != null && _rules[i] is ILicenseData)
				{
					ld = (ILicenseData)(_rules[i]);
					ld.ProcessData(type);
				}
			}
		}

	}

}
