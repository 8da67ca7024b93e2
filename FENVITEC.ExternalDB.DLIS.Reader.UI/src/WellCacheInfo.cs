/*
 * Summarizes what a target well already holds before an import, or marks a well that does not
 * exist yet. For an existing Wellbore with Dbase set, the constructor builds a SetInfo for each
 * curve set, keyed by the upper-cased short name. Each SetInfo records the depth range and units
 * of the set's depth curve, its spacing, and its curve and locked-curve display names, and the
 * well-wide TopDepth and BottomDepth are widened to cover them. The step and depth properties are
 * then derived from these SetInfo entries.
 */
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.Misc;
using FENVITEC.IP.Core.Curves;
using System;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
    class WellCacheInfo {
        // The data we are creating
        private double topDepth = 0;
        private double bottomDepth = 0;
        private Wellbore well;
        private bool isNew = false;

        // This is the hash of all the curveSets & curves
        private Dictionary<string, SetInfo> sets = new Dictionary<string, SetInfo>();

        private string name = "";
        private bool valid = true;

        public WellCacheInfo(IWell well, string wellIndex) {
            // An IWell that is not a Wellbore yields null here, so it takes the new-well branch.
            this.well = well as Wellbore;
            if(this.well != null) {
                Name = well.Name;
                // Sentinels let the first qualifying set replace both bounds; if no set qualifies,
                // they remain at MaxValue and MinValue.
                TopDepth = double.MaxValue;
                BottomDepth = double.MinValue;

                // Now load any curveSets that it has incase we are loading this data again
                Wellbore wb = well as Wellbore;
                if(wb.Dbase) {
                    foreach(ICurveSet set in this.well.CurveSets) {
                        string setName = set.ShortName.ToUpper();
                        // An empty name becomes "DEFAULT" once upper-cased, which is the key
                        // DefaultStep looks up. Later sets whose names upper-case to the same key
                        // are skipped, so the first one wins.
                        if(setName == "")
                            setName = "Default";
                        if(Sets.ContainsKey(setName.ToUpper()) == false) {
                            // We don't know spacing at this stage
                            SetInfo setInfo = new SetInfo(0,0,0, "feet");
                            Sets.Add(setName.ToUpper(), setInfo);
                            ICurve depthCurve = set.DepthCurve;
                            if(depthCurve != null) {
                                setInfo.TopDepth = depthCurve.TopDepth;
                                setInfo.BottomDepth = depthCurve.BottomDepth;
                                setInfo.Units = depthCurve.Units;
                            }
                            setInfo.Step = set.Spacing;

                            // Add all the curves
                            foreach(ICurve curve in set.Curves) {
                                // Curve names are de-duplicated by DisplayName, and a locked
                                // curve's name is recorded once in LockedCurves.
                                if(!setInfo.Curves.Contains(curve.DisplayName)) {
                                    setInfo.Curves.Add(curve.DisplayName);
                                    Curve dbCurve = curve as Curve;
                                    if(dbCurve.Lock && !setInfo.LockedCurves.Contains(curve.DisplayName)) 
                                        setInfo.LockedCurves.Add(curve.DisplayName);

                                }
                            }
                            // Make sure we always have the widest depth range
                            if(setInfo.TopDepth < TopDepth && setInfo.TopDepth > -999)
                                TopDepth = setInfo.TopDepth;
                            // Depths at or below -999 are ignored. For example, a set spanning
                            // 1200 to 3400 on a well still at its sentinels gives TopDepth 1200
                            // and BottomDepth 3400.
                            if(setInfo.BottomDepth > BottomDepth && setInfo.BottomDepth > -999) 
                                BottomDepth = setInfo.BottomDepth;
                        }
                    }
                }

                // Name the well by its indexNumber
                Name = well.IndexNumber.ToString();
            }
            else {
                // A new well has no sets, depths of 0 and the caller's index as its name.
                Name = wellIndex;
                isNew = true;
            }

        }

        #region Properties
        public string Name {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// TOp most depth in the wellbore
        /// </summary>
        public double TopDepth {
            get { return topDepth; }
            set { topDepth = value; }
        }
        /// <summary>
        /// Bottom most depth in the wellbore
        /// </summary>
        public double BottomDepth {
            get { return bottomDepth; }
            set { bottomDepth = value; }
        }

        public bool Valid {
            get { return valid; }
            set { valid = value; }
        }
        public bool IsNew {
            get { return isNew; }
            set { isNew = value; }
        }

        public Dictionary<string, SetInfo> Sets {
            get { return sets; }
        }

        /// <summary>
        /// The largest raw step is chosen before taking the absolute value, so steps of -0.5 and
        /// -0.1 give 0. An empty dictionary also gives 0.
        /// </summary>
        public double BestStep {
            get {
                double step = 0;

                foreach(SetInfo set in sets.Values) {
                    if(set.Step > step)
                        step = set.Step;
                }
                return Math.Abs(step);
            }

        }
        /// <summary>
        /// The "DEFAULT" set's step wins whenever that set exists, even if its step is 0; otherwise
        /// BestStep is used.
        /// </summary>
        public double DefaultStep {
            get {
                double step = BestStep;
                if(Sets.ContainsKey("DEFAULT"))
                {
                    SetInfo setInfo = Sets["DEFAULT"];
                    if(setInfo != null)
                    { 
                        step = setInfo.Step;
                    }
                }
                return step;
            }
         }

        /// <summary>
        /// Both ends of each set are compared, so reversed ranges still count, and there is no -999
        /// filter here. With no sets, the result is double.MaxValue.
        /// </summary>
        public double MinDepth {
            get {
                double depth = double.MaxValue;
                foreach(SetInfo set in sets.Values) {
                    if(set.TopDepth < depth)
                        depth = set.TopDepth;
                    if(set.BottomDepth < depth)
                        depth = set.BottomDepth;
                }
                return depth;
            }
        }

        /// <summary>
        /// The mirror of MinDepth: with no sets, the result is double.MinValue.
        /// </summary>
        public double MaxDepth {
            get {
                double depth = double.MinValue;
                foreach(SetInfo set in sets.Values) {
                    if(set.TopDepth > depth)
                        depth = set.TopDepth;
                    if(set.BottomDepth > depth)
                        depth = set.BottomDepth;
                }
                return depth;
            }
        }

        #endregion
    }
}
