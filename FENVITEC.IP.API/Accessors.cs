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

    /// <summary>A well's attributes by name.</summary>
    public interface IWellAttributeAccessor
    {
        string this[string name] { get; set; }
    }

    /// <summary>A well's log attributes by name and logging run (from 1).</summary>
    public interface ILogAttributeAccessor
    {
        string this[string name, int run] { get; set; }
    }

    /// <summary>The range of a curve's values.</summary>
    public interface ICurveStatistics
    {
        double Minimum { get; }

        double Maximum { get; }
    }

    /// <summary>Whether an iterator walks a curve set's samples or an array curve's.</summary>
    public enum CurveDataIteratorMode
    {
        CurveSet,
        ArrayCurve,
        /// <summary>The name the histogram plot (053) uses.</summary>
        ArrayContextMode = ArrayCurve
    }

    /// <summary>An iterator is let go of when its work is done.</summary>
    public partial interface ICurveDataIterator : System.IDisposable
    {
    }
}
