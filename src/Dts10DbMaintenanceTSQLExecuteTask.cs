/*
 * Wraps a T-SQL execution maintenance task. It exposes the shared task settings plus the statement
 * text and its timeout, as stored in the wrapped task.
 */
using Microsoft.SqlServer.Management.DatabaseMaintenance;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public class Dts10DbMaintenanceTSQLExecuteTask : Dts10BaseTask, DtsCommon.IDbMaintenanceTSQLExecuteTask
    {
        private readonly DbMaintenanceTSQLExecuteTask _innerObject;

        public Dts10DbMaintenanceTSQLExecuteTask(DbMaintenanceTSQLExecuteTask innerObject) : base(innerObject)
        {
            _innerObject = innerObject;
        }

        #region Implementation of IDbMaintenanceTSQLExecuteTask

        public string SqlStatementSource
        {
            get { return _innerObject.SqlStatementSource; }
        }

        /// <summary>
        /// Kept unsigned as in the wrapped task, so a negative timeout cannot reach callers.
        /// </summary>
        public uint TimeOut
        {
            get { return _innerObject.TimeOut; }
        }
        #endregion
    }
}
