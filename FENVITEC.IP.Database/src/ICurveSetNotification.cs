/*
 * Groups the curve notifications under the id and name of the curve set they belong to.
 */
using System.Collections.Generic;

namespace FENVITEC.IP.Database
{
    public interface ICurveSetNotification
    {
        int CurveSetId { get; }
        string CurveSetName { get; }
        IList<ICurveNotification> Curves { get; }
    }
}
