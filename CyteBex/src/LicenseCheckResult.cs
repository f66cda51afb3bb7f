/*
 * Carries the outcome of one rule check. Failed is true when the rule rejects use, Message holds
 * "OK" or the reason, and Id is the value the rule passes in, which is its own hash code in both
 * rules here.
 */
using System.Xml.Serialization;

namespace CyteBex
{
	public sealed class LicenseCheckResult
	{
                public LicenseCheckResult(bool failed, string message, int id, ILicenseRule rule)
                {
                        _failed = failed;
                        _message = message;
                        _id = id;
                        _rule = rule;
                }

                public bool Failed
                {
                        get { return _failed; }
                }

                public string Message
                {
                        get { return _message; }
                }

                public int Id
                {
                        get { return _id; }
                }

                public ILicenseRule Rule
                {
                        get { return _rule; }
                        // Rule is the only member that can change after construction.
                        set { _rule = value; }
                }

                private bool _failed;
                private string _message;
                private int _id;
                private ILicenseRule _rule;
	}
}
