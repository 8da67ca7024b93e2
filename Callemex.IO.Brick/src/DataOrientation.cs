namespace Callemex.IO.Brick
{
    /// <summary>
    /// The order of the samples in a volume's data: Inline runs over samples fastest, then traces,
    /// then lines; SliceCrossline runs over lines fastest, then traces, then samples.
    /// </summary>
    public enum DataOrientation
    {
        Inline,
        SliceCrossline,
        TimeSlice,
        LineTime
    }
}
