namespace ProjectManagerUI
{
    partial class FormSettings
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
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.tabPageRatings = new System.Windows.Forms.TabPage();
            this.tabPageUsers = new System.Windows.Forms.TabPage();
            this.checkBoxAutoSave = new System.Windows.Forms.CheckBox();
            this.numericUpDownAutoSaveTime = new System.Windows.Forms.NumericUpDown();
            this.labelMinutes = new System.Windows.Forms.Label();
            this.checkBoxAutoRefresh = new System.Windows.Forms.CheckBox();
            this.numericUpDownAutoRefreshTime = new System.Windows.Forms.NumericUpDown();
            this.labelMilliseconds = new System.Windows.Forms.Label();
            this.checkBoxReportsInWindow = new System.Windows.Forms.CheckBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.checkBoxSmartRating = new System.Windows.Forms.CheckBox();
            this.labelRankMoveMaximum = new System.Windows.Forms.Label();
            this.numericUpDownRankMoveMaximum = new System.Windows.Forms.NumericUpDown();
            this.labelRankMoveMinimum = new System.Windows.Forms.Label();
            this.numericUpDownRankMoveMinimum = new System.Windows.Forms.NumericUpDown();
            this.labelHighRatingValue = new System.Windows.Forms.Label();
            this.numericUpDownHighRatingValue = new System.Windows.Forms.NumericUpDown();
            this.labelLowRatingValue = new System.Windows.Forms.Label();
            this.numericUpDownLowRatingValue = new System.Windows.Forms.NumericUpDown();
            this.groupBoxColors = new System.Windows.Forms.GroupBox();
            this.buttonHighestRatingColor = new System.Windows.Forms.Button();
            this.buttonHighRatingColor = new System.Windows.Forms.Button();
            this.buttonNormalRatingColor = new System.Windows.Forms.Button();
            this.buttonLowRatingColor = new System.Windows.Forms.Button();
            this.buttonLowestRatingColor = new System.Windows.Forms.Button();
            this.listBoxUsers = new System.Windows.Forms.ListBox();
            this.buttonAddUser = new System.Windows.Forms.Button();
            this.buttonRemoveUser = new System.Windows.Forms.Button();
            this.buttonDefaultUser = new System.Windows.Forms.Button();
            this.groupBoxUser = new System.Windows.Forms.GroupBox();
            this.labelFirstName = new System.Windows.Forms.Label();
            this.textBoxFirstName = new System.Windows.Forms.TextBox();
            this.labelLastName = new System.Windows.Forms.Label();
            this.textBoxLastName = new System.Windows.Forms.TextBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.labelCost = new System.Windows.Forms.Label();
            this.numericUpDownCost = new System.Windows.Forms.NumericUpDown();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.tabControlSettings.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageRatings.SuspendLayout();
            this.tabPageUsers.SuspendLayout();
            this.groupBoxColors.SuspendLayout();
            this.groupBoxUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoSaveTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoRefreshTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRankMoveMaximum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRankMoveMinimum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHighRatingValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowRatingValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCost)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(317, 318);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(236, 318);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlSettings.Controls.Add(this.tabPageGeneral);
            this.tabControlSettings.Controls.Add(this.tabPageRatings);
            this.tabControlSettings.Controls.Add(this.tabPageUsers);
            this.tabControlSettings.Location = new System.Drawing.Point(12, 12);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(380, 300);
            this.tabControlSettings.TabIndex = 2;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.comboBoxLanguage);
            this.tabPageGeneral.Controls.Add(this.labelLanguage);
            this.tabPageGeneral.Controls.Add(this.checkBoxReportsInWindow);
            this.tabPageGeneral.Controls.Add(this.labelMilliseconds);
            this.tabPageGeneral.Controls.Add(this.numericUpDownAutoRefreshTime);
            this.tabPageGeneral.Controls.Add(this.checkBoxAutoRefresh);
            this.tabPageGeneral.Controls.Add(this.labelMinutes);
            this.tabPageGeneral.Controls.Add(this.numericUpDownAutoSaveTime);
            this.tabPageGeneral.Controls.Add(this.checkBoxAutoSave);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(372, 274);
            this.tabPageGeneral.TabIndex = 3;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // tabPageRatings
            // 
            this.tabPageRatings.Controls.Add(this.groupBoxColors);
            this.tabPageRatings.Controls.Add(this.numericUpDownLowRatingValue);
            this.tabPageRatings.Controls.Add(this.labelLowRatingValue);
            this.tabPageRatings.Controls.Add(this.numericUpDownHighRatingValue);
            this.tabPageRatings.Controls.Add(this.labelHighRatingValue);
            this.tabPageRatings.Controls.Add(this.numericUpDownRankMoveMinimum);
            this.tabPageRatings.Controls.Add(this.labelRankMoveMinimum);
            this.tabPageRatings.Controls.Add(this.numericUpDownRankMoveMaximum);
            this.tabPageRatings.Controls.Add(this.labelRankMoveMaximum);
            this.tabPageRatings.Controls.Add(this.checkBoxSmartRating);
            this.tabPageRatings.Location = new System.Drawing.Point(4, 22);
            this.tabPageRatings.Name = "tabPageRatings";
            this.tabPageRatings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRatings.Size = new System.Drawing.Size(372, 274);
            this.tabPageRatings.TabIndex = 4;
            this.tabPageRatings.Text = "Ratings";
            this.tabPageRatings.UseVisualStyleBackColor = true;
            // 
            // tabPageUsers
            // 
            this.tabPageUsers.Controls.Add(this.groupBoxUser);
            this.tabPageUsers.Controls.Add(this.buttonDefaultUser);
            this.tabPageUsers.Controls.Add(this.buttonRemoveUser);
            this.tabPageUsers.Controls.Add(this.buttonAddUser);
            this.tabPageUsers.Controls.Add(this.listBoxUsers);
            this.tabPageUsers.Location = new System.Drawing.Point(4, 22);
            this.tabPageUsers.Name = "tabPageUsers";
            this.tabPageUsers.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUsers.Size = new System.Drawing.Size(372, 274);
            this.tabPageUsers.TabIndex = 5;
            this.tabPageUsers.Text = "Users";
            this.tabPageUsers.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoSave
            // 
            this.checkBoxAutoSave.AutoSize = true;
            this.checkBoxAutoSave.Location = new System.Drawing.Point(15, 17);
            this.checkBoxAutoSave.Name = "checkBoxAutoSave";
            this.checkBoxAutoSave.TabIndex = 0;
            this.checkBoxAutoSave.Text = "Auto-save every";
            this.checkBoxAutoSave.UseVisualStyleBackColor = true;
            // 
            // numericUpDownAutoSaveTime
            // 
            this.numericUpDownAutoSaveTime.Location = new System.Drawing.Point(170, 15);
            this.numericUpDownAutoSaveTime.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numericUpDownAutoSaveTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAutoSaveTime.Name = "numericUpDownAutoSaveTime";
            this.numericUpDownAutoSaveTime.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownAutoSaveTime.TabIndex = 1;
            // 
            // labelMinutes
            // 
            this.labelMinutes.AutoSize = true;
            this.labelMinutes.Location = new System.Drawing.Point(246, 17);
            this.labelMinutes.Name = "labelMinutes";
            this.labelMinutes.TabIndex = 2;
            this.labelMinutes.Text = "minutes";
            // 
            // checkBoxAutoRefresh
            // 
            this.checkBoxAutoRefresh.AutoSize = true;
            this.checkBoxAutoRefresh.Location = new System.Drawing.Point(15, 47);
            this.checkBoxAutoRefresh.Name = "checkBoxAutoRefresh";
            this.checkBoxAutoRefresh.TabIndex = 3;
            this.checkBoxAutoRefresh.Text = "Auto-refresh every";
            this.checkBoxAutoRefresh.UseVisualStyleBackColor = true;
            // 
            // numericUpDownAutoRefreshTime
            // 
            this.numericUpDownAutoRefreshTime.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownAutoRefreshTime.Location = new System.Drawing.Point(170, 45);
            this.numericUpDownAutoRefreshTime.Maximum = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            this.numericUpDownAutoRefreshTime.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownAutoRefreshTime.Name = "numericUpDownAutoRefreshTime";
            this.numericUpDownAutoRefreshTime.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownAutoRefreshTime.TabIndex = 4;
            // 
            // labelMilliseconds
            // 
            this.labelMilliseconds.AutoSize = true;
            this.labelMilliseconds.Location = new System.Drawing.Point(246, 47);
            this.labelMilliseconds.Name = "labelMilliseconds";
            this.labelMilliseconds.TabIndex = 5;
            this.labelMilliseconds.Text = "milliseconds";
            // 
            // checkBoxReportsInWindow
            // 
            this.checkBoxReportsInWindow.AutoSize = true;
            this.checkBoxReportsInWindow.Location = new System.Drawing.Point(15, 77);
            this.checkBoxReportsInWindow.Name = "checkBoxReportsInWindow";
            this.checkBoxReportsInWindow.TabIndex = 6;
            this.checkBoxReportsInWindow.Text = "Display reports in a window";
            this.checkBoxReportsInWindow.UseVisualStyleBackColor = true;
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(12, 110);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.TabIndex = 7;
            this.labelLanguage.Text = "Language (on the next start)";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Location = new System.Drawing.Point(170, 107);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(121, 21);
            this.comboBoxLanguage.TabIndex = 8;
            // 
            // checkBoxSmartRating
            // 
            this.checkBoxSmartRating.AutoSize = true;
            this.checkBoxSmartRating.Location = new System.Drawing.Point(15, 12);
            this.checkBoxSmartRating.Name = "checkBoxSmartRating";
            this.checkBoxSmartRating.TabIndex = 0;
            this.checkBoxSmartRating.Text = "Smart rating: move a task to the next milestone";
            this.checkBoxSmartRating.UseVisualStyleBackColor = true;
            // 
            // labelRankMoveMaximum
            // 
            this.labelRankMoveMaximum.AutoSize = true;
            this.labelRankMoveMaximum.Location = new System.Drawing.Point(12, 40);
            this.labelRankMoveMaximum.Name = "labelRankMoveMaximum";
            this.labelRankMoveMaximum.TabIndex = 1;
            this.labelRankMoveMaximum.Text = "Move up above rating";
            // 
            // numericUpDownRankMoveMaximum
            // 
            this.numericUpDownRankMoveMaximum.Location = new System.Drawing.Point(170, 38);
            this.numericUpDownRankMoveMaximum.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownRankMoveMaximum.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDownRankMoveMaximum.Name = "numericUpDownRankMoveMaximum";
            this.numericUpDownRankMoveMaximum.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownRankMoveMaximum.TabIndex = 2;
            // 
            // labelRankMoveMinimum
            // 
            this.labelRankMoveMinimum.AutoSize = true;
            this.labelRankMoveMinimum.Location = new System.Drawing.Point(12, 66);
            this.labelRankMoveMinimum.Name = "labelRankMoveMinimum";
            this.labelRankMoveMinimum.TabIndex = 3;
            this.labelRankMoveMinimum.Text = "Move down below rating";
            // 
            // numericUpDownRankMoveMinimum
            // 
            this.numericUpDownRankMoveMinimum.Location = new System.Drawing.Point(170, 64);
            this.numericUpDownRankMoveMinimum.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownRankMoveMinimum.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDownRankMoveMinimum.Name = "numericUpDownRankMoveMinimum";
            this.numericUpDownRankMoveMinimum.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownRankMoveMinimum.TabIndex = 4;
            // 
            // labelHighRatingValue
            // 
            this.labelHighRatingValue.AutoSize = true;
            this.labelHighRatingValue.Location = new System.Drawing.Point(12, 92);
            this.labelHighRatingValue.Name = "labelHighRatingValue";
            this.labelHighRatingValue.TabIndex = 5;
            this.labelHighRatingValue.Text = "Highest rating from";
            // 
            // numericUpDownHighRatingValue
            // 
            this.numericUpDownHighRatingValue.Location = new System.Drawing.Point(170, 90);
            this.numericUpDownHighRatingValue.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownHighRatingValue.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDownHighRatingValue.Name = "numericUpDownHighRatingValue";
            this.numericUpDownHighRatingValue.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownHighRatingValue.TabIndex = 6;
            // 
            // labelLowRatingValue
            // 
            this.labelLowRatingValue.AutoSize = true;
            this.labelLowRatingValue.Location = new System.Drawing.Point(12, 118);
            this.labelLowRatingValue.Name = "labelLowRatingValue";
            this.labelLowRatingValue.TabIndex = 7;
            this.labelLowRatingValue.Text = "Lowest rating from";
            // 
            // numericUpDownLowRatingValue
            // 
            this.numericUpDownLowRatingValue.Location = new System.Drawing.Point(170, 116);
            this.numericUpDownLowRatingValue.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownLowRatingValue.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDownLowRatingValue.Name = "numericUpDownLowRatingValue";
            this.numericUpDownLowRatingValue.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownLowRatingValue.TabIndex = 8;
            // 
            // groupBoxColors
            // 
            this.groupBoxColors.Controls.Add(this.buttonLowestRatingColor);
            this.groupBoxColors.Controls.Add(this.buttonLowRatingColor);
            this.groupBoxColors.Controls.Add(this.buttonNormalRatingColor);
            this.groupBoxColors.Controls.Add(this.buttonHighRatingColor);
            this.groupBoxColors.Controls.Add(this.buttonHighestRatingColor);
            this.groupBoxColors.Location = new System.Drawing.Point(9, 148);
            this.groupBoxColors.Name = "groupBoxColors";
            this.groupBoxColors.Size = new System.Drawing.Size(354, 55);
            this.groupBoxColors.TabIndex = 9;
            this.groupBoxColors.TabStop = false;
            this.groupBoxColors.Text = "Rating Colors";
            // 
            // buttonHighestRatingColor
            // 
            this.buttonHighestRatingColor.Location = new System.Drawing.Point(9, 20);
            this.buttonHighestRatingColor.Name = "buttonHighestRatingColor";
            this.buttonHighestRatingColor.Size = new System.Drawing.Size(62, 23);
            this.buttonHighestRatingColor.TabIndex = 0;
            this.buttonHighestRatingColor.Text = "Highest";
            this.buttonHighestRatingColor.UseVisualStyleBackColor = false;
            this.buttonHighestRatingColor.Click += new System.EventHandler(this.buttonColor_Click);
            // 
            // buttonHighRatingColor
            // 
            this.buttonHighRatingColor.Location = new System.Drawing.Point(77, 20);
            this.buttonHighRatingColor.Name = "buttonHighRatingColor";
            this.buttonHighRatingColor.Size = new System.Drawing.Size(62, 23);
            this.buttonHighRatingColor.TabIndex = 1;
            this.buttonHighRatingColor.Text = "High";
            this.buttonHighRatingColor.UseVisualStyleBackColor = false;
            this.buttonHighRatingColor.Click += new System.EventHandler(this.buttonColor_Click);
            // 
            // buttonNormalRatingColor
            // 
            this.buttonNormalRatingColor.Location = new System.Drawing.Point(145, 20);
            this.buttonNormalRatingColor.Name = "buttonNormalRatingColor";
            this.buttonNormalRatingColor.Size = new System.Drawing.Size(62, 23);
            this.buttonNormalRatingColor.TabIndex = 2;
            this.buttonNormalRatingColor.Text = "Normal";
            this.buttonNormalRatingColor.UseVisualStyleBackColor = false;
            this.buttonNormalRatingColor.Click += new System.EventHandler(this.buttonColor_Click);
            // 
            // buttonLowRatingColor
            // 
            this.buttonLowRatingColor.Location = new System.Drawing.Point(213, 20);
            this.buttonLowRatingColor.Name = "buttonLowRatingColor";
            this.buttonLowRatingColor.Size = new System.Drawing.Size(62, 23);
            this.buttonLowRatingColor.TabIndex = 3;
            this.buttonLowRatingColor.Text = "Low";
            this.buttonLowRatingColor.UseVisualStyleBackColor = false;
            this.buttonLowRatingColor.Click += new System.EventHandler(this.buttonColor_Click);
            // 
            // buttonLowestRatingColor
            // 
            this.buttonLowestRatingColor.Location = new System.Drawing.Point(281, 20);
            this.buttonLowestRatingColor.Name = "buttonLowestRatingColor";
            this.buttonLowestRatingColor.Size = new System.Drawing.Size(62, 23);
            this.buttonLowestRatingColor.TabIndex = 4;
            this.buttonLowestRatingColor.Text = "Lowest";
            this.buttonLowestRatingColor.UseVisualStyleBackColor = false;
            this.buttonLowestRatingColor.Click += new System.EventHandler(this.buttonColor_Click);
            // 
            // listBoxUsers
            // 
            this.listBoxUsers.FormattingEnabled = true;
            this.listBoxUsers.Location = new System.Drawing.Point(9, 9);
            this.listBoxUsers.Name = "listBoxUsers";
            this.listBoxUsers.Size = new System.Drawing.Size(150, 225);
            this.listBoxUsers.TabIndex = 0;
            this.listBoxUsers.SelectedIndexChanged += new System.EventHandler(this.listBoxUsers_SelectedIndexChanged);
            // 
            // buttonAddUser
            // 
            this.buttonAddUser.Location = new System.Drawing.Point(9, 243);
            this.buttonAddUser.Name = "buttonAddUser";
            this.buttonAddUser.Size = new System.Drawing.Size(48, 23);
            this.buttonAddUser.TabIndex = 1;
            this.buttonAddUser.Text = "Add";
            this.buttonAddUser.UseVisualStyleBackColor = true;
            this.buttonAddUser.Click += new System.EventHandler(this.buttonAddUser_Click);
            // 
            // buttonRemoveUser
            // 
            this.buttonRemoveUser.Location = new System.Drawing.Point(60, 243);
            this.buttonRemoveUser.Name = "buttonRemoveUser";
            this.buttonRemoveUser.Size = new System.Drawing.Size(58, 23);
            this.buttonRemoveUser.TabIndex = 2;
            this.buttonRemoveUser.Text = "Remove";
            this.buttonRemoveUser.UseVisualStyleBackColor = true;
            this.buttonRemoveUser.Click += new System.EventHandler(this.buttonRemoveUser_Click);
            // 
            // buttonDefaultUser
            // 
            this.buttonDefaultUser.Location = new System.Drawing.Point(165, 243);
            this.buttonDefaultUser.Name = "buttonDefaultUser";
            this.buttonDefaultUser.Size = new System.Drawing.Size(110, 23);
            this.buttonDefaultUser.TabIndex = 3;
            this.buttonDefaultUser.Text = "Set as Default";
            this.buttonDefaultUser.UseVisualStyleBackColor = true;
            this.buttonDefaultUser.Click += new System.EventHandler(this.buttonDefaultUser_Click);
            // 
            // groupBoxUser
            // 
            this.groupBoxUser.Controls.Add(this.numericUpDownCost);
            this.groupBoxUser.Controls.Add(this.labelCost);
            this.groupBoxUser.Controls.Add(this.textBoxEmail);
            this.groupBoxUser.Controls.Add(this.labelEmail);
            this.groupBoxUser.Controls.Add(this.textBoxLastName);
            this.groupBoxUser.Controls.Add(this.labelLastName);
            this.groupBoxUser.Controls.Add(this.textBoxFirstName);
            this.groupBoxUser.Controls.Add(this.labelFirstName);
            this.groupBoxUser.Location = new System.Drawing.Point(165, 3);
            this.groupBoxUser.Name = "groupBoxUser";
            this.groupBoxUser.Size = new System.Drawing.Size(198, 231);
            this.groupBoxUser.TabIndex = 4;
            this.groupBoxUser.TabStop = false;
            this.groupBoxUser.Text = "User";
            // 
            // labelFirstName
            // 
            this.labelFirstName.AutoSize = true;
            this.labelFirstName.Location = new System.Drawing.Point(6, 20);
            this.labelFirstName.Name = "labelFirstName";
            this.labelFirstName.TabIndex = 0;
            this.labelFirstName.Text = "First Name";
            // 
            // textBoxFirstName
            // 
            this.textBoxFirstName.Location = new System.Drawing.Point(9, 36);
            this.textBoxFirstName.Name = "textBoxFirstName";
            this.textBoxFirstName.Size = new System.Drawing.Size(180, 20);
            this.textBoxFirstName.TabIndex = 1;
            this.textBoxFirstName.TextChanged += new System.EventHandler(this.userField_Changed);
            // 
            // labelLastName
            // 
            this.labelLastName.AutoSize = true;
            this.labelLastName.Location = new System.Drawing.Point(6, 62);
            this.labelLastName.Name = "labelLastName";
            this.labelLastName.TabIndex = 2;
            this.labelLastName.Text = "Last Name";
            // 
            // textBoxLastName
            // 
            this.textBoxLastName.Location = new System.Drawing.Point(9, 78);
            this.textBoxLastName.Name = "textBoxLastName";
            this.textBoxLastName.Size = new System.Drawing.Size(180, 20);
            this.textBoxLastName.TabIndex = 3;
            this.textBoxLastName.TextChanged += new System.EventHandler(this.userField_Changed);
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new System.Drawing.Point(6, 104);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.TabIndex = 4;
            this.labelEmail.Text = "E-mail";
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Location = new System.Drawing.Point(9, 120);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(180, 20);
            this.textBoxEmail.TabIndex = 5;
            this.textBoxEmail.TextChanged += new System.EventHandler(this.userField_Changed);
            // 
            // labelCost
            // 
            this.labelCost.AutoSize = true;
            this.labelCost.Location = new System.Drawing.Point(6, 146);
            this.labelCost.Name = "labelCost";
            this.labelCost.TabIndex = 6;
            this.labelCost.Text = "Hourly Cost";
            // 
            // numericUpDownCost
            // 
            this.numericUpDownCost.DecimalPlaces = 2;
            this.numericUpDownCost.Location = new System.Drawing.Point(9, 162);
            this.numericUpDownCost.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownCost.Name = "numericUpDownCost";
            this.numericUpDownCost.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownCost.TabIndex = 7;
            this.numericUpDownCost.ValueChanged += new System.EventHandler(this.userField_Changed);
            // 
            // FormSettings
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(404, 353);
            this.Controls.Add(this.tabControlSettings);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.tabControlSettings.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.tabPageRatings.ResumeLayout(false);
            this.tabPageRatings.PerformLayout();
            this.tabPageUsers.ResumeLayout(false);
            this.tabPageUsers.PerformLayout();
            this.groupBoxColors.ResumeLayout(false);
            this.groupBoxColors.PerformLayout();
            this.groupBoxUser.ResumeLayout(false);
            this.groupBoxUser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoSaveTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoRefreshTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRankMoveMaximum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRankMoveMinimum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHighRatingValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowRatingValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCost)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TabControl tabControlSettings;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageRatings;
        private System.Windows.Forms.TabPage tabPageUsers;
        private System.Windows.Forms.CheckBox checkBoxAutoSave;
        private System.Windows.Forms.NumericUpDown numericUpDownAutoSaveTime;
        private System.Windows.Forms.Label labelMinutes;
        private System.Windows.Forms.CheckBox checkBoxAutoRefresh;
        private System.Windows.Forms.NumericUpDown numericUpDownAutoRefreshTime;
        private System.Windows.Forms.Label labelMilliseconds;
        private System.Windows.Forms.CheckBox checkBoxReportsInWindow;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.CheckBox checkBoxSmartRating;
        private System.Windows.Forms.Label labelRankMoveMaximum;
        private System.Windows.Forms.NumericUpDown numericUpDownRankMoveMaximum;
        private System.Windows.Forms.Label labelRankMoveMinimum;
        private System.Windows.Forms.NumericUpDown numericUpDownRankMoveMinimum;
        private System.Windows.Forms.Label labelHighRatingValue;
        private System.Windows.Forms.NumericUpDown numericUpDownHighRatingValue;
        private System.Windows.Forms.Label labelLowRatingValue;
        private System.Windows.Forms.NumericUpDown numericUpDownLowRatingValue;
        private System.Windows.Forms.GroupBox groupBoxColors;
        private System.Windows.Forms.Button buttonHighestRatingColor;
        private System.Windows.Forms.Button buttonHighRatingColor;
        private System.Windows.Forms.Button buttonNormalRatingColor;
        private System.Windows.Forms.Button buttonLowRatingColor;
        private System.Windows.Forms.Button buttonLowestRatingColor;
        private System.Windows.Forms.ListBox listBoxUsers;
        private System.Windows.Forms.Button buttonAddUser;
        private System.Windows.Forms.Button buttonRemoveUser;
        private System.Windows.Forms.Button buttonDefaultUser;
        private System.Windows.Forms.GroupBox groupBoxUser;
        private System.Windows.Forms.Label labelFirstName;
        private System.Windows.Forms.TextBox textBoxFirstName;
        private System.Windows.Forms.Label labelLastName;
        private System.Windows.Forms.TextBox textBoxLastName;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.Label labelCost;
        private System.Windows.Forms.NumericUpDown numericUpDownCost;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
