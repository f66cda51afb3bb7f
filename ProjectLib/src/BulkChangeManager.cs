/*
 * Records the requested type and items, then passes a task list and the manager set through
 * Manager to a TaskBulkChanger, returning that changer's result.
 */
using System;
using System.Collections.Generic;

namespace ProjectLib
{
    public class BulkChangeManager
    {
        private ProjectManager _manager;
        private object _items;

        private Type _type;
        public Type Type
        {
            get { return _type; }
        }

        public object Items
        {
            get { return _items; }
        }

        public ProjectManager Manager {
            set { _manager = value; }
        }

        public bool BulkChange(Type t, object items)
        {
            _type = t;
            _items = items;

            // Any other type or item shape changes nothing and returns false, though Type and
            // Items still report the request.
            if (t == typeof(Task) && items is List<Task>)
            {
                IBulkChanger<Task> change = new TaskBulkChanger();
                return change.BulkChange(_manager, items as List<Task>);
            }

            return false;
        }
    }
}
