using FENVITEC.IP.Units;

namespace FENVITEC.IP.Interpretation
{
    /// <summary>
    /// Pairs a numeric value with an optional unit; the constructor stores -999 as NaN, which IsNaN
    /// then reports.
    /// </summary>
    public struct Quantity
    {
        public double Value;
        public Unit Unit;

        public bool IsNaN
        {
            get
            {
                return double.IsNaN(Value);
            }
        }

        public string UnitSymbol
        {
            get
            {
                if (Unit == null)
                {
                    return string.Empty;
                }
                else
                {
                    return Unit.Symbol;
                }
            }
        }

        /// <summary>
        /// Only a value equal to -999 becomes NaN, so -999.0 gives IsNaN true while -998.9 is kept.
        /// Unit starts null, so UnitSymbol returns an empty string until a unit is assigned.
        /// </summary>
        public Quantity(double value)
        {
            if (value == -999)
            {
                Value = double.NaN;
            }
            else
            {
                Value = value;
            }

            Unit = null;
        }

    }
}
