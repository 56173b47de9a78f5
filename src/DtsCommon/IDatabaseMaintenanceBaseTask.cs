/*
 * Neutral, read-only views of maintenance-plan task settings: one interface per task kind, each
 * extending the shared base interface, plus a reporting interface that does not. Callers reach
 * them by casting IDtsTaskHost.InnerObject, as the example and tests do, so they never handle
 * runtime task types. Collections come back as enumerations of strings and enum settings as the
 * Dts enums. The tests expect an enum getter whose stored value has no Dts counterpart to throw
 * ArgumentOutOfRangeException when read, not when the package loads.
 */
using System;
using System.Collections.Generic;

namespace TELLERA.SQLAngel.Service.DtsCommon
{
    /// <summary>
    /// The settings that every maintenance task shares.
    /// </summary>
    public interface IDatabaseMaintenanceBaseTask
    {
        string LocalConnectionForLogging { get; }
        DtsObjectType ObjectTypeSelection { get; }
        /// <summary>
        /// The tests compare this with a string array in order, so items keep the order given in
        /// the package, e.g. Sales then HR.
        /// </summary>
        IEnumerable<string> SelectedDatabases { get; }
        IEnumerable<string> SelectedTables { get; }
        string[] Description { get; }
        DtsTableSelection TableSelectionType { get; }
        string TaskConnectionName { get; }
        string TaskName { get; }
        DtsDatabaseSelection DatabaseSelectionType { get; }
    }

    public interface IDtsDbMaintenanceBackupTask : IDatabaseMaintenanceBaseTask
    {
        DtsBackupActionType BackupAction { get; }
        bool BackupIsIncremental { get; }
        string DestinationAutoFolderPath { get; }
        DtsDestinationType DestinationCreationType { get; }
        IEnumerable<string> DestinationManualList { get; }
        DtsActionForExistingBackups ExistingBackupsAction { get; }
        DateTime ExpireDate { get; }
        int RetainDays { get; }
        DtsBackupCompressionOptions BackupCompressionOption { get; }
        bool UseExpiration { get; }
        bool VerifyIntegrity { get; }
    }

    public interface IDbMaintenanceCheckIntegrityTask : IDatabaseMaintenanceBaseTask
    {
        bool IncludeIndexes { get; }
    }

    public interface IDbMaintenanceDefragmentIndexTask : IDatabaseMaintenanceBaseTask
    {
        bool CompactLargeObjects { get; }
    }

    public interface IDbMaintenanceExecuteAgentJobTask : IDatabaseMaintenanceBaseTask
    {
        string AgentJobId { get; }
    }

    public interface IDbMaintenanceFileCleanupTask : IDatabaseMaintenanceBaseTask
    {
        DtsFileType FileTypeSelected { get; }
        bool DeleteSpecificFile { get; }
        string FolderPath { get; }
        string FileExtension { get; }
        bool CleanSubFolders { get; }
        string FilePath { get; }
        bool AgeBased { get; }
        DtsTimeUnitType OlderThanTimeUnitType { get; }
        int OlderThanTimeUnits { get; }
    }

    public interface IDbMaintenanceHistoryCleanupTask : IDatabaseMaintenanceBaseTask
    {
        DtsTimeUnitType OlderThanTimeUnitType { get; }
        int OlderThanTimeUnits { get; }
        bool RemoveBackupRestorHistory { get; }
        bool RemoveSqlAgentHistory { get; }
    }

    /// <summary>
    /// Adds no settings; a notify-operator task exposes only the shared ones, such as TaskName.
    /// </summary>
    public interface IDbMaintenanceNotifyOperatorTask : IDatabaseMaintenanceBaseTask
    {
    }

    public interface IDbMaintenanceReindexTask : IDatabaseMaintenanceBaseTask
    {
        bool ReindexWithOriginalAmount { get; }
        int ReindexPercentage { get; }
        bool AdvKeepOnline { get; }
        bool AdvSortInTempdb { get; }
    }

    public interface IDbMaintenanceShrinkTask : IDatabaseMaintenanceBaseTask
    {
        bool ReturnFreedSpace { get; }
        int PercentLimit { get; }
        int DatabaseSizeLimit { get; }
    }

    public interface IDbMaintenanceTSQLExecuteTask : IDatabaseMaintenanceBaseTask
    {
        string SqlStatementSource { get; }
        /// <summary>
        /// Unsigned, so a negative time-out cannot be represented.
        /// </summary>
        uint TimeOut { get; }
    }

    public interface IDbMaintenanceUpdateStatisticsTask : IDatabaseMaintenanceBaseTask
    {
        DtsStatisticsTarget UpdateType { get; }
        int UpdateSampleValue { get; }
        DtsStatisticsScanType UpdateScanType { get; }
    }

    /// <summary>
    /// The report settings of a maintenance plan's reporting task.
    /// </summary>
    public interface IDtsReportingTask
    {
        /// <summary>
        /// Because IDtsReportingTask does not extend IDatabaseMaintenanceBaseTask, a reporting task
        /// has no TaskName or database selection through it; code that casts every InnerObject to
        /// the base interface must handle this kind separately.
        /// </summary>
        bool GenerateTextReport { get; }
        bool EmailReport { get; }
        string OperatorName { get; }
    }
}
