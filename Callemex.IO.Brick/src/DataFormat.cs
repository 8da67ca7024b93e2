namespace Callemex.IO.Brick
{
    /// <summary>
    /// The sample format of a volume: raw 8, 16 or 32 bits, or 8 or 16 bits scaled from floats.
    /// </summary>
    public enum DataFormat
    {
        Data8Bit,
        Data16Bit,
        Data32Bit,
        DataScale8Bit,
        DataScale16Bit
    }
}
