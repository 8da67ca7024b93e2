/*
 * Builds the input settings for a fracture analysis on top of the dip-analysis well data base,
 * taking the well, the pick set's ID and name, and the plot ID.
 */
using System;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.PickSets;
using FENVITEC.IP.ImageAnalysis.DipAnalysis;

namespace FENVITEC.IP.ImageAnalysis.FractureAnalysis
{
    public class FractureAnalysisInputDataSettings : DipAnalysisWellDataBase
    {
        /// <summary>
        /// This chains to the parameterless constructor first, so the filter change is made before
        /// these values are set. A null well or pick set leaves the inherited values unchanged.
        /// </summary>
        public FractureAnalysisInputDataSettings(IWell activeWell, Guid plotID, ImagePickSet pickSet) : this()
        {
            if (activeWell != null)
            {
                Well = activeWell;
            }
                
            if (pickSet != null)
            {
                PickSetID = pickSet.ID;
                PickSetName = pickSet.Name;
            }

            PlotUniqueID = plotID;
			
        }
        public FractureAnalysisInputDataSettings()
        {
            Filter.PermittedTypes = null;
        }
    }

}
