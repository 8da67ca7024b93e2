/*
 * Accumulates overburden pressure down a well one depth point at a time and writes it out as a
 * pressure and a gradient. The running pressure and the previous TVD persist between
 * RunCalculations calls. InitialiseCalculations clears them, and the next call seeds the total
 * from depth-curve samples above the current depth. Each later point adds the pressure change
 * since the previous TVD, either from a user gradient or from CalculatePressure. CalculatePressure
 * sums a sea-water column and a sediment gradient taken from the Eaton trend, an average density,
 * a user gradient or an OBG file table cached per model.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PRIRORA.Common.Geomechanics.Data;
using FENVITEC.IP;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Core.UnitConversion;
using PRIRORA.Common.Geomechanics.Data.Enums;
using FENVITEC.IP.Services;

namespace PRIRORA.Common.Geomechanics.RockProperties
{
    public class VerticalStressCalcs
    {
        /// <summary>
        /// Cached OBG file table; it is reloaded when its Model differs from the requested density
        /// model.
        /// </summary>
        private OBGInfo lookupTable;
        private IFilePath pathLookup;
        /// <summary>
        /// Running overburden pressure in psi, carried from one RunCalculations call to the next.
        /// </summary>
        private double prevPressure;
        /// <summary>
        /// NaN means no point has been processed since InitialiseCalculations, which triggers the
        /// above-zone seeding.
        /// </summary>
        private double prevTVD;
        private IMessageBoard messageBoard;
        private ITvdCalculator tvdCalculator;

        /// <summary>
        /// prevTVD starts at 0 here, so InitialiseCalculations must be called before the first
        /// section for the seeding step to run.
        /// </summary>
        public VerticalStressCalcs(IFilePath pathLookup, IMessageBoard messageBoard, ITvdCalculator tvdCalculator)
        {
            this.pathLookup = pathLookup;
            this.messageBoard = messageBoard;
            this.tvdCalculator = tvdCalculator;

            lookupTable = null;
        }

        public void InitialiseCalculations()
        {
            prevPressure = 0.0;
            prevTVD = Double.NaN;
            lookupTable = null;
        }

        private double GetPressureAtDepthIndex(GeomechanicsData data, int idx, out double tvd)
        {
            var zCurve = tvdCalculator.GetWell().DefaultCurveSet.DepthCurve;
            tvd = tvdCalculator.GetTvdFt(
                zCurve.Value(idx, -99),
                DepthReferenceType.ReferenceDatum) * data.TvdDepthDirection;

            // Reads the measured depth at idx from the well's default depth curve and converts it
            // to TVD from the reference datum with the depth-direction sign applied; a resulting
            // TVD of -999 yields zero pressure.
            return (tvd != -999.0)?
                CalculatePressure(tvd, data): 0.0;
        }

        /// <summary>
        /// Seeds the running total for a new section. Pressure differences between consecutive
        /// samples, from index 1 up to the sample before md's index, telescope. The sum therefore
        /// equals the pressure at the last sample visited, or at index 1 if md's index is 2 or
        /// less. prevTVD comes back as that sample's TVD.
        /// </summary>
        private double CalculatePressureAboveTopOfZone(double md, GeomechanicsData data, out double prevTVD)
        {
            var zCurve = tvdCalculator.GetWell().DefaultCurveSet.DepthCurve;
            var zInZone = zCurve.GetIndex(md);
            double tempPressure = GetPressureAtDepthIndex(data, 1, out prevTVD);
            double cumPressure = tempPressure;

            for (int i = 2; i < zInZone; i++)
            {
                double tempPressureNew = GetPressureAtDepthIndex(data, i, out double tempTVD);
                
                cumPressure += tempPressureNew - tempPressure;
                
                prevTVD = tempTVD;
                
                tempPressure = tempPressureNew;
            }

            return cumPressure;
        }

        public void RunCalculations(double depth, GeomechanicsData data)
        {
            // convert the user-defined density to psi/ft
            double userDefinedGradientPsiPerFt = GetGradientValueInPsiPerFt(data.VerticalStressUserDefinedDensity, data.VerticalStressUserDefinedDensityUnits);

            // determine the correct TVD to use
            double tvd = data.IsOffshore ? data.TvdSsFt : data.TvdKBFt;
            // Seeded TVDs get the same direction factor, so prevTVD and tvd are directly
            // comparable.
            tvd *= data.TvdDepthDirection;

            // if starting a new section...
            if (Double.IsNaN(prevTVD))
                prevPressure = CalculatePressureAboveTopOfZone(data.Depth, data, out prevTVD);


            // A point with no usable TVD changes neither the running pressure, prevTVD nor the
            // outputs.
            if (Double.IsNaN(tvd) || data.HasValidTVD == false)
                return;

            // If seeding gave no usable TVD, this point only becomes the start for the next one
            // and writes no output.
            if (Double.IsNaN(prevTVD) || prevTVD == -999)
            {
                prevTVD = tvd;
                return;
            }

            // calculate the change in pressure from prevDepth to depth

            // calculate the gradient below the water column, or air gap
            double grad;
            bool waterDepthOrAboveAirGap;

            // Above the sea floor offshore, or within the air gap onshore, the user gradient is
            // not applied.
            if (data.IsOffshore)
                waterDepthOrAboveAirGap = tvd < data.WaterDepthFeet;
            else
                waterDepthOrAboveAirGap = tvd < data.AirGapFeet;

            // The difference of two CalculatePressure calls includes the water column and the
            // selected density model. Otherwise a non-negative converted user gradient is applied
            // linearly, whatever VertStressDensityModel is; for example, 1.0 psi/ft from 5,000 to
            // 5,010 ft adds 10 psi.
            if (waterDepthOrAboveAirGap || userDefinedGradientPsiPerFt < 0.0 || Double.IsNaN(userDefinedGradientPsiPerFt))
            {
                double P1, P2;

                // determine the change "in pressure from prevDepth to depth" manually
                P1 = CalculatePressure(prevTVD, data);
                P2 = CalculatePressure(tvd, data);
                // grad holds a pressure change in psi, not a gradient.
                grad = P2 - P1;
            }
            else
                grad = userDefinedGradientPsiPerFt * (tvd - prevTVD);


            // update the accumulated pressure
            prevPressure += grad;

            // assign the final results to the output array
            data.VerticalStressOBPressure = prevPressure;
            // Divides by TvdForOutputGradientsFt rather than the tvd used above; for example,
            // 5,000 psi over 5,000 ft gives 1.0 psi/ft.
            data.VerticalStressOBGradient = prevPressure / data.TvdForOutputGradientsFt;

            // remember this point's TVD for the next point
            prevTVD = tvd;
        }

        /// <summary>
        /// Only three models map to a file; any other leaves the name empty. The resulting OBGInfo
        /// becomes the cache whether or not it is valid.
        /// </summary>
        private void LoadOBGLookUpTable(VerticalStessDensityModels model)
        {
            string fileName = "";

            if (model == VerticalStessDensityModels.Offshore_Louisanna_Texas)
                fileName = "Offshore_Texas_Louisiana.obg";
            else if (model == VerticalStessDensityModels.GOM_Amoco)
                fileName = "Gulf_of_Mexico_Amoco.obg";
            else if (model == VerticalStessDensityModels.Deep_GOM_Amoco)
                fileName = "Amoco_Deep_GOM.obg";

            string filePath = pathLookup.ResolveApplicationFilePath(fileName, false);
            lookupTable = new OBGInfo(messageBoard, model, filePath);
        }

        // convert a 'VALUE' entered by the user into a gradient (psi/ft)
        // value is in any of these: lbs/gal, psi/ft, kg/m3, gm/cc, bar/m
        private double GetGradientValueInPsiPerFt(double value, PressureGradientUnits fromUnit)
        {
            // -999 is the missing-value marker and, like NaN, yields NaN.
            if (Double.IsNaN(value) || value == -999.0)
                return Double.NaN;

            // Unit names reach UnitConversions.Den_Convert as strings; gm/cc is the fallback for
            // an unlisted enum value.
            string fromUnits = AppConstants.Units.Str_gm_cc;

            // An unknown unit is treated as gm/cc.
            switch (fromUnit)
            {
                case PressureGradientUnits.gm_cc:
                    fromUnits = AppConstants.Units.Str_gm_cc;
                    break;
                case PressureGradientUnits.kg_m3:
                    fromUnits = "kg/m3";
                    break;
                case PressureGradientUnits.psi_ft:
                    fromUnits = AppConstants.Units.Str_psi_ft;
                    break;
                case PressureGradientUnits.ppg:
                    fromUnits = AppConstants.Units.Str_ppg;
                    break;
                case PressureGradientUnits.bar_m:
                    fromUnits = AppConstants.Units.Str_bar_m;
                    break;
                default:
                    break;
            }

            // The conversion runs in single precision, so the result carries float rounding.
            float gradient = UnitConversions.Den_Convert((float)value, fromUnits, AppConstants.Units.Str_psi_ft);

            return gradient;
        }

        // calculate total pressure at the given tvd (takes the water depth into account if necessary)
        private double CalculatePressure(double tvd, GeomechanicsData data)
        {
            // A missing TVD contributes no pressure.
            if (tvd == -999.0)
                return 0.0;

            var waterDepth = data.WaterDepthFeet;
            double pressure = 0.0;
            double depthBelowStart;

            // Offshore, sediment starts at the sea floor and the water column above it is added
            // using the sea-water density. Onshore, sediment starts below the air gap and nothing
            // is added above it.
            if (data.IsOffshore)
            {
               depthBelowStart = tvd - waterDepth;

                if (tvd > 0.0)
                {
                    // add water column contribution
                    double wPpf = GetGradientValueInPsiPerFt(data.VerticalStressSeaWaterDensity, data.VerticalStressSeaWaterUnits);

                    // Water only fills down to the sea floor: water depth 1,000 ft, TVD 3,000 ft
                    // and 0.445 psi/ft give 445 psi.
                    pressure += (Math.Min(tvd, waterDepth) * wPpf);
                }
            }
            else
            {
                depthBelowStart = tvd - data.AirGapFeet;
            }

            // One gradient is applied to the whole sediment thickness, so pressure is
            // depthBelowStart × gradient rather than a depth-by-depth sum; points above the start
            // get only the water term.
            if (depthBelowStart > 0.0)
            {
                // overburden gradient depends on setting in 'Vertical Stress Location' tab
                double gradient;

                // Eaton density in lbs/gal grows with TVD: 3,125 ft gives 17.3 and 10,000 ft gives
                // 16.3 + 3.2^0.6 ≈ 18.3, which is then converted to psi/ft.
                if (data.VertStressDensityModel == VerticalStessDensityModels.Eaton)
                {
                    // Eaton Model
                    double kbp;

                    if (tvd > 0.0)
                        kbp = 16.3 + (Math.Pow(tvd / 3125.0, 0.6));
                    else
                        kbp = 16.3;

                    gradient = UnitConversions.Den_Convert((float)kbp, AppConstants.Units.Str_lbs_gal, AppConstants.Units.Str_psi_ft);
                }
                else if (data.VertStressDensityModel == VerticalStessDensityModels.Average)
                {
                    // average sediment density
                    gradient = GetGradientValueInPsiPerFt(data.VerticalStressAmocoAverageSediment, data.VerticalStressAmocoAverageDensityUnits);

                    // A missing average density falls back to the Eaton trend.
                    if (Double.IsNaN(gradient) || (int)data.VerticalStressAmocoAverageSediment == -999)
                    {
                        // default to Eaton
                        double kbp;

                        if (tvd > 0.0)
                            kbp = 16.3 + (Math.Pow(tvd / 3125.0, 0.6));
                        else
                            kbp = 16.3;

                        gradient = UnitConversions.Den_Convert((float)kbp, AppConstants.Units.Str_lbs_gal, AppConstants.Units.Str_psi_ft);
                    }
                }
                else if (data.VertStressDensityModel == VerticalStessDensityModels.UserDefinedGradient)
                {
                    // user-defined gradient
                    gradient = GetGradientValueInPsiPerFt(data.VerticalStressUserDefinedDensity, data.VerticalStressUserDefinedDensityUnits);
                }
                else
                {
                    // use OBG file
                    if (lookupTable == null || lookupTable.Model != data.VertStressDensityModel)
                    {
                        // A table is loaded only when none is cached or the model changed. The
                        // error is therefore posted once per load, and later calls with the same
                        // invalid table just give NaN.
                        LoadOBGLookUpTable(data.VertStressDensityModel);

                        if (!lookupTable.IsValid)
                            messageBoard.Add(AppConstants.MessageBoard.MessageType.Error,
                                "Vertical Stress Density Model invalid");
                    }

                    if (lookupTable.IsValid)
                        gradient = lookupTable.LookUp(depthBelowStart);
                    else
                        gradient = Double.NaN;
                }

                // A NaN gradient makes the whole pressure NaN, which then enters the running
                // total.
                pressure += depthBelowStart * gradient;
            }

            return pressure;
        }

        #region OBGInfo nested class

        /// <summary>
        /// One table row: depth in feet and gradient in psi/ft after conversion.
        /// </summary>
        class OBGData
        {
            public double Depth;
            public double Value;
        }

        /// <summary>
        /// Reads an OBG table file. Lines starting with '$' and empty lines are skipped. The first
        /// two-token line is the header naming depth units, then value units, and later two-token
        /// lines are depth/value pairs. Lines with other token counts or unparsable numbers are
        /// ignored.
        /// </summary>
        class OBGInfo
        {
            public VerticalStessDensityModels Model { get; }
            public bool IsValid { get; }
            private string _fileName = "";
            private string _units = "";
            private string _depUnits = "";
            private List<OBGData> data = new List<OBGData>();

            public OBGInfo(IMessageBoard messageBoard, VerticalStessDensityModels model, string fileName)
            {
                data.Clear();
                IsValid = false;
                _units = "psi/ft";
                _depUnits = "ft";
                _fileName = fileName;
                Model = model;

                // A missing file leaves IsValid false without a message here; the caller posts the
                // error.
                if (System.IO.File.Exists(_fileName))
                {
                    IsValid = true;
                    bool hdrRead = false;
                    
                    // The checks in the finally block run even if reading throws, and with no
                    // catch the exception still propagates after them. Depth units pass if they
                    // contain 'f' or 'm', value units must match one of four names, and at least
                    // two rows are needed for interpolation.
                    try
                    {
                        using (System.IO.StreamReader sw = new System.IO.StreamReader(_fileName))
                        {
                            string sLine = "";
                            char[] delim = { ' ' };

                            while (sLine != null)
                            {
                                sLine = sw.ReadLine();

                                // if not comment
                                if (sLine != null && sLine.Length > 0 && sLine[0] != '$')
                                {
                                    // split line by spaces
                                    string[] dataLst = sLine.Split(delim, StringSplitOptions.RemoveEmptyEntries);

                                    if (dataLst.Length == 2)
                                    {
                                        // header read?
                                        if (!hdrRead)
                                        {
                                            // read header
                                            hdrRead = true;
                                            _depUnits = dataLst[0];
                                            _units = dataLst[1];
                                        }
                                        else if (double.TryParse(dataLst[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double depth) && float.TryParse(dataLst[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float value))
                                        {
                                            // Depth in units "m" (any case) becomes feet by
                                            // dividing by 0.3048; values are converted from the
                                            // header's units to psi/ft.
                                            OBGData t = new OBGData();

                                            // convert depth?
                                            if (_depUnits.ToLower().Equals("m"))
                                                depth /= 0.3048;

                                            // convert data
                                            value = UnitConversions.Den_Convert(value, _units, "psi/ft");
                                            t.Depth = depth;
                                            t.Value = value;
                                            data.Add(t);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // is _depUnits valid?
                        if (!_depUnits.ToLower().Contains("f")
                            && !_depUnits.ToLower().Contains("m"))
                        {
                            messageBoard.Add(AppConstants.MessageBoard.MessageType.Warning,
                                "Depth units invalid for vertical stress lookup file: " + fileName);

                            IsValid = false;
                        }

                        // is _units valid?
                        if (string.Compare(_units, "lbs/gal", StringComparison.OrdinalIgnoreCase) != 0
                            && string.Compare(_units, "psi/ft", StringComparison.OrdinalIgnoreCase) != 0
                            && string.Compare(_units, "kg/m3", StringComparison.OrdinalIgnoreCase) != 0
                            && string.Compare(_units, "gm/cc", StringComparison.OrdinalIgnoreCase) != 0)
                        {
                            messageBoard.Add(AppConstants.MessageBoard.MessageType.Warning,
                                "Data units invalid for vertical stress lookup file: " + fileName);

                            IsValid = false;
                        }

                        // is there any data?
                        if (data.Count < 2 /*two elements minimum*/)
                        {
                            messageBoard.Add(AppConstants.MessageBoard.MessageType.Warning,
                                "No values read for vertical stress lookup file: " + fileName);

                            IsValid = false;
                        }
                    }
                }
            }

            // do the lookup
            public double LookUp(double depth)
            {
                // we assume data is in ft and psi/ft...
                int idx = data.Count - 2;

                // Expects depths in ascending file order. Only the first Count − 1 rows are
                // searched, so a depth beyond the last row falls through to the last segment and
                // is extrapolated; a depth above the first row uses the first segment.
                for (int i = 0; i < data.Count-1; i++)
                {
                    if (data[i].Depth >= depth)
                    {
                        if (i == 0)
                        {
                            idx = 0;
                            break;
                        }

                        // Interpolates between the first row at or below the depth and the row
                        // before it.
                        idx = i - 1;

                        break;
                    }
                }

                // Rows (0, 0.8), (1000, 0.9) and (2000, 1.0): depth 500 picks idx 0 and gives
                // 0.85, while depth 1500 finds no row in the searched range, keeps idx 1 and gives
                // 0.95.
                return data[idx].Value + ((data[idx + 1].Value - data[idx].Value) / (data[idx + 1].Depth - data[idx].Depth)) * (depth - data[idx].Depth);
            }
        }
        #endregion
    }
}
