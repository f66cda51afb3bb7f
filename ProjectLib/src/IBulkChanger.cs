/*
 * Contract for acting on a list of items under a ProjectManager.
 */
using System;
using System.Collections.Generic;

namespace ProjectLib {
    public interface IBulkChanger<T> {
        Boolean BulkChange( ProjectManager manager, List<T> items );
    }
}
