/*
 * Enumerates the kinds of hardware or network value that can identify a machine.
 */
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
}
