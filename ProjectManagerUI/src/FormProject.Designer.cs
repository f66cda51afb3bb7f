namespace ProjectManagerUI
{
    partial class FormProject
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
            this.textBoxMission = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxUsers = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numericProjectBudget = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxCalculatedCost = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxEstimatedCost = new System.Windows.Forms.TextBox();
            this.checkBoxArchived = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericProjectBudget)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(325, 240);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(244, 240);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Name";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(100, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(300, 20);
            this.textBoxName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Mission";
            // 
            // textBoxMission
            // 
            this.textBoxMission.Location = new System.Drawing.Point(100, 38);
            this.textBoxMission.Multiline = true;
            this.textBoxMission.Name = "textBoxMission";
            this.textBoxMission.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMission.Size = new System.Drawing.Size(300, 60);
            this.textBoxMission.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Owner";
            // 
            // comboBoxUsers
            // 
            this.comboBoxUsers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUsers.FormattingEnabled = true;
            this.comboBoxUsers.Location = new System.Drawing.Point(100, 104);
            this.comboBoxUsers.Name = "comboBoxUsers";
            this.comboBoxUsers.Size = new System.Drawing.Size(200, 21);
            this.comboBoxUsers.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 134);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Budget";
            // 
            // numericProjectBudget
            // 
            this.numericProjectBudget.DecimalPlaces = 2;
            this.numericProjectBudget.Location = new System.Drawing.Point(100, 131);
            this.numericProjectBudget.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericProjectBudget.Name = "numericProjectBudget";
            this.numericProjectBudget.Size = new System.Drawing.Size(120, 20);
            this.numericProjectBudget.TabIndex = 3;
            this.numericProjectBudget.ThousandsSeparator = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 160);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Calculated Cost";
            // 
            // textBoxCalculatedCost
            // 
            this.textBoxCalculatedCost.Location = new System.Drawing.Point(100, 157);
            this.textBoxCalculatedCost.Name = "textBoxCalculatedCost";
            this.textBoxCalculatedCost.ReadOnly = true;
            this.textBoxCalculatedCost.Size = new System.Drawing.Size(120, 20);
            this.textBoxCalculatedCost.TabIndex = 4;
            this.textBoxCalculatedCost.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 186);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Estimated Cost";
            // 
            // textBoxEstimatedCost
            // 
            this.textBoxEstimatedCost.Location = new System.Drawing.Point(100, 183);
            this.textBoxEstimatedCost.Name = "textBoxEstimatedCost";
            this.textBoxEstimatedCost.ReadOnly = true;
            this.textBoxEstimatedCost.Size = new System.Drawing.Size(120, 20);
            this.textBoxEstimatedCost.TabIndex = 5;
            this.textBoxEstimatedCost.TabStop = false;
            // 
            // checkBoxArchived
            // 
            this.checkBoxArchived.AutoSize = true;
            this.checkBoxArchived.Location = new System.Drawing.Point(100, 211);
            this.checkBoxArchived.Name = "checkBoxArchived";
            this.checkBoxArchived.Size = new System.Drawing.Size(68, 17);
            this.checkBoxArchived.TabIndex = 6;
            this.checkBoxArchived.Text = "Archived";
            this.checkBoxArchived.UseVisualStyleBackColor = true;
            // 
            // FormProject
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(412, 275);
            this.Controls.Add(this.checkBoxArchived);
            this.Controls.Add(this.textBoxEstimatedCost);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxCalculatedCost);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericProjectBudget);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxUsers);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxMission);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProject";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Project";
            ((System.ComponentModel.ISupportInitialize)(this.numericProjectBudget)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textBoxMission;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox comboBoxUsers;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.NumericUpDown numericProjectBudget;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox textBoxCalculatedCost;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox textBoxEstimatedCost;
        public System.Windows.Forms.CheckBox checkBoxArchived;
    }
}
