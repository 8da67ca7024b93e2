/*
 * Holds one row of curve import choices: the Kingdom log headers read in, the log name, and the
 * set and curve names to write under. Each new item is included and placed in the "Default" set
 * until changed. IpFullCurveName is rebuilt on every read, so it follows later edits to either
 * name.
 */
using System.Collections.Generic;
using PRIRORA.IP.Kingdom.DataLink.Curves;

namespace PRIRORA.IP.Kingdom.DataLink.UI
{
    class CurveImportItem
    {
        #region Fields

        public const string DefaultCurveSetName = "Default";

        #endregion Fields

        #region Constructor

        public CurveImportItem()
        {
            // Starting from the constant gives IpFullCurveName a set name even when the caller
            // never assigns one.
            IpCurveSetName = DefaultCurveSetName;
            Include = true;
        }

        #endregion Constructor

        #region Properties

        public List<LogHeader> KingdomLogHeaders
        {
            get;
            set;
        }

        public string KingdomLogName
        {
            get;
            set;
        }

        public string IpCurveSetName
        {
            get;
            set;
        }

        public string IpCurveName
        {
            get;
            set;
        }


        public bool Include
        {
            get;
            set;
        }

        public string IpFullCurveName
        {
            get
            {
                return FENVITEC.IP.Core.Utils.CurveUtils.GetFullCurveName(IpCurveSetName, IpCurveName);
            }
        }

        #endregion Properties
    }
}
