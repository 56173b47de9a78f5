/*
 * Exposes the reporting settings of a maintenance-plan ReportingTask (text report, email report
 * and operator name) as read-only properties for the DtsCommon layer.
 */
using System;
using TELLERA.SQLAngel.Service.DtsCommon;
using Microsoft.SqlServer.Management.DatabaseMaintenance;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public class Dts10ReportingTask : IDtsReportingTask
    {
        public Dts10ReportingTask(ReportingTask reportingTask)
        {
            // The null check means the getters can read _reportingTask without checking; each
            // getter reads the task on every call rather than copying values.
            if (reportingTask == null) throw new ArgumentNullException("reportingTask");
            _reportingTask = reportingTask;
        }

        public bool GenerateTextReport
        {
            get { return _reportingTask.GenerateTextReport; }
        }

        public bool EmailReport
        {
            get { return _reportingTask.EmailReport; }
        }

        public string OperatorName
        {
            get { return _reportingTask.OperatorName; }
        }

        private readonly ReportingTask _reportingTask;
    }
}
