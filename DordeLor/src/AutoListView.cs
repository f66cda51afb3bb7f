using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DordeLor
{
    public class AutoListView : System.Windows.Forms.ListView
    {
        public AutoListView() {
            this.HideSelection = false; // This must be done to deal with a bug in .NET. If the ListView is added to the Controls before
                                        //   parent's InitializeComponents() is called, the Bounds/etc is set after we get created. This causes
                                        //   the 'View' property to be all messed up.  Only had a problem when 'HideSelection = true' and the
                                        //   control loses/regains focus b/n calls.  Something to do with Invalidate() I think it was.
        }

        #region Manipulation of standard ListView operations

        // WM_REFLECT + WM_NOTIFY -> NM_DBLCLK
        private void OnWmReflectNotify(ref Message m) {
            if (this.DoubleClickDoesCheck == false && this.CheckBoxes == true) {
                unsafe {
                    NativeMethods.NMHDR* nmhdr = (NativeMethods.NMHDR*)m.LParam;
                    if (nmhdr->code == NativeMethods.NM_DBLCLK) {
                        m_inDoubleClickCheckHack = true;
                    }
                }
            }
        }

        protected override void WndProc(ref Message message) {

            if (!this.Disposing && !this.DesignMode) {
                switch (message.Msg) {
                    case NativeMethods.WM_REFLECT + NativeMethods.WM_NOTIFY:
                        OnWmReflectNotify(ref message);
                        break;
                    
                    case NativeMethods.LVM_HITTEST:
                        if (m_inDoubleClickCheckHack) {
                            m_inDoubleClickCheckHack = false;
                            message.Result = (System.IntPtr)(-1);
                            return;
                        }
                        break;

                    case 0xF: // WM_PAINT
                        // Work with Resizing Columns (not under Mono, where each width set repaints: endless WM_PAINT)
                        if (this.View == System.Windows.Forms.View.Details && this.Columns.Count > 0 && Type.GetType("Mono.Runtime") == null)
                            this.Columns[this.Columns.Count - 1].Width = -2;
                        break;
                }
            }

            try {
                base.WndProc(ref message);
            } catch (Exception) {
                message.Result = (System.IntPtr)(-1);
                throw;
            }
        }
        #endregion

        #region Properties
        [Category("My Controls")]
        [Description("When CheckBoxes is true, this controls whether or not double clicking will toggle the check.")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool DoubleClickDoesCheck {
            get { return m_doubleClickDoesCheck; }
            set { m_doubleClickDoesCheck = value; }
        }
        private bool m_doubleClickDoesCheck = false;
        #endregion

        // An internal means to tell us to not toggle a checkbox when selecting an item
        private bool m_inDoubleClickCheckHack = false;
    }
    public class NativeMethods
    {
        // Constants
        public const int WM_USER = 0x400;
        public const int WM_REFLECT = WM_USER + 0x1C00;
        public const int WM_NOTIFY = 0x4E;
        public const int LVM_HITTEST = 0x1012;
        public const int NM_DBLCLK = -3;

        // Structures
        public struct NMHDR
        {
            public IntPtr hwndFrom;
            public UIntPtr idFrom;
            public int code;

        }
    }
}
