/*
 * Wraps a database shrink maintenance task. It adds to the shared task settings the database size
 * limit, the percent limit and whether freed space is returned, all passed through unchanged from
 * the wrapped task.
 */
using Microsoft.SqlServer.Management.DatabaseMaintenance;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public class Dts10DbMaintenanceShrinkTask : Dts10BaseTask, DtsCommon.IDbMaintenanceShrinkTask
    {
        private readonly DbMaintenanceShrinkTask _innerObject;
        public Dts10DbMaintenanceShrinkTask(DbMaintenanceShrinkTask innerObject) : base(innerObject)
        {
            _innerObject = innerObject;
        }

        #region Implementation of IDbMaintenanceShrinkTask

        public bool ReturnFreedSpace
        {
            get { return _innerObject.ReturnFreedSpace; }
        }

        public int PercentLimit
        {
            get { return _innerObject.PercentLimit; }
        }

        /// <summary>
        /// Integer read as stored; no unit conversion happens here.
        /// </summary>
        public int DatabaseSizeLimit
        {
            get { return _innerObject.DatabaseSizeLimit; }
        }

        #endregion
    }
}
