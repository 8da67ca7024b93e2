namespace FENVITEC.IP.Utils
{
    /// <summary>Maps a curve value to the 0..1 range it is drawn in.</summary>
    public interface INormaliser
    {
        double Normalise(double value);

        /// <summary>As Normalise(value), for a normaliser that varies with depth.</summary>
        double Normalise(double value, double depth);
    }
}
