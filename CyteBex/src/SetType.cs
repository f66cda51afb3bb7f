/*
 * Declares the processing phases around a rule check and the license error kinds.
 */
namespace CyteBex{
	public enum SetType{BeforeRuleCheck, AfterRuleCheck}
		public enum LicenseErrorType{Good, StampExpired, NotValid, RuleFailed}

}
