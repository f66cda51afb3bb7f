/*
 * Adds or edits a task: the caller sets ProjectManager (fills the owner and complexity lists) and
 * Task, fills the public controls, shows the dialog and on OK reads them back onto the task.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ProjectLib;
using MiroZa;

namespace ProjectManagerUI
{
    public partial class FormTask : Form
    {
        private ProjectManager _manager;
        private Task _task;

        public FormTask()
        {
            InitializeComponent();
            Localizer.Instance.TranslateControls(this);
        }

        /// <summary>
        /// Setting this fills the owner list with the manager's users and the complexity list with
        /// its complexities, least complex first, so set it before selecting either.
        /// </summary>
        public ProjectManager ProjectManager
        {
            get { return _manager; }
            set
            {
                _manager = value;
                comboBoxUsers.Items.Clear();
                foreach (User user in _manager.GetUserList())
                {
                    comboBoxUsers.Items.Add(user);
                }
                List<ComplexityUnit> complexities = new List<ComplexityUnit>(_manager.Complexities);
                complexities.Sort(delegate(ComplexityUnit a, ComplexityUnit b) { return a.Minutes.CompareTo(b.Minutes); });
                comboBoxComplexity.Items.Clear();
                foreach (ComplexityUnit complexity in complexities)
                {
                    comboBoxComplexity.Items.Add(complexity);
                }
            }
        }

        /// <summary>
        /// The task being added or edited.
        /// </summary>
        public Task Task
        {
            get { return _task; }
            set { _task = value; }
        }

        private void checkBoxCompleted_CheckedChanged(object sender, EventArgs e)
        {
            // 1/1/1753 stands for "not completed yet"; ticking Completed dates it today.
            if (checkBoxCompleted.Checked && dateTimePickerCompletion.Value == new DateTime(1753, 1, 1))
                dateTimePickerCompletion.Value = DateTime.Now;
        }
    }
}
