/*
 * Reports a fixed identity for one data source by overriding the SourceInfo properties with
 * literals; no state is kept, so any instance is interchangeable.
 */
#pragma warning disable //
namespace Core
{
    internal class WellSourceInfo : SourceInfo
    {
        public override string SourceId
        {
            get
            {
                // The id never changes between runs.
                return "C237FCA4-16CA-4325-8541-6AB9D3BA59CE";
            }
        }
        
        public override string SourceName
        {
            get
            {
                // The name and the description both return the same text.
                return "ETP";
            }
        }
        
        public override string SourceDescription
        {
            get
            {
                return "ETP";
            }
        }
    }
}
#pragma warning restore
