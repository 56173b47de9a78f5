/*
 * Exposes the settings shared by the maintenance plan tasks in the shared Dts types: connections,
 * task name, the object, database and table selection, and the description. Each value is read
 * from the wrapped task every time it is accessed. Enum values and ArrayList collections are
 * converted through Dts10Helper. The task-specific wrappers derive from this class and add their
 * own properties.
 */
using System.Collections.Generic;
using Microsoft.SqlServer.Management.DatabaseMaintenance;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public class Dts10BaseTask
    {
        /// <summary>
        /// Held as the base interface; each derived wrapper keeps its own typed reference to the
        /// same object.
        /// </summary>
        private readonly IDatabaseMaintenanceBaseTaskInterface _innerObject;

        public Dts10BaseTask(IDatabaseMaintenanceBaseTaskInterface innerObject)
        {
            _innerObject = innerObject;
        }

        #region Implementation of IDatabaseMaintenanceBaseTask

        public string LocalConnectionForLogging
        {
            get { return _innerObject.LocalConnectionForLogging; }
        }

        public DtsCommon.DtsObjectType ObjectTypeSelection
        {
            get { return Dts10Helper.ToDtsObjectType(_innerObject.ObjectTypeSelection); }
        }

        public IEnumerable<string> SelectedDatabases
        {
            get { return Dts10Helper.ArrrayListToStringEnumerable(_innerObject.SelectedDatabases); }
        }

        public IEnumerable<string> SelectedTables
        {
            get { return Dts10Helper.ArrrayListToStringEnumerable(_innerObject.SelectedTables); }
        }

        public string[] Description
        {
            get
            {
                // Not every maintenance task implements ITaskDescriptionInterface. For those that
                // don't, the property returns an empty array rather than null, so callers can
                // enumerate it without checking.
                var taskDescriptionInterface = _innerObject as ITaskDescriptionInterface;
                if (taskDescriptionInterface != null)
                {
                    return taskDescriptionInterface.Description;
                }
                return new string[0];
            }
        }

        public DtsCommon.DtsTableSelection TableSelectionType
        {
            get { return Dts10Helper.ToDtsTableSelection(_innerObject.TableSelectionType); }
        }

        public string TaskConnectionName
        {
            get { return _innerObject.TaskConnectionName; }
        }

        public string TaskName
        {
            get { return _innerObject.TaskName; }
        }

        public DtsCommon.DtsDatabaseSelection DatabaseSelectionType
        {
            get { return Dts10Helper.ToDtsDatabaseSelection(_innerObject.DatabaseSelectionType); }
        }

        #endregion
    }
}
