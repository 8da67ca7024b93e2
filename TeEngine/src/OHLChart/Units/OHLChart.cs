/*
 * The static constructor calls Initialize once on first use of the class, and Initialize's body is
 * empty.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Chart.Units;
using Series.Units;
using TeEngine.Units;
using TeCanvas.Units;
using TeeProCo.Units;
using OHLChart.Units;

namespace OHLChart.Units
{
    public sealed class OHLChart
    {
        static OHLChart()
        {
            Initialize();
        }

        public static void Initialize()
        {
        }
    }
}
