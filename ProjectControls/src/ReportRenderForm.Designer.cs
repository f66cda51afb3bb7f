namespace ProjectControls
{
    partial class ReportRenderForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportRenderForm));
            this.ReportSurfaceControl = new ProjectControls.ReportSurfaceControl();
            this.SuspendLayout();
            // 
            // ReportSurfaceControl
            // 
            this.ReportSurfaceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportSurfaceControl.Location = new System.Drawing.Point(0, 0);
            this.ReportSurfaceControl.Name = "ReportSurfaceControl";
            this.ReportSurfaceControl.Report = null;
            this.ReportSurfaceControl.Size = new System.Drawing.Size(601, 450);
            this.ReportSurfaceControl.TabIndex = 0;
            // 
            // ReportRenderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 450);
            this.Controls.Add(this.ReportSurfaceControl);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReportRenderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Report";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
