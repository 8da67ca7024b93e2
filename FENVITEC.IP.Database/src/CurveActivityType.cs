/*
 * The kinds of activity an ICurveNotification reports for a curve: modified or deleted.
 */
namespace FENVITEC.IP.Database
{
    public enum CurveActivityType
    {
        Modified,
        Deleted,
    }
}
