// Stand-in for the SQL Server maintenance-plan task classes (not served by any registry): only
// the settings that the Dts10 wrappers read, as plain settable properties.
using System;
using System.Collections;
using Microsoft.SqlServer.Management.Smo;

namespace Microsoft.SqlServer.Management.DatabaseMaintenance
{
    public enum DatabaseSelection
    {
        None,
        AllDatabases,
        AllSystemDatabases,
        AllUserDatabases,
        Specific
    }

    public enum ObjectType
    {
        AllUserObjects,
        Indexes,
        StatisticsUpdate,
        Tables
    }

    public enum TableSelection
    {
        All,
        ChangedTables,
        SpecificTables
    }

    public enum TimeUnitType
    {
        Hours,
        Days,
        Weeks,
        Months,
        Years
    }

    public enum DestinationType
    {
        CreateUniqueFile,
        ExistingFile
    }

    public enum ActionForExistingBackups
    {
        Append,
        Overwrite
    }

    public enum FileType
    {
        FileBackup,
        FileReport
    }

    public interface IDatabaseMaintenanceBaseTaskInterface
    {
        string LocalConnectionForLogging { get; }
        ObjectType ObjectTypeSelection { get; }
        ArrayList SelectedDatabases { get; }
        ArrayList SelectedTables { get; }
        TableSelection TableSelectionType { get; }
        string TaskConnectionName { get; }
        string TaskName { get; }
        DatabaseSelection DatabaseSelectionType { get; }
    }

    public interface ITaskDescriptionInterface
    {
        string[] Description { get; }
    }

    /// <summary>
    /// Unlike the SQL Server class, which derives from the SSIS Task, this base derives from
    /// nothing. These tasks therefore have none of Task's members.
    /// </summary>
    public abstract class DatabaseMaintenanceBaseTask : IDatabaseMaintenanceBaseTaskInterface, ITaskDescriptionInterface
    {
        public string LocalConnectionForLogging { get; set; }
        public ObjectType ObjectTypeSelection { get; set; }
        public ArrayList SelectedDatabases { get; set; } = new ArrayList();
        public ArrayList SelectedTables { get; set; } = new ArrayList();
        public TableSelection TableSelectionType { get; set; }
        public string TaskConnectionName { get; set; }
        public string TaskName { get; set; }
        public DatabaseSelection DatabaseSelectionType { get; set; }
        public string[] Description { get; set; } = new string[0];
    }

    public class DbMaintenanceBackupTask : DatabaseMaintenanceBaseTask
    {
        public BackupActionType BackupAction { get; set; }
        public bool BackupIsIncremental { get; set; }
        public string DestinationAutoFolderPath { get; set; }
        public DestinationType DestinationCreationType { get; set; }
        public ArrayList DestinationManualList { get; set; } = new ArrayList();
        public ActionForExistingBackups ExistingBackupsAction { get; set; }
        public DateTime ExpireDate { get; set; }
        public int RetainDays { get; set; }
        public BackupCompressionOptions BackupCompressionOption { get; set; }
        public bool UseExpiration { get; set; }
        public bool VerifyIntegrity { get; set; }
    }

    public class DbMaintenanceCheckIntegrityTask : DatabaseMaintenanceBaseTask
    {
        public bool IncludeIndexes { get; set; }
    }

    public class DbMaintenanceDefragmentIndexTask : DatabaseMaintenanceBaseTask
    {
        public bool CompactLargeObjects { get; set; }
    }

    public class DbMaintenanceExecuteAgentJobTask : DatabaseMaintenanceBaseTask
    {
        public string AgentJobId { get; set; }
    }

    public class DbMaintenanceFileCleanupTask : DatabaseMaintenanceBaseTask
    {
        public FileType FileTypeSelected { get; set; }
        public bool DeleteSpecificFile { get; set; }
        public string FolderPath { get; set; }
        public string FileExtension { get; set; }
        public bool CleanSubFolders { get; set; }
        public string FilePath { get; set; }
        public bool AgeBased { get; set; }
        public TimeUnitType OlderThanTimeUnitType { get; set; }
        public int OlderThanTimeUnits { get; set; }
    }

    public class DbMaintenanceHistoryCleanupTask : DatabaseMaintenanceBaseTask
    {
        public TimeUnitType OlderThanTimeUnitType { get; set; }
        public int OlderThanTimeUnits { get; set; }
        public bool RemoveBackupRestorHistory { get; set; }
        public bool RemoveSqlAgentHistory { get; set; }
    }

    public class DbMaintenanceNotifyOperatorTask : DatabaseMaintenanceBaseTask
    {
    }

    public class DbMaintenanceReindexTask : DatabaseMaintenanceBaseTask
    {
        public bool ReindexWithOriginalAmount { get; set; }
        public int ReindexPercentage { get; set; }
        public bool AdvKeepOnline { get; set; }
        public bool AdvSortInTempdb { get; set; }
    }

    public class DbMaintenanceShrinkTask : DatabaseMaintenanceBaseTask
    {
        public bool ReturnFreedSpace { get; set; }
        public int PercentLimit { get; set; }
        public int DatabaseSizeLimit { get; set; }
    }

    public class DbMaintenanceTSQLExecuteTask : DatabaseMaintenanceBaseTask
    {
        public string SqlStatementSource { get; set; }
        public uint TimeOut { get; set; }
    }

    public class DbMaintenanceUpdateStatisticsTask : DatabaseMaintenanceBaseTask
    {
        public StatisticsTarget UpdateType { get; set; }
        public int UpdateSampleValue { get; set; }
        public StatisticsScanType UpdateScanType { get; set; }
    }

    /// <summary>
    /// The plan's report settings; not a DatabaseMaintenanceBaseTask.
    /// </summary>
    public class ReportingTask
    {
        public bool GenerateTextReport { get; set; }
        public bool EmailReport { get; set; }
        public string OperatorName { get; set; }
    }
}
