/*
 * Presents a database backup maintenance task through IDtsDbMaintenanceBackupTask, adding backup
 * settings to the shared ones from Dts10BaseTask. Plain values such as the expiry date, retention
 * days and the flags pass straight through from the wrapped task. Enumerations are translated into
 * the shared Dts enums, some through Dts10Helper and two through private switch methods here. Each
 * property reads the wrapped task when it is called, so nothing is cached.
 */
using System;
using System.Collections.Generic;
using TELLERA.SQLAngel.Service.DtsCommon;
using Microsoft.SqlServer.Management.DatabaseMaintenance;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public class Dts10DbMaintenanceBackupTask : Dts10BaseTask, IDtsDbMaintenanceBackupTask
    {
        /// <summary>
        /// Typed reference to the same object the base holds, so backup-only members can be read
        /// without casting.
        /// </summary>
        private readonly DbMaintenanceBackupTask _innerObject;

        public Dts10DbMaintenanceBackupTask(DbMaintenanceBackupTask innerObject) : base(innerObject)
        {
            // The base constructor only stores the reference, so this check still rejects null
            // before any property can be read.
            if (innerObject == null) throw new ArgumentNullException("innerObject");
            _innerObject = innerObject;
        }

        #region Implementation of IDtsDbMaintenanceBackupTask

        public DtsBackupActionType BackupAction
        {
            get { return Dts10Helper.ToDtsBackupActionType(_innerObject.BackupAction); }
        }

        public bool BackupIsIncremental
        {
            get { return _innerObject.BackupIsIncremental; }
        }

        public string DestinationAutoFolderPath
        {
            get { return _innerObject.DestinationAutoFolderPath; }
        }

        public DtsDestinationType DestinationCreationType
        {
            get { return Dts10Helper.ToDtsDestinationType(_innerObject.DestinationCreationType); }
        }

        public IEnumerable<string> DestinationManualList
        {
            get { return Dts10Helper.ArrrayListToStringEnumerable(_innerObject.DestinationManualList); }
        }

        /// <summary>
        /// An unmapped value surfaces as ArgumentOutOfRangeException from this getter, not when the
        /// wrapper is constructed.
        /// </summary>
        public DtsActionForExistingBackups ExistingBackupsAction
        {
            get { return ToDtsActionForExistingBackups(_innerObject.ExistingBackupsAction); }
        }

        /// <summary>
        /// Only Append and Overwrite are mapped; anything else throws.
        /// </summary>
        private DtsActionForExistingBackups ToDtsActionForExistingBackups(ActionForExistingBackups existingBackupsAction)
        {
            switch (existingBackupsAction)
            {
                case ActionForExistingBackups.Append:
                    return DtsActionForExistingBackups.Append;
                case ActionForExistingBackups.Overwrite:
                    return DtsActionForExistingBackups.Overwrite;
                default:
                    throw new ArgumentOutOfRangeException("existingBackupsAction");
            }
        }

        public DateTime ExpireDate
        {
            get { return _innerObject.ExpireDate; }
        }

        public int RetainDays
        {
            get { return _innerObject.RetainDays; }
        }

        public DtsBackupCompressionOptions BackupCompressionOption
        {
            get { return ToDtsBackupCompressionOptions(_innerObject.BackupCompressionOption); }
        }

        /// <summary>
        /// Translates the SMO compression setting value by value: Default, Off and On map to their
        /// namesakes. Any other value throws ArgumentOutOfRangeException naming the parameter, so
        /// an added enum member needs its own case here.
        /// </summary>
        private DtsBackupCompressionOptions ToDtsBackupCompressionOptions(
            Microsoft.SqlServer.Management.Smo.BackupCompressionOptions backupCompressionOption)
        {
            switch (backupCompressionOption)
            {
                case Microsoft.SqlServer.Management.Smo.BackupCompressionOptions.Default:
                    return DtsBackupCompressionOptions.Default;
                case Microsoft.SqlServer.Management.Smo.BackupCompressionOptions.Off:
                    return DtsBackupCompressionOptions.Off;
                case Microsoft.SqlServer.Management.Smo.BackupCompressionOptions.On:
                    return DtsBackupCompressionOptions.On;
                default:
                    throw new ArgumentOutOfRangeException("backupCompressionOption");
            }
        }

        public bool UseExpiration
        {
            get { return _innerObject.UseExpiration; }
        }

        public bool VerifyIntegrity
        {
            get { return _innerObject.VerifyIntegrity; }
        }

        #endregion
    }
}
