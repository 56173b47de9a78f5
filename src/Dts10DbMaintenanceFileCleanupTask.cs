/*
 * Wraps a file cleanup maintenance task, exposing the shared task settings plus the file type,
 * target file path, folder, extension, subfolder flag and age threshold. Values are read from the
 * wrapped task on each access. The file type and the age unit are converted into shared Dts enums,
 * the first by a private switch and the second through Dts10Helper.
 */
using System;
using TELLERA.SQLAngel.Service.DtsCommon;
using Microsoft.SqlServer.Management.DatabaseMaintenance;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public class Dts10DbMaintenanceFileCleanupTask : Dts10BaseTask, IDbMaintenanceFileCleanupTask
    {
        private readonly DbMaintenanceFileCleanupTask _innerObject;

        public Dts10DbMaintenanceFileCleanupTask(DbMaintenanceFileCleanupTask innerObject) : base(innerObject)
        {
            // Checked after the base call, which only stores the reference, so a null task still
            // fails construction.
            if (innerObject == null) throw new ArgumentNullException("innerObject");
            _innerObject = innerObject;
        }

        #region Implementation of IDbMaintenanceFileCleanupTask

        public DtsFileType FileTypeSelected
        {
            get { return ToDtsFileType(_innerObject.FileTypeSelected); }
        }

        /// <summary>
        /// FileBackup becomes SingleFile and FileReport becomes MultipleFiles. Any other value
        /// throws ArgumentOutOfRangeException when FileTypeSelected is read.
        /// </summary>
        private DtsFileType ToDtsFileType(FileType fileTypeSelected)
        {
            switch (fileTypeSelected)
            {
                case FileType.FileBackup:
                    return DtsFileType.SingleFile;
                case FileType.FileReport:
                    return DtsFileType.MultipleFiles;
                default:
                    throw new ArgumentOutOfRangeException("fileTypeSelected");
            }
        }

        public bool DeleteSpecificFile
        {
            get { return _innerObject.DeleteSpecificFile; }
        }

        public string FolderPath
        {
            get { return _innerObject.FolderPath; }
        }

        public string FileExtension
        {
            get { return _innerObject.FileExtension; }
        }

        public bool CleanSubFolders
        {
            get { return _innerObject.CleanSubFolders; }
        }

        public string FilePath
        {
            get { return _innerObject.FilePath; }
        }

        public bool AgeBased
        {
            get { return _innerObject.AgeBased; }
        }

        public DtsTimeUnitType OlderThanTimeUnitType
        {
            // Only the unit is converted; the count in OlderThanTimeUnits passes through
            // unchanged, and callers need both to interpret the age.
            get { return Dts10Helper.ToDtsTimeUnitType(_innerObject.OlderThanTimeUnitType); }
        }

        public int OlderThanTimeUnits
        {
            get { return _innerObject.OlderThanTimeUnits; }
        }

        #endregion
    }
}
