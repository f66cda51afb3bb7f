/*
 * Puts a report surface in a window and raises CloseWindow to the host whenever the window closes,
 * whether through the toolbar's Close button or any other way.
 */
using System;
using System.Windows.Forms;

namespace ProjectControls
{
    public partial class ReportRenderForm : Form
    {
        public ReportSurfaceControl ReportSurfaceControl;

        private EventHandler evtCloseWindow;
        public event EventHandler CloseWindow
        {
            add { evtCloseWindow += value; }
            remove { evtCloseWindow -= value; }
        }

        public ReportRenderForm()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.Manual;
            // The surface never handles its own Close button, so the window does it here.
            ReportSurfaceControl.ButtonClose.Click += new EventHandler(ButtonClose_Click);
            this.FormClosed += new FormClosedEventHandler(ReportRenderForm_FormClosed);
        }

        private void ReportRenderForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (evtCloseWindow != null)
                evtCloseWindow(this, new EventArgs());
        }

        /// <summary>
        /// Calls Close, whose FormClosed raises CloseWindow once.
        /// </summary>
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
