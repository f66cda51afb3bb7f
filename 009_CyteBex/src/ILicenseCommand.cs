using System;
using System.Management;
using System.Xml.Serialization;

namespace CyteBex
{
    /// <summary>
    /// Identigfieer types 
    /// </summary>
    public enum IdentifierTypes
    {
        HardwareMACAddress,
        HardwareSerialNumber,
        IPAddress
    }

    public sealed class IdentifierLicenseRule : ILicenseRule
    {
        string _macAddress = System.String.Empty;
        string _ipAddress = System.String.Empty;
        string _hdSerial = System.String.Empty;


        bool _macEnabled = false;
        bool _ipEnabled = false;
        bool _hdEnabled = false;

        bool _captureHD = false;
        bool _captureMAC =false ;
        bool _captureIP  =false ;

        /// <summary>
        /// verfication metho
        /// </summary>
        /// <returns></returns>
        public bool Verify()
        {


            bool retVal = true;
            
            if(MACAddressEnabled && retVal)
            {
                if (MACAddress != GetFirstMAC()) retVal = false;
            }

            if(IPAddressEnabled && retVal)
            {
                if (IPAddress != GetFirstIP()) retVal = false;
            }

            if(HDSerialEnabled && retVal)
            {
                if(HDSerial != GetDriveSerial()) retVal = false;
            }   

            return retVal;
        }


        #region ILicenseRule Members

        /// <summary>
        /// ASCII data
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string capString = " ";

            if (CaptureMAC)
            {
                MACAddress = GetFirstMAC();
                capString += "MAC," + MACAddress + " ";
            }
            if (CaptureIP)
            {
                IPAddress = GetFirstIP();
                capString += "IP," + IPAddress + " ";
            }
            if (CaptureHD)
            {
                HDSerial = GetDriveSerial();
                capString += "HD," + HDSerial + " ";
            }

            string retVal = capString;


            if (MACAddressEnabled) retVal += ("MAC," + MACAddress + " ");
            if (IPAddressEnabled) retVal += ("IP," + IPAddress + " ");
            if (HDSerialEnabled) retVal += ("HD," + HDSerial + " ");

            return retVal;
        }

        public bool MACAddressEnabled
        {
            get
            {
                return _macEnabled;
            }
            set
            {
                _macEnabled = value;
            }
        }

        public bool IPAddressEnabled
        {
            get
            {
                return _ipEnabled;
            }
            set
            {
                _ipEnabled = value;
            }
        }

        public bool HDSerialEnabled
        {
            get
            {
                return _hdEnabled;
            }
            set
            {
                _hdEnabled = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return _hdEnabled || _ipEnabled || _macEnabled;
            }
            set
            {
                bool state = value;

                _hdEnabled = state;
                _ipEnabled = state;
                _macEnabled = state;
            }
        }

        public bool CaptureHD
        {
            get
            {
                return _captureHD;
            }
            set
            {
                _captureHD = value;
            }
        }

        public bool CaptureMAC
        {
            get
            {
                return _captureMAC;
            }
            set
            {
                _captureMAC = value;
            }
        }

        public bool CaptureIP
        {
            get
            {
                return _captureIP;
            }
            set
            {
                _captureIP = value;
            }

        }

        #endregion

        /// <summary>
        /// properety
        /// </summary>
        public string MACAddress
        {
            get
            {
                return _macAddress;
            }
            set
            {
                _macAddress = value;
            }
        }

        public string IPAddress
        {
            get
            {
                return _ipAddress;
            }
            set
            {
                _ipAddress = value;
            }
        }

        public string HDSerial
        {
            get
            {
                return _hdSerial;
            }
            set
            {
                _hdSerial = value;
            }
        }


        /// <summary>
        /// Ctor
        /// </summary>
        public IdentifierLicenseRule()
        {
        }

        private string GetDriveSerial()
        {
            SecurityCheck sc = new SecurityCheck();
            return sc.GetHardDriverSerial();
        }

        private string GetFirstIP()
        {
            SecurityCheck sc = new SecurityCheck();
            return sc.GetFirstIP();
        }

        private string GetFirstMAC()
        {
            SecurityCheck sc = new SecurityCheck();
            return sc.GetFirstMac();
        }

     }
}
