namespace FENVITEC.Utils.LargeArray
{
    /// <summary>
    /// The samples of one curve, indexed by a 64-bit position so that a curve may hold more values
    /// than a .NET array of one block would.
    /// </summary>
    public interface ILargeArray
    {
        long Length { get; }

        double this[long index] { get; set; }
    }
}
