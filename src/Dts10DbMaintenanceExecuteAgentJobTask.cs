/*
 * Wraps a maintenance task that runs an Agent job. It exposes the shared task settings plus the
 * job identifier, in the string form the wrapped task stores.
 */
using TELLERA.SQLAngel.Service.DtsCommon;
using Microsoft.SqlServer.Management.DatabaseMaintenance;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public class Dts10DbMaintenanceExecuteAgentJobTask : Dts10BaseTask, IDbMaintenanceExecuteAgentJobTask
    {
        private readonly DbMaintenanceExecuteAgentJobTask _innerObject;

        public Dts10DbMaintenanceExecuteAgentJobTask(DbMaintenanceExecuteAgentJobTask innerObject)
            : base(innerObject)
        {
            _innerObject = innerObject;
        }

        #region Implementation of IDbMaintenanceExecuteAgentJobTask

        /// <summary>
        /// Returned unparsed, exactly as the wrapped task holds it.
        /// </summary>
        public string AgentJobId
        {
            get { return _innerObject.AgentJobId; }
        }

        #endregion
    }
}
