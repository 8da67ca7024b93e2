using System;
using System.Collections.Generic;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// One well's activity report: the user and computer, the times the well was opened and last
    /// saved, and the curve set notifications.
    /// </summary>
    public interface INotification
    {
        int WellId { get; }
        string WellName { get; }
        string LoggerId { get; }
        string UserName { get; }
        string ComputerName { get; }
        DateTime WellOpenedTimeStamp { get; }
        DateTime WellLastSaveTimeStamp { get; }
        IList<ICurveSetNotification> CurveSets { get; }
    }
}
