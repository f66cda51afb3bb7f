/*
 * Adds or edits a project: the caller sets ProjectManager (fills the owner list) and Project, fills
 * the public controls, shows the dialog and on OK reads them back (ProjectName on add).
 */
using System;
using System.Windows.Forms;
using ProjectLib;
using MiroZa;

namespace ProjectManagerUI
{
    public partial class FormProject : Form
    {
        private ProjectManager _manager;
        private Project _project;

        public FormProject()
        {
            InitializeComponent();
            Localizer.Instance.TranslateControls(this);
        }

        /// <summary>
        /// Setting this fills the owner list with the manager's users, so set it before selecting one.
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
            }
        }

        /// <summary>
        /// The project being added or edited.
        /// </summary>
        public Project Project
        {
            get { return _project; }
            set { _project = value; }
        }

        /// <summary>
        /// The name as entered.
        /// </summary>
        public string ProjectName
        {
            get { return textBoxName.Text; }
        }
    }
}
