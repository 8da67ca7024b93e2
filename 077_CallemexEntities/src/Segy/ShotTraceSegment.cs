namespace Callemex.Segy
{
    /// <summary>
    /// A run of a 2D line over which the shot point advances by a fixed number of traces: its
    /// first trace, its first shot point and the traces per shot point. The class belongs to
    /// Callemex.Segy (part 083), which is not built yet; it stands here until then.
    /// </summary>
    public class ShotTraceSegment
    {
        public int Trace { get; set; }

        public double StartShotpoint { get; set; }

        public double TracesPerShotpoint { get; set; }
    }
}
