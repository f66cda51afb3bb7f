using System;
using System.Collections.Generic;
using ProjectLib;
using TSSubscriber;

namespace ProjectBasicReports
{
    /// <summary>
    /// Base of the reports: holds the manager and the rows of the last run, and passes bulk
    /// changes to the subscribers so the host can refresh. It does not implement IProjectReport, so
    /// the plug-in scan skips it.
    /// </summary>
    public abstract class BaseProjectReport<T> : Subscription
    {
        protected ProjectManager _manager;
        protected List<IReportable> _reportables;

        protected BaseProjectReport()
        {
        }

        /// <summary>
        /// Lets the user change the given items in one go, then signals the subscribers with
        /// typeof(BulkChangeManager) when something was changed.
        /// </summary>
        protected void BulkChange(List<T> items)
        {
            BulkChangeManager bulkChangeManager = new BulkChangeManager();
            bulkChangeManager.Manager = _manager;
            if (bulkChangeManager.BulkChange(typeof(T), items))
                NotifySubscribers(typeof(BulkChangeManager), bulkChangeManager);
        }
    }
}
