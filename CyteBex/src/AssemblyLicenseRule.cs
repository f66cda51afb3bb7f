/*
 * Ties a license to one assembly by checking the licensed type's assembly against a stored full
 * name, an exact four-part version and a SHA1 hash of the assembly file on disk. Each check has
 * its own flag. Passed runs the name, version and hash checks in that order and returns at the
 * first mismatch, so the file is read only when the cheaper checks succeed. RuleString summarises
 * the enabled values, and GetView supplies the editor form.
 */
using System;
using System.IO ;
using System.Security.Cryptography ;

namespace CyteBex
{
	/// <summary>
	/// An assembly based license.
	/// </summary>
	[Serializable]
	public class AssemblyLicenseRule : ILicenseRule
	{
		/// <summary>
		/// Must hold the text produced by BitConverter.ToString, which is uppercase hex pairs
		/// joined by hyphens such as "0A-FF-...". CheckHash compares with exact, case-sensitive
		/// string equality.
		/// </summary>
		private string _hash ;

		public bool AssemblyNameEnabled
		{
			get{ return _assemblyNameEnabled ; }
			set{ _assemblyNameEnabled = value ; }
		}

		/// <summary>
		/// The assemblies name that this license works for.
		/// </summary>
		public string AssemblyName
		{
			get{ return _assemblyName ; }
			set{ _assemblyName = value ; }
		}


		public bool VersionEnabled
		{
			get{ return _versionEnabled ; }
			set{ _versionEnabled = value ; }
		}

		/// <summary>
		/// The build number of this assembly.
		/// </summary>
		public int Build
		{
			get{ return _build ; }
			set{ _build = value ; }
		}

		/// <summary>
		/// The major version of this assembly.
		/// </summary>
		public int Major
		{
			get{ return _major ; }
			set{ _major = value ; }
		}

		/// <summary>
		/// The minor version of this assembly.
		/// </summary>
		public int Minor
		{
			get{ return _minor ; }
			set{ _minor = value ; }
		}

		/// <summary>
		/// The revision for this assembly.
		/// </summary>
		public int Revision
		{
			get{ return _revision ; }
			set{ _revision = value ; }
		}


		public bool HashEnabled
		{
			get{ return _hashEnabled ; }
			set{ _hashEnabled = value ; }
		}

		/// <summary>
		/// The hash for this assembly.
		/// </summary>
		public string Hash
		{
			get{ return _hash ; }
			set{ _hash = value ; }
		}

		//Variables of the Rule
		private Guid _id = Guid.NewGuid() ;
		private bool _enabled = true;
		private bool _assemblyNameEnabled = true ;
		private string _assemblyName = String.Empty ;
		private bool _versionEnabled = true ;
		private int _build = 0 ;
		private int _major = 0 ;
		private int _minor = 0 ;
		private int _revision = 0 ;
		private bool _hashEnabled = true ;

		public void Set( SetType type , object data )
		{
		}

		private bool CheckHash( Type licensedType )
		{
			// hash the licensedType assembly using SHA1
			string path = licensedType.Assembly.Location ;
			SHA1CryptoServiceProvider sha = new SHA1CryptoServiceProvider() ;
			// The stream is closed in the finally block, so the file handle is released even when
			// hashing throws. Any exception from opening or reading the file is not caught here
			// and leaves Passed.
			FileStream file = File.OpenRead( path ) ;
			byte[] hash ;
			try
			{
				hash = sha.ComputeHash( file ) ;
			}
			finally
			{
				file.Close() ;
			}

			//make the hash a readable string
			string hashString = BitConverter.ToString( hash ) ;

			// A SHA1 digest is 20 bytes, so a matching stored hash is 59 characters long: 40 hex
			// digits and 19 hyphens.
			if ( hashString == _hash )
				return true ;
			else
				return false ;
		}

		private bool CheckVersion( Type licensedType )
		{
			Version version = licensedType.Assembly.GetName().Version ;
			if ( version.Major == _major &&
				version.Minor == _minor &&
				version.Revision == _revision &&
				version.Build == _build )
				return true ;
			else
				return false ;
		}

		/// <summary>
		/// As in the date rule, true in the result marks failure and false marks the single passing
		/// outcome.
		/// </summary>
		public LicenseCheckResult Passed( LicenseHeader header,
			Type licensedType )
		{
			// Because FullName embeds the version, an enabled name check also fails on a version
			// change, even when the separate version check is off.
			if ( _assemblyNameEnabled )
			{
				//Make sure that this license is for the correct assembly.
				if ( licensedType.Assembly.FullName != _assemblyName )
				{
					return new LicenseCheckResult(true , "The license is not valid for this assembly." , this.GetHashCode() , this ) ;
				}
			}

			if ( _versionEnabled )
			{
				//The license check may not pass if the assembly is the wrong version.
				if ( ! CheckVersion( licensedType ) )
					return new LicenseCheckResult(true , "The license is not valid for this version of the assembly." , this.GetHashCode() , this ) ;
			}

			if ( _hashEnabled )
			{
				//The license check may not pass if the assembly hash does not match the 
				//license files hash.
				if ( ! CheckHash( licensedType ) )
					return new LicenseCheckResult(true , "The assemblies hash value does not match the license." , this.GetHashCode() , this ) ;
			}

			return new LicenseCheckResult(false , "OK" , this.GetHashCode() , this ) ;
		}

		public bool Enabled
		{
			get{ return _enabled ; }
			set{ _enabled = value ; }
		}
			
		public void Enable( bool enabled )
		{
			_enabled =enabled ;
		}

		public bool Exclusive()
		{
			return true;
		}

		public string RuleString()
		{
			string str = String.Empty;

			if ( _assemblyNameEnabled )
			{
				str = str + _assemblyName + ", ";
			}

			if ( _hashEnabled )
			{
				str = str + _hash + ", ";
			}

			if ( _versionEnabled )
			{
				// Printed as major:minor:build:revision, the same order the Version class uses,
				// for example 1:2:3:4. This part carries no trailing separator.
				str = str + String.Format( "{0}:{1}:{2}:{3}" , _major , _minor , _build , _revision );
			}

			//Remove trailing comma and space.
			if ( str.Length >= 2 && str[str.Length-2] == ',' )
			{
				// A trailing ", " remains only when the version part is off. For example, name and
				// hash alone give "<name>, <hash>, ", which is trimmed to "<name>, <hash>"; the
				// hyphens inside the hash are not affected.
				str = str.Remove( str.Length - 2 , 2 );
			}

			return str ;
		}

		public string RuleName()
		{
			return "Assembly Rule";
		}

		public string GetId()
		{
			return _id.ToString();
		}

		public ILicenseRuleView GetView()
		{
			return new AssemblyRuleForm() ;
		}
	}
}
