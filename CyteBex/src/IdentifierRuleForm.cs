/*
 * Dialog for editing an IdentifierLicenseRule: the rule's values are copied into the controls, the
 * form is shown modally, and the controls are copied back into the same rule object only when the
 * user presses OK. AddRule starts from a new blank rule, while EditRule works on the rule passed
 * in.
 */
using System.Data;
using System.Windows.Forms;

namespace CyteBex
{
    /// <summary>
    /// Form used to adjust the IdentifierRule
    /// </summary>
    public partial class IdentifierRuleForm : Form, ILicenseRuleView 
    {
        IdentifierLicenseRule _rule = null;

        /// <summary>
        /// property returns the rule to bind to the UI
        /// </summary>
        public ILicenseRule Rule
        {
            // With no rule held, a new blank rule is returned but not stored, so every read
            // returns a different object until one is assigned.
            get
            {
                if (_rule == null) return new IdentifierLicenseRule();
                else return _rule;
            }
            // Values of any other rule type are ignored, so the previous rule and the controls
            // stay as they were.
            set
            {
                if (value is IdentifierLicenseRule)
                {
                    _rule = (IdentifierLicenseRule)value;
                    BindDataToView();
                }
            }
        }

        /// <summary>
        /// Needs _rule to be set; it is called only after the setter or AddRule has assigned it.
        /// </summary>
        private void BindDataToView()
        {
            textBoxMACAddress.Text = _rule.MACAddress;
            textBoxIPAddress.Text = _rule.IPAddress;
            textBoxHDSerial.Text = _rule.HDSerial;

            checkBoxMACEnabled.Checked = _rule.MACAddressEnabled;
            checkBoxIPEnabled.Checked = _rule.IPAddressEnabled;
            checkBoxHDEnabled.Checked = _rule.HDSerialEnabled;
            checkBoxEnabled.Checked = _rule.Enabled;

            checkBoxCaptureHD.Checked = _rule.CaptureHD;
            checkBoxCaptureMAC.Checked = _rule.CaptureMAC;
            checkBoxCaptureIP.Checked = _rule.CaptureIP;
        }

        /// <summary>
        /// Writes into the rule object itself, so the caller's rule is changed in place; on Cancel
        /// this is skipped and the rule is left unchanged.
        /// </summary>
        private void BindViewToData()
        {
            _rule.MACAddress = textBoxMACAddress.Text;
            _rule.IPAddress = textBoxIPAddress.Text;
            _rule.HDSerial = textBoxHDSerial.Text;
            
            _rule.MACAddressEnabled = checkBoxMACEnabled.Checked;
            _rule.IPAddressEnabled = checkBoxIPEnabled.Checked;
            _rule.HDSerialEnabled = checkBoxHDEnabled.Checked;
            _rule.Enabled = checkBoxEnabled.Checked;
            
            _rule.CaptureHD = checkBoxCaptureHD.Checked;
            _rule.CaptureIP = checkBoxCaptureIP.Checked ;
            _rule.CaptureMAC = checkBoxCaptureMAC.Checked ;
        }

        /// <summary>
        /// Implemetatij of the Add Method to add to the collectijon
        /// </summary>
        /// <returns></returns>
        public ILicenseRule AddRule()
        {
            // Clearing the field makes the Rule getter build a fresh blank rule, which is then
            // stored so binding and the return value refer to the same object.
            _rule = null;

            // this is the create one
            _rule = (IdentifierLicenseRule)Rule;

            BindDataToView();

            ILicenseRule retval = null;

            // buttonAccept has DialogResult OK, so only that button leads to the copy-back;
            // closing the form any other way returns null.
            if (this.ShowDialog() == DialogResult.OK)
            {
                BindViewToData();

                retval = Rule;
            }

            return retval;
        }

        /// <summary>
        /// Edit the rule. will eithrt return null (for cancel) or the updated rulr for continue
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        public ILicenseRule EditRule(ILicenseRule rule)
        {
            // If the rule is not an IdentifierLicenseRule, the setter keeps the previous rule, and
            // that earlier rule is what gets shown and returned.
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
        /// Defautl Ctor
        /// </summary>
        public IdentifierRuleForm()
        {
            // Must run before any binding, since it creates the text boxes and check boxes that
            // the bind methods use.
            InitializeComponent();
        }
    }
}
