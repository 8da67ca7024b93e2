/*
 * Holds one row of curve export choices: a list of curve headers, the target log name, and flags
 * for inclusion and use of the set name. A new item starts included. IsDepthCurve recognises a
 * depth curve from its name alone.
 */
using System.Collections.Generic;

namespace PRIRORA.IP.Kingdom.DataLink.UI
{
    class CurveExportItem
    {
        #region Constructor

        public CurveExportItem()
        {
            Include = true;
        }

        #endregion Constructor

        #region Properties

        public List<FENVITEC.IP.API.ICurve> IpCurveHeaders
        {
            get;
            set;
        }

        public string KingdomLogName
        {
            get;
            set;
        }

        public string IpCurveName
        {
            get;
            set;
        }

        public bool IncludeSetName
        {
            get;
            set;
        }

        public bool Include
        {
            get;
            set;
        }

        public bool IsDepthCurve
        {
            get
            {
                // Matches a bare name such as "depth" or a set-qualified name such as
                // "Logs:Depth", ignoring case; a null name gives false.
                return this.IpCurveName != null && (this.IpCurveName.Equals("DEPTH", System.StringComparison.OrdinalIgnoreCase) || this.IpCurveName.EndsWith(":DEPTH", System.StringComparison.OrdinalIgnoreCase));
            }
        }

        #endregion Properties
    }
}
