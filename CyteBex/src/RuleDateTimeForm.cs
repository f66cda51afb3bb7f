/*
 * A fixed-size dialog for a DateLicenseRule: an activation date and an expiration date, each with
 * an enabled checkbox, a day count with its own checkbox, and an overall enable flag. Assigning
 * Rule stores a DateLicenseRule and copies its values into the controls. On OK, BindViewToData
 * copies the controls back into that same object, so the rule is changed in place. AddRule starts
 * from a new DateLicenseRule, EditRule from the one passed in, and both return null on Cancel.
 */
using System;
using System.Windows.Forms;


namespace CyteBex
{
    /// <summary>Class for UI which lets the user configure the right date management rule.</summary>
    public class RuleDateTimeForm : Form, ILicenseRuleView
    {
        #region Variables Declaration

        private CheckBox checkBoxActivation;
        private DateTimePicker dateTimeActivation;
        private Label label12;
        private CheckBox checkBoxExpiration;
        private DateTimePicker dateTimeExpiration;
        private Label label1;
        private Button buttonCancel;
        private Button buttonAccept;
        private Label label7;
        private NumericUpDown numericDays;
        private CheckBox checkBoxDays;
        private CheckBox checkBoxEnable;
        private System.ComponentModel.IContainer components = null;

        private DateLicenseRule _rule = null;

        #endregion

        /// <summary> Constructor. </summary>
        public  RuleDateTimeForm()
    		{
			    // The InitializeComponent() call is required for Windows Forms designer support.
    			InitializeComponent();
	    		dateTimeActivation.Focus();
		    }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.checkBoxActivation = new System.Windows.Forms.CheckBox();
            this.dateTimeActivation = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.checkBoxExpiration = new System.Windows.Forms.CheckBox();
            this.dateTimeExpiration = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.numericDays = new System.Windows.Forms.NumericUpDown();
            this.checkBoxDays = new System.Windows.Forms.CheckBox();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericDays)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxActivation
            // 
            this.checkBoxActivation.AutoSize = true;
            this.checkBoxActivation.Location = new System.Drawing.Point(97, 29);
            this.checkBoxActivation.Name = "checkBoxActivation";
            this.checkBoxActivation.Size = new System.Drawing.Size(64, 17);
            this.checkBoxActivation.TabIndex = 17;
            this.checkBoxActivation.Text = "enabled";
            // 
            // dateTimeActivation
            // 
            this.dateTimeActivation.Location = new System.Drawing.Point(12, 48);
            this.dateTimeActivation.Name = "dateTimeActivation";
            this.dateTimeActivation.Size = new System.Drawing.Size(200, 20);
            this.dateTimeActivation.TabIndex = 16;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 29);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 13);
            this.label12.TabIndex = 15;
            this.label12.Text = "Activation Date";
            // 
            // checkBoxExpiration
            // 
            this.checkBoxExpiration.AutoSize = true;
            this.checkBoxExpiration.Location = new System.Drawing.Point(97, 79);
            this.checkBoxExpiration.Name = "checkBoxExpiration";
            this.checkBoxExpiration.Size = new System.Drawing.Size(64, 17);
            this.checkBoxExpiration.TabIndex = 14;
            this.checkBoxExpiration.Text = "enabled";
            // 
            // dateTimeExpiration
            // 
            this.dateTimeExpiration.Location = new System.Drawing.Point(12, 98);
            this.dateTimeExpiration.Name = "dateTimeExpiration";
            this.dateTimeExpiration.Size = new System.Drawing.Size(200, 20);
            this.dateTimeExpiration.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Expiration Date";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(191, 175);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 18;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonAccept
            // 
            this.buttonAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAccept.Location = new System.Drawing.Point(110, 175);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(75, 23);
            this.buttonAccept.TabIndex = 19;
            this.buttonAccept.Text = "OK";
            this.buttonAccept.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 125);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 13);
            this.label7.TabIndex = 21;
            this.label7.Text = "Days";
            // 
            // numericDays
            // 
            this.numericDays.Location = new System.Drawing.Point(12, 143);
            this.numericDays.Name = "numericDays";
            this.numericDays.Size = new System.Drawing.Size(79, 20);
            this.numericDays.TabIndex = 22;
            // 
            // checkBoxDays
            // 
            this.checkBoxDays.AutoSize = true;
            this.checkBoxDays.Location = new System.Drawing.Point(48, 124);
            this.checkBoxDays.Name = "checkBoxDays";
            this.checkBoxDays.Size = new System.Drawing.Size(64, 17);
            this.checkBoxDays.TabIndex = 23;
            this.checkBoxDays.Text = "enabled";
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.Location = new System.Drawing.Point(12, 9);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(90, 17);
            this.checkBoxEnable.TabIndex = 24;
            this.checkBoxEnable.Text = "Rule Enabled";
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            // 
            // RuleDateTimeForm
            // 
            this.AcceptButton = this.buttonAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(268, 200);
            this.Controls.Add(this.checkBoxEnable);
            this.Controls.Add(this.checkBoxDays);
            this.Controls.Add(this.numericDays);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.checkBoxActivation);
            this.Controls.Add(this.dateTimeActivation);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.checkBoxExpiration);
            this.Controls.Add(this.dateTimeExpiration);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RuleDateTimeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Date Rule";
            ((System.ComponentModel.ISupportInitialize)(this.numericDays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region ILicenseRuleView Members

        /// <summary>Binds the data to the view.</summary>
        private void BindDataToView()
        {
            // _rule must be set. A DateTimePicker throws if a rule date lies outside its MinDate
            // to MaxDate range.
            dateTimeActivation.Value = _rule.Activation;
            dateTimeExpiration.Value = _rule.Expiration;
            checkBoxActivation.Checked = _rule.ActivationEnabled;
            checkBoxExpiration.Checked = _rule.ExpirationEnabled;
            // numericDays keeps its default Minimum of 0 and Maximum of 100, so a Days value
            // outside that range makes this assignment throw. The same bounds limit what the user
            // can enter.
            numericDays.Value = _rule.Days;
            checkBoxDays.Checked = _rule.DaysEnabled;
            checkBoxEnable.Checked = _rule.Enabled;
        }

        private void BindViewToData()
        {
            _rule.Activation = dateTimeActivation.Value;
            _rule.Expiration = dateTimeExpiration.Value;
            _rule.ActivationEnabled = checkBoxActivation.Checked;
            _rule.ExpirationEnabled = checkBoxExpiration.Checked;
            // The control holds a decimal. With no decimal places configured the value is whole,
            // so the conversion keeps the number unchanged.
            _rule.Days = Convert.ToInt32(numericDays.Value);
            _rule.DaysEnabled = checkBoxDays.Checked;
            _rule.Enabled = checkBoxEnable.Checked;
        }

        /// <summary>Sets the rule to show or retrieves actual rule when user closes the view.</summary>
        public ILicenseRule Rule
        {
            get
            {
                // The getter never returns null. Without a stored rule it builds a new
                // DateLicenseRule on each call and does not keep it.
                if (_rule == null)
                {
                    return new DateLicenseRule();
                }
                else
                {
                    return _rule;
                }
            }
            set
            {
                // Null and rules of other types are ignored, so the previous _rule and the current
                // control values stay as they were.
                if (value is DateLicenseRule)
                {
                    _rule = (DateLicenseRule)value;
                    BindDataToView();
                }
            }
        }

        /// <summary>Calls a view to configure a new rule. If cancel is selected then returns null.</summary>
        /// <returns>Adds the properties to the rule in the view and returns the configured object.</returns>
        public ILicenseRule AddRule()
        {
		    // Clearing _rule first makes the getter build a fresh rule instead of reusing the last
		    // one edited.
		    _rule = null;
		    _rule = (DateLicenseRule)Rule;
		    BindDataToView();
		    ILicenseRule retRule = null;
		    // The result comes from the DialogResult values of buttonAccept and buttonCancel.
		    // Closing the window also yields Cancel.
		    if (ShowDialog() == DialogResult.OK)
		    {
			    // On Cancel the controls are never copied back, so the new rule from AddRule is
			    // simply discarded.
			    BindViewToData();
			    retRule = Rule;
		    }
		    return retRule;
        }

        /// <summary>Calls a view to configure the passed rule. If cancel is selected then returns null.</summary>
        /// <param name="rule">Rule to configure.</param>
        /// <returns>Adds the properties to the rule in the view and returns the configured object.</returns>
        public ILicenseRule EditRule(ILicenseRule rule)
        {
		    // For a DateLicenseRule, OK writes the edits into the passed object itself, and that
		    // same reference is returned.
		    Rule = rule;
		    ILicenseRule retRule = null;
		    if (ShowDialog() == DialogResult.OK)
		    {
			    BindViewToData();
			    retRule = Rule;
		    }
		    return retRule;
        }
        #endregion
    }
}
