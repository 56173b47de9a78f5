/*
 * Builds the shared Dts wrappers around SSIS runtime objects and maintenance plan tasks. Each
 * wrapper that can reach further objects is handed this factory, so the objects it reaches can be
 * wrapped the same way. The factory holds no state, and each call returns a new wrapper around the
 * object it is given.
 */
using TELLERA.SQLAngel.Service.DtsCommon;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Management.DatabaseMaintenance;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public class Dts10Factory : DtsCommon.IDtsFactory
    {
        #region Implementation of IDtsFactory

        public IDtsApplication CreateApplication()
        {
            // A new runtime Application is created on each call rather than shared.
            return new Dts10Appliction(new Application(), this);
        }

        public IDtsPackage CreatePackage(Package package)
        {
            return new Dts10Package(package, this);
        }

        public IDtsExecutable CreateExecutable(Executable executable)
        {
            // Only TaskHost and Sequence executables are wrapped. Any other executable type yields
            // null, so callers must check the result before use.
            if (executable is TaskHost)
            {
                return new Dts10TaskHost((TaskHost) executable, this);
            }
            if (executable is Sequence)
            {
                return new Dts10Sequence((Sequence) executable, this);
            }
            return null;
        }

        public IDtsPrecedenceConstraint CreatePrecedenceConstraints(PrecedenceConstraint precedenceConstraints)
        {
            return new Dts10PrecedenceConstraint(precedenceConstraints, this);
        }

        public IDtsReportingTask CreateReportingTask(ReportingTask reportingTask)
        {
            // Unlike the other wrappers here, the reporting task is not given the factory.
            return new Dts10ReportingTask(reportingTask);
        }

        /// <summary>
        /// The maintenance task methods return object, so callers cast the result to the interface
        /// they need, such as IDtsDbMaintenanceBackupTask. Some of these wrappers throw
        /// ArgumentNullException for a null task, and others accept it.
        /// </summary>
        public object CreateDbMaintenanceBackupTask(DbMaintenanceBackupTask innerObject)
        {
            return new Dts10DbMaintenanceBackupTask(innerObject);
        }

        public object CreateDbMaintenanceCheckIntegrityTask(DbMaintenanceCheckIntegrityTask innerObject)
        {
            return new Dts10DbMaintenanceCheckIntegrityTask(innerObject);
        }

        public object CreateDbMaintenanceDefragmentIndexTask(DbMaintenanceDefragmentIndexTask innerObject)
        {
            return new Dts10DbMaintenanceDefragmentIndexTask(innerObject);
        }

        public object CreateDbMaintenanceExecuteAgentJobTask(DbMaintenanceExecuteAgentJobTask innerObject)
        {
            return new Dts10DbMaintenanceExecuteAgentJobTask(innerObject);
        }

        public object CreateDbMaintenanceFileCleanupTask(DbMaintenanceFileCleanupTask innerObject)
        {
            return new Dts10DbMaintenanceFileCleanupTask(innerObject);
        }

        public object CreateDbMaintenanceHistoryCleanupTask(DbMaintenanceHistoryCleanupTask innerObject)
        {
            return new Dts10DbMaintenanceHistoryCleanupTask(innerObject);
        }

        public object CreateDbMaintenanceNotifyOperatorTask(DbMaintenanceNotifyOperatorTask innerObject)
        {
            return new Dts10DbMaintenanceNotifyOperatorTask(innerObject);
        }

        public object CreateDbMaintenanceReindexTask(DbMaintenanceReindexTask innerObject)
        {
            return new Dts10DbMaintenanceReindexTask(innerObject);
        }

        public object CreateDbMaintenanceShrinkTask(DbMaintenanceShrinkTask innerObject)
        {
            return new Dts10DbMaintenanceShrinkTask(innerObject);
        }

        public object CreateDbMaintenanceTSQLExecuteTask(DbMaintenanceTSQLExecuteTask innerObject)
        {
            return new Dts10DbMaintenanceTSQLExecuteTask(innerObject);
        }

        public object CreateDbMaintenanceUpdateStatisticsTask(DbMaintenanceUpdateStatisticsTask innerObject)
        {
            return new Dts10DbMaintenanceUpdateStatisticsTask(innerObject);
        }

        #endregion
    }
}
