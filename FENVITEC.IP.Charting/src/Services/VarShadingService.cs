using System;
using FENVITEC.IP.Charting.Interfaces;
using System.ComponentModel;
using FENVITEC.IP.Charting.PolarPlot;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.UI.Views;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.UI.ViewManager;
using System.IO;

namespace FENVITEC.IP.Charting.Services
{
    /// <summary>
    /// Implements a Shading services.
    /// </summary>
    /// <remarks>
    /// This is a temporary implementation which directly refers to the implementing classes.
    /// </remarks>
    public sealed class VarShadingService : IVarShadingService
    {
        private const string spectrumPaletteFilename = @"Spectrum.pal";

        #region IVarShadingService Members

        /// <summary>
        /// Select the map scale for the Polar Plot.
        /// </summary>
        /// <param name="mapScale">On entry the initial map scale. 
        /// On sucessful exit the new map scale.</param>
        /// <param name="owner">Reference to the property editor's owning component. Used for parenting purposes.</param>
        /// <param name="enforcePositiveRangeExtent">If true the ranges MAX must be larger then MIN.</param>
        /// <returns>True if dialog was accepted, false if cancelled.</returns>
        /// <remarks>
        /// This method invokes the selection form with the ViewManager.StartForm function.
        /// </remarks>		
        public Boolean SelectPolarPlotShading(Component owner, ref PolarPlotMapScale mapScale, Boolean enforcePositiveRangeExtent)
        {
            // The form is found by a type name string and exchanges data only through this array,
            // so the positions used here have to match what that form reads and writes.
            object[] oa;
            Boolean selectionAccepted = false;
            // Parameters are entered into an object array in this order: owner, map scale, accepted flag, range enforcement.
            oa = new object[] { owner, mapScale, selectionAccepted, enforcePositiveRangeExtent };
            ViewManager.StartForm("VarShading.TPolarPlotShading, FENVITEC.IP.UI.VclForms", "SelectPolarPlotShading", oa);
            // The selection/cancel status is passed back as the third parameter in the array. 
            selectionAccepted = (Boolean)oa[2];
            if (selectionAccepted)
            {
                // The Settings are passed back as the 2nd parameter in the array. 
                mapScale = (PolarPlotMapScale)oa[1];
                return true;
            }

            return false;
        }

        /// <summary>
        /// Select the map scale for the Polar Plot.
        /// </summary>
        /// <param name="mapScale">On entry the initial map scale. 
        /// On sucessful exit the new map scale.</param>
        /// <param name="owner">Reference to the property editor's owning component. Used for parenting purposes.</param>
        /// <returns>True if dialog was accepted, false if cancelled.</returns>
        /// <remarks>
        /// This method invokes the selection form with the ViewManager.StartForm function.
        /// </remarks>		
        public Boolean SelectPolarPlotShading(Component owner, ref PolarPlotMapScale mapScale)
        {
            // Range enforcement is off by default.
            return SelectPolarPlotShading(owner, ref mapScale, false);
        }

        public string GetSpectrumPaletteFilename()
        {
            return spectrumPaletteFilename;
        }

        /// <summary>
        /// The file name is joined to the installation path from the IFilePath service. No check is
        /// made that the file exists. The cast throws if the container is not of the expected
        /// Services type.
        /// </summary>
        public string GetSpectrumPaletteFullPath()
        {
            IFilePath filePath = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IFilePath>();
            string pp = filePath.ApplicationInstallationPath;
            string fullPath = Path.Combine(pp, spectrumPaletteFilename);
            return fullPath;
        }
        #endregion
    }
}
