/*
 * Wraps an index defragmentation maintenance task. It adds to the shared task settings the flag
 * for compacting large objects, read from the wrapped task on each access.
 */
using System;
using TELLERA.SQLAngel.Service.DtsCommon;
using Microsoft.SqlServer.Management.DatabaseMaintenance;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public class Dts10DbMaintenanceDefragmentIndexTask : Dts10BaseTask, IDbMaintenanceDefragmentIndexTask
    {
        private readonly DbMaintenanceDefragmentIndexTask _innerObject;

        public Dts10DbMaintenanceDefragmentIndexTask(DbMaintenanceDefragmentIndexTask innerObject) : base(innerObject)
        {
            // Null is refused here; the base constructor alone would accept it.
            if (innerObject == null) throw new ArgumentNullException("innerObject");
            _innerObject = innerObject;
        }

        #region Implementation of IDbMaintenanceDefragmentIndexTask

        public bool CompactLargeObjects
        {
            get { return _innerObject.CompactLargeObjects; }
        }

        #endregion
    }
}
