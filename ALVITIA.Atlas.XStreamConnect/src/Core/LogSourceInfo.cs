/*
 * Gives one data source fixed identity text by overriding the SourceInfo properties; each getter
 * returns a literal, so all instances report identical values.
 */
#pragma warning disable //
namespace Core
{
    internal class LogSourceInfo : SourceInfo
    {
        public override string SourceId
        {
            get
            {
                // The same id comes back on every instance and every run.
                return "59DB93A4-D559-470F-9579-48076E82BDEE";
            }
        }
        
        public override string SourceName
        {
            get
            {
                return "DotNet Source";
            }
        }
        
        public override string SourceDescription
        {
            get
            {
                return "Source for .Net Classes";
            }
        }
    }
}
#pragma warning restore
