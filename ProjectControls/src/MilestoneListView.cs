using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ProjectLib;
using MiroZa;
using DordeLor;

namespace ProjectControls
{
    /// <summary>
    /// Lists a project's milestones, one item each, keyed by the milestone's id with the milestone
    /// as its Tag. Set the filters and Manager before Milestones, which fills the list.
    /// </summary>
    public class MilestoneListView : AutoListView
    {
        public ColumnHeader ColumnHeaderMilestone;

        private ProjectManager _manager;
        private bool _showArchived = false;
        private string _tagFilter = "";
        private ProjectLib.Label _labelFilter = null;

        public MilestoneListView()
        {
            ColumnHeaderMilestone = new ColumnHeader();
            ColumnHeaderMilestone.Text = "Milestone";
            ColumnHeaderMilestone.Width = 200;
            this.Columns.Add(ColumnHeaderMilestone);
            this.View = View.Details;
            this.FullRowSelect = true;
            this.MultiSelect = false;
            this.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        }

        public ProjectManager Manager
        {
            get { return _manager; }
            set { _manager = value; }
        }

        public bool ShowArchived
        {
            set { _showArchived = value; }
        }

        /// <summary>
        /// Only milestones with this tag are listed; empty or the translated "Show All" lists all.
        /// </summary>
        public string TagFilter
        {
            set { _tagFilter = value; }
        }

        /// <summary>
        /// Only milestones with this label are listed; null lists all.
        /// </summary>
        public ProjectLib.Label LabelFilter
        {
            set { _labelFilter = value; }
        }

        public List<Milestone> Milestones
        {
            set
            {
                this.Items.Clear();
                foreach (Milestone milestone in value)
                {
                    // Skip the archived items.
                    if (!_showArchived && milestone.Archived)
                        continue;
                    if (_tagFilter.Length > 0 && _tagFilter != Localizer.Instance.Translate("Show All"))
                    {
                        if (milestone.Tag != _tagFilter)
                            continue;
                    }
                    if (null != _labelFilter && !milestone.Labels.Contains(_labelFilter))
                        continue;

                    ListViewItem lvi = this.Items.Add(milestone.Id.ToString(), milestone.ToString(), -1);
                    lvi.Tag = milestone;
                }
            }
        }

        public void DoTranslations()
        {
            ColumnHeaderMilestone.Text = Localizer.Instance.Translate("Milestone");
        }
    }
}
