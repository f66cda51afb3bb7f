/*
 * Adds or edits a milestone: the caller sets DueDate and the public controls, shows the dialog and
 * on OK reads them back.
 */
using System;
using System.Windows.Forms;
using MiroZa;

namespace ProjectManagerUI
{
    public partial class FormMilestone : Form
    {
        public FormMilestone()
        {
            InitializeComponent();
            Localizer.Instance.TranslateControls(this);
        }

        /// <summary>
        /// The due date; a milestone is due on a day, so the time of day is dropped.
        /// </summary>
        public DateTime DueDate
        {
            get { return dateTimePickerDue.Value.Date; }
            set { dateTimePickerDue.Value = value; }
        }
    }
}
