using System;
using System.Collections.Generic;

namespace FENVITEC.IP.API
{
    public partial interface IDatabase
    {
        /// <summary>As Connect(); prompt lets an interactive database ask the user, as when a well is locked.</summary>
        bool Connect(bool prompt);
    }

    public partial interface IWell
    {
        /// <summary>The well's log attributes, each with its logging run.</summary>
        IEnumerable<ILogAttribute> LogAttributes { get; }
    }

    /// <summary>A well's log attribute in one logging run, with the names it is shown and exported under.</summary>
    public interface ILogAttribute
    {
        int RunNumber { get; }

        string Name { get; }

        string DisplayAlias { get; }

        string Value { get; }

        /// <summary>The attribute's name in LAS files.</summary>
        string LASOutput { get; }

        /// <summary>The attribute's name in LIS files.</summary>
        string LISOutput { get; }
    }

    public partial interface ICurveSet
    {
        /// <summary>LongName, or ShortName when the set has no long name.</summary>
        string LongDisplayName { get; }
    }

    public partial interface ICurve
    {
        /// <summary>The name of TvdRefCurve; empty when there is none.</summary>
        string TvdRefCurveName { get; set; }

        /// <summary>True when the curve is shown on a logarithmic scale.</summary>
        bool Logarithmic { get; set; }

        DateTime CreateDate { get; }

        string CreateUsername { get; }

        /// <summary>When the curve was last written (see Update).</summary>
        DateTime UpdateDate { get; }

        /// <summary>The module that last wrote the curve (see Update).</summary>
        string UpdateModule { get; }

        /// <summary>How many samples the curve's values are shifted down from the depth curve.</summary>
        int DepthShiftInSamples { get; set; }

        /// <summary>True when the curve is marked as the final version of its interpretation.</summary>
        bool FinalVersion { get; set; }
    }
}
