using Callemex.Entities;
using FENVITEC.IP.API;
using PRIRORA.IP.Kingdom.DataLink.Curves;

namespace PRIRORA.IP.Kingdom.DataLink
{
    /// <summary>
    /// A Kingdom log paired with an IP curve for one transfer: either side may be missing until the
    /// transfer creates it. Result and ErrorMessage tell how the transfer of this pair went.
    /// </summary>
    internal class KingdomCurveMatch
    {
        public KingdomCurveMatch(LogHeader kingdomLogHeader, ICurve ipCurve)
        {
            KingdomLogHeader = kingdomLogHeader;
            IpCurve = ipCurve;
        }

        public LogHeader KingdomLogHeader { get; private set; }

        public ICurve IpCurve { get; set; }

        /// <summary>The name of the IP curve, to create or to read.</summary>
        public string IpCurveName { get; set; }

        /// <summary>The name of the Kingdom log that an export writes.</summary>
        public string KingdomLogName { get; set; }

        /// <summary>The Kingdom log that an export fills and saves.</summary>
        public LogData LogData { get; set; }

        public bool Result { get; set; }

        public string ErrorMessage { get; set; }
    }
}
