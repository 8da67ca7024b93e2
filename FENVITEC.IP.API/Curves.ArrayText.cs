namespace FENVITEC.IP.API
{
    /// <summary>The values of the iterator's array curves at its current depth, as text: by curve, column and row, both from 1.</summary>
    public interface IArrayCurveStringValueAccessor
    {
        string this[ICurve curve, int x, int y] { get; set; }
    }

    public partial interface ICurveDataIterator
    {
        IArrayCurveStringValueAccessor ArrayValueByCurveAsString { get; }
    }
}
