/*
 * Contract for named importers with a licensing flag that import into a ProjectManager.
 */
using System;

namespace ProjectLib {
    public interface IProjectImporter {
        string Name { get; }
        Boolean Licensed { get; }
        bool Import(ProjectManager manager);
    }
}
