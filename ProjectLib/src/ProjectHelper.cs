/*
 * Holds shared operations for tasks and reportable items: clocking IClockable objects in and out,
 * copying report text to the Windows clipboard, grouping reportables by a report column or by
 * label, and rendering lists or groups as HTML tables. Grouping feeds rendering: BuildGroupByList
 * or BuildLabelGroupList produce a sorted map from key to items, and GetHTMLForGroupByList turns
 * it into one section per non-empty group. Both HTML builders wrap their rows between the paired
 * setHTMLReportStart and setHTMLReportEnd helpers. The clipboard methods need a manager from the
 * constructor and do nothing without one, while clocking and HTML building never read it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Text;



namespace ProjectLib
{

    /// <summary>
    /// Helper stuff for a project
    /// </summary>
    public class ProjectHelper
    {
        /// <summary>
        /// Checked by the clipboard methods, and read only by CopyTaskToClipboard, which looks up
        /// the task owner in its Users map.
        /// </summary>
        private ProjectManager _manager = null; ///< Our main project manager

        /// <summary>
        /// With no manager, the clipboard methods do nothing; clocking and HTML building still
        /// work.
        /// </summary>
        public ProjectHelper()
        {
            _manager = null;
        }

        public ProjectHelper(ProjectManager manager) : base()
        {
            _manager = manager;
        }

        /// <summary>
        /// Convert a task rating to a string
        /// </summary>
        /// <param name="task"></param>
        /// <param name="low"></param>
        /// <param name="high"></param>
        /// <returns></returns>
        public string GetRatingString(Task task, decimal low, decimal high)
        {
            // The branches are tested in order, so any positive rating below high is High and any
            // negative rating above low is Low. With low -50 and high 50, 60 gives Highest, 10
            // gives High, 0 gives Normal, -10 gives Low and -60 gives Lowest.
            string rating = "Normal";
            if(task.Rating >= high) 
            {
                rating = "Highest";
            }
            else if(task.Rating > 0) 
            {
                rating = "High";
            }
            else if(task.Rating <= low) 
            {
                rating = "Lowest";
            }
            else if(task.Rating < 0) 
            {
                rating = "Low";
            }
            return rating;
        }

        /// <summary>
        /// Clock in for this object
        /// 
        /// A clock event is added to the list
        /// If the last clock event was completed (IE we already clocked out of it)
        /// then a new clock event is created
        /// </summary>
        public void ClockIn(IClockable clockable)
        {
            // When the object returns no event list, nothing changes, not even the clocked-in
            // flag.
            List<ClockEvent> clockEvents = clockable.GetClockEvents();
            if(null != clockEvents)
            {
                ClockEvent ce;

                // first one
                if(clockEvents.Count == 0)
                {
                    // An empty list means the object has never been clocked in, so a first event
                    // is started.
                    ce = new ClockEvent(); // this does stuff
					clockEvents.Add(ce);
                }
                else
                {
                    // get the last event
                    ce = clockEvents[clockEvents.Count -1];
                    // Only a finished last event is followed by a new one; an open one is reused,
                    // so clocking in twice in a row does not add a second open event.
                    if(ce.Completed)
                    {
                        ce = new ClockEvent();
                        clockEvents.Add(ce);
                    }
                }
                // The flag is set even when the last event was already open.
                clockable.SetClockedIn(true);
            }
        }

        /// <summary>
        /// Clock out for this object
        /// </summary>
        public void ClockOut(IClockable clockable)
        {
            List<ClockEvent> clockEvents = clockable.GetClockEvents();
            if(null != clockEvents)
            {
                if(clockEvents.Count > 0)
                {
                    // Only the newest event is closed; earlier events are left as they are, and an
                    // already finished one is not clocked out again.
                    ClockEvent ce = clockEvents[clockEvents.Count -1];
                    if(!ce.Completed) ce.ClockOut();
                }
                // The flag is cleared even when there was no open event to close.
                clockable.SetClockedIn(false);
            }
        }

        /// <summary>
        /// Copies a list of IReportables to the clipboard
        /// </summary>
        /// <param name="reportables"></param>
        public void CopyReportablesToClipboard(List<IReportable> reportables)
        {
            // Without a manager, or with a null or empty list, nothing is copied and the clipboard
            // keeps its old contents.
            if(_manager != null && null != reportables)
            {
                StringBuilder builder = new StringBuilder();
                if(reportables.Count > 0)
                {
                    foreach(IReportable reportable in reportables)
                    {
                        List<ReportData> data = reportable.ReportData();
                        foreach(ReportData rd in data)
                        {
                            // Each data point becomes a "Title: Data" line, and a dashed line
                            // closes each item so items stay apart in the pasted text.
                            builder.AppendFormat("{0}: {1}\n", rd.Title, rd.Data);
                        }
                        builder.AppendLine("---------------------");
                    }
                    // Passing true asks Windows to keep the text on the clipboard after the
                    // application exits.
                    Clipboard.SetDataObject(builder.ToString(), true);
                }
            }
        }

        /// <summary>
        /// Copies a single IReportable to the clipboard
        /// </summary>
        /// <param name="reportable"></param>
        public void CopyReportableToClipboard(IReportable reportable)
        {
            // Uses the same line format as the list version, but for one item and without the
            // dashed separator.
            if(_manager != null && null != reportable)
            {
                StringBuilder builder = new StringBuilder();
                List<ReportData> data = reportable.ReportData();
                foreach(ReportData rd in data)
                {
                    builder.AppendFormat("{0}: {1}\n", rd.Title, rd.Data);
                }

                Clipboard.SetDataObject(builder.ToString(), true);
            }
        }

        /// <summary>
        /// Copy a task to the clipboard
        /// </summary>
        /// <param name="task"></param>
        public void CopyTaskToClipboard(Task task)
        {
            if(_manager != null && task != null)
            {
                StringBuilder builder = new StringBuilder();
                string owner = "";
                // An assigned ID with no matching user leaves the owner blank instead of failing
                // the copy.
                User u = _manager.Users.ContainsKey(task.AssignedUserID) ? _manager.Users[task.AssignedUserID] : null;
                if(null != u)
                {
                    owner = u.ToString();
                }

                builder.AppendFormat("Task: {0}\n", task.TaskName);
                builder.AppendLine("---------------------");
                builder.AppendFormat("Rating: {0}\n", task.Rating);
                // Due is written as a short date, while Completed On and Created On use the full
                // default date-time text.
                builder.AppendFormat("Due: {0}\n", task.Due.ToShortDateString());
                builder.AppendFormat("Owner: {0}\n", owner);
                builder.AppendFormat("Completed: {0}\n", task.Completed);
                // The completion time appears only for completed tasks.
                if (task.Completed) builder.AppendFormat("Completed On: {0}\n", task.CompletedOn);
                builder.AppendFormat("Created On: {0}\n", task.CreatedOn);
                builder.AppendLine("");
                builder.AppendFormat("Note: {0}", task.Notes);

                Clipboard.SetDataObject(builder.ToString(), true);
            }
        }

        /// <summary>
        /// Build a list of groups based on a report data point
        /// </summary>
        /// <param name="list"></param>
        public SortedList<string, List<IReportable>> BuildGroupByList(List<IReportable> list, string property, Type type)
        {
            // The key comparer sets the group order. DateTimeComparer orders keys as dates when
            // both parse and falls back to string order otherwise. IntegerComparer puts larger
            // numbers first, because it compares the second value to the first. Any other type, or
            // a null type, uses default string order.
            SortedList<string, List<IReportable>> sorted = null;

            if(null != type)
            {
                if(type == typeof(DateTime)) sorted = new SortedList<string, List<IReportable>>(new DateTimeComparer());
                else if(type == typeof(int)) sorted = new SortedList<string, List<IReportable>>(new IntegerComparer());
                else sorted = new SortedList<string, List<IReportable>>();
            }
            else
            {
                sorted = new SortedList<string, List<IReportable>>();
            }

            // An empty input list returns an empty map.
            if(list.Count > 0)
            {
                IReportable reportable = list[0];
                // The column position is found once, on the first item, and then reused for every
                // item, so all items must list their report data in the same order. A property
                // missing from the first item leaves index at -1 and returns an empty map.
                int index = -1;
                int i = 0;
                List<ReportData> rl = reportable.ReportData();
                foreach(ReportData rd in rl)
                {
                    if(rd.Property == property)
                    {
                        index = i;
                        break;
                    }
                    i++;
                }
                if(index != -1)
                {
                    // The first pass creates one empty list for each distinct value of the column.
                    // For example, Completed values True, False and True give the two keys False
                    // and True.
                    foreach(IReportable r in list)
                    {
                        List<ReportData> reportData = r.ReportData();
                        if(!sorted.ContainsKey(reportData[index].Data))
                        {
                            List<IReportable> l = new List<IReportable>();
                            sorted.Add(reportData[index].Data, l);
                        }
                    }
                    // The second pass files each item under its value; every key already exists
                    // from the first pass.
                    foreach(IReportable r in list)
                    {
                        List<ReportData> reportData = r.ReportData();
                        if(sorted.ContainsKey(reportData[index].Data))
                        {
                            List<IReportable> l = sorted[reportData[index].Data];
                            l.Add(r);
                        }
                    }
                }
            }


            return sorted;
        }

        /// <summary>
        /// Build a sorted list of reportables by label
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public SortedList<string, List<IReportable>> BuildLabelGroupList(List<IReportable> list)
        {
            // Label names are kept in default string order.
            SortedList<string, List<IReportable>> sorted = new SortedList<string, List<IReportable>>();

            if(list.Count > 0)
            {
                // Only items that implement ILabeled contribute label names; any other item is
                // left out of every group.
                foreach(ILabeled labeled in list.OfType<ILabeled>())
                {
                    foreach(Label l in labeled.Labels)
                    {
                        if(!sorted.ContainsKey(l.Name))
                        {
                            List<IReportable> newList = new List<IReportable>();
                            sorted.Add(l.Name, newList);
                        }
                    }
                }

                // This catch-all bucket holds labeled items that carry no labels, and
                // GetHTMLForGroupByList shows it as No Group. It is added only when the input is
                // non-empty.
                sorted.Add("zzunknown", new List<IReportable>());

                // now do the individual lists
                foreach(IReportable r in list)
                {
                    if(r is ILabeled)
                    {
                        ILabeled l = r as ILabeled;
                        if(l.Labels.Count > 0)
                        {
                            // An item with several labels is added to the group of each one, so it
                            // can appear more than once in the output.
                            foreach(Label label in l.Labels)
                            {
                                if(sorted.ContainsKey(label.Name))
                                {
                                    List<IReportable> newList = sorted[label.Name];
                                    newList.Add(r);
                                }
                            }
                        }
                        else
                        {
                            List<IReportable> newList = sorted["zzunknown"];
                            newList.Add(r);
                        }
                    }
                }
            }

            return sorted;
        }

        /// <summary>
        /// Sets the header part of a basic HTML report
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="title"></param>
        private void setHTMLReportStart(ref StringBuilder builder, string title)
        {
            // Opens the html, head, body, heading div, data div and report table. setHTMLReportEnd
            // closes the body, data div, table and html, so every call here needs a matching end
            // call after the rows.
            builder.AppendLine("<html>");
            builder.AppendLine("<head>");
            builder.AppendLine("<meta http-equiv=\"content-type\" content=\"text/html; charset=UTF-8\">");
            builder.AppendLine(string.Format("<title>{0}</title>", title));
            builder.AppendLine("<link rel='stylesheet' type=text/css href='style.css'>");
            builder.AppendLine("</head>");			
            builder.AppendLine("<body style=\"font-family: Microsoft Sans Serif\">");
            builder.AppendLine("<div id=heading>");
            builder.AppendLine(string.Format("<h1 style=\"background-color: #B0C4DE;font-size:14pt;padding-top:5px;padding-bottom:5px;margin-top:0;margin-bottom:1px\">{0}</h1>", title));
            builder.AppendLine("</div>");
            builder.AppendLine("<div id='data'>");	
            builder.AppendLine("<table id='reporttable' width='100%'>");
        }

        /// <summary>
        /// Sets the end part of a basic HTML report
        /// </summary>
        /// <param name="builder"></param>
        private void setHTMLReportEnd(ref StringBuilder builder)
        {
            // Closes the elements in the reverse order that setHTMLReportStart opened them.
            builder.AppendLine("</table>");
            builder.AppendLine("</div>");
            builder.AppendLine("</body>");
            builder.AppendLine("</html>");
        }

        /// <summary>
        /// Getting a group by list in html
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public StringBuilder GetHTMLForGroupByList(SortedList<string, List<IReportable>> groups, string title)
        {
            // Each non-empty group becomes a heading row with its item count, followed by one row
            // that holds a nested table of the group's items.
            StringBuilder builder = new StringBuilder();
            setHTMLReportStart(ref builder, title);

            // for each group
            foreach(KeyValuePair<string, List<IReportable>> kvp in groups)
            {
                // Skipping empty groups guarantees that group[0] below exists. The No Group
                // bucket, for example, is empty when every labeled item has a label.
                if(kvp.Value.Count == 0) continue;
                // get group name
                builder.AppendLine("<tr class='grouprow' style=\"background-color: #6699CC;font-size:11pt\">");
                builder.AppendLine("<td class='group'>");
                // The zzunknown key from BuildLabelGroupList is shown as No Group, with its count.
                if(kvp.Key == "zzunknown")
                    builder.AppendLine(string.Format("No Group ({1} items)", kvp.Key, kvp.Value.Count)); 
                else
                    builder.AppendLine(string.Format("{0} ({1} items)", kvp.Key, kvp.Value.Count));
                builder.AppendLine("</td>");
                builder.AppendLine("</tr>");
                builder.AppendLine("<tr>");
                List<IReportable> group = kvp.Value;
                // has to be one in there
                builder.AppendLine("<td>");
                builder.AppendLine("<table width='100%'>");
                builder.AppendLine("<tr class='datatitlerow' style=\"background-color: #D3D3D3;font-size:10pt\">");
                // Column titles come from the group's first item, so the items in one group are
                // expected to share the same report layout.
                IReportable r = group[0];
                List<ReportData> rd = r.ReportData();
                foreach(ReportData rdi in rd)
                {
                    // The first title cell gets 45% of the width. The match is found by comparing
                    // each entry with the first one.
                    if(rdi == rd[0])
                        builder.AppendLine(string.Format("<td width='45%' class='datatitlerow'>{1}</td>", rdi.Property, rdi.Title));
                    else
                        builder.AppendLine(string.Format("<td class='{0}'>{1}</td>", rdi.Property, rdi.Title));
                }
                builder.AppendLine("</tr>");
                foreach(IReportable ri in group)
                {
                    builder.AppendLine("<tr style=\"font-size:9pt\">");
                    List<ReportData> dataList = ri.ReportData();
                    // An item with no report data still gets an empty row.
                    if(dataList.Count > 0)
                    {
                        foreach(ReportData data in dataList)
                        {
                            builder.AppendLine(string.Format("<td class='{0}'>{1}</td>", data.Property, data.Data));
                        }
                    }
                    builder.AppendLine("</tr>");
                }
                builder.AppendLine("</table>");
                builder.AppendLine("</td>");
                builder.AppendLine("</tr>");
            }
            setHTMLReportEnd(ref builder);
            return builder;
        }
        /// <summary>
        /// Get HTML for a simple list
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public StringBuilder getHTMLForSimpleList(List<IReportable> list, string title)
        {
            // Produces one flat table: a title row built from the first item's report titles, then
            // one row for each item.
            StringBuilder builder = new StringBuilder();
            setHTMLReportStart(ref builder, title);
            builder.AppendLine("<tr class='datatitlerow' style=\"background-color: #D3D3D3;font-size:10pt\">");
            // The title row is still written for a null or empty list; it just has no cells.
            if(list != null && list.Count > 0)
            {
                List<ReportData> rd = list[0].ReportData();
                foreach(ReportData rdi in rd)
                {
                    // Each title serves as both the CSS class and the header text.
                    builder.AppendFormat("<td class='{0}'>{0}</td>\n", rdi.Title);
                }
            }
            builder.AppendLine("</tr>");
            if(list != null)
            {
                foreach(IReportable r in list)
                {
                    builder.AppendLine("<tr class='task-title' style=\"font-size:9pt\">");
                    List<ReportData> rd = r.ReportData();
                    if(rd.Count > 0)
                    {
                        foreach(ReportData rdi in rd)
                        {
                            // Data cells take the title, not the property name, as their class,
                            // matching the header cells above.
                            builder.AppendFormat("<td class='{0}'>{1}</td>\n", rdi.Title, rdi.Data);
                        }
                    }
                    builder.AppendLine("</tr>");
                }
            }
            setHTMLReportEnd(ref builder);
            return builder;
        }
    }
}
