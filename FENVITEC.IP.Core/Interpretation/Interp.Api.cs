using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Core.Interpretation
{
    /// <summary>
    /// A parameter set as a zone set of the API: its curves, its state, and its zones calculated,
    /// sorted and deleted one at a time. Its static and read-only flags last while it does.
    /// </summary>
    public abstract partial class Interp
    {
        public bool IsStatic { get; set; }

        public bool IsReadOnly { get; set; }

        public bool IsRunnable
        {
            get { return CanRun(); }
        }

        /// <summary>A parameter set is never a backup copy.</summary>
        public bool IsBackupSet
        {
            get { return false; }
        }

        private IEnumerable<ICurve> FindCurves(IEnumerable<string> names)
        {
            var well = Well;
            return well == null ? new ICurve[0]
                : names.Where(n => !string.IsNullOrEmpty(n)).Select(n => well.FindCurve(n, true)).Where(c => c != null).Distinct().ToArray();
        }

        /// <summary>The well's curves that the set's input curve names name.</summary>
        public IEnumerable<ICurve> InputCurves
        {
            get { return FindCurves(inCrvName.Skip(1)); }
        }

        /// <summary>The well's curves that the set's output curve names name.</summary>
        public IEnumerable<ICurve> OutputCurves
        {
            get { return FindCurves(outCrvName.Skip(1)); }
        }

        /// <summary>A parameter set reports its errors as it calculates and keeps none.</summary>
        public IEnumerable<string> Errors
        {
            get { return new string[0]; }
        }

        /// <summary>Zone i takes the zone that was at order[i - 1], with its table column; zones are renumbered.</summary>
        private void Reorder(int[] order)
        {
            var zones = order.Select(k => zn[k]).ToArray();
            var tables = new int[MaxTabs + 1, order.Length];
            for (int t = 0; t <= MaxTabs; t++)
                for (int i = 0; i < order.Length; i++)
                    tables[t, i] = IntrpTab[t, order[i]];
            for (int i = 1; i <= MaxZones; i++)
            {
                bool kept = i <= zones.Length;
                zn[i] = kept ? zones[i - 1] : null;
                znTrue[i] = kept;
                if (kept)
                    zn[i].Number = i;
                for (int t = 0; t <= MaxTabs; t++)
                    IntrpTab[t, i] = kept ? tables[t, i - 1] : 0;
            }
            ZoneCount = zones.Length;
        }

        public void SortZones()
        {
            Reorder(Enumerable.Range(1, ZoneCount).OrderBy(k => zn[k].Top).ToArray());
        }

        public void DeleteZone(IZone zone)
        {
            Reorder(Enumerable.Range(1, ZoneCount).Where(k => zn[k] != zone).ToArray());
        }

        /// <summary>False when the set cannot run or the zone fails.</summary>
        public bool Calculate(IZone zone)
        {
            if (!CanRun() || !InitializeCalculations())
                return false;
            bool succeeded = false;
            try
            {
                succeeded = CalculateInternal(zone);
            }
            finally
            {
                succeeded &= FinalizeCalculations();
            }
            return succeeded;
        }

        public bool CalculateZone(IZone zone, IParameter parameter)
        {
            int parameterIndex = GetParameterIndex(zone, parameter);
            ParaChangeCalculate(zone.ZoneIndex, parameterIndex);
            PreCalculateParameterChange(zone, parameterIndex);
            return Calculate(zone);
        }
    }

    public partial class InterpZone
    {
        private readonly string id = Guid.NewGuid().ToString();

        /// <summary>Made with the zone object: it tells the zone from others while the set lasts.</summary>
        public string ID
        {
            get { return id; }
        }

        /// <summary>A parameter set's zones keep no palette, so the flag leaves the colour as it is.</summary>
        public bool ColorAuto { get; set; }

        /// <summary>A parameter set's zones carry parameters, not attributes.</summary>
        public IZoneAttributes Attributes
        {
            get { throw new NotSupportedException("The zones of a parameter set have parameters, not attributes."); }
        }

        public void SetTopAndBottomDepths(double topDepth, string topDepthPickName, double bottomDepth, string bottomDepthPickName)
        {
            if (bottomDepth < topDepth)
                throw new ArgumentException("A zone's bottom lies below its top.");
            Top = topDepth;
            Bottom = bottomDepth;
            TopDepthPickName = topDepthPickName ?? "";
            BottomDepthPickName = bottomDepthPickName ?? "";
        }
    }
}
