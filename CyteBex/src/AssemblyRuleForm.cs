/*
 * Lets the user edit an AssemblyLicenseRule in a modal dialog. AddRule and EditRule both bind one
 * rule instance, copy its fields into the controls, and show the dialog. Only when the user closes
 * it with OK are the control values written back into that same instance, which is then returned.
 * Cancelling returns null and leaves the rule untouched. BindDataToView and BindViewToData both
 * read _rule, so a rule must be bound before either runs.
 */
using System;
using System.Windows.Forms;

namespace CyteBex
{
    /// <summary>
    /// Form used to adjust the AssemblyRule
    /// </summary>
    public partial class AssemblyRuleForm : Form, ILicenseRuleView
    {
        /// <summary>
        /// Rule being edited; null until AddRule or the Rule setter binds one.
        /// </summary>
        AssemblyLicenseRule _rule = null;

        /// <summary>
        /// property returns the rule to bind to the UI
        /// </summary>
        public ILicenseRule Rule
        {
            get
            {
                // While nothing is bound, each read returns a new default rule, which is why
                // AddRule stores the result in _rule before binding.
                if (_rule == null) return new AssemblyLicenseRule();
                else return _rule;
            }
            set
            {
                // A rule of any other type is ignored, so the previous binding and the controls
                // stay as they were.
                if (value is AssemblyLicenseRule)
                {
                    _rule = (AssemblyLicenseRule)value;
                    BindDataToView();
                }
            }
        }

        private void BindDataToView()
        {
            checkBoxEnabled.Checked = _rule.Enabled;
            checkBoxNameEnabled.Checked = _rule.AssemblyNameEnabled;
            textBoxAssemblyName.Text = _rule.AssemblyName;
            checkBoxVersionEnabled.Checked = _rule.VersionEnabled;
            // The four version fields must lie in 0..65535, the range set on these controls, or
            // assigning Value throws.
            numericMajor.Value = _rule.Major;
            numericMinor.Value = _rule.Minor;
            numericBuild.Value = _rule.Build;
            numericRevision.Value = _rule.Revision;
            checkBoxHashEnabled.Checked = _rule.HashEnabled;
            textBoxHash.Text = _rule.Hash;
        }

        private void BindViewToData()
        {
            _rule.Enabled = checkBoxEnabled.Checked;
            _rule.AssemblyNameEnabled = checkBoxNameEnabled.Checked;
            _rule.AssemblyName = textBoxAssemblyName.Text;
            _rule.VersionEnabled = checkBoxVersionEnabled.Checked;
            // The controls hold numbers no larger than 65535, so converting to int cannot
            // overflow.
            _rule.Major = Convert.ToInt32(numericMajor.Value);
            _rule.Minor = Convert.ToInt32(numericMinor.Value);
            _rule.Build = Convert.ToInt32(numericBuild.Value);
            _rule.Revision = Convert.ToInt32(numericRevision.Value);
            _rule.HashEnabled = checkBoxHashEnabled.Checked;
            _rule.Hash = textBoxHash.Text;
        }

        /// <summary>
        /// Asks the user for a new rule: null if cancelled
        /// </summary>
        /// <returns></returns>
        public ILicenseRule AddRule()
        {
            _rule = (AssemblyLicenseRule)Rule;

            BindDataToView();

            ILicenseRule retVal = null;

            // Both buttons carry a DialogResult, so either one closes the dialog; only OK copies
            // the controls back into the rule.
            if (ShowDialog() == DialogResult.OK)
            {
                BindViewToData();
                retVal = Rule;
            }

            return retVal;
        }

        /// <summary>
        /// Edit the rule: null for cancel or the updated rule
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        public ILicenseRule EditRule(ILicenseRule rule)
        {
            // The passed rule is edited in place, so on OK the returned object is the caller's own
            // instance.
            this.Rule = rule;
            ILicenseRule retVal = null;

            if (ShowDialog() == DialogResult.OK)
            {
                this.BindViewToData();
                retVal = Rule;
            }

            return retVal;
        }

        /// <summary>
        /// Default Ctor
        /// </summary>
        public AssemblyRuleForm()
        {
            InitializeComponent();
        }
    }
}
