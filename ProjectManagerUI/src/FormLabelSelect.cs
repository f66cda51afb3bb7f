using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MiroZa;
using ProjectLib;

namespace ProjectManagerUI
{
    /// <summary>
    /// Label It: lists the manager's labels with a check box each.  SetSelection checks the
    /// labels an item carries; after OK, ApplySelection gives the item the checked labels and
    /// takes the unchecked ones away.
    /// </summary>
    public partial class FormLabelSelect : Form
    {
        private ProjectManager _manager = null;

        public FormLabelSelect()
        {
            InitializeComponent();

            Localizer.Instance.TranslateControls(this);
        }

        public ProjectManager Manager
        {
            get { return _manager; }
            set
            {
                _manager = value;

                checkedListBoxLabels.Items.Clear();
                List<ProjectLib.Label> labelList = _manager.GetLabelList();
                labelList.Sort(new GenericLabelNameComparer());

                foreach (ProjectLib.Label l in labelList)
                    checkedListBoxLabels.Items.Add(l);
            }
        }

        /// <summary>
        /// Checks the labels the item carries.
        /// </summary>
        public void SetSelection(ILabeled item)
        {
            for (int i = 0; i < checkedListBoxLabels.Items.Count; i++)
            {
                ProjectLib.Label label = checkedListBoxLabels.Items[i] as ProjectLib.Label;
                checkedListBoxLabels.SetItemChecked(i, item.HasLabel(label));
            }
        }

        /// <summary>
        /// Gives the item the checked labels and removes the unchecked ones.
        /// </summary>
        public void ApplySelection(ILabeled item)
        {
            for (int i = 0; i < checkedListBoxLabels.Items.Count; i++)
            {
                ProjectLib.Label label = checkedListBoxLabels.Items[i] as ProjectLib.Label;
                if (checkedListBoxLabels.GetItemChecked(i))
                {
                    if (!item.HasLabel(label))
                        item.AddLabel(label);
                }
                else if (item.HasLabel(label))
                {
                    item.RemoveLabel(label);
                }
            }
        }
    }
}
