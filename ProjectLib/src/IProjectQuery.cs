/*
 * Generic query contract where T is the result element type and U the parameter type, with
 * overloads with and without parameters, plus rendering and export.
 */
using System;
using System.Collections.Generic;

namespace ProjectLib {
    public interface IProjectQuery<T, U>  {

        String QueryName { get; }
        List<T> Query(ProjectManager manager, List<U> parameters);
        List<T> Query(ProjectManager manager);
        void RenderQuery( ProjectManager manager );
        void Export( ProjectManager manager, IProjectExporter exporter );
    }
}
