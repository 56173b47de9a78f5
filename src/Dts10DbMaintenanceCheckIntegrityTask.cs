/*
 * Wraps an integrity-check maintenance task. Callers see the shared task settings plus whether
 * indexes are included in the check, read live from the wrapped task.
 */
using System;
using TELLERA.SQLAngel.Service.DtsCommon;
using Microsoft.SqlServer.Management.DatabaseMaintenance;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public class Dts10DbMaintenanceCheckIntegrityTask : Dts10BaseTask, IDbMaintenanceCheckIntegrityTask
    {
        private readonly DbMaintenanceCheckIntegrityTask _innerObject;

        public Dts10DbMaintenanceCheckIntegrityTask(DbMaintenanceCheckIntegrityTask innerObject) : base(innerObject)
        {
            // Rejects null here because the base constructor stores the reference without checking
            // it.
            if (innerObject == null) throw new ArgumentNullException("innerObject");
            _innerObject = innerObject;
        }

        #region Implementation of IDbMaintenanceCheckIntegrityTask

        public bool IncludeIndexes
        {
            get { return _innerObject.IncludeIndexes; }
        }

        #endregion
    }
}
