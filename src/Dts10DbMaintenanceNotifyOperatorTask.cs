/*
 * Wraps a notify-operator maintenance task. It adds no members of its own, so only the shared
 * settings from Dts10BaseTask are exposed.
 */
using TELLERA.SQLAngel.Service.DtsCommon;
using Microsoft.SqlServer.Management.DatabaseMaintenance;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public class Dts10DbMaintenanceNotifyOperatorTask : Dts10BaseTask, IDbMaintenanceNotifyOperatorTask
    {
        private readonly DbMaintenanceNotifyOperatorTask _innerObject;

        public Dts10DbMaintenanceNotifyOperatorTask(DbMaintenanceNotifyOperatorTask innerObject) : base(innerObject)
        {
            _innerObject = innerObject;
        }
    }
}
