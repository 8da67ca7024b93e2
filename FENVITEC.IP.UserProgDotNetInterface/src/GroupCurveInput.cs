/*
 * Holds a curve identifier with its maximum X and Y values, set once by the constructor and
 * read-only afterward through IGroupCurveInput.
 */
namespace FENVITEC.IP.UserProgDotNetInterface
{
    public class GroupCurveInput : IGroupCurveInput
    {
        public int CurveId { get; private set; }
        public int MaxX { get; private set; }
        public int MaxY { get; private set; }

        public GroupCurveInput(int curveId, int maxX, int maxY)
        {
            CurveId = curveId;
            MaxX = maxX;
            MaxY = maxY;
        }
    }
}
