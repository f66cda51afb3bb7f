/*
 * Holds task report options: the caller sets Manager to fill the tag list, shows the dialog, then
 * reads the public controls and GetSelectedLabels. Texts are translated while the form is built.
 * Each filter's value-change handlers tick that filter's checkbox, and both ends of a range share
 * one handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ProjectLib;
using MiroZa;

namespace ProjectBasicReports
{
    public partial class TaskReportOptionsForm : Form
    {
        public TaskReportOptionsForm()
        {
            InitializeComponent();
            doTranslations();
            // Starts on the first completion choice so the drop-down list never shows a blank
            // selection.
            ComboBoxCompleted.SelectedIndex = 0;
        }
        private void doTranslations()
        {
            Localizer.Instance.Name = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            FileInfo fi = new FileInfo(Application.ExecutablePath);
            // The dictionary is read from the executable's folder.
            string f = fi.DirectoryName + "\\" + "dictionary.xml";
            Localizer.Instance.Filename = f;
            Localizer.Instance.LoadDictionary(f);
            Localizer.Instance.TranslateControls(this);
        }
        ProjectManager _manager;
        /// <summary>
        /// Setting this rebuilds the tag list, so set it before showing the dialog; a null value
        /// throws when the list is read.
        /// </summary>
        public ProjectManager Manager { set {
            _manager = value;
            refreshLabels(); }
        }
		
		private void refreshLabels()
		{
			// Clearing first means setting Manager again does not duplicate tags.
			listBoxLabels.Items.Clear();
			List<ProjectLib.Label> lst = _manager.GetLabelList();
			lst.Sort(new GenericLabelNameComparer());
			foreach (ProjectLib.Label l in lst)
			{
				listBoxLabels.Items.Add(l);
			}
		}

        /// <summary>
        /// Both due-date pickers use this handler, so changing either end switches the due-date
        /// filter on.
        /// </summary>
        private void DueDateBegin_ValueChanged(object sender, EventArgs e)
        {
            UseDateFilter.Checked = true;
        }

        private void buttonClearLabel_Click(object sender, EventArgs e)
        {
            listBoxLabels.SelectedItems.Clear();
        }
        public LabelList GetSelectedLabels()
        {
            // Returns a new list of the selected tags in display order, empty when none are
            // selected.
            LabelList ll = new LabelList();
            foreach (ProjectLib.Label l in listBoxLabels.SelectedItems)
            {
                ll.Add(l);
            }
            return ll;
        }

        private void CompletedDateBegin_ValueChanged(object sender, EventArgs e)
        {
            UseCompletionDateFilter.Checked = true;

        }

        /// <summary>
        /// Both rating boxes share this handler.
        /// </summary>
        private void RatingFilter_ValueChanged(object sender, EventArgs e)
        {
            UseRatingFilter.Checked = true;
        }

        private void CreatedDateBegin_ValueChanged(object sender, EventArgs e)
        {
            UseCreationDateFilter.Checked = true;
        }

        private void KeyProperty_TextChanged(object sender, EventArgs e)
        {
            UseKeyFilter.Checked = true;
        }

        private void NameProperty_TextChanged(object sender, EventArgs e)
        {
            UseNameFilter.Checked = true;
        }
    }
}
