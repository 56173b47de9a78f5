/*
 * Wraps an SSIS TaskHost so the parser can reach it through IDtsTaskHost, and hands back wrappers
 * built by a Dts10Factory for the database maintenance tasks it recognizes inside that host. The
 * constructor takes both the host and the factory and refuses null for either. InnerObject looks
 * at the host's inner task type each time it is read and sends it to the matching factory method.
 * Equal compares the underlying hosts rather than the wrappers.
 */
using System;
using TELLERA.SQLAngel.Service.DtsCommon;
using Microsoft.SqlServer.Dts.Runtime;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public class Dts10TaskHost : IDtsTaskHost
    {
        #region Fields

        /// <summary>
        /// The wrapped host. Executable hands it out unchanged, and Equal compares against it.
        /// </summary>
        readonly TaskHost _executable;
        /// <summary>
        /// Builds the wrapper objects that InnerObject returns for recognized inner tasks.
        /// </summary>
        readonly Dts10Factory _dts10Factory;

        #endregion

        #region ctor

        /// <summary>
        /// Both arguments are checked here, so the members below can use the fields without null
        /// checks of their own.
        /// </summary>
        public Dts10TaskHost(TaskHost executable, Dts10Factory dts10Factory)
        {
            if (executable == null)
            {
                throw new ArgumentNullException("executable");
            }

            if (dts10Factory == null)
            {
                throw new ArgumentNullException("dts10Factory");
            }

            _executable = executable;
            _dts10Factory = dts10Factory;
        }

        #endregion

        #region IDtsTaskHost Members

        /// <summary>
        /// The type tests run again on every read, and the factory is called again each time, so
        /// callers should not expect this getter to cache anything.
        /// </summary>
        public object InnerObject
        {
            get
            {
                // ReportingTask is tested on its own, before and outside the maintenance base-task
                // branch, so it is wrapped through CreateReportingTask whatever its base type is.
                if (_executable.InnerObject is Microsoft.SqlServer.Management.DatabaseMaintenance.ReportingTask)
                {
                    return _dts10Factory.CreateReportingTask((Microsoft.SqlServer.Management.DatabaseMaintenance.ReportingTask)_executable.InnerObject);
                }
                // Only objects of the maintenance base-task type reach the subtype chain below.
                // The first matching test wins, so the order of the tests decides the result only
                // if one of these types derives from another.
                if (_executable.InnerObject is Microsoft.SqlServer.Management.DatabaseMaintenance.DatabaseMaintenanceBaseTask)
                {
                    if (_executable.InnerObject is Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceBackupTask)
                    {
                        return _dts10Factory.CreateDbMaintenanceBackupTask((Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceBackupTask)_executable.InnerObject);
                    }
                    if (_executable.InnerObject is Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceCheckIntegrityTask)
                    {
                        return _dts10Factory.CreateDbMaintenanceCheckIntegrityTask((Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceCheckIntegrityTask)_executable.InnerObject);
                    }
                    if (_executable.InnerObject is Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceDefragmentIndexTask)
                    {
                        return _dts10Factory.CreateDbMaintenanceDefragmentIndexTask((Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceDefragmentIndexTask)_executable.InnerObject);
                    }
                    if (_executable.InnerObject is Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceExecuteAgentJobTask)
                    {
                        return _dts10Factory.CreateDbMaintenanceExecuteAgentJobTask((Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceExecuteAgentJobTask)_executable.InnerObject);
                    }
                    if (_executable.InnerObject is Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceFileCleanupTask)
                    {
                        return _dts10Factory.CreateDbMaintenanceFileCleanupTask((Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceFileCleanupTask)_executable.InnerObject);
                    }
                    if (_executable.InnerObject is Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceHistoryCleanupTask)
                    {
                        return _dts10Factory.CreateDbMaintenanceHistoryCleanupTask((Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceHistoryCleanupTask)_executable.InnerObject);
                    }
                    if (_executable.InnerObject is Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceNotifyOperatorTask)
                    {
                        return _dts10Factory.CreateDbMaintenanceNotifyOperatorTask((Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceNotifyOperatorTask)_executable.InnerObject);
                    }
                    if (_executable.InnerObject is Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceReindexTask)
                    {
                        return _dts10Factory.CreateDbMaintenanceReindexTask((Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceReindexTask)_executable.InnerObject);
                    }
                    if (_executable.InnerObject is Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceShrinkTask)
                    {
                        return _dts10Factory.CreateDbMaintenanceShrinkTask((Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceShrinkTask)_executable.InnerObject);
                    }
                    if (_executable.InnerObject is Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceTSQLExecuteTask)
                    {
                        return _dts10Factory.CreateDbMaintenanceTSQLExecuteTask((Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceTSQLExecuteTask)_executable.InnerObject);
                    }
                    if (_executable.InnerObject is Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceUpdateStatisticsTask)
                    {
                        return _dts10Factory.CreateDbMaintenanceUpdateStatisticsTask((Microsoft.SqlServer.Management.DatabaseMaintenance.DbMaintenanceUpdateStatisticsTask)_executable.InnerObject);
                    }
                }

                // This is reached by any unrecognized inner task, by a base-task subtype with no
                // branch above, and by a null inner object, since "is" is false for null. Callers
                // of InnerObject must therefore handle a null result.
                return null;
            }
        }

        #endregion IDtsTaskHost
        #region IDtsExecutable Members

        public object Executable
        {
            // Returns the raw TaskHost, not this wrapper. Equal reads this same property from the
            // object it is given.
            get { return _executable; }
        }

        /// <summary>
        /// Calls TaskHost.Equals with the other object's Executable, so two wrappers around the
        /// same host are compared through their hosts, not by wrapper identity.
        /// </summary>
        public bool Equal(IDtsExecutable executable)
        {
            return _executable.Equals(executable.Executable);
        }

        #endregion IDtsExecutable
    }
}
