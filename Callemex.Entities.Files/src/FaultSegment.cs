/*
 * A concrete fault segment: the public constructor sets default header values, and the internal
 * one copies another segment's fields and shares its vertex list.
 */
namespace Callemex.Entities.Files
{
    public class FaultSegment : BaseFaultSegment
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FaultSegment"/> class.
        /// </summary>
        public FaultSegment(IDepthConverter depthConverter)
            : base(depthConverter)
        {
            Initial();
        }

        internal FaultSegment(BaseFaultSegment baseFualtSegment)
            : base(baseFualtSegment)
        {

        }

        /// <summary>
        /// Defaults mark world X and Y as present and set survey, links and consistency to fixed
        /// placeholder numbers.
        /// </summary>
        private void Initial()
        {
            HasXY = 1;
            SurveyId = -1;
            
            Uplink = -1;
            Downlink = -1;
            Consistency = -999;
        }
    }
}
