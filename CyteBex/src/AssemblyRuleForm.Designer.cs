namespace CyteBex
{
    partial class AssemblyRuleForm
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
            this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
            this.checkBoxNameEnabled = new System.Windows.Forms.CheckBox();
            this.textBoxAssemblyName = new System.Windows.Forms.TextBox();
            this.checkBoxVersionEnabled = new System.Windows.Forms.CheckBox();
            this.numericMajor = new System.Windows.Forms.NumericUpDown();
            this.numericMinor = new System.Windows.Forms.NumericUpDown();
            this.numericBuild = new System.Windows.Forms.NumericUpDown();
            this.numericRevision = new System.Windows.Forms.NumericUpDown();
            this.checkBoxHashEnabled = new System.Windows.Forms.CheckBox();
            this.textBoxHash = new System.Windows.Forms.TextBox();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericMajor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMinor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericBuild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRevision)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxEnabled
            // 
            this.checkBoxEnabled.AutoSize = true;
            this.checkBoxEnabled.Location = new System.Drawing.Point(12, 9);
            this.checkBoxEnabled.Name = "checkBoxEnabled";
            this.checkBoxEnabled.Size = new System.Drawing.Size(90, 17);
            this.checkBoxEnabled.TabIndex = 1;
            this.checkBoxEnabled.Text = "Rule Enabled";
            this.checkBoxEnabled.UseVisualStyleBackColor = true;
            // 
            // checkBoxNameEnabled
            // 
            this.checkBoxNameEnabled.AutoSize = true;
            this.checkBoxNameEnabled.Location = new System.Drawing.Point(12, 35);
            this.checkBoxNameEnabled.Name = "checkBoxNameEnabled";
            this.checkBoxNameEnabled.Size = new System.Drawing.Size(96, 17);
            this.checkBoxNameEnabled.TabIndex = 2;
            this.checkBoxNameEnabled.Text = "Assembly Name";
            this.checkBoxNameEnabled.UseVisualStyleBackColor = true;
            // 
            // textBoxAssemblyName
            // 
            this.textBoxAssemblyName.Location = new System.Drawing.Point(12, 55);
            this.textBoxAssemblyName.Name = "textBoxAssemblyName";
            this.textBoxAssemblyName.Size = new System.Drawing.Size(282, 20);
            this.textBoxAssemblyName.TabIndex = 3;
            // 
            // checkBoxVersionEnabled
            // 
            this.checkBoxVersionEnabled.AutoSize = true;
            this.checkBoxVersionEnabled.Location = new System.Drawing.Point(12, 97);
            this.checkBoxVersionEnabled.Name = "checkBoxVersionEnabled";
            this.checkBoxVersionEnabled.Size = new System.Drawing.Size(61, 17);
            this.checkBoxVersionEnabled.TabIndex = 4;
            this.checkBoxVersionEnabled.Text = "Version";
            this.checkBoxVersionEnabled.UseVisualStyleBackColor = true;
            // 
            // numericMajor
            // 
            this.numericMajor.Location = new System.Drawing.Point(12, 120);
            this.numericMajor.Name = "numericMajor";
            this.numericMajor.Size = new System.Drawing.Size(60, 20);
            this.numericMajor.TabIndex = 5;
            this.numericMajor.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            // 
            // numericMinor
            // 
            this.numericMinor.Location = new System.Drawing.Point(78, 120);
            this.numericMinor.Name = "numericMinor";
            this.numericMinor.Size = new System.Drawing.Size(60, 20);
            this.numericMinor.TabIndex = 6;
            this.numericMinor.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            // 
            // numericBuild
            // 
            this.numericBuild.Location = new System.Drawing.Point(144, 120);
            this.numericBuild.Name = "numericBuild";
            this.numericBuild.Size = new System.Drawing.Size(60, 20);
            this.numericBuild.TabIndex = 7;
            this.numericBuild.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            // 
            // numericRevision
            // 
            this.numericRevision.Location = new System.Drawing.Point(210, 120);
            this.numericRevision.Name = "numericRevision";
            this.numericRevision.Size = new System.Drawing.Size(60, 20);
            this.numericRevision.TabIndex = 8;
            this.numericRevision.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            // 
            // checkBoxHashEnabled
            // 
            this.checkBoxHashEnabled.AutoSize = true;
            this.checkBoxHashEnabled.Location = new System.Drawing.Point(12, 152);
            this.checkBoxHashEnabled.Name = "checkBoxHashEnabled";
            this.checkBoxHashEnabled.Size = new System.Drawing.Size(51, 17);
            this.checkBoxHashEnabled.TabIndex = 9;
            this.checkBoxHashEnabled.Text = "Hash";
            this.checkBoxHashEnabled.UseVisualStyleBackColor = true;
            // 
            // textBoxHash
            // 
            this.textBoxHash.Location = new System.Drawing.Point(12, 172);
            this.textBoxHash.Name = "textBoxHash";
            this.textBoxHash.Size = new System.Drawing.Size(282, 20);
            this.textBoxHash.TabIndex = 10;
            // 
            // buttonAccept
            // 
            this.buttonAccept.Location = new System.Drawing.Point(138, 205);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(75, 23);
            this.buttonAccept.TabIndex = 11;
            this.buttonAccept.Text = "OK";
            this.buttonAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAccept.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(219, 205);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // AssemblyRuleForm
            // 
            this.AcceptButton = this.buttonAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(306, 240);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.textBoxHash);
            this.Controls.Add(this.checkBoxHashEnabled);
            this.Controls.Add(this.numericRevision);
            this.Controls.Add(this.numericBuild);
            this.Controls.Add(this.numericMinor);
            this.Controls.Add(this.numericMajor);
            this.Controls.Add(this.checkBoxVersionEnabled);
            this.Controls.Add(this.textBoxAssemblyName);
            this.Controls.Add(this.checkBoxNameEnabled);
            this.Controls.Add(this.checkBoxEnabled);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AssemblyRuleForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Assembly Rule";
            ((System.ComponentModel.ISupportInitialize)(this.numericMajor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMinor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericBuild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRevision)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxEnabled;
        private System.Windows.Forms.CheckBox checkBoxNameEnabled;
        private System.Windows.Forms.TextBox textBoxAssemblyName;
        private System.Windows.Forms.CheckBox checkBoxVersionEnabled;
        private System.Windows.Forms.NumericUpDown numericMajor;
        private System.Windows.Forms.NumericUpDown numericMinor;
        private System.Windows.Forms.NumericUpDown numericBuild;
        private System.Windows.Forms.NumericUpDown numericRevision;
        private System.Windows.Forms.CheckBox checkBoxHashEnabled;
        private System.Windows.Forms.TextBox textBoxHash;
        private System.Windows.Forms.Button buttonAccept;
        private System.Windows.Forms.Button buttonCancel;
    }
}
