/*
 * Footage record of kind 2 that adds a quarter-call reference string to the shared footage fields.
 */
namespace Callemex.Entities
{
    public class BoreholeLandingCallFootage : FootageBase
    {
        public BoreholeLandingCallFootage()
        {
            this.FootageType = 2;
        }
        public string QuarterCallReference { get; set; }
    }
}
