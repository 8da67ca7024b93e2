namespace Callemex.Entities.Files
{
    /// <summary>
    /// Converts z values between the seismic (time) domain and subsea depth, for the fault
    /// segments that are kept in one domain and shown in the other.
    /// </summary>
    public interface IDepthConverter
    {
        double ToSeismic(double value);

        double ToSubsea(double value);
    }
}
