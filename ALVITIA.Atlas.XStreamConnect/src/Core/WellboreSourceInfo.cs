/*
 * Supplies constant identity strings for one data source by overriding the SourceInfo properties;
 * each getter returns its literal with no fields or logic behind it.
 */
#pragma warning disable //
namespace Core
{
    internal class WellboreSourceInfo : SourceInfo
    {
        public override string SourceId
        {
            get
            {
                // The id is identical for every instance.
                return "E7E94BBC-7D38-44AC-93A0-2A32BA437C7F";
            }
        }
        
        public override string SourceName
        {
            get
            {
                // The name is fixed and differs from the description below.
                return "GeoLink Source";
            }
        }
        
        public override string SourceDescription
        {
            get
            {
                return "Source for GeoLink Experiment";
            }
        }
    }
}
#pragma warning restore
