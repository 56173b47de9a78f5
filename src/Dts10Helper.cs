/*
 * Translates enum values from SQL Server's maintenance-plan and SMO libraries into the matching
 * Dts* enums of the DtsCommon layer, matching each member to the target member of the same name.
 * Every converter has an explicit case per supported value and throws ArgumentOutOfRangeException,
 * naming its parameter, for anything else. An extension method also lets an untyped ArrayList be
 * enumerated as strings, so LINQ can run over it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TELLERA.SQLAngel.Service.DtsCommon;
using Microsoft.SqlServer.Management.DatabaseMaintenance;
using Microsoft.SqlServer.Management.Smo;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public static class Dts10Helper
    {
        /// <summary>
        /// Maps the five database-selection modes by name; for example, AllUserDatabases becomes
        /// DtsDatabaseSelection.AllUserDatabases.
        /// </summary>
        public static DtsDatabaseSelection ToDtsDatabaseSelection(DatabaseSelection databaseSelectionType)
        {
            switch (databaseSelectionType)
            {
                case DatabaseSelection.None:
                    return DtsDatabaseSelection.None;
                case DatabaseSelection.AllDatabases:
                    return DtsDatabaseSelection.AllDatabases;
                case DatabaseSelection.AllSystemDatabases:
                    return DtsDatabaseSelection.AllSystemDatabases;
                case DatabaseSelection.AllUserDatabases:
                    return DtsDatabaseSelection.AllUserDatabases;
                case DatabaseSelection.Specific:
                    return DtsDatabaseSelection.Specific;
                default:
                    // Reached for any value without a case, such as an integer cast to the enum.
                    // The single-string constructor sets only the parameter name, not a message.
                    throw new ArgumentOutOfRangeException("databaseSelectionType");
            }
        }

        /// <summary>
        /// Handles full database, file and log backups; any other action value falls to the default
        /// and throws.
        /// </summary>
        public static DtsBackupActionType ToDtsBackupActionType(BackupActionType backupAction)
        {
            switch (backupAction)
            {
                case BackupActionType.Database:
                    return DtsBackupActionType.Database;
                case BackupActionType.Files:
                    return DtsBackupActionType.Files;
                case BackupActionType.Log:
                    return DtsBackupActionType.Log;
                default:
                    // The parameter name in the exception identifies which converter rejected the
                    // value.
                    throw new ArgumentOutOfRangeException("backupAction");
            }
        }

        /// <summary>
        /// Only two destination modes cross over: creating a uniquely named file or writing to an
        /// existing one.
        /// </summary>
        public static DtsDestinationType ToDtsDestinationType(DestinationType destinationCreationType)
        {
            switch (destinationCreationType)
            {
                case DestinationType.CreateUniqueFile:
                    return DtsDestinationType.CreateUniqueFile;
                case DestinationType.ExistingFile:
                    return DtsDestinationType.ExistingFile;
                default:
                    throw new ArgumentOutOfRangeException("destinationCreationType");
            }
        }

        //ArrayList does not support Linq to Objects (IEnumerable), hence the need for this extension method
        public static IEnumerable<string> ArrrayListToStringEnumerable(this ArrayList arrayList)
        {
            // The (string) cast runs on each element as it is reached. A null element passes
            // through as null, and a non-string element throws InvalidCastException partway
            // through enumeration rather than up front.
            foreach (string item in arrayList)
            {
                // As an iterator, nothing runs at the call itself. A null arrayList therefore
                // fails only on the first MoveNext, and later changes to the list before
                // enumeration are seen.
                yield return item;
            }
        }

        /// <summary>
        /// Maps the four object scopes a maintenance task can target; the order of the cases has no
        /// effect on the result.
        /// </summary>
        public static DtsObjectType ToDtsObjectType(ObjectType objectTypeSelection)
        {
            switch (objectTypeSelection)
            {
                case ObjectType.AllUserObjects:
                    return DtsObjectType.AllUserObjects;
                case ObjectType.Indexes:
                    return DtsObjectType.Indexes;
                case ObjectType.StatisticsUpdate:
                    return DtsObjectType.StatisticsUpdate;
                case ObjectType.Tables:
                    return DtsObjectType.Tables;
                default:
                    throw new ArgumentOutOfRangeException("objectTypeSelection");
            }
        }

        /// <summary>
        /// Whole-database, changed-only and explicitly listed table selections map one to one by
        /// name.
        /// </summary>
        public static DtsTableSelection ToDtsTableSelection(TableSelection tableSelectionType)
        {
            switch (tableSelectionType)
            {
                case TableSelection.All:
                    return DtsTableSelection.All;
                case TableSelection.ChangedTables:
                    return DtsTableSelection.ChangedTables;
                case TableSelection.SpecificTables:
                    return DtsTableSelection.SpecificTables;
                default:
                    throw new ArgumentOutOfRangeException("tableSelectionType");
            }
        }

        /// <summary>
        /// Converts the unit of an "older than" age; for example, TimeUnitType.Weeks becomes
        /// DtsTimeUnitType.Weeks.
        /// </summary>
        public static DtsTimeUnitType ToDtsTimeUnitType(TimeUnitType olderThanTimeUnitType)
        {
            switch (olderThanTimeUnitType)
            {
                case TimeUnitType.Hours:
                    return DtsTimeUnitType.Hours;
                case TimeUnitType.Months:
                    return DtsTimeUnitType.Months;
                case TimeUnitType.Weeks:
                    return DtsTimeUnitType.Weeks;
                case TimeUnitType.Years:
                    return DtsTimeUnitType.Years;
                case TimeUnitType.Days:
                    return DtsTimeUnitType.Days;
                default:
                    // Any unit beyond hours, days, weeks, months and years throws instead of
                    // falling back to a default unit.
                    throw new ArgumentOutOfRangeException("olderThanTimeUnitType");
            }
        }
    }
}
