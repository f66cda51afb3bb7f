namespace ProjectBasicReports
{
    partial class TaskReportOptionsForm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ComboBoxCompleted = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.DueDateEnd = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.DueDateBegin = new System.Windows.Forms.DateTimePicker();
            this.UseDateFilter = new System.Windows.Forms.CheckBox();
            this.groupBoxLabels = new System.Windows.Forms.GroupBox();
            this.buttonClearLabel = new System.Windows.Forms.Button();
            this.listBoxLabels = new System.Windows.Forms.ListBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.CompletedDateEnd = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.CompletedDateBegin = new System.Windows.Forms.DateTimePicker();
            this.UseCompletionDateFilter = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.RatingFilterLow = new System.Windows.Forms.NumericUpDown();
            this.RatingFilterHigh = new System.Windows.Forms.NumericUpDown();
            this.UseRatingFilter = new System.Windows.Forms.CheckBox();
            this.ComboBoxGroupBy = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.CreatedDateEnd = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.CreatedDateBegin = new System.Windows.Forms.DateTimePicker();
            this.UseCreationDateFilter = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.KeyProperty = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.UseKeyFilter = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.NameProperty = new System.Windows.Forms.TextBox();
            this.UseNameFilter = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxLabels.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RatingFilterLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RatingFilterHigh)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(464, 428);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(383, 428);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ComboBoxCompleted);
            this.groupBox1.Location = new System.Drawing.Point(201, 117);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(166, 55);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Completion Filter";
            // 
            // ComboBoxCompleted
            // 
            this.ComboBoxCompleted.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCompleted.FormattingEnabled = true;
            this.ComboBoxCompleted.Items.AddRange(new object[] {
            "Both",
            "Completed",
            "Still to Do"});
            this.ComboBoxCompleted.Location = new System.Drawing.Point(16, 19);
            this.ComboBoxCompleted.Name = "ComboBoxCompleted";
            this.ComboBoxCompleted.Size = new System.Drawing.Size(135, 21);
            this.ComboBoxCompleted.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.DueDateEnd);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.DueDateBegin);
            this.groupBox2.Controls.Add(this.UseDateFilter);
            this.groupBox2.Location = new System.Drawing.Point(373, 118);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(166, 98);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            // 
            // DueDateEnd
            // 
            this.DueDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DueDateEnd.Location = new System.Drawing.Point(25, 63);
            this.DueDateEnd.Name = "DueDateEnd";
            this.DueDateEnd.Size = new System.Drawing.Size(119, 20);
            this.DueDateEnd.TabIndex = 4;
            this.DueDateEnd.ValueChanged += new System.EventHandler(this.DueDateBegin_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Due Between";
            // 
            // DueDateBegin
            // 
            this.DueDateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DueDateBegin.Location = new System.Drawing.Point(25, 37);
            this.DueDateBegin.Name = "DueDateBegin";
            this.DueDateBegin.Size = new System.Drawing.Size(119, 20);
            this.DueDateBegin.TabIndex = 1;
            this.DueDateBegin.ValueChanged += new System.EventHandler(this.DueDateBegin_ValueChanged);
            // 
            // UseDateFilter
            // 
            this.UseDateFilter.AutoSize = true;
            this.UseDateFilter.Location = new System.Drawing.Point(4, 1);
            this.UseDateFilter.Name = "UseDateFilter";
            this.UseDateFilter.Size = new System.Drawing.Size(97, 17);
            this.UseDateFilter.TabIndex = 0;
            this.UseDateFilter.Text = "Due Date Filter";
            this.UseDateFilter.UseVisualStyleBackColor = true;
            // 
            // groupBoxLabels
            // 
            this.groupBoxLabels.Controls.Add(this.buttonClearLabel);
            this.groupBoxLabels.Controls.Add(this.listBoxLabels);
            this.groupBoxLabels.Location = new System.Drawing.Point(12, 117);
            this.groupBoxLabels.Name = "groupBoxLabels";
            this.groupBoxLabels.Size = new System.Drawing.Size(174, 303);
            this.groupBoxLabels.TabIndex = 9;
            this.groupBoxLabels.TabStop = false;
            this.groupBoxLabels.Text = "Tag Filter";
            // 
            // buttonClearLabel
            // 
            this.buttonClearLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClearLabel.Location = new System.Drawing.Point(19, 269);
            this.buttonClearLabel.Name = "buttonClearLabel";
            this.buttonClearLabel.Size = new System.Drawing.Size(135, 23);
            this.buttonClearLabel.TabIndex = 10;
            this.buttonClearLabel.Text = "Clear Selections";
            this.buttonClearLabel.UseVisualStyleBackColor = true;
            this.buttonClearLabel.Click += new System.EventHandler(this.buttonClearLabel_Click);
            // 
            // listBoxLabels
            // 
            this.listBoxLabels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxLabels.FormattingEnabled = true;
            this.listBoxLabels.IntegralHeight = false;
            this.listBoxLabels.Location = new System.Drawing.Point(19, 19);
            this.listBoxLabels.Name = "listBoxLabels";
            this.listBoxLabels.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxLabels.Size = new System.Drawing.Size(135, 240);
            this.listBoxLabels.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.CompletedDateEnd);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.CompletedDateBegin);
            this.groupBox3.Controls.Add(this.UseCompletionDateFilter);
            this.groupBox3.Location = new System.Drawing.Point(373, 222);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(166, 96);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            // 
            // CompletedDateEnd
            // 
            this.CompletedDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.CompletedDateEnd.Location = new System.Drawing.Point(25, 62);
            this.CompletedDateEnd.Name = "CompletedDateEnd";
            this.CompletedDateEnd.Size = new System.Drawing.Size(119, 20);
            this.CompletedDateEnd.TabIndex = 4;
            this.CompletedDateEnd.ValueChanged += new System.EventHandler(this.CompletedDateBegin_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Completed Between";
            // 
            // CompletedDateBegin
            // 
            this.CompletedDateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.CompletedDateBegin.Location = new System.Drawing.Point(25, 36);
            this.CompletedDateBegin.Name = "CompletedDateBegin";
            this.CompletedDateBegin.Size = new System.Drawing.Size(119, 20);
            this.CompletedDateBegin.TabIndex = 1;
            this.CompletedDateBegin.ValueChanged += new System.EventHandler(this.CompletedDateBegin_ValueChanged);
            // 
            // UseCompletionDateFilter
            // 
            this.UseCompletionDateFilter.AutoSize = true;
            this.UseCompletionDateFilter.Location = new System.Drawing.Point(6, 0);
            this.UseCompletionDateFilter.Name = "UseCompletionDateFilter";
            this.UseCompletionDateFilter.Size = new System.Drawing.Size(129, 17);
            this.UseCompletionDateFilter.TabIndex = 0;
            this.UseCompletionDateFilter.Text = "Completion Date Filter";
            this.UseCompletionDateFilter.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.RatingFilterLow);
            this.groupBox4.Controls.Add(this.RatingFilterHigh);
            this.groupBox4.Controls.Add(this.UseRatingFilter);
            this.groupBox4.Location = new System.Drawing.Point(201, 178);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(166, 106);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Ratings Between";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(61, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "And";
            // 
            // RatingFilterLow
            // 
            this.RatingFilterLow.Location = new System.Drawing.Point(16, 75);
            this.RatingFilterLow.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.RatingFilterLow.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.RatingFilterLow.Name = "RatingFilterLow";
            this.RatingFilterLow.Size = new System.Drawing.Size(135, 20);
            this.RatingFilterLow.TabIndex = 3;
            this.RatingFilterLow.ValueChanged += new System.EventHandler(this.RatingFilter_ValueChanged);
            // 
            // RatingFilterHigh
            // 
            this.RatingFilterHigh.Location = new System.Drawing.Point(16, 36);
            this.RatingFilterHigh.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.RatingFilterHigh.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.RatingFilterHigh.Name = "RatingFilterHigh";
            this.RatingFilterHigh.Size = new System.Drawing.Size(135, 20);
            this.RatingFilterHigh.TabIndex = 2;
            this.RatingFilterHigh.ValueChanged += new System.EventHandler(this.RatingFilter_ValueChanged);
            // 
            // UseRatingFilter
            // 
            this.UseRatingFilter.AutoSize = true;
            this.UseRatingFilter.Location = new System.Drawing.Point(6, 0);
            this.UseRatingFilter.Name = "UseRatingFilter";
            this.UseRatingFilter.Size = new System.Drawing.Size(82, 17);
            this.UseRatingFilter.TabIndex = 1;
            this.UseRatingFilter.Text = "Rating Filter";
            this.UseRatingFilter.UseVisualStyleBackColor = true;
            // 
            // ComboBoxGroupBy
            // 
            this.ComboBoxGroupBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxGroupBy.FormattingEnabled = true;
            this.ComboBoxGroupBy.Items.AddRange(new object[] {
            "None",
            "Completion",
            "Due Date",
            "Completion Date",
            "Rating"});
            this.ComboBoxGroupBy.Location = new System.Drawing.Point(12, 22);
            this.ComboBoxGroupBy.Name = "ComboBoxGroupBy";
            this.ComboBoxGroupBy.Size = new System.Drawing.Size(174, 21);
            this.ComboBoxGroupBy.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Group By";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.CreatedDateEnd);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.CreatedDateBegin);
            this.groupBox5.Controls.Add(this.UseCreationDateFilter);
            this.groupBox5.Location = new System.Drawing.Point(373, 324);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(166, 96);
            this.groupBox5.TabIndex = 14;
            this.groupBox5.TabStop = false;
            // 
            // CreatedDateEnd
            // 
            this.CreatedDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.CreatedDateEnd.Location = new System.Drawing.Point(25, 62);
            this.CreatedDateEnd.Name = "CreatedDateEnd";
            this.CreatedDateEnd.Size = new System.Drawing.Size(119, 20);
            this.CreatedDateEnd.TabIndex = 4;
            this.CreatedDateEnd.ValueChanged += new System.EventHandler(this.CreatedDateBegin_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Created Between";
            // 
            // CreatedDateBegin
            // 
            this.CreatedDateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.CreatedDateBegin.Location = new System.Drawing.Point(25, 36);
            this.CreatedDateBegin.Name = "CreatedDateBegin";
            this.CreatedDateBegin.Size = new System.Drawing.Size(119, 20);
            this.CreatedDateBegin.TabIndex = 1;
            this.CreatedDateBegin.ValueChanged += new System.EventHandler(this.CreatedDateBegin_ValueChanged);
            // 
            // UseCreationDateFilter
            // 
            this.UseCreationDateFilter.AutoSize = true;
            this.UseCreationDateFilter.Location = new System.Drawing.Point(6, 0);
            this.UseCreationDateFilter.Name = "UseCreationDateFilter";
            this.UseCreationDateFilter.Size = new System.Drawing.Size(116, 17);
            this.UseCreationDateFilter.TabIndex = 0;
            this.UseCreationDateFilter.Text = "Creation Date Filter";
            this.UseCreationDateFilter.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.KeyProperty);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.UseKeyFilter);
            this.groupBox6.Location = new System.Drawing.Point(201, 290);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(166, 67);
            this.groupBox6.TabIndex = 15;
            this.groupBox6.TabStop = false;
            // 
            // KeyProperty
            // 
            this.KeyProperty.Location = new System.Drawing.Point(16, 36);
            this.KeyProperty.Name = "KeyProperty";
            this.KeyProperty.Size = new System.Drawing.Size(144, 20);
            this.KeyProperty.TabIndex = 15;
            this.KeyProperty.TextChanged += new System.EventHandler(this.KeyProperty_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Key is Like";
            // 
            // UseKeyFilter
            // 
            this.UseKeyFilter.AutoSize = true;
            this.UseKeyFilter.Location = new System.Drawing.Point(6, 0);
            this.UseKeyFilter.Name = "UseKeyFilter";
            this.UseKeyFilter.Size = new System.Drawing.Size(69, 17);
            this.UseKeyFilter.TabIndex = 1;
            this.UseKeyFilter.Text = "Key Filter";
            this.UseKeyFilter.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.NameProperty);
            this.groupBox7.Controls.Add(this.UseNameFilter);
            this.groupBox7.Location = new System.Drawing.Point(12, 48);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(527, 62);
            this.groupBox7.TabIndex = 16;
            this.groupBox7.TabStop = false;
            // 
            // NameProperty
            // 
            this.NameProperty.Location = new System.Drawing.Point(19, 23);
            this.NameProperty.Name = "NameProperty";
            this.NameProperty.Size = new System.Drawing.Size(486, 20);
            this.NameProperty.TabIndex = 15;
            this.NameProperty.TextChanged += new System.EventHandler(this.NameProperty_TextChanged);
            // 
            // UseNameFilter
            // 
            this.UseNameFilter.AutoSize = true;
            this.UseNameFilter.Location = new System.Drawing.Point(6, 0);
            this.UseNameFilter.Name = "UseNameFilter";
            this.UseNameFilter.Size = new System.Drawing.Size(106, 17);
            this.UseNameFilter.TabIndex = 1;
            this.UseNameFilter.Text = "Task Name Filter";
            this.UseNameFilter.UseVisualStyleBackColor = true;
            // 
            // TaskReportOptionsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(551, 463);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ComboBoxGroupBy);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBoxLabels);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaskReportOptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Task Report Options";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxLabels.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RatingFilterLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RatingFilterHigh)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.ComboBox ComboBoxCompleted;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DateTimePicker DueDateBegin;
        public System.Windows.Forms.DateTimePicker DueDateEnd;
        public System.Windows.Forms.CheckBox UseDateFilter;
        private System.Windows.Forms.GroupBox groupBoxLabels;
        public System.Windows.Forms.ListBox listBoxLabels;
        private System.Windows.Forms.Button buttonClearLabel;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.DateTimePicker CompletedDateEnd;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.DateTimePicker CompletedDateBegin;
        public System.Windows.Forms.CheckBox UseCompletionDateFilter;
        private System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.CheckBox UseRatingFilter;
        public System.Windows.Forms.NumericUpDown RatingFilterHigh;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.NumericUpDown RatingFilterLow;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox ComboBoxGroupBy;
        private System.Windows.Forms.GroupBox groupBox5;
        public System.Windows.Forms.DateTimePicker CreatedDateEnd;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.DateTimePicker CreatedDateBegin;
        public System.Windows.Forms.CheckBox UseCreationDateFilter;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.CheckBox UseKeyFilter;
        public System.Windows.Forms.TextBox KeyProperty;
        private System.Windows.Forms.GroupBox groupBox7;
        public System.Windows.Forms.TextBox NameProperty;
        public System.Windows.Forms.CheckBox UseNameFilter;



    }
}
