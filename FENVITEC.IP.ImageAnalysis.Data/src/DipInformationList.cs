using System.Collections.Generic;
using FENVITEC.IP.API;

namespace FENVITEC.IP.ImageAnalysis.Data
{
    /// <summary>Dips taken from the picks of a well.</summary>
    public class DipInformationList : List<DipInformation>
    {
        public DipInformationList(IWell well)
        {
            Well = well;
        }

        public IWell Well { get; private set; }
    }
}
