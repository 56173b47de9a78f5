/*
 * Library-neutral enumerations for maintenance-task settings and for how a precedence link is
 * evaluated, as exposed by the DtsCommon task and constraint interfaces; the tests expect getters
 * to throw ArgumentOutOfRangeException for stored values that map to none of these members.
 */
namespace TELLERA.SQLAngel.Service.DtsCommon
{
    public enum DtsDatabaseSelection
    {
        None,
        AllDatabases,
        AllSystemDatabases,
        AllUserDatabases,
        Specific
    }

    public enum DtsBackupActionType
    {
        Database,
        Files,
        Log
    }

    public enum DtsDestinationType
    {
        CreateUniqueFile,
        ExistingFile
    }

    public enum DtsObjectType
    {
        AllUserObjects,
        Indexes,
        StatisticsUpdate,
        Tables
    }

    public enum DtsTableSelection
    {
        All,
        ChangedTables,
        SpecificTables
    }

    public enum DtsTimeUnitType
    {
        Hours,
        Days,
        Weeks,
        Months,
        Years
    }

    public enum DtsActionForExistingBackups
    {
        Append,
        Overwrite
    }

    public enum DtsBackupCompressionOptions
    {
        Default,
        Off,
        On
    }

    /// <summary>
    /// Its member names differ from the runtime stub's FileType (FileBackup, FileReport); the tests
    /// expect one cleanup task to read as SingleFile and another as MultipleFiles.
    /// </summary>
    public enum DtsFileType
    {
        SingleFile,
        MultipleFiles
    }

    public enum DtsStatisticsTarget
    {
        Default,
        Index,
        Column
    }

    public enum DtsStatisticsScanType
    {
        Default,
        Percent,
        BySample,
        AllRows,
        FullScan
    }

    public enum DtsDTSPrecedenceEvalOp
    {
        Constraint,
        Expression,
        ExpressionAndConstraint,
        ExpressionOrConstraint
    }
}
