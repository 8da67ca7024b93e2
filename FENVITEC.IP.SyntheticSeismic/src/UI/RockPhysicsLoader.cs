/*
 * Turns a well's rock physics parameter object into synthetic-seismogram scenario parameters. The
 * object is either read from a parameter file or fetched from the well's in-memory object
 * container. GetFluidSubstitutionCurves reads the object's fluid substitution output curve numbers
 * for oil, gas and the substituted fluid, looks each curve up on the same well to copy its units,
 * and returns one scenario per fluid whose three outputs all exist.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.Curves.Units;
using FENVITEC.IP.Curves.Units.Helpers;
using FENVITEC.IP.Settings;
using FENVITEC.IP.SyntheticSeismic.BO.FluidSubstitution;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.Enums;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using FENVITEC.IP.SyntheticSeismic.Enums.Extensions;
using FENVITEC.IP.SyntheticSeismic.Management.FluidSubstitution.Events;
using FENVITEC.IP.SyntheticSeismic.Management.Seismogram.Events;
using FENVITEC.IP.SyntheticSeismic.UI.AirGaps;
using FENVITEC.IP.SyntheticSeismic.UI.IndividualSeismogram;
using RockPhysics;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace FENVITEC.IP.SyntheticSeismic.UI
{
    public class RockPhysicsLoader
    {
        /// <summary>
        /// Well used both for the object container lookup and for every curve lookup.
        /// </summary>
        private IWell myWell;
        public RockPhysicsLoader(IWell well)
        {
            myWell = well;
        }

        public TRockPhy LoadRockPhysicsObjectFromFile(string filepath)
        {
            TRockPhy pRockPhysicsObj = new TRockPhy();
            bool bHadIncorrectObject = false;
            // A false return means nothing usable was read; the flag set by reference picks which
            // ApplicationException message is thrown.
            if (!pRockPhysicsObj.ReadParameters(filepath, ref bHadIncorrectObject))
            {
                if (bHadIncorrectObject)
                {
                    throw new ApplicationException("The file read is not a Rock Physics parameter set");
                }
                else
                {
                    throw new ApplicationException("The file could not be opened");
                }
            }

            return pRockPhysicsObj;
        }

        public TRockPhy GetRockPhysicsObjectFromMemory()
        {
            ObjectContainer<IWell> myWellObjects = Curves.Units.Curves.WellObjects();
            // Stays null when TryRetrieve finds nothing or throws, because the exception is caught
            // and dropped, so callers must handle a null result.
            TRockPhy pRockPhysicsObj = null;
            try
            {
                myWellObjects.TryRetrieve<TRockPhy>(myWell, out pRockPhysicsObj);
            }
            catch (Exception)
            {

            }

            return pRockPhysicsObj;
        }

        public List<SyntheticSeismogramScenarioParameters> GetFluidSubstitutionCurves(TRockPhy rockPhysicsObj)
        {
            List<SyntheticSeismogramScenarioParameters> ssgScenarioList = new List<SyntheticSeismogramScenarioParameters>();

            // Maps each scenario to its slot in the FS_*OutCn arrays; for example, Gas reads
            // FS_VpOutCn[1], FS_VsOutCn[1] and FS_DenOutCn[1].
            Dictionary<ScenarioType, int> scenarioTypeDictionary = new Dictionary<ScenarioType, int>();
            scenarioTypeDictionary.Add(ScenarioType.Gas, 1);
            scenarioTypeDictionary.Add(ScenarioType.Oil, 0);
            scenarioTypeDictionary.Add(ScenarioType.Substituted, 2);

            foreach (KeyValuePair<ScenarioType, int> keyValuePair in scenarioTypeDictionary)
            {
                int fluidIndex = keyValuePair.Value;

                // A curve number of -1 means that output is absent, so a fluid is skipped unless
                // its P-velocity, S-velocity and density outputs are all present.
                if (rockPhysicsObj.FS_VpOutCn[fluidIndex] != -1 &&
                    rockPhysicsObj.FS_VsOutCn[fluidIndex] != -1 &&
                    rockPhysicsObj.FS_DenOutCn[fluidIndex] != -1)
                {
                    SyntheticSeismogramScenarioParameters ssgScenario =
                        new SyntheticSeismogramScenarioParameters();


                    // The curve number is stored even when the well has no such curve; only the
                    // units stay unset then.
                    ICurve curveObj = myWell.FindCurveByNumber(rockPhysicsObj.FS_DenOutCn[fluidIndex]);
                    ssgScenario.DensityCurveNumber = rockPhysicsObj.FS_DenOutCn[fluidIndex];
                    if (curveObj != null)
                    {
                        ssgScenario.DensityCurveUnits = curveObj.Units;
                    }

                    curveObj = myWell.FindCurveByNumber(rockPhysicsObj.FS_VsOutCn[fluidIndex]);
                    ssgScenario.SCurveNumber = rockPhysicsObj.FS_VsOutCn[fluidIndex];
                    ssgScenario.SCurveType = InputCurveType.Velocity;                    
                    if (curveObj != null)
                    {
                        ssgScenario.SCurveUnits = curveObj.Units;
                    }

                    curveObj = myWell.FindCurveByNumber(rockPhysicsObj.FS_VpOutCn[fluidIndex]);
                    ssgScenario.PCurveNumber = rockPhysicsObj.FS_VpOutCn[fluidIndex];
                    ssgScenario.PCurveType = InputCurveType.Velocity;
                    if (curveObj != null)
                    {
                        ssgScenario.PCurveUnits = curveObj.Units;
                    }

                    // Substituted gets fixed text, while Oil and Gas use their enum description
                    // and lowercased abbreviation; so Substituted yields the set name "ss_sub" and
                    // the suffix "sub".
                    ssgScenario.ScenarioName = keyValuePair.Key == ScenarioType.Substituted ? "Substituted" : keyValuePair.Key.GetDescription();
                    ssgScenario.OutputSetName = string.Format("ss_{0}", keyValuePair.Key == ScenarioType.Substituted ? "sub" : keyValuePair.Key.GetAbbreviation().ToLower());
                    ssgScenario.OutputSetSuffix = keyValuePair.Key == ScenarioType.Substituted ? "sub" :keyValuePair.Key.GetAbbreviation().ToLower();

                    ssgScenario.IsIncluded = true;
                    ssgScenarioList.Add(ssgScenario);
                }
                else
                {
                    // Traced once for each skipped fluid, whichever it is; that fluid is just
                    // absent from the returned list.
                    Trace.TraceWarning("Fluid saturation curve numbers are -1 in SyntheticSeismic.UI.RockPhysicsLoader. " +
                        "Substituted scenario may not have been selected in Fluid Substitution module!");
                }
            }

            // Empty when no fluid has all three output curves.
            return ssgScenarioList;
        }
    }
}
