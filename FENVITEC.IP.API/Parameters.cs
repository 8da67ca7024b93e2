namespace FENVITEC.IP.API
{
    /// <summary>What a zone's parameter holds: a single value, or a curve read at each depth.</summary>
    public enum ParameterType
    {
        SingleValue,
        Curve,
        Bool,
        String,
        Real = SingleValue,
        VariesWithDepth = Curve,
        /// <summary>The names the IP Query metadata parsers use.</summary>
        Numeric = SingleValue,
        CurveName = Curve,
        Text = String
    }

    /// <summary>
    /// A parameter of a zone in a parameter set, found by its number (from 1) in the set.
    /// </summary>
    public interface IParameter
    {
        string Name { get; }

        ParameterType ParameterType { get; }

        float NumericValue { get; set; }

        /// <summary>The number of the well's curve that a Curve parameter reads.</summary>
        int CurveNumberValue { get; }

        bool BoolValue { get; }

        string TextValue { get; }

        /// <summary>The name of the curve that a VariesWithDepth parameter reads.</summary>
        string CurveNameValue { get; }
    }
}
