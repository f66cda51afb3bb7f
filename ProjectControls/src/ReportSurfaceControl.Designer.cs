namespace ProjectControls
{
    partial class ReportSurfaceControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportSurfaceControl));
            this.PanelReportData = new System.Windows.Forms.Panel();
            this.toolStripMainMenu = new System.Windows.Forms.ToolStrip();
            this.ButtonExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.ExportToHTMLButton = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportToCSVButton = new System.Windows.Forms.ToolStripMenuItem();
            this.ButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.Seperator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ButtonChange = new System.Windows.Forms.ToolStripButton();
            this.Seperator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ButtonClipboard = new System.Windows.Forms.ToolStripButton();
            this.Seperator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ButtonClose = new System.Windows.Forms.ToolStripButton();
            this.StatusStripControl = new System.Windows.Forms.StatusStrip();
            this.toolStripMainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelReportData
            // 
            this.PanelReportData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelReportData.Location = new System.Drawing.Point(0, 25);
            this.PanelReportData.Name = "PanelReportData";
            this.PanelReportData.Size = new System.Drawing.Size(578, 314);
            this.PanelReportData.TabIndex = 0;
            // 
            // toolStripMainMenu
            // 
            this.toolStripMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ButtonExport,
            this.ButtonPrint,
            this.Seperator1,
            this.ButtonChange,
            this.Seperator2,
            this.ButtonClipboard,
            this.Seperator3,
            this.ButtonClose});
            this.toolStripMainMenu.Location = new System.Drawing.Point(0, 0);
            this.toolStripMainMenu.Name = "toolStripMainMenu";
            this.toolStripMainMenu.Size = new System.Drawing.Size(578, 25);
            this.toolStripMainMenu.TabIndex = 1;
            this.toolStripMainMenu.Text = "toolStrip1";
            // 
            // ButtonExport
            // 
            this.ButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ButtonExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExportToHTMLButton,
            this.ExportToCSVButton});
            this.ButtonExport.Image = ((System.Drawing.Image)(resources.GetObject("ButtonExport.Image")));
            this.ButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonExport.Name = "ButtonExport";
            this.ButtonExport.Size = new System.Drawing.Size(52, 22);
            this.ButtonExport.Text = "Export";
            this.ButtonExport.ToolTipText = "Export the results.";
            // 
            // ExportToHTMLButton
            // 
            this.ExportToHTMLButton.Name = "ExportToHTMLButton";
            this.ExportToHTMLButton.Size = new System.Drawing.Size(159, 22);
            this.ExportToHTMLButton.Tag = "HTML";
            this.ExportToHTMLButton.Text = "Export to HTML";
            // 
            // ExportToCSVButton
            // 
            this.ExportToCSVButton.Name = "ExportToCSVButton";
            this.ExportToCSVButton.Size = new System.Drawing.Size(159, 22);
            this.ExportToCSVButton.Tag = "CSV";
            this.ExportToCSVButton.Text = "Export to CSV";
            // 
            // ButtonPrint
            // 
            this.ButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ButtonPrint.Image = ((System.Drawing.Image)(resources.GetObject("ButtonPrint.Image")));
            this.ButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonPrint.Name = "ButtonPrint";
            this.ButtonPrint.Size = new System.Drawing.Size(33, 22);
            this.ButtonPrint.Text = "Print";
            this.ButtonPrint.ToolTipText = "Print the results.";
            // 
            // Seperator1
            // 
            this.Seperator1.Name = "Seperator1";
            this.Seperator1.Size = new System.Drawing.Size(6, 25);
            // 
            // ButtonChange
            // 
            this.ButtonChange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ButtonChange.Image = ((System.Drawing.Image)(resources.GetObject("ButtonChange.Image")));
            this.ButtonChange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonChange.Name = "ButtonChange";
            this.ButtonChange.Size = new System.Drawing.Size(92, 22);
            this.ButtonChange.Text = "Change Selected";
            this.ButtonChange.ToolTipText = "Make changes to the selected items.";
            // 
            // Seperator2
            // 
            this.Seperator2.Name = "Seperator2";
            this.Seperator2.Size = new System.Drawing.Size(6, 25);
            // 
            // ButtonClipboard
            // 
            this.ButtonClipboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ButtonClipboard.Image = ((System.Drawing.Image)(resources.GetObject("ButtonClipboard.Image")));
            this.ButtonClipboard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonClipboard.Name = "ButtonClipboard";
            this.ButtonClipboard.Size = new System.Drawing.Size(97, 22);
            this.ButtonClipboard.Text = "Copy to Clipboard";
            // 
            // Seperator3
            // 
            this.Seperator3.Name = "Seperator3";
            this.Seperator3.Size = new System.Drawing.Size(6, 25);
            // 
            // ButtonClose
            // 
            this.ButtonClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ButtonClose.Image = ((System.Drawing.Image)(resources.GetObject("ButtonClose.Image")));
            this.ButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(37, 22);
            this.ButtonClose.Text = "Close";
            this.ButtonClose.ToolTipText = "Close Report";
            // 
            // StatusStripControl
            // 
            this.StatusStripControl.Location = new System.Drawing.Point(0, 339);
            this.StatusStripControl.Name = "StatusStripControl";
            this.StatusStripControl.Size = new System.Drawing.Size(578, 22);
            this.StatusStripControl.SizingGrip = false;
            this.StatusStripControl.TabIndex = 0;
            // 
            // ReportSurfaceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanelReportData);
            this.Controls.Add(this.StatusStripControl);
            this.Controls.Add(this.toolStripMainMenu);
            this.Name = "ReportSurfaceControl";
            this.Size = new System.Drawing.Size(578, 361);
            this.toolStripMainMenu.ResumeLayout(false);
            this.toolStripMainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Panel PanelReportData;
        public System.Windows.Forms.ToolStrip toolStripMainMenu;
        public System.Windows.Forms.ToolStripButton ButtonClose;
        public System.Windows.Forms.ToolStripButton ButtonChange;
        public System.Windows.Forms.ToolStripButton ButtonPrint;
        public System.Windows.Forms.ToolStripButton ButtonClipboard;
        public System.Windows.Forms.StatusStrip StatusStripControl;
        public System.Windows.Forms.ToolStripDropDownButton ButtonExport;
        public System.Windows.Forms.ToolStripSeparator Seperator1;
        public System.Windows.Forms.ToolStripSeparator Seperator3;
        public System.Windows.Forms.ToolStripSeparator Seperator2;
        public System.Windows.Forms.ToolStripMenuItem ExportToHTMLButton;
        public System.Windows.Forms.ToolStripMenuItem ExportToCSVButton;
    }
}
