namespace PRIRORA.Common.WellboreStability.Service
{
    using System.Collections.Generic;

    using Data;
    using WellboreStability.Data.Enums;

    /// <summary>
    /// The interface for the <see cref="IWellboreStabilityService" /> class. 
    /// It provides method calls for the users to interact with session wellbore stability server in the DLL.
    /// </summary>
    public interface IWellboreStabilityService
    {
        #region Public Methods and Operators

        /// <summary>
        /// Stores depth independent data for the well.
        /// </summary>
        /// <param name="wellIdentifier">
        /// The wellbore identifier.
        /// </param>
        /// <param name="wellData">
        /// The wellbore data.
        /// </param>
        void SetData(string wellIdentifier, FullDepthWellboreInputData wellData);

        /// <summary>
        /// Stores depth dependent data for the well.
        /// </summary>
        /// <param name="wellIdentifier">
        /// The wellbore identifier.
        /// </param>
        /// <param name="depth">
        /// The depth.
        /// </param>
        /// <param name="wellData">
        /// The wellbore data.
        /// </param>
        void SetDataAtDepth(string wellIdentifier, double depth, SingleDepthWellboreInputData wellData);

        /// <summary>
        /// Gets depth dependent data.
        /// </summary>
        /// <param name="wellIdentifier">
        /// The wellbore identifier.
        /// </param>
        /// <param name="depth">
        /// The depth.
        /// </param>
        /// <returns>
        /// data at the given depth for the wellbore stability. 
        /// </returns>
        SingleDepthWellboreInputData GetDataAtDepth(string wellIdentifier, double depth);

        /// <summary>
        /// Gets depth independent data.
        /// </summary>
        /// <param name="wellIdentifier">
        /// The wellbore identifier.
        /// </param>
        /// <returns>
        /// The depth independent data of wellbore stability
        /// </returns>
        FullDepthWellboreInputData GetData(string wellIdentifier);

        /// <summary>
        /// Calculates the wellbore sensitivity.
        /// </summary>
        /// <param name="inputs">
        /// The wellbore input.
        /// </param>
        /// <param name="sensitivityType">
        /// The sensitivity type
        /// </param>
        /// <param name="plotType">
        /// flag to specify the type of plot(as plot or points)
        /// </param>
        /// <returns>a dictionary of values</returns>
        Dictionary<double, double> CalculateWellboreSensitivity(
            SingleDepthWellboreInputData inputs,
            WellboreSensitivityModel sensitivityType,
            WellboreSensitivityPlotType plotType = WellboreSensitivityPlotType.Plot);

        /// <summary>
        /// Calculates the wellbore sensitvity.
        /// </summary>
        /// <param name="inputs">
        /// The wellbore input.
        /// </param>
        /// <param name="sensitivityType">
        /// The sensitivity type.
        /// </param>
        /// <param name="minimumValue">
        /// The sensitivity minimum value.
        /// </param>
        /// <param name="maximumValue">
        /// The sensitivity maximum value.
        /// </param>
        /// <param name="step">
        /// The step value of sensitivity.
        /// </param>
        /// <param name="plotType">
        /// The plot type.
        /// </param>
        /// <returns>
        /// a dictionary of values 
        /// </returns>
        Dictionary<double, double> CalculateWellboreSensitivity(
            SingleDepthWellboreInputData inputs,
            WellboreSensitivityModel sensitivityType,
            double minimumValue,
            double maximumValue,
            double step,
            WellboreSensitivityPlotType plotType);

        /// <summary>
        /// Calculates the wellbore damage.
        /// </summary>
        /// <param name="inputs">
        /// The wellbore input.
        /// </param>
        /// <returns>
        /// a dictionary of values
        /// </returns>
        Dictionary<double, double> CalculateWellboreDamage(SingleDepthWellboreInputData inputs);

        /// <summary>
        /// Calculates the local well stress.
        /// </summary>
        /// <param name="inputs">
        /// The wellbore input.
        /// </param>
        /// <returns>
        /// a dictionary of values
        /// </returns> 
        Dictionary<string, Dictionary<double, double>> CalculateLocalWellStress(SingleDepthWellboreInputData inputs);

        /// <summary>
        /// Calculates Mohr.
        /// </summary>
        /// <param name="mohrCircleData">
        /// wellbore mc input.
        /// </param>
        /// <returns>a dictionary of values</returns>
        Dictionary<string, Dictionary<double, double>> CalculateMohrPlot(MohrCircleData mohrCircleData);

        #endregion
    }
}
