/*
 * Fills a Windows Forms details list view from a list of report results, each of which must
 * implement IReportable, and turns a double-click into a subscription notification. The base view
 * builds its columns from the first result's ReportData titles, then adds one row per result, with
 * the first value as the row text and the rest as sub-items. The two subclasses override only row
 * population, sorting rows into list view groups either by the item's labels or by the value of
 * one chosen column. Loading starts when LoadData is called or Results is set; the constructors
 * never load data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DordeLor;
using TSSubscriber;
using ProjectLib;

namespace ProjectControls
{
    public class BaseReportListView<T> : AutoListView
    {
        /// <summary>
        /// Source rows; every element is cast to IReportable during loading, so a T that does not
        /// implement it throws.
        /// </summary>
        protected List<T> _results;
        protected Subscription _subscription;
        /// <summary>
        /// Only stores the data and sets the display style; LoadData or the Results setter must run
        /// before anything appears.
        /// </summary>
        public BaseReportListView(List<T> results, Subscription subscription)
        {
            _results = results;
            _subscription = subscription;
            this.Dock = DockStyle.Fill;
            this.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.DoubleBuffered = true;
            this.View = View.Details;
            this.FullRowSelect = true;
            this.HideSelection = false;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);

            this.DoubleClick += new EventHandler(ReportListView_DoubleClick);
        }

        /// <summary>
        /// Columns must exist before rows are added, because the sub-items line up with these
        /// headers.
        /// </summary>
        public void LoadData()
        {
            buildTitles();
            populateData();
        }

        public List<T> Results
        {
            // Setting Results reloads at once, so grouping options on subclasses should be set
            // before this.
            set
            {
                _results = value;
                LoadData();
            }
        }

        /// <summary>
        /// Sends the first selected row's Tag, which is the IReportable item, together with
        /// typeof(T); with nothing selected it sends null, and with no subscription it does
        /// nothing.
        /// </summary>
        private void ReportListView_DoubleClick(object sender, EventArgs e)
        {
            object obj = null;
            if (0 < this.SelectedItems.Count)
                obj = this.SelectedItems[0].Tag;
            if (null != _subscription)
                _subscription.NotifySubscribers(typeof(T), obj);
        }

        /// <summary>
        /// Headers come only from the first result, so every result is expected to return its
        /// ReportData in the same order and length; an empty list leaves no columns.
        /// </summary>
        protected virtual void buildTitles()
        {
            this.Columns.Clear();
            if (0 < _results.Count)
            {
                List<ReportData> rds = (_results[0] as IReportable).ReportData();
                foreach (ReportData rd in rds)
                    this.Columns.Add(rd.Title, 100);
            }
        }

        /// <summary>
        /// BeginUpdate and hiding the control stop repainting while rows are added; the finally
        /// block restores both even if an item throws.
        /// </summary>
        protected virtual void populateData()
        {
            this.BeginUpdate();
            this.Visible = false;
            try
            {
                this.Items.Clear();
                if (0 < _results.Count)
                {
                    foreach (IReportable item in _results)
                    {
                        List<ReportData> rds = item.ReportData();
                        if (0 < rds.Count)
                        {
                            // The Tag keeps the source item so the double-click handler can hand
                            // it to subscribers.
                            ListViewItem lvi = this.Items.Add(rds[0].Data);
                            lvi.Tag = item;
                            if (1 < rds.Count)
                                for (int i = 1; i < rds.Count; i++)
                                    lvi.SubItems.Add(rds[i].Data);
                        }
                        // Keeps the window processing messages while long lists load.
                        Application.DoEvents();
                    }
                    // Only the first column is sized to its content; the others stay at the width
                    // of 100 set in buildTitles.
                    this.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
                }

            }
            finally
            {
                this.EndUpdate();
                this.Visible = true;
            }
        }
    }

    /// <summary>
    /// Plain flat list with the base behaviour unchanged.
    /// </summary>
    public class ReportListView<T> : BaseReportListView<T>
    {
        public ReportListView(List<T> results, Subscription subscription)
            : base(results, subscription)
        {

        }
    }

    /// <summary>
    /// Groups rows by label name, and an item with several labels gets one row in each of those
    /// groups.
    /// </summary>
    public class ReportByLabelListView<T> : BaseReportListView<T>
    {
        /// <summary>
        /// Label name to group, kept sorted so groups are added to the view in key order; rebuilt
        /// on every populate.
        /// </summary>
        System.Collections.Generic.SortedList<string, ListViewGroup> _groups;
        public ReportByLabelListView(List<T> results, Subscription subscription)
            : base(results, subscription)
        {
            _groups = new System.Collections.Generic.SortedList<string, ListViewGroup>();
        }

        /// <summary>
        /// First collects the distinct label names, then adds the groups, then the rows, then
        /// writes the row counts into the headers.
        /// </summary>
        protected override void populateData()
        {
            this.BeginUpdate();
            this.Visible = false;
            try
            {
                this.Items.Clear();
                this.Groups.Clear();
                _groups.Clear();
                if (0 < _results.Count)
                {
                    // Every result is cast to ILabeled here, so a result that does not implement
                    // it throws InvalidCastException before any row is added.
                    foreach (ILabeled labeled in _results)
                    {
                        foreach (ProjectLib.Label label in labeled.Labels)
                        {
                            if (!_groups.ContainsKey(label.Name))
                            {
                                ListViewGroup lvg = new ListViewGroup(label.Name, label.Name);
                                // The Tag holds a boxed row count, starting at 0 and raised as
                                // rows are added.
                                lvg.Tag = 0;
                                _groups.Add(label.Name, lvg);
                            }
                            Application.DoEvents();
                        }
                        Application.DoEvents();
                    }

                    // Catch-all group for items with no labels, headed "No Tag"; it is added even
                    // when every item has a label and then shows "(0)". A real label named
                    // "zzunknown" would make this Add throw a duplicate-key ArgumentException.
                    ListViewGroup lvgNoTag = new ListViewGroup("zzunknown", "No Tag");
                    lvgNoTag.Tag = 0;
                    _groups.Add("zzunknown", lvgNoTag);

                    foreach (System.Collections.Generic.KeyValuePair<string, ListViewGroup> li in _groups)
                    {
                        this.Groups.Add(li.Value);
                        Application.DoEvents();
                    }

                    foreach (IReportable item in _results)
                    {
                        if (item is ILabeled)
                        {
                            ILabeled labeled = item as ILabeled;
                            if (0 < labeled.Labels.Count)
                            {
                                foreach (ProjectLib.Label label in labeled.Labels)
                                {
                                    if (_groups.ContainsKey(label.Name))
                                    {
                                        ListViewGroup lvg = _groups[label.Name];

                                        List<ReportData> rds = item.ReportData();
                                        if (0 < rds.Count)
                                        {
                                            ListViewItem lvi = this.Items.Add(rds[0].Data);
                                            lvi.Tag = item;
                                            lvi.Group = lvg;
                                            // Unbox, increment and rebox the count, e.g. a third
                                            // item labelled "Urgent" moves the Tag from 2 to 3.
                                            Int32 count = (Int32)lvg.Tag;
                                            count = count + 1;
                                            lvg.Tag = count;
                                            if (1 < rds.Count)
                                                for (int i = 1; i < rds.Count; i++)
                                                {
                                                    lvi.SubItems.Add(rds[i].Data);
                                                    Application.DoEvents();
                                                }

                                        }
                                    }

                                    Application.DoEvents();
                                }
                            }
                            else
                            {

                                List<ReportData> rds = item.ReportData();
                                if (0 < rds.Count)
                                {
                                    ListViewItem lvi = this.Items.Add(rds[0].Data);
                                    lvi.Tag = item;
                                    lvi.Group = _groups["zzunknown"];
                                    Int32 count = (Int32)lvi.Group.Tag;
                                    count = count + 1;
                                    lvi.Group.Tag = count; 
                                    if (1 < rds.Count)
                                        for (int i = 1; i < rds.Count; i++)
                                            lvi.SubItems.Add(rds[i].Data);
                                }
                            }
                        }
                    }

                    // Appends each count to its header, e.g. "Urgent" with 3 rows becomes "Urgent
                    // (3)"; fresh groups are created on every populate, so the suffix does not
                    // pile up across reloads.
                    foreach (System.Collections.Generic.KeyValuePair<string, ListViewGroup> li in _groups)
                    {
                        Int32 count = (Int32)li.Value.Tag;
                        li.Value.Header = li.Value.Header + String.Format(" ({0})", count);
                        Application.DoEvents();
                    }

                    this.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
                }

            }
            finally
            {
                this.EndUpdate();
                this.Visible = true;
            }
        }
    }

    /// <summary>
    /// Groups rows by the text of one report column, chosen by property name, with group order set
    /// by a comparer picked from GroupByType.
    /// </summary>
    public class ReportByGroupListView<T> : BaseReportListView<T>
    {
        System.Collections.Generic.SortedList<string, ListViewGroup> _groups;
        string _groupByField = "";
        Type _groupByType = null;
        public ReportByGroupListView(List<T> results, Subscription subscription)
            :
            base(results, subscription)
        {
 
        }

        /// <summary>
        /// Matched against ReportData.Property; setting it does not reload, so LoadData or Results
        /// must follow.
        /// </summary>
        public string GroupByProperty
        {
            set
            {
                _groupByField = value;
            }
        }

        /// <summary>
        /// Picks the sort comparer for group keys, and like GroupByProperty takes effect only on
        /// the next load.
        /// </summary>
        public System.Type GroupByType
        {
            set
            {
                _groupByType = value;
            }
        }

        protected override void populateData()
        {
            this.BeginUpdate();
            this.Visible = false;
            try
            {
                Application.DoEvents();
                this.Items.Clear();
                this.Groups.Clear();

                // DateTime and Int32 keys get their own comparers, so group order follows the
                // comparer for that type; any other type, or none, sorts keys with the default
                // string comparer.
                if (null != _groupByType)
                {
                    if (_groupByType == typeof(System.DateTime))
                        _groups = new System.Collections.Generic.SortedList<string, ListViewGroup>(new DateTimeComparer());
                    else if (_groupByType == typeof(System.Int32))
                        _groups = new System.Collections.Generic.SortedList<string, ListViewGroup>(new IntegerComparer());
                    else
                        _groups = new System.Collections.Generic.SortedList<string, ListViewGroup>();
                }
                else
                {
                    _groups = new System.Collections.Generic.SortedList<string, ListViewGroup>();
                }

                if (0 < _results.Count)
                {
                    IReportable test = _results[0] as IReportable;
                    System.Int32 propertyIndex = -1;
                    System.Int32 count = 0;
                    // Finds the column position from the first result only, e.g. properties Name,
                    // Date, Owner with GroupByProperty "Date" give index 1, and that index is then
                    // used for every item.
                    foreach (ReportData rd in test.ReportData())
                    {
                        if (rd.Property == _groupByField)
                        {
                            propertyIndex = count;
                            break;
                        }
                        else
                            count++;
                        Application.DoEvents();
                    }

                    // With no matching property the view falls back to a flat, ungrouped list like
                    // the base class.
                    if (propertyIndex != -1)
                    {
                        foreach (IReportable item in _results)
                        {
                            List<ReportData> rds = item.ReportData();
                            // The column text itself is the group key and header, so equal strings
                            // share a group; an item whose ReportData is shorter than the index
                            // throws ArgumentOutOfRangeException.
                            if (!_groups.ContainsKey(rds[propertyIndex].Data))
                            {
                                ListViewGroup lvg = new ListViewGroup(rds[propertyIndex].Data,
                                rds[propertyIndex].Data);
                                lvg.Tag = 0;
                                _groups.Add(rds[propertyIndex].Data, lvg);
                            }
                            Application.DoEvents();
                        }

                        foreach (System.Collections.Generic.KeyValuePair<string, ListViewGroup> li in _groups)
                        {
                            this.Groups.Add(li.Value);
                        }

                        foreach (IReportable item in _results)
                        {
                            List<ReportData> rds = item.ReportData();
                            if (_groups.ContainsKey(rds[propertyIndex].Data))
                            {
                                ListViewGroup lvg = _groups[rds[propertyIndex].Data];
                                if (0 < rds.Count)
                                {
                                    ListViewItem lvi = this.Items.Add(rds[0].Data);
                                    lvi.Tag = item;
                                    lvi.Group = lvg;
                                    // Same boxed counter as in the label view: the Tag starts at 0
                                    // and goes up by one per row.
                                    Int32 temp = (Int32)lvg.Tag;
                                    temp = temp + 1;
                                    lvg.Tag = temp;
                                    if (1 < rds.Count)
                                        for (int i = 1; i < rds.Count; i++)
                                            lvi.SubItems.Add(rds[i].Data);
                                }
                            }
                            Application.DoEvents();
                        }

                        foreach (System.Collections.Generic.KeyValuePair<string, ListViewGroup> li in _groups)
                        {
                            Int32 temp = (Int32)li.Value.Tag;
                            // Header gets the row count, e.g. key "2024" with 5 rows shows "2024
                            // (5)".
                            li.Value.Header = li.Value.Header + String.Format(" ({0})", temp);
                            Application.DoEvents();
                        }
                    }
                    else
                    {
                        foreach (IReportable item in _results)
                        {
                            List<ReportData> rds = item.ReportData();
                            if (0 < rds.Count)
                            {
                                ListViewItem lvi = this.Items.Add(rds[0].Data);
                                lvi.Tag = item;
                                if (1 < rds.Count)
                                    for (int i = 1; i < rds.Count; i++)
                                        lvi.SubItems.Add(rds[i].Data);
                            }
                            Application.DoEvents();
                        }
                    }

                    this.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
                }

            }
            finally
            {
                this.EndUpdate();
                this.Visible = true;
            }
        }
    }
}
