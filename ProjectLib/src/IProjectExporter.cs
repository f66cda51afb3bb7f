/*
 * Contract for named exporters with licensing and display flags that pass project data to an
 * IExportTarget through either of two Export overloads.
 */
using System;

namespace ProjectLib {
    public interface IProjectExporter {
        string Name { get; }
        Boolean Licensed { get; }
        Boolean Displayed { get; }
        ProjectManager ProjectManager { get; set; }
        IExportTarget Target { get; set; }
		Object Export( ProjectManager manager, IExportTarget target, Object data ) ;
        Object Export();
    }
}
