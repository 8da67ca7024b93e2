/*
 * Bounds of a range of slot IDs, as passed to GetSlotsInUse.
 */
namespace FENVITEC.IP.Database
{
    public interface ISlotRange
    {
        int LowerBound { get; set; }

        int UpperBound { get; set; }
    }
}
