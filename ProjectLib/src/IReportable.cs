/*
 * Contract for objects that supply their data as a list of ReportData.
 */
using System.Collections.Generic;

namespace ProjectLib {
    public interface IReportable {
        List<ReportData> ReportData();
    }
}
