/*
 * Holds the settings for overlays drawn on a colour grid, with defaults set in the constructor,
 * two axis ranges chosen by map type, and pressure and temperature converted to bar and kelvin on
 * request.
 */
namespace FENVITEC.IP.Charting.ColorGridPlots
{
    public class ColorGridOverlaySettings
    {
        public ColorGridOverlaySettings()
        {
            OverlaysEnabled = true;
            MapType = ColorGridMapType.T2D;
            Pressure = 4000;
            PressureUnits = ColorGridOverlayPressureUnits.psi;
            Temperature = 200;
            TemperatureUnits = ColorGridOverlayTemperatureUnits.F;
            Te = 1.2;
            G = 20;
            Rhog = 0.15;
            LegendEnabled = true;
            // Ensures both axis settings exist from construction on.
            ResetAxes();
        }

        /// <summary>
        /// Assigns new instances, so references to the old axis settings held elsewhere keep their
        /// earlier values.
        /// </summary>
        public void ResetAxes()
        {
            TxDAxes = new ColorGridAxesSettings
            {
                XAxisMinimum = 0.1,
                XAxisMaximum = 10000,
                YAxisMinimum = 0.00000001,
                YAxisMaximum = 0.01
            };

            T1T2Axes = new ColorGridAxesSettings
            {
                XAxisMinimum = 0.1,
                XAxisMaximum = 10000,
                YAxisMinimum = 0.1,
                YAxisMaximum = 10000
            };
        }

        public bool OverlaysEnabled { get; set; }
        public ColorGridMapType MapType { get; set; }
        public ColorGridAxesSettings TxDAxes { get; set; }
        public ColorGridAxesSettings T1T2Axes { get; set; }
        public double Pressure { get; set; }
        public ColorGridOverlayPressureUnits PressureUnits { get; set; }
        public double Temperature { get; set; }
        public ColorGridOverlayTemperatureUnits TemperatureUnits { get; set; }
        public double Te { get; set; }
        public double G { get; set; }
        public double Rhog { get; set; }
        public bool LegendEnabled { get; set; }

        public double PressureInBar
        {
            get
            {
                if (PressureUnits == ColorGridOverlayPressureUnits.bar)
                {
                    return Pressure;
                }
                if (PressureUnits == ColorGridOverlayPressureUnits.psi)
                {
                    // Converts psi to bar: the default 4000 psi gives about 275.79 bar.
                    return Pressure * 0.068947573;
                }
                // Any unit other than bar or psi is multiplied by 10.
                return Pressure * 10;
            }
        }

        public double TemperatureInKelvin
        {
            get
            {
                if (TemperatureUnits == ColorGridOverlayTemperatureUnits.F)
                {
                    // Example: the default 200 °F gives (200 - 32) / 1.8 + 273.15 ≈ 366.48 K; any
                    // other unit is treated as Celsius.
                    return ((Temperature - 32) / 1.8) + 273.15;
                }
                return Temperature + 273.15;
            }
        }

        public ColorGridAxesSettings GetAxes()
        {
            // T1D and T2D maps share TxDAxes; every other map type uses T1T2Axes.
            if (MapType == ColorGridMapType.T1D || MapType == ColorGridMapType.T2D)
            {
                return TxDAxes;
            }
            return T1T2Axes;
        }
    }
}
