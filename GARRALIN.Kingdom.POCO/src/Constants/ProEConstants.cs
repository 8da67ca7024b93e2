namespace GARRALIN.Kingdom.POCO.Constants
{
    /// <summary>
    /// Read-only properties rather than const fields, so callers read the value at run time instead
    /// of copying it in at compile time.
    /// </summary>
    public static class ProEConstants
    {
        #region  Constants

        public static double BTUConversionFactor
        {
            get { return 1.03; }
        }

        public static double DeclineRateDefault
        {
            get { return 0.00096; }
        }

        public static double VolumeLimit
        {
            get { return 100000000.0; }
        }

        /// <summary>
        /// The negative ids lie outside normal positive keys, so they can serve as sentinels; keep
        /// them distinct from one another.
        /// </summary>
        public static int InvalidId
        {
            get { return -1; }
        }

        public static int AllPolygonId
        {
            get { return -3; }
        }

        public static int NonePolygonId
        {
            get { return -2; }
        }

        public static int DefaultId
        {
            get { return -99; }
        }

        public static int DefaultIterations
        {
            get { return 100000; }
        }

        public static double MinDouble
        {
            get { return 0.001; }
        }

        public static double MaxDouble
        {
            get { return 1000000000000.0; }
        }

        /// <summary>
        /// Oil in place factors, named by the area unit (feet: acres, meter: square metres), then the
        /// thickness unit, then stock tank barrels. Example: 7758 times 10 ft times 1 acre gives
        /// 77,580 barrels before porosity and saturation.
        /// </summary>
        public static double OipFeetFeet2Stb
        {
            get { return 7758; }
        }

        public static double OipMeterMeter2Stb
        {
            get { return 6.2898; }
        }

        /// <summary>
        /// The mixed unit pairs differ from the same unit pairs by the area conversion, so pick the
        /// one that matches both input units: 1 acre by 1 m is 25447 barrels, 1 square metre by
        /// 1 ft is 1.9176.
        /// </summary>
        public static double OipFeetMeter2Stb
        {
            get { return 25447; }
        }

        public static double OipMeterFeet2Stb
        {
            get { return 1.9176; }
        }

        /// <summary>
        /// Gas in place factors, named like the oil ones, giving standard cubic feet; 43560 is
        /// square feet in one acre.
        /// </summary>
        public static double GipFeetFeet2Scf
        {
            get { return 43560; }
        }

        public static double GipMeterMeter2Scf
        {
            get { return 35.31; }
        }

        public static double GipFeetMeter2Scf
        {
            get { return 142877; }
        }

        public static double GipMeterFeet2Scf
        {
            get { return 10.76; }
        }

        /// <summary>
        /// 1 atm is 14.696 psi, so 2 atm gives 29.392 psi.
        /// </summary>
        public static double Atm2Psi
        {
            get { return 14.696; }
        }

        /// <summary>
        /// 1 Pa is about 0.00014504 psi, so 100,000 Pa gives about 14.5 psi.
        /// </summary>
        public static double Pascal2Psi
        {
            get { return 0.00014504; }
        }

        public static double Pvz2Bg
        {
            get { return 35.35; }
        }

        public static int DeclineCurveMaxYear
        {
            get { return 2500; }
        }

        #endregion  Constants

    }
}
