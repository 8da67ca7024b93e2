namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Interface to be implemented by database access classes to add intrsuctions on how to store particular 'patterns' of information.
    /// </summary>
    public interface IDatabaseSavingSupport
    {
        /// <summary>
        /// Tells the save whether to load the well data table first; the result is passed to
        /// SaveMiscellaneousData.
        /// </summary>
        bool LoadWellDataTableDuringSave();

        /// <summary>
        /// Legacy soultion for saving the WellInfo curves, logsets_byname, wellheader
        /// </summary>
        /// <param name="wellDataTableIsLoaded"></param>
        /// <returns></returns>
        bool SaveMiscellaneousData(bool wellDataTableIsLoaded);

        /// <summary>
        /// When true, curves renamed automatically must be loaded before the save so their data is
        /// not lost.
        /// </summary>
        bool ShouldLoadAutomaticallyRenamedCurvesBeforeSave { get; }
    }
}
