namespace ProjectManagerUI
{
    partial class FormTask
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TextBoxKey = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxUsers = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxComplexity = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxMilestoneDate = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dateTimePickerDue = new System.Windows.Forms.DateTimePicker();
            this.checkBoxCompleted = new System.Windows.Forms.CheckBox();
            this.dateTimePickerCompletion = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownRating = new System.Windows.Forms.NumericUpDown();
            this.groupBoxEstimate = new System.Windows.Forms.GroupBox();
            this.checkBoxUseManual = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.numericManDays = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numericManHours = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.numericManMinutes = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numericTaskCost = new System.Windows.Forms.NumericUpDown();
            this.checkBoxOverrideCalculated = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxNotes = new System.Windows.Forms.TextBox();
            this.groupBoxEstimate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericManDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericManHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericManMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTaskCost)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(365, 410);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(284, 410);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 13;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Name";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(110, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(330, 20);
            this.textBoxName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Key";
            // 
            // TextBoxKey
            // 
            this.TextBoxKey.Location = new System.Drawing.Point(110, 38);
            this.TextBoxKey.Name = "TextBoxKey";
            this.TextBoxKey.Size = new System.Drawing.Size(150, 20);
            this.TextBoxKey.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 22;
            this.label3.Text = "Owner";
            // 
            // comboBoxUsers
            // 
            this.comboBoxUsers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUsers.FormattingEnabled = true;
            this.comboBoxUsers.Location = new System.Drawing.Point(110, 64);
            this.comboBoxUsers.Name = "comboBoxUsers";
            this.comboBoxUsers.Size = new System.Drawing.Size(200, 21);
            this.comboBoxUsers.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Complexity";
            // 
            // comboBoxComplexity
            // 
            this.comboBoxComplexity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxComplexity.FormattingEnabled = true;
            this.comboBoxComplexity.Location = new System.Drawing.Point(110, 91);
            this.comboBoxComplexity.Name = "comboBoxComplexity";
            this.comboBoxComplexity.Size = new System.Drawing.Size(200, 21);
            this.comboBoxComplexity.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "Milestone Due";
            // 
            // textBoxMilestoneDate
            // 
            this.textBoxMilestoneDate.Location = new System.Drawing.Point(110, 118);
            this.textBoxMilestoneDate.Name = "textBoxMilestoneDate";
            this.textBoxMilestoneDate.ReadOnly = true;
            this.textBoxMilestoneDate.Size = new System.Drawing.Size(120, 20);
            this.textBoxMilestoneDate.TabIndex = 4;
            this.textBoxMilestoneDate.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 147);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 13);
            this.label6.TabIndex = 25;
            this.label6.Text = "Due";
            // 
            // dateTimePickerDue
            // 
            this.dateTimePickerDue.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDue.Location = new System.Drawing.Point(110, 144);
            this.dateTimePickerDue.Name = "dateTimePickerDue";
            this.dateTimePickerDue.Size = new System.Drawing.Size(120, 20);
            this.dateTimePickerDue.TabIndex = 5;
            // 
            // checkBoxCompleted
            // 
            this.checkBoxCompleted.AutoSize = true;
            this.checkBoxCompleted.Location = new System.Drawing.Point(12, 172);
            this.checkBoxCompleted.Name = "checkBoxCompleted";
            this.checkBoxCompleted.Size = new System.Drawing.Size(76, 17);
            this.checkBoxCompleted.TabIndex = 6;
            this.checkBoxCompleted.Text = "Completed";
            this.checkBoxCompleted.UseVisualStyleBackColor = true;
            this.checkBoxCompleted.CheckedChanged += new System.EventHandler(this.checkBoxCompleted_CheckedChanged);
            // 
            // dateTimePickerCompletion
            // 
            this.dateTimePickerCompletion.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerCompletion.Location = new System.Drawing.Point(110, 170);
            this.dateTimePickerCompletion.Name = "dateTimePickerCompletion";
            this.dateTimePickerCompletion.Size = new System.Drawing.Size(120, 20);
            this.dateTimePickerCompletion.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 199);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 13);
            this.label7.TabIndex = 26;
            this.label7.Text = "Rating";
            // 
            // numericUpDownRating
            // 
            this.numericUpDownRating.Location = new System.Drawing.Point(110, 197);
            this.numericUpDownRating.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownRating.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDownRating.Name = "numericUpDownRating";
            this.numericUpDownRating.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownRating.TabIndex = 8;
            // 
            // groupBoxEstimate
            // 
            this.groupBoxEstimate.Controls.Add(this.checkBoxUseManual);
            this.groupBoxEstimate.Controls.Add(this.label8);
            this.groupBoxEstimate.Controls.Add(this.numericManDays);
            this.groupBoxEstimate.Controls.Add(this.label9);
            this.groupBoxEstimate.Controls.Add(this.numericManHours);
            this.groupBoxEstimate.Controls.Add(this.label10);
            this.groupBoxEstimate.Controls.Add(this.numericManMinutes);
            this.groupBoxEstimate.Location = new System.Drawing.Point(12, 225);
            this.groupBoxEstimate.Name = "groupBoxEstimate";
            this.groupBoxEstimate.Size = new System.Drawing.Size(428, 55);
            this.groupBoxEstimate.TabIndex = 9;
            this.groupBoxEstimate.TabStop = false;
            // 
            // checkBoxUseManual
            // 
            this.checkBoxUseManual.AutoSize = true;
            this.checkBoxUseManual.Location = new System.Drawing.Point(6, 0);
            this.checkBoxUseManual.Name = "checkBoxUseManual";
            this.checkBoxUseManual.Size = new System.Drawing.Size(124, 17);
            this.checkBoxUseManual.TabIndex = 0;
            this.checkBoxUseManual.Text = "Use Manual Estimate";
            this.checkBoxUseManual.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Days";
            // 
            // numericManDays
            // 
            this.numericManDays.Location = new System.Drawing.Point(50, 22);
            this.numericManDays.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericManDays.Name = "numericManDays";
            this.numericManDays.Size = new System.Drawing.Size(55, 20);
            this.numericManDays.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(115, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Hours";
            // 
            // numericManHours
            // 
            this.numericManHours.Location = new System.Drawing.Point(155, 22);
            this.numericManHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericManHours.Name = "numericManHours";
            this.numericManHours.Size = new System.Drawing.Size(45, 20);
            this.numericManHours.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(210, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "Minutes";
            // 
            // numericManMinutes
            // 
            this.numericManMinutes.Location = new System.Drawing.Point(260, 22);
            this.numericManMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericManMinutes.Name = "numericManMinutes";
            this.numericManMinutes.Size = new System.Drawing.Size(45, 20);
            this.numericManMinutes.TabIndex = 6;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 292);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(28, 13);
            this.label11.TabIndex = 27;
            this.label11.Text = "Cost";
            // 
            // numericTaskCost
            // 
            this.numericTaskCost.DecimalPlaces = 2;
            this.numericTaskCost.Location = new System.Drawing.Point(110, 290);
            this.numericTaskCost.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericTaskCost.Name = "numericTaskCost";
            this.numericTaskCost.Size = new System.Drawing.Size(120, 20);
            this.numericTaskCost.TabIndex = 10;
            this.numericTaskCost.ThousandsSeparator = true;
            // 
            // checkBoxOverrideCalculated
            // 
            this.checkBoxOverrideCalculated.AutoSize = true;
            this.checkBoxOverrideCalculated.Location = new System.Drawing.Point(240, 291);
            this.checkBoxOverrideCalculated.Name = "checkBoxOverrideCalculated";
            this.checkBoxOverrideCalculated.Size = new System.Drawing.Size(146, 17);
            this.checkBoxOverrideCalculated.TabIndex = 11;
            this.checkBoxOverrideCalculated.Text = "Override Calculated Cost";
            this.checkBoxOverrideCalculated.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 321);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 13);
            this.label12.TabIndex = 28;
            this.label12.Text = "Notes";
            // 
            // textBoxNotes
            // 
            this.textBoxNotes.Location = new System.Drawing.Point(110, 318);
            this.textBoxNotes.Multiline = true;
            this.textBoxNotes.Name = "textBoxNotes";
            this.textBoxNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxNotes.Size = new System.Drawing.Size(330, 80);
            this.textBoxNotes.TabIndex = 12;
            // 
            // FormTask
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(452, 445);
            this.Controls.Add(this.textBoxNotes);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.checkBoxOverrideCalculated);
            this.Controls.Add(this.numericTaskCost);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.groupBoxEstimate);
            this.Controls.Add(this.numericUpDownRating);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dateTimePickerCompletion);
            this.Controls.Add(this.checkBoxCompleted);
            this.Controls.Add(this.dateTimePickerDue);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxMilestoneDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBoxComplexity);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxUsers);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TextBoxKey);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTask";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Task";
            this.groupBoxEstimate.ResumeLayout(false);
            this.groupBoxEstimate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericManDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericManHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericManMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTaskCost)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox TextBoxKey;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox comboBoxUsers;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox comboBoxComplexity;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox textBoxMilestoneDate;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.DateTimePicker dateTimePickerDue;
        public System.Windows.Forms.CheckBox checkBoxCompleted;
        public System.Windows.Forms.DateTimePicker dateTimePickerCompletion;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.NumericUpDown numericUpDownRating;
        private System.Windows.Forms.GroupBox groupBoxEstimate;
        public System.Windows.Forms.CheckBox checkBoxUseManual;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.NumericUpDown numericManDays;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.NumericUpDown numericManHours;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.NumericUpDown numericManMinutes;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.NumericUpDown numericTaskCost;
        public System.Windows.Forms.CheckBox checkBoxOverrideCalculated;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox textBoxNotes;
    }
}
