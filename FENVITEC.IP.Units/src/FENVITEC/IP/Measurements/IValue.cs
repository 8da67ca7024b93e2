namespace FENVITEC.IP.Measurements
{
    /// <summary>
    /// Base for measurement values that give a string form.
    /// </summary>
    public interface IValue
    {
        /// <summary>
        /// Returns a string representation of the value.
        /// </summary>
        string ToString();
    }
}
