using System.Collections.Generic;
using Borland.Vcl;

namespace FENVITEC.IP.Charting.CrossPlot
{
    /// <summary>
    /// The colour classes of a cross plot's Z axis: a Z value takes the colour of the first class
    /// whose range holds it. MinAllClasses and MaxAllClasses span every class boundary set.
    /// </summary>
    public class CrossPlotZaxisColorsBase : List<CrossPlotZaxisColor>
    {
        public CrossPlotZaxisColorsBase()
        {
            MinAllClasses = float.MaxValue;
            MaxAllClasses = float.MinValue;
        }

        public float MinAllClasses { get; set; }

        public float MaxAllClasses { get; set; }

        /// <summary>The colour of the class holding z, in colour; false when no class holds it.</summary>
        public bool ZaxesColor(float z, ref TColor colour)
        {
            foreach (var zclass in this)
            {
                if (z >= System.Math.Min(zclass.MinVal, zclass.MaxVal) && z <= System.Math.Max(zclass.MinVal, zclass.MaxVal))
                {
                    colour = zclass.Color;
                    return true;
                }
            }
            return false;
        }
    }
}
