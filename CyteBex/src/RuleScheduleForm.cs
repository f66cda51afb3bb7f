using System.Windows.Forms;

namespace CyteBex
{
    /// <summary>
    /// Form used to adjust the ScheduleRule
    /// </summary>
    public partial class RuleScheduleForm : Form, ILicenseRuleView
    {
        ScheduleLicenseRule _rule = null;

        /// <summary>
        /// property returns the rule to bind to the UI
        /// </summary>
        public ILicenseRule Rule
        {
            get
            {
                if (_rule == null) return new ScheduleLicenseRule();
                else return _rule;
            }
            set
            {
                if (value is ScheduleLicenseRule)
                {
                    _rule = (ScheduleLicenseRule)value;
                    BindDataToView();
                }
            }
        }

        private void BindDataToView()
        {
            checkBoxEnabled.Checked = _rule.Enabled;
            checkBoxExclusive.Checked = _rule.Exclusive();
            dateTimeStart.Value = _rule.Start;
            dateTimeEnd.Value = _rule.End;

            for (int i = 0; i < 7; i++)
            {
                checkedListBoxDays.SetItemChecked(i, _rule.Days[i]);
            }
        }

        private void BindViewToData()
        {
            _rule.Enabled = checkBoxEnabled.Checked;
            _rule.SetExclusive(checkBoxExclusive.Checked);
            _rule.Start = dateTimeStart.Value;
            _rule.End = dateTimeEnd.Value;

            for (int i = 0; i < 7; i++)
            {
                _rule.Days[i] = checkedListBoxDays.GetItemChecked(i);
            }
        }

        /// <summary>
        /// Asks the user for a new rule: null if cancelled
        /// </summary>
        /// <returns></returns>
        public ILicenseRule AddRule()
        {
            _rule = (ScheduleLicenseRule)Rule;

            BindDataToView();

            ILicenseRule retVal = null;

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
        public RuleScheduleForm()
        {
            InitializeComponent();
        }
    }
}
