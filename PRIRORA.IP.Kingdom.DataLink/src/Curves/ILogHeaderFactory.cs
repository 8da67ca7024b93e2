/*
 * Builds a LogHeader from an expanded Callemex LogData entity.
 */
using Callemex.Entities;

namespace PRIRORA.IP.Kingdom.DataLink.Curves
{
    public interface ILogHeaderFactory
    {
        LogHeader CreateLogHeader(ExpandedCallemexEntity<LogData> expandedLogData);
    }
}
