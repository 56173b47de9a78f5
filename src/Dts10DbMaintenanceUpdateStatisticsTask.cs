/*
 * Wraps a statistics update maintenance task, exposing the shared task settings plus which
 * statistics to update, how they are scanned and the sample value. Two SMO enumerations are
 * translated into shared Dts enums by private switches. Any value without a case throws
 * ArgumentOutOfRangeException when its property is read. The sample value passes through
 * unchanged.
 */
using System;
using TELLERA.SQLAngel.Service.DtsCommon;
using Microsoft.SqlServer.Management.DatabaseMaintenance;
using Microsoft.SqlServer.Management.Smo;

namespace TELLERA.SQLAngel.Service.Dts100PkgParser
{
    public class Dts10DbMaintenanceUpdateStatisticsTask : Dts10BaseTask, IDbMaintenanceUpdateStatisticsTask
    {
        private readonly DbMaintenanceUpdateStatisticsTask _innerObject;

        public Dts10DbMaintenanceUpdateStatisticsTask(DbMaintenanceUpdateStatisticsTask innerObject)
            : base(innerObject)
        {
            // Checked after the base call, which only stores the reference, so a null task still
            // fails construction.
            if (innerObject == null) throw new ArgumentNullException("innerObject");
            _innerObject = innerObject;
        }

        #region Implementation of IDbMaintenanceUpdateStatisticsTask

        public DtsStatisticsTarget UpdateType
        {
            get { return ToDtsStatisticsTarget(_innerObject.UpdateType); }
        }

        /// <summary>
        /// All maps to DtsStatisticsTarget.Default, while Index and Column map to their namesakes.
        /// </summary>
        private DtsStatisticsTarget ToDtsStatisticsTarget(StatisticsTarget updateType)
        {
            switch (updateType)
            {
                case StatisticsTarget.All:
                    return DtsStatisticsTarget.Default;
                case StatisticsTarget.Index:
                    return DtsStatisticsTarget.Index;
                case StatisticsTarget.Column:
                    return DtsStatisticsTarget.Column;
                default:
                    throw new ArgumentOutOfRangeException("updateType");
            }
        }

        public int UpdateSampleValue
        {
            get { return _innerObject.UpdateSampleValue; }
        }

        public DtsStatisticsScanType UpdateScanType
        {
            get { return ToDtsStatisticsScanType(_innerObject.UpdateScanType); }
        }

        /// <summary>
        /// Default, Percent and FullScan keep their names. Rows maps to BySample, and Resample maps
        /// to AllRows.
        /// </summary>
        private DtsStatisticsScanType ToDtsStatisticsScanType(StatisticsScanType updateScanType)
        {
            switch (updateScanType)
            {
                case StatisticsScanType.Default:
                    return DtsStatisticsScanType.Default;
                case StatisticsScanType.Percent:
                    return DtsStatisticsScanType.Percent;
                case StatisticsScanType.Rows:
                    return DtsStatisticsScanType.BySample;
                case StatisticsScanType.Resample:
                    return DtsStatisticsScanType.AllRows;
                case StatisticsScanType.FullScan:
                    return DtsStatisticsScanType.FullScan;
                default:
                    throw new ArgumentOutOfRangeException("updateScanType");
            }
        }

        #endregion
    }
}
