namespace Callemex.ServiceModel.Contracts.Service
{
    /// <summary>
    /// This class is a notification that data has been updated, added or deleted from a specific context
    /// for example 
    /// origin contexts e.g. DirectConnect = KingdomConnect and Well Explorer do not need the GeoSyn23 data updated as this is only detectable in the main connector.
    /// </summary>
    public class DataChangedNotification
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DataChangedNotification()
        {
        }

        /// <summary>
        /// Describes the source of a change event
        /// </summary>
        public enum Origin
        {
            /// <summary>
            /// Connect Assembly
            /// </summary>
            DirectConnect = 0,
            /// <summary>
            /// WellExplorer Assembly
            /// </summary>
            WellExplorer, 
            /// <summary>
            /// GeoSyn Assembly
            /// </summary>
            GeoSyn,
        }

    }
}
