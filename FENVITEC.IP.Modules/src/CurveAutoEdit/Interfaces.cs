using FENVITEC.IP.API;

namespace FENVITEC.IP.Modules.CurveAutoEdit
{
    /// <summary>One log of the auto edit, read at the iterator's depth; -999 is a null sample.</summary>
    public interface IInputCurve
    {
        string Label { get; }

        bool HasValues { get; }

        /// <summary>The log is regressed as its logarithm (base 10), as deep resistivity may be.</summary>
        bool RequiresLog10 { get; }

        bool HasCurve { get; }

        void Refresh(ICurveDataIterator iterator, ICurve curve);

        double GetValue(ICurveDataIterator iterator);
    }

    /// <summary>A fitted model of one log from others.</summary>
    public interface IRegression
    {
        string Name { get; }

        /// <summary>False when too few samples had every log good to fit the model.</summary>
        bool Solved { get; }

        /// <summary>The modelled value at the iterator's depth, the n-th of the interval; NaN where the model cannot say.</summary>
        double Predict(ICurveDataIterator iterator, int n);
    }

    /// <summary>The text report of an auto edit run.</summary>
    public interface IAutoEditReport
    {
        void AppendLine(string line);

        bool WriteToFile(out string error);
    }
}
