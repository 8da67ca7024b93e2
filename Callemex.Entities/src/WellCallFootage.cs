/*
 * Adds a quarter-call reference string to FootageBase and marks each new instance as call footage
 * in FootageType.
 */
using System.Data.Metadata.Edm;
using Callemex.Data.Objects;
using POCO = GARRALIN.Kingdom.POCO;

namespace Callemex.Entities
{
    public class WellCallFootage : FootageBase
    {
        public WellCallFootage()
        {
            this.FootageType = (int)FootageSecondDim.CallFootageProperties;
        }

        public string QuarterCallReference { get; set; }
    }
}
