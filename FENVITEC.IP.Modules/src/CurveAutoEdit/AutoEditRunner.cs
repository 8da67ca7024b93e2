/*
 * Runs the curve auto edit over one depth interval: checks the configured curves, builds one
 * shared depth iterator, flags bad samples, fits regressions and patches each editable log in a
 * fixed order. Curves and options are assigned through properties before Run, and Run reports
 * problems by returning false with Error set rather than by throwing. Bulk density, neutron
 * porosity, sonic and Pe are handled in turn when they have values: eight regressions with
 * shrinking predictor sets are computed, the bad flags are widened and written to a fix flag
 * curve, Patcher fills the model and edited outputs, and the input is switched to its edited curve
 * so later logs regress against edited data. The report is built throughout and saved only when
 * CreateReport is set.
 */
using System;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.Modules.CurveAutoEdit
{
    public class AutoEditRunner
    {
        public const string ErrorGrIsMissing = "Gamma-ray curve must be provided.";
        public const string ErrorRdeepIsMissing = "Deep resistivity curve must be provided.";
        public const string ErrorNoOutputCurves = "At least one output curve must be provided";
        public const string ErrorBottomLessThanOrEqualToTop = "Bottom depth must be greater than top depth";
        public const string ErrorNumberOfDepths = "Number of depths is less than 1";
        public const string ErrorIteratorReferenceCurve = "Unable to determine the reference curve";
        public const string ErrorInsufficientInputsWithValues = "You must provide at least two curves to solve";

        /// <summary>
        /// Created by SetupIterator on each Run and shared by every later step; it walks both the
        /// input and the output curves over the chosen depth range.
        /// </summary>
        private ICurveDataIterator iterator;
        
        /// <summary>
        /// Input curves. Any may be left null except GR and RDEEP, which Run requires.
        /// </summary>
        public ICurve RHOB { get; set; }
        public ICurve NPHI { get; set; }
        public ICurve DTC { get; set; }
        public ICurve PE { get; set; }
        public ICurve GR { get; set; }
        public ICurve RDEEP { get; set; }
        public ICurve XND { get; set; }
        public ICurve XSD { get; set; }
        public ICurve XNS { get; set; }
        public ICurve XPE { get; set; }

        /// <summary>
        /// Per-log smoothing switches handed to Patcher.Patch; ConvolveXp is handed to the bad-data
        /// assessment.
        /// </summary>
        public bool SmoothRhob { get; set; }
        public bool SmoothNphi { get; set; }
        public bool SmoothDtc { get; set; }
        public bool SmoothPe { get; set; }
        public bool ConvolveXp { get; set; }

        public bool CreateReport { get; set; }
        /// <summary>
        /// Forwarded to the InputCurves constructor together with the curves.
        /// </summary>
        public bool RdeepLog { get; set; }


        /// <summary>
        /// SmoothWindowSize goes to Patcher.Patch; FixWindowSize goes to NeedsPatched as the
        /// overlap used to widen bad flags.
        /// </summary>
        public int SmoothWindowSize { get; set; }
        public int FixWindowSize { get; set; }

        /// <summary>
        /// Output curves; at least one must be set. MLR and EDIT curves take display attributes
        /// from their input in SetupOutCurveUnits, and the FIX curves receive 1/0 bad flags.
        /// </summary>
        public ICurve RHOBMLR { get; set; }
        public ICurve NPHIMLR { get; set; }
        public ICurve DTCMLR { get; set; }
        public ICurve PEMLR { get; set; }
        public ICurve RHOBEDIT { get; set; }
        public ICurve NPHIEDIT { get; set; }
        public ICurve DTCEDIT { get; set; }
        public ICurve PEEDIT { get; set; }
        public ICurve D_FIX { get; set; }
        public ICurve N_FIX { get; set; }
        public ICurve S_FIX { get; set; }
        public ICurve P_FIX { get; set; }
        
        public IAutoEditReport Report { get; private set; }
        public string Error { get; private set; }

        /// <summary>
        /// Rebuilt and filtered on every read, in a fixed order, leaving out unset curves.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ICurve> InputCurves
        {
            get
            {
                var curves = new System.Collections.Generic.List<ICurve>()
                                 {RHOB, NPHI, DTC, PE, GR, RDEEP, XND, XSD, XNS, XPE};
                return curves.Where(curve => curve != null);
            }
        }

        /// <summary>
        /// The order matters: the first non-null entry decides the iterator's reference curve set.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ICurve> OutputCurves
        {
            get
            {
                var curves = new System.Collections.Generic.List<ICurve>()
                                 {RHOBMLR, NPHIMLR, DTCMLR, PEMLR, RHOBEDIT, NPHIEDIT, DTCEDIT, PEEDIT, D_FIX, N_FIX, S_FIX, P_FIX};
                return curves.Where(curve => curve != null);
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first one that fails sets Error and returns false,
        /// before any output is written. Returns true only when every log that has values has been
        /// patched and, if asked, the report saved.
        /// </summary>
        public bool Run(IWell well, int zoneNumber, double topDepth, double bottomDepth)
        {
            try
            {
                // Cleared each run so a successful run leaves no earlier message behind.
                Error = string.Empty;
                if (GR == null)
                {
                    Error = ErrorGrIsMissing;
                    return false;
                }
                if (RDEEP == null)
                {
                    Error = ErrorRdeepIsMissing;
                    return false;
                }
                if (!OutputCurves.Any())
                {
                    Error = ErrorNoOutputCurves;
                    return false;
                }
                if (bottomDepth <= topDepth)
                {
                    Error = ErrorBottomLessThanOrEqualToTop;
                    return false;
                }

                // A null iterator or one without a reference curve stops the run, because the
                // sample count below is taken from that reference curve.
                SetupIterator(well, topDepth, bottomDepth);
                if (iterator == null || iterator.ReferenceCurve == null)
                {
                    Error = ErrorIteratorReferenceCurve;
                    return false;
                }

                // Samples in the interval, inclusive of both ends; Abs makes the result
                // independent of index direction. Top at index 10 and bottom at index 109 gives 1
                // + 99 = 100.
                var numDepths = 1 + Math.Abs(iterator.ReferenceCurve.GetIndex(bottomDepth) - iterator.ReferenceCurve.GetIndex(topDepth));
                if (numDepths < 1)
                {
                    Error = ErrorNumberOfDepths;
                    return false;
                }

                // Attributes are copied before any values are written to the output curves.
                SetupOutCurveUnits();

                // The report object is always created, even when CreateReport is false, because
                // every regression and log section appends to it.
                var savePath = ServiceContainer.Instance.GetService<IFilePath>().GetWellSavePath(well);
                Report = new AutoEditReport(savePath, well, zoneNumber, topDepth, bottomDepth);

                // Set up input curves
                var inputs = new InputCurves(iterator, RHOB, NPHI, DTC, PE, GR, RDEEP, XND, XSD, XNS, XPE, RdeepLog);
                // Only the six main logs count; the X curves do not. GR and RDEEP are already
                // known to be set, but a curve whose samples are all -999 still counts as having
                // no values.
                var inputsWithValues = new[] { inputs.GR, inputs.RDEEP, inputs.RHOB, inputs.PE, inputs.NPHI, inputs.DT }.Count(i => i.HasValues);
                if (inputsWithValues < 2)
                {
                    Error = ErrorInsufficientInputsWithValues;
                    return false;
                }

                // Assess the bad data
                var data = new IsBad(numDepths)
                    .Assess(iterator, inputs, ConvolveXp)
                    ;

                // Regress and Patch
                // - Bulk Density
                if (inputs.RHOB.HasValues)
                {
                    // The regressions are listed from the largest predictor set to GR and RDEEP
                    // alone. The second array holds the bad flags of the optional predictors in
                    // each set; GR and RDEEP never appear there, and the last model passes null.
                    Report.AppendLine($"Bulk density:{Environment.NewLine}");
                    var regressions = new IRegression[]
                        {
                            new Regression(inputs.RHOB,
                                new[] {inputs.GR, inputs.RDEEP, inputs.NPHI, inputs.DT, inputs.PE},
                                data.RHOB,
                                new[] {data.NPHI, data.DT, data.PE},
                                Report, "GRNSP_D").Compute(iterator),
                            new Regression(inputs.RHOB, new[] {inputs.GR, inputs.RDEEP, inputs.NPHI, inputs.DT},
                                data.RHOB,
                                new[] {data.DT, data.NPHI},
                                Report, "GRNS_D").Compute(iterator),
                            new Regression(inputs.RHOB, new[] {inputs.GR, inputs.RDEEP, inputs.NPHI, inputs.PE},
                                data.RHOB,
                                new[] {data.PE, data.NPHI},
                                Report, "GRNP_D").Compute(iterator),
                            new Regression(inputs.RHOB, new[] {inputs.GR, inputs.RDEEP, inputs.DT, inputs.PE},
                                data.RHOB,
                                new[] {data.DT, data.PE},
                                Report, "GRSP_D").Compute(iterator),
                            new Regression(inputs.RHOB, new[] {inputs.GR, inputs.RDEEP, inputs.DT}, data.RHOB,
                                new[] {data.DT},
                                Report, "GRS_D").Compute(iterator),
                            new Regression(inputs.RHOB, new[] {inputs.GR, inputs.RDEEP, inputs.NPHI}, data.RHOB,
                                new[] {data.NPHI},
                                Report, "GRN_D").Compute(iterator),
                            new Regression(inputs.RHOB, new[] {inputs.GR, inputs.RDEEP, inputs.PE}, data.RHOB,
                                new[] {data.PE},
                                Report, "GRP_D").Compute(iterator),
                            new Regression(inputs.RHOB, new[] {inputs.GR, inputs.RDEEP}, data.RHOB, null,
                                Report, "GR_D").Compute(iterator)
                        };
                    // Bad density flags are widened by FixWindowSize and written to D_FIX, which
                    // is skipped when D_FIX is unset. The same flags then decide where Patcher
                    // works.
                    var isBad = new NeedsPatched(data.RHOB, FixWindowSize).Write(iterator, D_FIX);
                    // Patcher receives the original density, both outputs, the ordered regressions
                    // and the widened flags.
                    new Patcher(inputs.RHOB, RHOBMLR, RHOBEDIT, regressions, isBad, numDepths)
                        .Patch(iterator, data.RHOB, SmoothRhob, SmoothWindowSize);
                    // Switching inputs.RHOB to the edited curve makes the neutron, sonic and Pe
                    // regressions below read patched density, so the order of these blocks changes
                    // the results. If RHOBEDIT is unset, an InputCurve refreshed with null has no
                    // curve and returns -999.
                    inputs.RHOB.Refresh(iterator, RHOBEDIT);
                }


                // - Neutron Porosity
                if (inputs.NPHI.HasValues)
                {
                    // Same steps as density, with density now read from its edited curve when one
                    // was set.
                    Report.AppendLine($"Neutron porosity:{Environment.NewLine}");
                    var regressions = new IRegression[]
                        {
                            new Regression(inputs.NPHI, new[] {inputs.GR, inputs.RDEEP, inputs.DT, inputs.RHOB, inputs.PE},
                                data.NPHI,
                                new[] {data.RHOB, data.DT, data.PE},
                                Report, "GRSDP_N").Compute(iterator),
                            new Regression(inputs.NPHI, new[] {inputs.GR, inputs.RDEEP, inputs.RHOB, inputs.DT},
                                data.NPHI,
                                new[] {data.DT, data.RHOB},
                                Report, "GRDS_N").Compute(iterator),
                            new Regression(inputs.NPHI, new[] {inputs.GR, inputs.RDEEP, inputs.RHOB, inputs.PE},
                                data.NPHI,
                                new[] {data.PE, data.RHOB},
                                Report, "GRDP_N").Compute(iterator),
                            new Regression(inputs.NPHI, new[] {inputs.GR, inputs.RDEEP, inputs.DT, inputs.PE},
                                data.NPHI,
                                new[] {data.DT, data.PE},
                                Report, "GRSP_N").Compute(iterator),
                            new Regression(inputs.NPHI, new[] {inputs.GR, inputs.RDEEP, inputs.DT}, data.NPHI,
                                new[] {data.DT},
                                Report, "GRS_N").Compute(iterator),
                            new Regression(inputs.NPHI, new[] {inputs.GR, inputs.RDEEP, inputs.RHOB}, data.NPHI,
                                new[] {data.RHOB},
                                Report, "GRD_N").Compute(iterator),
                            new Regression(inputs.NPHI, new[] {inputs.GR, inputs.RDEEP, inputs.PE}, data.NPHI,
                                new[] {data.PE},
                                Report, "GRP_N").Compute(iterator),
                            new Regression(inputs.NPHI, new[] {inputs.GR, inputs.RDEEP}, data.NPHI, null,
                                Report, "GR_N").Compute(iterator)
                        };
                    // Widened neutron flags go to N_FIX when it is set.
                    var isBad = new NeedsPatched(data.NPHI, FixWindowSize).Write(iterator, N_FIX);
                    new Patcher(inputs.NPHI, NPHIMLR, NPHIEDIT, regressions, isBad, numDepths)
                        .Patch(iterator, data.NPHI, SmoothNphi, SmoothWindowSize);
                    // Sonic and Pe, which follow, now read the edited neutron curve.
                    inputs.NPHI.Refresh(iterator, NPHIEDIT);
                }


                // - Delta T
                if (inputs.DT.HasValues)
                {
                    // Uses the edited density and neutron curves from the blocks above.
                    Report.AppendLine($"Delta T compressional sonic slowness:{Environment.NewLine}");
                    var regressions = new IRegression[]
                        {
                            new Regression(inputs.DT, new[] {inputs.GR, inputs.RDEEP, inputs.NPHI, inputs.RHOB, inputs.PE},
                                data.DT,
                                new[] {data.NPHI, data.RHOB, data.PE},
                                Report, "GRNDP_S").Compute(iterator),
                            new Regression(inputs.DT, new[] {inputs.GR, inputs.RDEEP, inputs.NPHI, inputs.RHOB},
                                data.DT,
                                new[] {data.NPHI, data.RHOB},
                                Report, "GRND_S").Compute(iterator),
                            new Regression(inputs.DT, new[] {inputs.GR, inputs.RDEEP, inputs.NPHI, inputs.PE},
                                data.DT,
                                new[] {data.PE, data.NPHI},
                                Report, "GRNP_S").Compute(iterator),
                            new Regression(inputs.DT, new[] {inputs.GR, inputs.RDEEP, inputs.RHOB, inputs.PE},
                                data.DT,
                                new[] {data.RHOB, data.PE},
                                Report, "GRDP_S").Compute(iterator),
                            new Regression(inputs.DT, new[] {inputs.GR, inputs.RDEEP, inputs.RHOB}, data.DT,
                                new[] {data.RHOB},
                                Report, "GRD_S").Compute(iterator),
                            new Regression(inputs.DT, new[] {inputs.GR, inputs.RDEEP, inputs.NPHI}, data.DT,
                                new[] {data.NPHI},
                                Report, "GRN_S").Compute(iterator),
                            new Regression(inputs.DT, new[] {inputs.GR, inputs.RDEEP, inputs.PE}, data.DT,
                                new[] {data.PE},
                                Report, "GRP_S").Compute(iterator),
                            new Regression(inputs.DT, new[] {inputs.GR, inputs.RDEEP}, data.DT, null,
                                Report, "GR_S").Compute(iterator)
                        };
                    // Widened sonic flags go to S_FIX when it is set.
                    var isBad = new NeedsPatched(data.DT, FixWindowSize).Write(iterator, S_FIX);
                    new Patcher(inputs.DT, DTCMLR, DTCEDIT, regressions, isBad, numDepths)
                        .Patch(iterator, data.DT, SmoothDtc, SmoothWindowSize);
                    // Only the Pe block after this reads the edited sonic curve.
                    inputs.DT.Refresh(iterator, DTCEDIT);
                }

                // - Pe
                if (inputs.PE.HasValues)
                {
                    // Pe runs last, so every other log it regresses against has already been
                    // edited.
                    Report.AppendLine($"Photoelectric absorption index:{Environment.NewLine}");
                    var regressions = new IRegression[]
                        {
                            new Regression(inputs.PE,
                                new[] {inputs.GR, inputs.RDEEP, inputs.DT, inputs.NPHI, inputs.RHOB}, data.PE,
                                new[] {data.NPHI, data.DT, data.RHOB},
                                Report, "GRSND_P").Compute(iterator),
                            new Regression(inputs.PE, new[] {inputs.GR, inputs.RDEEP, inputs.NPHI, inputs.DT}, data.PE,
                                new[] {data.DT, data.NPHI},
                                Report, "GRNS_P").Compute(iterator),
                            new Regression(inputs.PE, new[] {inputs.GR, inputs.RDEEP, inputs.NPHI, inputs.RHOB},
                                data.PE,
                                new[] {data.NPHI, data.RHOB},
                                Report, "GRND_P").Compute(iterator),
                            new Regression(inputs.PE, new[] {inputs.GR, inputs.RDEEP, inputs.DT, inputs.RHOB}, data.PE,
                                new[] {data.DT, data.RHOB},
                                Report, "GRSD_P").Compute(iterator),
                            new Regression(inputs.PE, new[] {inputs.GR, inputs.RDEEP, inputs.DT}, data.PE,
                                new[] {data.DT},
                                Report, "GRS_P").Compute(iterator),
                            new Regression(inputs.PE, new[] {inputs.GR, inputs.RDEEP, inputs.NPHI}, data.PE,
                                new[] {data.NPHI},
                                Report, "GRN_P").Compute(iterator),
                            new Regression(inputs.PE, new[] {inputs.GR, inputs.RDEEP, inputs.RHOB}, data.PE,
                                new[] {data.RHOB},
                                Report, "GRD_P").Compute(iterator),
                            new Regression(inputs.PE, new[] {inputs.GR, inputs.RDEEP}, data.PE, null,
                                Report, "GR_P").Compute(iterator)
                        };
                    // Widened Pe flags go to P_FIX when it is set.
                    var isBad = new NeedsPatched(data.PE, FixWindowSize).Write(iterator, P_FIX);
                    
                    new Patcher(inputs.PE, PEMLR, PEEDIT, regressions, isBad, numDepths)
                        .Patch(iterator, data.PE, SmoothPe, SmoothWindowSize);
                    // Nothing later in Run reads inputs.PE; this keeps all four inputs pointing at
                    // their edited curves.
                    inputs.PE.Refresh(iterator, PEEDIT);
                }
                
                // The report is saved only when CreateReport is set, and a save failure turns an
                // otherwise complete run into false with the file error as Error.
                if (CreateReport && !Report.WriteToFile(out var msg))
                {
                    Error = msg;
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception from the steps above is returned as its message followed by a
                // blank line and the stack trace, instead of propagating.
                Error = e.Message + Environment.NewLine + Environment.NewLine + e.StackTrace;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every set input and output curve is added to a fresh iterator before the range is set.
        /// The reference curve set comes from the first output curve, so data is stepped on that
        /// curve set's depths.
        /// </summary>
        private void SetupIterator(IWell well, double topDepth, double bottomDepth)
        {
            iterator = well.GetCurveDataIterator();
            foreach (var c in InputCurves)
            {
                iterator.Add(c);
            }
            
            foreach (var c in OutputCurves)
            {
                iterator.Add(c);
            }

            // Run has already ensured at least one output exists, so this is RHOBMLR when set,
            // otherwise the next set curve in OutputCurves order.
            var firstOut = OutputCurves.FirstOrDefault();
            if (firstOut != null)
            {
                iterator.SetReferenceCurveSet(firstOut.CurveSet);
            }
            iterator.SetRange(topDepth, bottomDepth);
        }

        /// <summary>
        /// Only the MLR and EDIT outputs take attributes from their input; the FIX flag curves are
        /// left as they are.
        /// </summary>
        private void SetupOutCurveUnits()
        {
            CopyCurveAttributes(RHOB, RHOBMLR);
            CopyCurveAttributes(RHOB, RHOBEDIT);
            CopyCurveAttributes(NPHI, NPHIMLR);
            CopyCurveAttributes(NPHI, NPHIEDIT);
            CopyCurveAttributes(DTC, DTCMLR);
            CopyCurveAttributes(DTC, DTCEDIT);
            CopyCurveAttributes(PE, PEMLR);
            CopyCurveAttributes(PE, PEEDIT);
        }

        /// <summary>
        /// Skips the copy when either curve is unset, so a missing input never clears an output's
        /// attributes.
        /// </summary>
        private void CopyCurveAttributes(ICurve inCrv, ICurve outCrv)
        {
            if (inCrv == null || outCrv == null)
                return;

            outCrv.Units = inCrv.Units;
            outCrv.CurveType = inCrv.CurveType;
            outCrv.LScale = inCrv.LScale;
            outCrv.RScale = inCrv.RScale;
            outCrv.Logarithmic = inCrv.Logarithmic;
            outCrv.Color = inCrv.Color;
        }
    }
}
