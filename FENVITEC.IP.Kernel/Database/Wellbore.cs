using FENVITEC.IP.API;

namespace FENVITEC.IP.Core.Curves
{
    /// <summary>
    /// The program's well as the screens that correct its position see it: the wells of the
    /// databases derive from it (the kernel's Well), so a well found through the API is a
    /// Wellbore.
    /// </summary>
    public abstract class Wellbore
    {
        /// <summary>The well's name as the program shows it; setting it renames the well.</summary>
        public abstract string DisplayName { get; set; }

        public abstract IWellLocation LocationInfo { get; }

        public abstract WellPathFormat WellPathFormat { get; set; }

        public abstract ICurve EastDistanceCurve { get; set; }

        public abstract ICurve NorthDistanceCurve { get; set; }

        /// <summary>The ID of the curve set that the well's new result curves go to (see ICurveFactory); 0 for its default set.</summary>
        public int CrvSetWorking { get; set; }
    }
}
