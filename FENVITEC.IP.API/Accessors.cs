namespace FENVITEC.IP.API
{
    /// <summary>A curve's attributes by name.</summary>
    public interface ICurveAttributeAccessor
    {
        string this[string name] { get; set; }
    }

    /// <summary>The values of the iterator's curves at its current depth, as text.</summary>
    public interface ICurveStringValueAccessor
    {
        string this[ICurve curve] { get; set; }
    }

    /// <summary>All the values (columns) of a row, from 1, of the iterator's array curves at its current depth.</summary>
    public interface ICurveXValuesAccessor
    {
        double[] this[ICurve curve, int y] { get; set; }
    }
}
