namespace CyteBex
{
    partial class IdentifierRuleForm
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonAccept = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxMACAddress = new System.Windows.Forms.MaskedTextBox();
            this.checkBoxMACEnabled = new System.Windows.Forms.CheckBox();
            this.textBoxIPAddress = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxIPEnabled = new System.Windows.Forms.CheckBox();
            this.textBoxHDSerial = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxHDEnabled = new System.Windows.Forms.CheckBox();
            this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
            this.checkBoxCaptureHD = new System.Windows.Forms.CheckBox();
            this.checkBoxCaptureMAC = new System.Windows.Forms.CheckBox();
            this.checkBoxCaptureIP = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonAccept
            // 
            this.buttonAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAccept.Location = new System.Drawing.Point(148, 166);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(75, 23);
            this.buttonAccept.TabIndex = 21;
            this.buttonAccept.Text = "OK";
            this.buttonAccept.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(229, 166);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 20;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "MAC Address";
            // 
            // textBoxMACAddress
            // 
            this.textBoxMACAddress.BeepOnError = true;
            this.textBoxMACAddress.Location = new System.Drawing.Point(15, 48);
            this.textBoxMACAddress.Name = "textBoxMACAddress";
            this.textBoxMACAddress.RejectInputOnFirstFailure = true;
            this.textBoxMACAddress.Size = new System.Drawing.Size(157, 20);
            this.textBoxMACAddress.TabIndex = 23;
            // 
            // checkBoxMACEnabled
            // 
            this.checkBoxMACEnabled.AutoSize = true;
            this.checkBoxMACEnabled.Location = new System.Drawing.Point(89, 29);
            this.checkBoxMACEnabled.Name = "checkBoxMACEnabled";
            this.checkBoxMACEnabled.Size = new System.Drawing.Size(64, 17);
            this.checkBoxMACEnabled.TabIndex = 24;
            this.checkBoxMACEnabled.Text = "enabled";
            this.checkBoxMACEnabled.UseVisualStyleBackColor = true;
            // 
            // textBoxIPAddress
            // 
            this.textBoxIPAddress.BeepOnError = true;
            this.textBoxIPAddress.Location = new System.Drawing.Point(15, 93);
            this.textBoxIPAddress.Name = "textBoxIPAddress";
            this.textBoxIPAddress.PromptChar = '0';
            this.textBoxIPAddress.RejectInputOnFirstFailure = true;
            this.textBoxIPAddress.Size = new System.Drawing.Size(157, 20);
            this.textBoxIPAddress.TabIndex = 25;
            this.textBoxIPAddress.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "IP Address";
            // 
            // checkBoxIPEnabled
            // 
            this.checkBoxIPEnabled.AutoSize = true;
            this.checkBoxIPEnabled.Location = new System.Drawing.Point(89, 74);
            this.checkBoxIPEnabled.Name = "checkBoxIPEnabled";
            this.checkBoxIPEnabled.Size = new System.Drawing.Size(64, 17);
            this.checkBoxIPEnabled.TabIndex = 27;
            this.checkBoxIPEnabled.Text = "enabled";
            this.checkBoxIPEnabled.UseVisualStyleBackColor = true;
            // 
            // textBoxHDSerial
            // 
            this.textBoxHDSerial.BeepOnError = true;
            this.textBoxHDSerial.Location = new System.Drawing.Point(15, 135);
            this.textBoxHDSerial.Name = "textBoxHDSerial";
            this.textBoxHDSerial.RejectInputOnFirstFailure = true;
            this.textBoxHDSerial.Size = new System.Drawing.Size(157, 20);
            this.textBoxHDSerial.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "Hard Drive Serial";
            // 
            // checkBoxHDEnabled
            // 
            this.checkBoxHDEnabled.AutoSize = true;
            this.checkBoxHDEnabled.Location = new System.Drawing.Point(108, 116);
            this.checkBoxHDEnabled.Name = "checkBoxHDEnabled";
            this.checkBoxHDEnabled.Size = new System.Drawing.Size(64, 17);
            this.checkBoxHDEnabled.TabIndex = 30;
            this.checkBoxHDEnabled.Text = "enabled";
            this.checkBoxHDEnabled.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnabled
            // 
            this.checkBoxEnabled.AutoSize = true;
            this.checkBoxEnabled.Location = new System.Drawing.Point(15, 7);
            this.checkBoxEnabled.Name = "checkBoxEnabled";
            this.checkBoxEnabled.Size = new System.Drawing.Size(90, 17);
            this.checkBoxEnabled.TabIndex = 31;
            this.checkBoxEnabled.Text = "Rule Enabled";
            this.checkBoxEnabled.UseVisualStyleBackColor = true;
            // 
            // checkBoxCaptureHD
            // 
            this.checkBoxCaptureHD.AutoSize = true;
            this.checkBoxCaptureHD.Location = new System.Drawing.Point(178, 137);
            this.checkBoxCaptureHD.Name = "checkBoxCaptureHD";
            this.checkBoxCaptureHD.Size = new System.Drawing.Size(62, 17);
            this.checkBoxCaptureHD.TabIndex = 32;
            this.checkBoxCaptureHD.Text = "capture";
            this.checkBoxCaptureHD.UseVisualStyleBackColor = true;
            // 
            // checkBoxCaptureMAC
            // 
            this.checkBoxCaptureMAC.AutoSize = true;
            this.checkBoxCaptureMAC.Location = new System.Drawing.Point(179, 50);
            this.checkBoxCaptureMAC.Name = "checkBoxCaptureMAC";
            this.checkBoxCaptureMAC.Size = new System.Drawing.Size(62, 17);
            this.checkBoxCaptureMAC.TabIndex = 33;
            this.checkBoxCaptureMAC.Text = "capture";
            this.checkBoxCaptureMAC.UseVisualStyleBackColor = true;
            // 
            // checkBoxCaptureIP
            // 
            this.checkBoxCaptureIP.AutoSize = true;
            this.checkBoxCaptureIP.Location = new System.Drawing.Point(179, 95);
            this.checkBoxCaptureIP.Name = "checkBoxCaptureIP";
            this.checkBoxCaptureIP.Size = new System.Drawing.Size(62, 17);
            this.checkBoxCaptureIP.TabIndex = 34;
            this.checkBoxCaptureIP.Text = "capture";
            this.checkBoxCaptureIP.UseVisualStyleBackColor = true;
            // 
            // IdentifierRuleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(306, 192);
            this.Controls.Add(this.checkBoxCaptureIP);
            this.Controls.Add(this.checkBoxCaptureMAC);
            this.Controls.Add(this.checkBoxCaptureHD);
            this.Controls.Add(this.checkBoxEnabled);
            this.Controls.Add(this.checkBoxHDEnabled);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxHDSerial);
            this.Controls.Add(this.checkBoxIPEnabled);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxIPAddress);
            this.Controls.Add(this.checkBoxMACEnabled);
            this.Controls.Add(this.textBoxMACAddress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IdentifierRuleForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Identifier Rule";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonAccept;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox textBoxMACAddress;
        private System.Windows.Forms.CheckBox checkBoxMACEnabled;
        private System.Windows.Forms.MaskedTextBox textBoxIPAddress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxIPEnabled;
        private System.Windows.Forms.MaskedTextBox textBoxHDSerial;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxHDEnabled;
        private System.Windows.Forms.CheckBox checkBoxEnabled;
        private System.Windows.Forms.CheckBox checkBoxCaptureHD;
        private System.Windows.Forms.CheckBox checkBoxCaptureMAC;
        private System.Windows.Forms.CheckBox checkBoxCaptureIP;
    }
}
