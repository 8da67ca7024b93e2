/*
 * Describes one data source through constant overrides of the SourceInfo properties; the class
 * keeps no fields, and each getter returns its literal directly.
 */
#pragma warning disable //
namespace Core
{
    internal class TrajectorySourceInfo : SourceInfo
    {
        public override string SourceId
        {
            get
            {
                // The id is a constant literal, shared by every instance.
                return "C31FD746-EDB4-4015-87FC-DDE74AE38364";
            }
        }
        
        public override string SourceName
        {
            get
            {
                // The display name is fixed text here.
                return "DOTS Source";
            }
        }
        
        public override string SourceDescription
        {
            get
            {
                return "Source for DOTS";
            }
        }
    }
}
#pragma warning restore
