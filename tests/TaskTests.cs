/*
 * Tests of each task kind's settings, read through its neutral interface from the Tasks package,
 * and of failing enum mappings from the Unmapped package. Tasks<T> loads the package afresh and
 * keeps the inner objects of top-level task hosts that implement T, in file order. Single()
 * therefore also checks that there is exactly one task of that kind, and indexed reads rely on the
 * order in the package. The last test checks that settings without a neutral counterpart throw
 * ArgumentOutOfRangeException when their getter is read, after a load that succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELLERA.SQLAngel.Service.DtsCommon;
using Xunit;

namespace Dts100PkgParser.Tests
{
    /// <summary>
    /// Each task kind's settings, read through its neutral interface from a loaded package.
    /// </summary>
    public class TaskTests
    {
        /// <summary>
        /// Only top-level task hosts are searched, so a task inside a sequence is not found; each
        /// call loads the package again, so tests share no objects.
        /// </summary>
        private static List<T> Tasks<T>()
        {
            return Store.Load(@"\Plans\Tasks").Executables.OfType<IDtsTaskHost>().Select(h => h.InnerObject).OfType<T>().ToList();
        }

        [Fact]
        public void SharedSettings()
        {
            // Held through the base interface to show that the shared getters work on a task found
            // by its specific interface.
            IDatabaseMaintenanceBaseTask task = Tasks<IDbMaintenanceCheckIntegrityTask>().Single();

            Assert.Equal("Log connection", task.LocalConnectionForLogging);
            Assert.Equal(DtsObjectType.Tables, task.ObjectTypeSelection);
            // Lists compare item by item in order: the package gives Sales then HR.
            Assert.Equal(new[] { "Sales", "HR" }, task.SelectedDatabases);
            Assert.Equal(new[] { "dbo.Orders", "dbo.Lines" }, task.SelectedTables);
            Assert.Equal(new[] { "Checks", "Nightly" }, task.Description);
            Assert.Equal(DtsTableSelection.SpecificTables, task.TableSelectionType);
            Assert.Equal("Local server", task.TaskConnectionName);
            Assert.Equal("Check Database Integrity", task.TaskName);
            Assert.Equal(DtsDatabaseSelection.Specific, task.DatabaseSelectionType);
        }

        [Fact]
        public void Backup()
        {
            IDtsDbMaintenanceBackupTask task = Tasks<IDtsDbMaintenanceBackupTask>().Single();

            Assert.Equal(DtsBackupActionType.Log, task.BackupAction);
            Assert.True(task.BackupIsIncremental);
            Assert.Equal("/backups", task.DestinationAutoFolderPath);
            Assert.Equal(DtsDestinationType.ExistingFile, task.DestinationCreationType);
            Assert.Equal(new[] { "/b/one.bak", "/b/two.bak" }, task.DestinationManualList);
            Assert.Equal(DtsActionForExistingBackups.Append, task.ExistingBackupsAction);
            // Compared with a DateTime at midnight, so the stored value must carry no time of day.
            Assert.Equal(new DateTime(2027, 1, 31), task.ExpireDate);
            Assert.Equal(14, task.RetainDays);
            Assert.Equal(DtsBackupCompressionOptions.Off, task.BackupCompressionOption);
            Assert.True(task.UseExpiration);
            Assert.True(task.VerifyIntegrity);
        }

        [Fact]
        public void CheckIntegrity()
        {
            Assert.True(Tasks<IDbMaintenanceCheckIntegrityTask>().Single().IncludeIndexes);
        }

        [Fact]
        public void DefragmentIndex()
        {
            Assert.True(Tasks<IDbMaintenanceDefragmentIndexTask>().Single().CompactLargeObjects);
        }

        [Fact]
        public void ExecuteAgentJob()
        {
            Assert.Equal("5f0c2a1e-job", Tasks<IDbMaintenanceExecuteAgentJobTask>().Single().AgentJobId);
        }

        [Fact]
        public void FileCleanup()
        {
            // Two cleanup tasks are present in package order; only the first is checked in full,
            // and the second only for its file type.
            List<IDbMaintenanceFileCleanupTask> tasks = Tasks<IDbMaintenanceFileCleanupTask>();
            IDbMaintenanceFileCleanupTask task = tasks[0];

            Assert.Equal(DtsFileType.SingleFile, task.FileTypeSelected);
            Assert.Equal(DtsFileType.MultipleFiles, tasks[1].FileTypeSelected);
            Assert.True(task.DeleteSpecificFile);
            Assert.Equal("/backups", task.FolderPath);
            Assert.Equal("bak", task.FileExtension);
            Assert.True(task.CleanSubFolders);
            Assert.Equal("/backups/old.bak", task.FilePath);
            Assert.True(task.AgeBased);
            Assert.Equal(DtsTimeUnitType.Weeks, task.OlderThanTimeUnitType);
            Assert.Equal(4, task.OlderThanTimeUnits);
        }

        [Fact]
        public void HistoryCleanup()
        {
            IDbMaintenanceHistoryCleanupTask task = Tasks<IDbMaintenanceHistoryCleanupTask>().Single();

            Assert.Equal(DtsTimeUnitType.Months, task.OlderThanTimeUnitType);
            Assert.Equal(6, task.OlderThanTimeUnits);
            Assert.True(task.RemoveBackupRestorHistory);
            Assert.True(task.RemoveSqlAgentHistory);
        }

        [Fact]
        public void NotifyOperator()
        {
            // The notify-operator interface adds nothing, so a shared setting shows that the task
            // was found and wrapped.
            Assert.Equal("Notify Operator", Tasks<IDbMaintenanceNotifyOperatorTask>().Single().TaskName);
        }

        [Fact]
        public void Reindex()
        {
            IDbMaintenanceReindexTask task = Tasks<IDbMaintenanceReindexTask>().Single();

            Assert.True(task.ReindexWithOriginalAmount);
            Assert.Equal(10, task.ReindexPercentage);
            Assert.True(task.AdvKeepOnline);
            Assert.True(task.AdvSortInTempdb);
        }

        [Fact]
        public void Shrink()
        {
            IDbMaintenanceShrinkTask task = Tasks<IDbMaintenanceShrinkTask>().Single();

            Assert.True(task.ReturnFreedSpace);
            Assert.Equal(10, task.PercentLimit);
            Assert.Equal(50, task.DatabaseSizeLimit);
        }

        [Fact]
        public void TSQLExecute()
        {
            IDbMaintenanceTSQLExecuteTask task = Tasks<IDbMaintenanceTSQLExecuteTask>().Single();

            Assert.Equal("EXEC dbo.Archive", task.SqlStatementSource);
            // The literal is uint to match TimeOut's type.
            Assert.Equal(120u, task.TimeOut);
        }

        [Fact]
        public void UpdateStatistics()
        {
            List<IDbMaintenanceUpdateStatisticsTask> tasks = Tasks<IDbMaintenanceUpdateStatisticsTask>();

            // The two statistics tasks in package order; only the first has its sample value
            // checked, 5000 with scan type BySample.
            Assert.Equal(DtsStatisticsTarget.Default, tasks[0].UpdateType);
            Assert.Equal(5000, tasks[0].UpdateSampleValue);
            Assert.Equal(DtsStatisticsScanType.BySample, tasks[0].UpdateScanType);
            Assert.Equal(DtsStatisticsTarget.Index, tasks[1].UpdateType);
            Assert.Equal(DtsStatisticsScanType.AllRows, tasks[1].UpdateScanType);
        }

        [Fact]
        public void Reporting()
        {
            // Found through IDtsReportingTask, which does not extend the base interface.
            IDtsReportingTask task = Tasks<IDtsReportingTask>().Single();

            Assert.True(task.GenerateTextReport);
            Assert.True(task.EmailReport);
            Assert.Equal("DBA", task.OperatorName);
        }

        [Fact]
        public void UnmappedValuesThrowFromTheGetter()
        {
            // Unmapped holds three task hosts and then a sequence, in that order; the casts below
            // rely on it.
            List<IDtsExecutable> steps = Store.Load(@"\Plans\Unmapped").Executables.ToList();
            var backup = (IDtsDbMaintenanceBackupTask)((IDtsTaskHost)steps[0]).InnerObject;
            var cleanup = (IDbMaintenanceFileCleanupTask)((IDtsTaskHost)steps[1]).InnerObject;
            var statistics = (IDbMaintenanceUpdateStatisticsTask)((IDtsTaskHost)steps[2]).InnerObject;
            var sequence = (IDtsSequence)steps[3];

            // Each getter throws only when read: the load and the casts above succeeded.
            Assert.Throws<ArgumentOutOfRangeException>(() => backup.DatabaseSelectionType);
            Assert.Throws<ArgumentOutOfRangeException>(() => backup.ObjectTypeSelection);
            Assert.Throws<ArgumentOutOfRangeException>(() => backup.TableSelectionType);
            Assert.Throws<ArgumentOutOfRangeException>(() => backup.BackupAction);
            Assert.Throws<ArgumentOutOfRangeException>(() => backup.DestinationCreationType);
            Assert.Throws<ArgumentOutOfRangeException>(() => backup.ExistingBackupsAction);
            Assert.Throws<ArgumentOutOfRangeException>(() => backup.BackupCompressionOption);
            Assert.Throws<ArgumentOutOfRangeException>(() => cleanup.OlderThanTimeUnitType);
            Assert.Throws<ArgumentOutOfRangeException>(() => cleanup.FileTypeSelected);
            Assert.Throws<ArgumentOutOfRangeException>(() => statistics.UpdateType);
            Assert.Throws<ArgumentOutOfRangeException>(() => statistics.UpdateScanType);
            // Single also checks that the sequence has exactly one link, whose EvalOp has no
            // neutral value.
            Assert.Throws<ArgumentOutOfRangeException>(() => sequence.PrecedenceConstraints.Single().EvalOp);
        }
    }
}
