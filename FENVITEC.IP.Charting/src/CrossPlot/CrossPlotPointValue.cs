/*
 * One axis value of a cross-plot point, tagged with its parameter number and carrying top and
 * bottom values alongside it.
 */
namespace FENVITEC.IP.Charting.CrossPlot
{
    public class CrossPlotPointValue
    {
        public CrossPlotPointValue(int parameterNumber, float value, float valueTop, float valueBot)
        {
            ParameterNumber = parameterNumber;
            Value = value;
            ValueTop = valueTop;
            ValueBot = valueBot;
        }

        /// <summary>
        /// The short form uses the value itself as both top and bottom.
        /// </summary>
        public CrossPlotPointValue(int parameterNumber, float value) : this(parameterNumber, value, value, value) { }

        public int ParameterNumber { get; private set; }

        public float Value { get; private set; }

        public float ValueTop { get; private set; }

        public float ValueBot { get; private set; }

        public bool Equals(CrossPlotPointValue pointValue)
        {
            // Only ParameterNumber and Value take part, compared exactly as floats; ValueTop and
            // ValueBot are ignored.
            return pointValue != null && ParameterNumber == pointValue.ParameterNumber && Value == pointValue.Value;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as CrossPlotPointValue);
        }
    }
}
