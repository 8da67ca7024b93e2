/*
 * Overrides the SourceInfo identity properties with literal strings, so this source's id, name and
 * description never vary between instances or calls.
 */
#pragma warning disable //
namespace Core
{
    internal class StationSourceInfo : SourceInfo
    {
        public override string SourceId
        {
            get
            {
                // A fixed id, so it is stable across runs.
                return "4C387FF4-8C7F-432A-BE97-BA3D4EF1C364";
            }
        }
        
        public override string SourceName
        {
            get
            {
                // The name differs from the description; both are constants.
                return "Knowledge";
            }
        }
        
        public override string SourceDescription
        {
            get
            {
                return "Connector to Knowledge";
            }
        }
    }
}
#pragma warning restore
