/*
 * Declares report render modes and the contract for named, grouped reports that draw on a
 * UserControl surface, can refresh, export and print, and accept ISubscriber subscriptions.
 */
using System;
using System.Windows.Forms;
using TSSubscriber;

namespace ProjectLib {
    /// <summary>
    /// Choices for how a report is rendered; each report holds one in RenderType.
    /// </summary>
    public enum ReportRenderType {
        RenderAsTab, 
        RenderAsWindow,
		RenderNative
    }

    public interface IProjectReport {
        string ReportName { get; }
        string ReportGroup { get; }
        Boolean Licensed { get; }
        ReportRenderType RenderType { get; set; }
        Boolean Report(ProjectManager manager, UserControl surface);
        Boolean Refresh();
        /// <summary>
        /// Each of Export and Print has a matching enabled flag.
        /// </summary>
        Boolean ExportEnabled { get; }
        Boolean Export(ProjectManager manager);
        Boolean PrintEnabled { get; }
        Boolean Print(ProjectManager manager);
        Boolean NeedsRefresh { get; }
        void Subscribe( ISubscriber subscriber );
        void Unsubscribe( ISubscriber subscriber );
    }
}
