/*
 * Wraps a reindex maintenance task, adding to the shared task settings the
 * ReindexWithOriginalAmount flag, the ReindexPercentage value and the advanced online and
 * tempdb-sort flags. Each is read from the wrapped task on access.
 */
using Microsoft.SqlServer.Management.DatabaseMaintenance;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public class Dts10DbMaintenanceReindexTask : Dts10BaseTask, DtsCommon.IDbMaintenanceReindexTask
    {
        private readonly DbMaintenanceReindexTask _innerObject;
        public Dts10DbMaintenanceReindexTask(DbMaintenanceReindexTask innerObject) : base(innerObject)
        {
            _innerObject = innerObject;
        }

        #region Implementation of IDbMaintenanceReindexTask

        public bool ReindexWithOriginalAmount
        {
            get { return _innerObject.ReindexWithOriginalAmount; }
        }

        /// <summary>
        /// Returned as stored, with no range check or conversion.
        /// </summary>
        public int ReindexPercentage
        {
            get { return _innerObject.ReindexPercentage; }
        }

        public bool AdvKeepOnline
        {
            get { return _innerObject.AdvKeepOnline; }
        }

        public bool AdvSortInTempdb
        {
            get { return _innerObject.AdvSortInTempdb; }
        }

        #endregion
    }
}
