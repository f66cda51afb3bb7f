/*
 * Collects machine details through WMI, namely the MAC address, IP address, disk serial number and
 * network settings; it also computes MD5 hashes of files and checks the public key token of the
 * running assembly. The methods share no state, and each one builds its own WMI query, so they can
 * be called in any order. A lookup that finds nothing returns an empty string rather than null.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Reflection;
using System.Management;

namespace CyteBex
{
    /// <summary>
    /// Clalss that includes IPInformtion
    /// </summary>
    internal sealed class IPInformation
    {
        /// <summary>
        /// Stays true unless GetIPInformation finds no usable IP address.
        /// </summary>
        public bool Found = true;
        /// <summary>
        /// Fields start empty so that GetIPInformation can use a zero length to mean not yet
        /// filled.
        /// </summary>
        public string IPAddress = string.Empty;
        public string DNS = string.Empty;
        public string SubnetMask = string.Empty;
        public string MACAddress = string.Empty;
        public string DHCPServer = string.Empty;
        public string IPGateway = string.Empty;
    }




    /// <summary>
    /// Class used by to check IP, HD and MAC Settings
    /// </summary>
    internal sealed class SecurityCheck
    {
        /// <summary>
        /// Checks the public key token of the executing assembly
        /// </summary>
        /// <returns></returns>
        public bool Verify()
        {
            // GetExecutingAssembly returns the assembly holding this code, whoever calls it.
            Assembly asm = Assembly.GetExecutingAssembly();
            AssemblyName an = asm.GetName();

            // BitConverter writes each byte as two upper-case hex digits joined by dashes, so the
            // exact-match comparison depends on that format; an unsigned assembly gives an empty
            // token and fails the match.
            string PKT = BitConverter.ToString(an.GetPublicKeyToken());

            // this key matches the CyteBex assembly
            if (PKT != "95-F8-C4-4A-AE-C3-BF-D6")
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// Converts a Hash to a string
        /// </summary>
        /// <param name="hash"></param>
        /// <returns></returns>
        public string HashToString(byte[] hash)
        {
            string retVal = string.Empty;

            for (int ii = 0; ii < hash.Length; ii++)
            {
                // Each byte becomes lower-case hex padded to two digits, e.g. 10 gives "a" and
                // then "0a", so a 16-byte MD5 hash becomes 32 characters.
                retVal += Convert.ToString(hash[ii], 16).PadLeft(2, '0');
            }

            return retVal;
        }


        /// <summary>
        /// Will return a hash for a file
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public byte[] GetFileHash(string file)
        {
            // Throws if the file is missing or cannot be read.
            FileStream fs = File.OpenRead(file);

            HashAlgorithm MD5 = new MD5CryptoServiceProvider();

            byte[] hash = MD5.ComputeHash(fs);

            fs.Close();

            return hash;
        }

        /// <summary>
        /// Determines the first MAC Number
        /// </summary>
        /// <returns></returns>
        public string GetFirstMac()
        {

            string firstMAC = string.Empty;

            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");

            ManagementObjectCollection moc = mc.GetInstances();

            foreach (ManagementObject mo in moc)
            {
                // Only adapters with IP enabled count; others leave firstMAC empty and the loop
                // moves on.
                if ((bool)mo["IPEnabled"])
                    firstMAC = mo["MacAddress"].ToString();

                if (!string.IsNullOrEmpty(firstMAC))
                    break;
            }


            return firstMAC;
        }

        /// <summary>
        /// Determines the first IP Number
        /// </summary>
        /// <returns></returns>
        public string GetFirstIP()
        {
            string ipAddress = string.Empty;

            ManagementClass mgmtClass = new ManagementClass("Win32_NetworkAdapterConfiguration");

            ManagementObjectCollection moc = mgmtClass.GetInstances();

            foreach (ManagementObject mo in moc)
            {
               if((bool)mo["IPEnabled"])
               {
                   string[] strIpAddresses = (string[])mo["IPAddress"];
                   if (strIpAddresses.Length > 0)
                   {
                       ipAddress = strIpAddresses[0];
                       // An all-zero address counts as none, so the search continues with the next
                       // adapter.
                       if (ipAddress == "0.0.0.0") ipAddress = string.Empty;
                   }
               }

               if (!string.IsNullOrEmpty(ipAddress)) break;
           }

            return ipAddress;
        }

        /// <summary>
        /// Returns the local hard drive serial number. 
        /// </summary>
        /// <returns>
        /// A string containing the hard drive serial number assigned by the
        /// system manufacturer.
        /// </returns>
        public string GetHardDriverSerial()
        {
            string driveSerial = string.Empty;

            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");

            foreach (ManagementObject queryObj in searcher.Get())
            {
                string ds = string.Empty;

                // The first medium with any SerialNumber value wins, even if that value is empty.
                if (queryObj["SerialNumber"] != null) 
                {
                    ds = queryObj["SerialNumber"].ToString();

                    // Spaces become zeros, e.g. " AB 12" gives "0AB012", which keeps the string
                    // the same length.
                    ds = ds.Replace(' ', '0');

                    driveSerial = ds;
                   
                    break;
                }
            }

            return driveSerial;
        }

        /// <summary>
        /// Visits every IP-enabled adapter without stopping. For DNS domain, MAC address and DHCP
        /// server, the last adapter that has a value wins. For subnet, IP address and gateway, the
        /// first non-zero value is kept, because a zero value is cleared and a later adapter can
        /// then fill it.
        /// </summary>
        public IPInformation GetIPInformation()
        {
            IPInformation ip = new IPInformation();

            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");

            ManagementObjectCollection moc = mc.GetInstances();

            foreach (ManagementObject mo in moc)
            {
                if ((bool)mo["IPEnabled"])
                {

                    if (mo["DNSDomain"] != null)
                        ip.DNS = (string)mo["DNSDomain"];

                    if (mo["MACAddress"] != null)
                        ip.MACAddress = (string)mo["MACAddress"];

                    if (mo["DHCPServer"] != null)
                        ip.DHCPServer = (string)mo["DHCPServer"];

                    if (mo["IPSubnet"] != null)
                    {
                        string[] ipSubnets = (string[])mo["IPSubnet"];
                        if (ipSubnets.Length > 0)
                        {
                            if (ip.SubnetMask.Length == 0) ip.SubnetMask = ipSubnets[0];
                            if (ip.SubnetMask == "0.0.0.0") ip.SubnetMask = string.Empty;
                        }
                    }

                    if (mo["IPAddress"] != null)
                    {
                        string[] strIpAddresses = (string[])mo["IPAddress"];
                        if (strIpAddresses.Length > 0)
                        {
                            if (ip.IPAddress.Length == 0) ip.IPAddress = strIpAddresses[0];
                            if (ip.IPAddress == "0.0.0.0") ip.IPAddress = string.Empty;
                        }
                    }

                    if (mo["DefaultIPGateway"] != null)
                    {
                        string[] gateways = (string[])mo["DefaultIPGateway"];
                        if (gateways.Length > 0)
                        {
                            if (ip.IPGateway.Length == 0) ip.IPGateway = gateways[0];
                            if (ip.IPGateway == "0.0.0.0") ip.IPGateway = string.Empty;
                        }
                    }
                }
            }

            // Found is cleared only when no adapter gave a usable IP address, whatever else was
            // filled in.
            if (ip.IPAddress.Length==0)
            {
                ip.Found = false;
            }

            return ip;
        }
    }
}
