namespace ProjectLib
{
    partial class TaskBulkChangeForm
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
            this.checkBoxChangeDueDate = new System.Windows.Forms.CheckBox();
            this.dateTimePickerDueDate = new System.Windows.Forms.DateTimePicker();
            this.checkBoxChangeRating = new System.Windows.Forms.CheckBox();
            this.numericUpDownRating = new System.Windows.Forms.NumericUpDown();
            this.checkBoxChangeCompleted = new System.Windows.Forms.CheckBox();
            this.checkBoxCompleted = new System.Windows.Forms.CheckBox();
            this.checkBoxChangeOwner = new System.Windows.Forms.CheckBox();
            this.comboBoxOwner = new System.Windows.Forms.ComboBox();
            this.checkBoxChangeMilestone = new System.Windows.Forms.CheckBox();
            this.comboBoxMilestone = new System.Windows.Forms.ComboBox();
            this.checkBoxChangeLabels = new System.Windows.Forms.CheckBox();
            this.listBoxLabels = new System.Windows.Forms.ListBox();
            this.checkBoxRemoveLabels = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRating)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxChangeDueDate
            // 
            this.checkBoxChangeDueDate.AutoSize = true;
            this.checkBoxChangeDueDate.Location = new System.Drawing.Point(12, 15);
            this.checkBoxChangeDueDate.Name = "checkBoxChangeDueDate";
            this.checkBoxChangeDueDate.Size = new System.Drawing.Size(103, 17);
            this.checkBoxChangeDueDate.TabIndex = 0;
            this.checkBoxChangeDueDate.Text = "Change due date";
            this.checkBoxChangeDueDate.UseVisualStyleBackColor = true;
            // 
            // dateTimePickerDueDate
            // 
            this.dateTimePickerDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDueDate.Location = new System.Drawing.Point(150, 12);
            this.dateTimePickerDueDate.Name = "dateTimePickerDueDate";
            this.dateTimePickerDueDate.Size = new System.Drawing.Size(210, 20);
            this.dateTimePickerDueDate.TabIndex = 1;
            // 
            // checkBoxChangeRating
            // 
            this.checkBoxChangeRating.AutoSize = true;
            this.checkBoxChangeRating.Location = new System.Drawing.Point(12, 43);
            this.checkBoxChangeRating.Name = "checkBoxChangeRating";
            this.checkBoxChangeRating.Size = new System.Drawing.Size(91, 17);
            this.checkBoxChangeRating.TabIndex = 2;
            this.checkBoxChangeRating.Text = "Change rating";
            this.checkBoxChangeRating.UseVisualStyleBackColor = true;
            // 
            // numericUpDownRating
            // 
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
            this.numericUpDownRating.Location = new System.Drawing.Point(150, 40);
            this.numericUpDownRating.Name = "numericUpDownRating";
            this.numericUpDownRating.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownRating.TabIndex = 3;
            // 
            // checkBoxChangeCompleted
            // 
            this.checkBoxChangeCompleted.AutoSize = true;
            this.checkBoxChangeCompleted.Location = new System.Drawing.Point(12, 71);
            this.checkBoxChangeCompleted.Name = "checkBoxChangeCompleted";
            this.checkBoxChangeCompleted.Size = new System.Drawing.Size(109, 17);
            this.checkBoxChangeCompleted.TabIndex = 4;
            this.checkBoxChangeCompleted.Text = "Change completed";
            this.checkBoxChangeCompleted.UseVisualStyleBackColor = true;
            // 
            // checkBoxCompleted
            // 
            this.checkBoxCompleted.AutoSize = true;
            this.checkBoxCompleted.Location = new System.Drawing.Point(150, 71);
            this.checkBoxCompleted.Name = "checkBoxCompleted";
            this.checkBoxCompleted.Size = new System.Drawing.Size(76, 17);
            this.checkBoxCompleted.TabIndex = 5;
            this.checkBoxCompleted.Text = "Completed";
            this.checkBoxCompleted.UseVisualStyleBackColor = true;
            // 
            // checkBoxChangeOwner
            // 
            this.checkBoxChangeOwner.AutoSize = true;
            this.checkBoxChangeOwner.Location = new System.Drawing.Point(12, 99);
            this.checkBoxChangeOwner.Name = "checkBoxChangeOwner";
            this.checkBoxChangeOwner.Size = new System.Drawing.Size(90, 17);
            this.checkBoxChangeOwner.TabIndex = 6;
            this.checkBoxChangeOwner.Text = "Change owner";
            this.checkBoxChangeOwner.UseVisualStyleBackColor = true;
            // 
            // comboBoxOwner
            // 
            this.comboBoxOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOwner.FormattingEnabled = true;
            this.comboBoxOwner.Location = new System.Drawing.Point(150, 96);
            this.comboBoxOwner.Name = "comboBoxOwner";
            this.comboBoxOwner.Size = new System.Drawing.Size(210, 21);
            this.comboBoxOwner.TabIndex = 7;
            // 
            // checkBoxChangeMilestone
            // 
            this.checkBoxChangeMilestone.AutoSize = true;
            this.checkBoxChangeMilestone.Location = new System.Drawing.Point(12, 127);
            this.checkBoxChangeMilestone.Name = "checkBoxChangeMilestone";
            this.checkBoxChangeMilestone.Size = new System.Drawing.Size(110, 17);
            this.checkBoxChangeMilestone.TabIndex = 8;
            this.checkBoxChangeMilestone.Text = "Move to milestone";
            this.checkBoxChangeMilestone.UseVisualStyleBackColor = true;
            // 
            // comboBoxMilestone
            // 
            this.comboBoxMilestone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMilestone.FormattingEnabled = true;
            this.comboBoxMilestone.Location = new System.Drawing.Point(150, 124);
            this.comboBoxMilestone.Name = "comboBoxMilestone";
            this.comboBoxMilestone.Size = new System.Drawing.Size(210, 21);
            this.comboBoxMilestone.TabIndex = 9;
            // 
            // checkBoxChangeLabels
            // 
            this.checkBoxChangeLabels.AutoSize = true;
            this.checkBoxChangeLabels.Location = new System.Drawing.Point(12, 155);
            this.checkBoxChangeLabels.Name = "checkBoxChangeLabels";
            this.checkBoxChangeLabels.Size = new System.Drawing.Size(92, 17);
            this.checkBoxChangeLabels.TabIndex = 10;
            this.checkBoxChangeLabels.Text = "Change labels";
            this.checkBoxChangeLabels.UseVisualStyleBackColor = true;
            // 
            // listBoxLabels
            // 
            this.listBoxLabels.FormattingEnabled = true;
            this.listBoxLabels.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxLabels.Location = new System.Drawing.Point(150, 152);
            this.listBoxLabels.Name = "listBoxLabels";
            this.listBoxLabels.Size = new System.Drawing.Size(210, 95);
            this.listBoxLabels.TabIndex = 11;
            // 
            // checkBoxRemoveLabels
            // 
            this.checkBoxRemoveLabels.AutoSize = true;
            this.checkBoxRemoveLabels.Location = new System.Drawing.Point(150, 253);
            this.checkBoxRemoveLabels.Name = "checkBoxRemoveLabels";
            this.checkBoxRemoveLabels.Size = new System.Drawing.Size(155, 17);
            this.checkBoxRemoveLabels.TabIndex = 12;
            this.checkBoxRemoveLabels.Text = "Remove the selected labels";
            this.checkBoxRemoveLabels.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(204, 285);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 13;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(285, 285);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // TaskBulkChangeForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(372, 320);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxRemoveLabels);
            this.Controls.Add(this.listBoxLabels);
            this.Controls.Add(this.checkBoxChangeLabels);
            this.Controls.Add(this.comboBoxMilestone);
            this.Controls.Add(this.checkBoxChangeMilestone);
            this.Controls.Add(this.comboBoxOwner);
            this.Controls.Add(this.checkBoxChangeOwner);
            this.Controls.Add(this.checkBoxCompleted);
            this.Controls.Add(this.checkBoxChangeCompleted);
            this.Controls.Add(this.numericUpDownRating);
            this.Controls.Add(this.checkBoxChangeRating);
            this.Controls.Add(this.dateTimePickerDueDate);
            this.Controls.Add(this.checkBoxChangeDueDate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaskBulkChangeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Selected Tasks";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRating)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxChangeDueDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerDueDate;
        private System.Windows.Forms.CheckBox checkBoxChangeRating;
        private System.Windows.Forms.NumericUpDown numericUpDownRating;
        private System.Windows.Forms.CheckBox checkBoxChangeCompleted;
        private System.Windows.Forms.CheckBox checkBoxCompleted;
        private System.Windows.Forms.CheckBox checkBoxChangeOwner;
        private System.Windows.Forms.ComboBox comboBoxOwner;
        private System.Windows.Forms.CheckBox checkBoxChangeMilestone;
        private System.Windows.Forms.ComboBox comboBoxMilestone;
        private System.Windows.Forms.CheckBox checkBoxChangeLabels;
        private System.Windows.Forms.ListBox listBoxLabels;
        private System.Windows.Forms.CheckBox checkBoxRemoveLabels;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
