/*
 * Tools > Settings: the caller sets ProjectManager and shows the dialog. The form opens on the saved
 * settings the main window reads (auto-save, auto-refresh, smart rating, rating values and colours,
 * reports in a window, language) and saves them on OK; the main window then reloads them.
 * The Users page edits the manager's users directly: add, rename, e-mail, hourly cost, remove
 * (their tasks go to the default user) and choose the default user.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ProjectLib;
using MiroZa;

namespace ProjectManagerUI
{
    public partial class FormSettings : Form
    {
        private ProjectManager _manager;
        // true while the user fields are filled from the selected user, so they are not written back
        private bool _loadingUser;

        public FormSettings()
        {
            InitializeComponent();
            Localizer.Instance.TranslateControls(this);
            loadSettings();
        }

        /// <summary>
        /// The manager whose users are edited; setting it fills the user list.
        /// </summary>
        public ProjectManager ProjectManager
        {
            get { return _manager; }
            set
            {
                _manager = value;
                refreshUsers(null);
            }
        }

        private void loadSettings()
        {
            Properties.Settings settings = Properties.Settings.Default;
            checkBoxAutoSave.Checked = settings.AutoSaveEnabled;
            numericUpDownAutoSaveTime.Value = settings.AutoSaveTime;
            checkBoxAutoRefresh.Checked = settings.AutoRefreshEnabled;
            numericUpDownAutoRefreshTime.Value = settings.AutoRefreshTime;
            checkBoxReportsInWindow.Checked = settings.DisplayReportsInWindow;

            comboBoxLanguage.Items.Add("en-US");
            if (null != Localizer.Instance.Dictionary)
            {
                foreach (string name in Localizer.Instance.Dictionary.Names)
                {
                    if (!comboBoxLanguage.Items.Contains(name))
                        comboBoxLanguage.Items.Add(name);
                }
            }
            if (!comboBoxLanguage.Items.Contains(settings.Language))
                comboBoxLanguage.Items.Add(settings.Language);
            comboBoxLanguage.SelectedItem = settings.Language;

            checkBoxSmartRating.Checked = settings.SmartRatingEnabled;
            numericUpDownRankMoveMaximum.Value = settings.RankMoveMaximum;
            numericUpDownRankMoveMinimum.Value = settings.RankMoveMinimum;
            numericUpDownHighRatingValue.Value = settings.HighRatingValue;
            numericUpDownLowRatingValue.Value = settings.LowRatingValue;
            buttonHighestRatingColor.BackColor = settings.HighestRatingColor;
            buttonHighRatingColor.BackColor = settings.HighRatingColor;
            buttonNormalRatingColor.BackColor = settings.NormalRatingColor;
            buttonLowRatingColor.BackColor = settings.LowRatingColor;
            buttonLowestRatingColor.BackColor = settings.LowestRatingColor;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Properties.Settings settings = Properties.Settings.Default;
            settings.AutoSaveEnabled = checkBoxAutoSave.Checked;
            settings.AutoSaveTime = numericUpDownAutoSaveTime.Value;
            settings.AutoRefreshEnabled = checkBoxAutoRefresh.Checked;
            settings.AutoRefreshTime = Convert.ToInt32(numericUpDownAutoRefreshTime.Value);
            settings.DisplayReportsInWindow = checkBoxReportsInWindow.Checked;
            settings.Language = (string)comboBoxLanguage.SelectedItem;

            settings.SmartRatingEnabled = checkBoxSmartRating.Checked;
            settings.RankMoveMaximum = numericUpDownRankMoveMaximum.Value;
            settings.RankMoveMinimum = numericUpDownRankMoveMinimum.Value;
            settings.HighRatingValue = numericUpDownHighRatingValue.Value;
            settings.LowRatingValue = numericUpDownLowRatingValue.Value;
            settings.HighestRatingColor = buttonHighestRatingColor.BackColor;
            settings.HighRatingColor = buttonHighRatingColor.BackColor;
            settings.NormalRatingColor = buttonNormalRatingColor.BackColor;
            settings.LowRatingColor = buttonLowRatingColor.BackColor;
            settings.LowestRatingColor = buttonLowestRatingColor.BackColor;
            settings.Save();
        }

        /// <summary>
        /// All five colour buttons: pick a colour and show it as the button's colour.
        /// </summary>
        private void buttonColor_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            colorDialog1.Color = button.BackColor;
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
                button.BackColor = colorDialog1.Color;
        }

        #region Users

        private void refreshUsers(User select)
        {
            listBoxUsers.Items.Clear();
            foreach (User user in _manager.GetUserList())
            {
                listBoxUsers.Items.Add(user);
            }
            listBoxUsers.SelectedItem = (null != select) ? select : _manager.DefaultUser;
            // the last user can not be removed: tasks always need a default user
            buttonRemoveUser.Enabled = listBoxUsers.Items.Count > 1;
        }

        private void listBoxUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            User user = listBoxUsers.SelectedItem as User;
            groupBoxUser.Enabled = (null != user);
            if (null == user)
                return;

            _loadingUser = true;
            textBoxFirstName.Text = user.FirstName;
            textBoxLastName.Text = user.LastName;
            textBoxEmail.Text = user.Email;
            numericUpDownCost.Value = user.Cost;
            _loadingUser = false;
        }

        /// <summary>
        /// The user fields: each change is written to the selected user at once.
        /// </summary>
        private void userField_Changed(object sender, EventArgs e)
        {
            User user = listBoxUsers.SelectedItem as User;
            if (_loadingUser || null == user)
                return;

            user.FirstName = textBoxFirstName.Text;
            user.LastName = textBoxLastName.Text;
            user.Email = textBoxEmail.Text;
            user.Cost = numericUpDownCost.Value;
            // show the new name in the list
            listBoxUsers.Items[listBoxUsers.SelectedIndex] = user;
        }

        private void buttonAddUser_Click(object sender, EventArgs e)
        {
            User user = _manager.AddUser(Localizer.Instance.Translate("User"), Localizer.Instance.Translate("New"));
            refreshUsers(user);
            textBoxFirstName.Focus();
        }

        private void buttonRemoveUser_Click(object sender, EventArgs e)
        {
            User user = listBoxUsers.SelectedItem as User;
            if (null == user)
                return;

            _manager.Users.Remove(user.Id);
            // when the default user goes, the first user left becomes the default
            User defaultUser = _manager.DefaultUser;
            defaultUser.DefaultUser = true;
            // reassign the removed user's tasks to the default user
            foreach (KeyValuePair<Guid, Project> projectItem in _manager.Projects)
            {
                foreach (KeyValuePair<Guid, Milestone> milestoneItem in projectItem.Value.Milestones)
                {
                    foreach (KeyValuePair<Guid, Task> item in milestoneItem.Value.TaskList)
                    {
                        if (item.Value.AssignedUserID == user.Id)
                            item.Value.AssignedUserID = defaultUser.Id;
                    }
                }
            }
            refreshUsers(null);
        }

        private void buttonDefaultUser_Click(object sender, EventArgs e)
        {
            User user = listBoxUsers.SelectedItem as User;
            if (null == user)
                return;

            _manager.DefaultUser = user;
            refreshUsers(user);
        }

        #endregion
    }
}
