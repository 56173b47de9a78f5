/*
 * Wraps a history cleanup maintenance task, exposing the shared task settings plus the age
 * threshold and the flags that select which histories are removed. The age unit is converted
 * through Dts10Helper. The other values pass straight through from the wrapped task on each
 * access.
 */
using System;
using TELLERA.SQLAngel.Service.DtsCommon;
using Microsoft.SqlServer.Management.DatabaseMaintenance;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public class Dts10DbMaintenanceHistoryCleanupTask : Dts10BaseTask, IDbMaintenanceHistoryCleanupTask
    {
        private readonly DbMaintenanceHistoryCleanupTask _innerObject;

        public Dts10DbMaintenanceHistoryCleanupTask(DbMaintenanceHistoryCleanupTask innerObject) : base(innerObject)
        {
            // Refuses null up front, because the base constructor stores whatever it is given.
            if (innerObject == null) throw new ArgumentNullException("innerObject");
            _innerObject = innerObject;
        }

        #region Implementation of IDbMaintenanceHistoryCleanupTask

        public DtsTimeUnitType OlderThanTimeUnitType
        {
            get { return Dts10Helper.ToDtsTimeUnitType(_innerObject.OlderThanTimeUnitType); }
        }

        public int OlderThanTimeUnits
        {
            get { return _innerObject.OlderThanTimeUnits; }
        }

        public bool RemoveBackupRestorHistory
        {
            get { return _innerObject.RemoveBackupRestorHistory; }
        }

        public bool RemoveSqlAgentHistory
        {
            get { return _innerObject.RemoveSqlAgentHistory; }
        }

        #endregion
    }
}
