using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ProjectLib
{
	/// <summary>
	/// Asks which changes to make to a list of tasks; TaskBulkChanger reads the choices
	/// after the dialog closes with OK.
	/// </summary>
	public partial class TaskBulkChangeForm : Form
	{
		private ProjectManager _manager;	///< Source of the users, milestones and labels

		public TaskBulkChangeForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Setting this fills the owner, milestone (of the current project) and label lists
		/// </summary>
		public ProjectManager Manager
		{
			set
			{
				_manager = value;
				comboBoxOwner.Items.Clear();
				foreach(User user in _manager.GetUserList()) comboBoxOwner.Items.Add(user);
				comboBoxOwner.SelectedItem = _manager.DefaultUser;
				comboBoxMilestone.Items.Clear();
				if(null != _manager.CurrentProject)
				{
					foreach(Milestone milestone in _manager.CurrentProject.GetMilestoneList(new GenericMilestoneComparerDue())) comboBoxMilestone.Items.Add(milestone);
				}
				listBoxLabels.Items.Clear();
				List<Label> labels = _manager.GetLabelList();
				labels.Sort(new GenericLabelNameComparer());
				foreach(Label label in labels) listBoxLabels.Items.Add(label);
			}
		}

		public bool ChangeDueDate
		{
			get { return checkBoxChangeDueDate.Checked; }
		}

		public bool ChangeRating
		{
			get { return checkBoxChangeRating.Checked; }
		}

		public bool ChangeCompleted
		{
			get { return checkBoxChangeCompleted.Checked; }
		}

		/// <summary>
		/// True only when an owner is chosen
		/// </summary>
		public bool ChangeOwner
		{
			get { return checkBoxChangeOwner.Checked && null != User; }
		}

		/// <summary>
		/// True only when a milestone is chosen
		/// </summary>
		public bool ChangeMilestone
		{
			get { return checkBoxChangeMilestone.Checked && null != Milestone; }
		}

		public bool ChangeLabels
		{
			get { return checkBoxChangeLabels.Checked; }
		}

		/// <summary>
		/// True to remove the selected labels instead of adding them
		/// </summary>
		public bool RemoveLabels
		{
			get { return checkBoxRemoveLabels.Checked; }
		}

		public bool Completed
		{
			get { return checkBoxCompleted.Checked; }
		}

		public DateTime DueDate
		{
			get { return dateTimePickerDueDate.Value; }
		}

		public int Rating
		{
			get { return Convert.ToInt32(numericUpDownRating.Value); }
		}

		public User User
		{
			get { return comboBoxOwner.SelectedItem as User; }
		}

		public Milestone Milestone
		{
			get { return comboBoxMilestone.SelectedItem as Milestone; }
		}

		/// <summary>
		/// The selected labels
		/// </summary>
		public LabelList Labels
		{
			get
			{
				LabelList labels = new LabelList();
				foreach(Label label in listBoxLabels.SelectedItems) labels.Add(label);
				return labels;
			}
		}
	}
}
