/*
 * Builds a LogHeader from the entity wrapped in an ExpandedCallemexEntity<LogData>, copying its
 * id, borehole, curve name, unit, depth, audit and value statistics fields, so callers get a plain
 * object with no ties to the entity.
 */
using Callemex.Entities;

namespace PRIRORA.IP.Kingdom.DataLink.Curves
{
    internal class LogHeaderFactory : ILogHeaderFactory
    {
        public LogHeader CreateLogHeader(ExpandedCallemexEntity<LogData> expandedLogData)
        {
            // Unit is the only field given a fallback: when the entity has no unit object, the
            // header gets string.Empty instead of null, while the other values, nullable ones
            // included, are copied unchanged.
            return new LogHeader()
            {
                Id = expandedLogData.Entity.Id,
                BoreholeId = expandedLogData.Entity.BoreholeId,
                Name = expandedLogData.Entity.LogCurveName.Name,
                Unit = (expandedLogData.Entity.Unit == null) ? string.Empty : expandedLogData.Entity.Unit.Name,
                StartDepth = expandedLogData.Entity.StartDepth,
                DepthSampleRate = expandedLogData.Entity.DepthSampleRate,
                CreateDate = expandedLogData.Entity.CreateDate,
                CreateBy = expandedLogData.Entity.CreateBy,
                LastModifyDate = expandedLogData.Entity.LastModifyDate,
                LastModifyBy = expandedLogData.Entity.LastModifyBy,
                ValuesMax = expandedLogData.Entity.ValuesMax,
                ValuesMin = expandedLogData.Entity.ValuesMin,
                ValuesMean = expandedLogData.Entity.ValuesMean,
                ValuesStdDev = expandedLogData.Entity.ValuesStdDev,
                ValuesCount = expandedLogData.Entity.ValuesCount,
            };
        }
    }
}
