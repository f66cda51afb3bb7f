/*
 * Checks that the running machine matches stored identifiers (a network-card address, an IP
 * address pattern and a disk serial), each switched on separately. Calling Set with
 * BeforeRuleCheck fills every identifier whose capture flag is set from the current machine, so a
 * rule can be set up by capturing values and later checked against them. Passed reads the current
 * machine's values through SecurityCheck and requires every enabled identifier to match.
 * RuleString summarises the enabled identifiers for display, and GetView supplies the editing
 * form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.Xml.Serialization;
namespace CyteBex
{
        [Serializable]
        public class IdentifierLicenseRule : ILicenseRule
        {

                /// <summary>
                /// Created once per instance and returned as text by GetId, so each rule object
                /// keeps its own identity.
                /// </summary>
                private Guid _id = Guid.NewGuid();
                /// <summary>
                /// Reference values compared in Passed; they stay empty until set directly or
                /// captured through Set.
                /// </summary>
                private string _macAddress = string.Empty;
                private string _ipAddress = string.Empty;
                private string _hdSerial = string.Empty;
                private bool _enabled = false;
                private bool _ipAddressEnabled = false;
                private bool _macAddressEnabled = false;
                private bool _hdSerialEnabled = false;
                /// <summary>
                /// One-shot capture requests: Set copies the current machine's value into the
                /// matching field and then clears the flag, so a later BeforeRuleCheck does not
                /// overwrite the captured value.
                /// </summary>
                private bool _captureMAC = false;
                private bool _captureHD = false;
                private bool _captureIP = false;

                public bool CaptureMAC
                {
                        get { return _captureMAC; }
                        set { _captureMAC = value; }
                }

                public bool CaptureIP
                {
                        get { return _captureIP; }
                        set { _captureIP = value; }
                }

                public bool CaptureHD
                {
                        get { return _captureHD; }
                        set { _captureHD = value; }
                }

                public string IPAddress
                {
                        get { return _ipAddress; }
                        set { _ipAddress = value; }
                }

                public string MACAddress
                {
                        get { return _macAddress; }
                        set { _macAddress = value; }
                }

                public string HDSerial
                {
                        get { return _hdSerial; }
                        set { _hdSerial = value; }
                }

                public bool IPAddressEnabled
                {
                        get { return _ipAddressEnabled; }
                        set { _ipAddressEnabled = value; }
                }

                public bool MACAddressEnabled
                {
                        get { return _macAddressEnabled; }
                        set { _macAddressEnabled = value; }
                }

                public bool HDSerialEnabled
                {
                        get { return _hdSerialEnabled; }
                        set { _hdSerialEnabled = value; }
                }

                public bool Enabled
                {
                        get { return _enabled; }
                        set { _enabled = value; }
                }

                #region ILicenseRule Members

                /// <summary>
                /// The first constructor argument of the result is the failed flag, so false with
                /// "OK" means the check passed. A disabled rule, or one with no identifier switched
                /// on, always passes without reading the machine.
                /// </summary>
                public LicenseCheckResult Passed(LicenseHeader header, Type licensedType)
                {
                        if (!_enabled)
                                return new LicenseCheckResult(false, "OK", this.GetHashCode(), this);

                        if (!_macAddressEnabled && !_ipAddressEnabled && !_hdSerialEnabled)
                        {
                                return new LicenseCheckResult(false, "OK", this.GetHashCode(), this);
                        }

                        // The machine is queried only after both guards are past, and the same
                        // SecurityCheck also supplies the disk serial below.
                        SecurityCheck sec = new SecurityCheck();
                        IPInformation info = sec.GetIPInformation();

                        bool macOk = false;
                        bool ipOk = false;
                        bool hdOk = false;

                        // An identifier that is not switched on counts as matched, so only enabled
                        // identifiers can fail the combined test at the end.
                        if (_macAddressEnabled)
                        {
                                if (info.MACAddress == _macAddress)
                                {
                                        macOk = true;
                                }
                        }
                        else
                        {
                                macOk = true;
                        }

                        if (_ipAddressEnabled)
                        {
                                // When the lookup reports no address, an enabled IP test fails at
                                // once and never reaches the parse step.
                                if (info.Found)
                                {
                                        // IPAddress.Parse throws FormatException if either the
                                        // reported or the stored address cannot be parsed, and
                                        // that exception leaves this method.
                                        System.Net.IPAddress ip = System.Net.IPAddress.Parse(info.IPAddress);
                                        System.Net.IPAddress ipReference = System.Net.IPAddress.Parse(_ipAddress);

                                        byte[] ipBytes = ip.GetAddressBytes();
                                        byte[] ipReferenceBytes = ipReference.GetAddressBytes();

                                        ipOk = true;
                                        for (int i = 0; i < 4; i++)
                                        {
                                                if (ipReferenceBytes[i] != 255)
                                                {
                                                        if (ipBytes[i] != ipReferenceBytes[i])
                                                        {
                                                                ipOk = false;
                                                                break;
                                                        }
                                                }
                                        }
                                }
                                else
                                {
                                        ipOk = false;
                                }
                        }
                        else
                        {
                                ipOk = true;
                        }

                        if (_hdSerialEnabled)
                        {
                                // The serial is read only when this test is enabled, and it must
                                // equal the stored value exactly.
                                string hd = sec.GetHardDriverSerial();

                                if (hd == _hdSerial)
                                {
                                        hdOk = true;
                                }
                        }
                        else
                        {
                                hdOk = true;
                        }

                        // All three flags must hold. Any mismatch gives one shared failure message
                        // that does not say which identifier differed.
                        if (macOk && ipOk && hdOk)
                        {
                                return new LicenseCheckResult(false, "OK", this.GetHashCode(), this);
                        }
                        return new LicenseCheckResult(true, "The computer or network in not valid.", this.GetHashCode(), this);
                }

                public void Enable(bool enabled)
                {
                        _enabled = enabled;
                }
                #endregion


                #region ILicenseRule Members

                /// <summary>
                /// Builds text such as "MAC: X, IP: Y" from the enabled identifiers in fixed MAC,
                /// IP, HD order. The trailing ", " after the last part is removed, the result is
                /// empty when nothing is enabled, and a disabled rule gets a "Disabled: " prefix.
                /// </summary>
                public string RuleString()
                {
                        string result = string.Empty;

                        if (_macAddressEnabled)
                                result += string.Format("MAC: {0}, ", _macAddress);

                        if (_ipAddressEnabled)
                                result += string.Format("IP: {0}, ", _ipAddress);

                        if (_hdSerialEnabled)
                                result += string.Format("HD: {0}, ", _hdSerial);

                        // The length guard keeps the index in range when no identifier is enabled
                        // and the string is empty.
                        if (result.Length > 1)
                        {
                                if (result[result.Length - 2] == ',')
                                {
                                        result = result.Remove(result.Length - 2, 2);
                                }
                        }

                        if (!_enabled)
                                result = "Disabled: " + result;

                        return result;
                }

                public string RuleName()
                {
                        return "Identifier Rule";
                }

                public ILicenseRuleView GetView()
                {
                        return new IdentifierRuleForm();
                }

                /// <summary>
                /// Only SetType.BeforeRuleCheck has any effect, and data is ignored. Each requested
                /// capture replaces the stored value with the current machine's first MAC, disk
                /// serial or first IP.
                /// </summary>
                public void Set(SetType type, object data)
                {
                        if (type == SetType.BeforeRuleCheck)
                        {
                                SecurityCheck sec = new SecurityCheck();

                                if (_captureMAC)
                                {
                                        _macAddress = sec.GetFirstMac();
                                        _captureMAC = false;
                                }

                                if (_captureHD)
                                {
                                        _hdSerial = sec.GetHardDriverSerial();
                                        _captureHD = false;
                                }

                                if (_captureIP)
                                {
                                        _ipAddress = sec.GetFirstIP();
                                        _captureIP = false;
                                }
                        }
                }

                public string GetId()
                {
                        return _id.ToString();
                }

                /// <summary>
                /// Always false for this rule, whereas ScheduleLicenseRule's value can be set.
                /// </summary>
                public bool Exclusive()
                {
                        return false;
                }
                #endregion
        }
}
