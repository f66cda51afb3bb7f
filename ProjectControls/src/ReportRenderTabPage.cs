/*
 * Puts a report surface control in a tab page and passes on its close-button click as a CloseTab
 * event raised by the tab page itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ProjectLib;
using MiroZa;
using TSSubscriber;
using DordeLor;

namespace ProjectControls
{
    public class ReportRenderTabPage : TabPage
    {
        public ReportSurfaceControl ReportSurfaceControl;

        public ReportRenderTabPage()
        {
            ReportSurfaceControl = new ReportSurfaceControl();
            this.SuspendLayout();
            
            ReportSurfaceControl.Dock = DockStyle.Fill;
            ReportSurfaceControl.Location = new System.Drawing.Point(0, 0);
            ReportSurfaceControl.Name = "reportSurfaceControl";
            ReportSurfaceControl.Size = new System.Drawing.Size(601, 450);
            ReportSurfaceControl.TabIndex = 0;
            Controls.Add(ReportSurfaceControl);
            // Passing false resumes layout without forcing an immediate layout pass.
            this.ResumeLayout(false);

            ReportSurfaceControl.ButtonClose.Click += new EventHandler(ButtonClose_Click);
        }

        /// <summary>
        /// The sender is this tab page, so a handler can tell which tab asked to close.
        /// </summary>
        public event EventHandler CloseTab;
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            // With no handler attached, the close click does nothing.
            if (null != CloseTab)
                CloseTab(this, new EventArgs());
        }
    }
}
