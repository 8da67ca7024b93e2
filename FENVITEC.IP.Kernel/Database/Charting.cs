using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Events;

namespace FENVITEC.IP.Kernel.Database
{
    /// <summary>The well data as the charts read it.</summary>
    public partial class Well
    {
        /// <summary>The file-based database's wells are indexed by depth: they cannot be made time-of-day wells.</summary>
        public bool IsTODWell
        {
            get { return false; }
            set
            {
                if (value)
                    throw new NotSupportedException("The file-based database holds wells indexed by depth.");
            }
        }
    }

    public partial class FileDatabase
    {
        private IWell activeWell;

        /// <summary>
        /// The well made active, while it stays loaded; else the loaded well listed last. Making a
        /// different well active publishes WellActiveChangingEvent, whose subscribers may cancel
        /// it, then WellActiveChangedEvent.
        /// </summary>
        public IWell ActiveWell
        {
            get { return activeWell != null && activeWell.IsLoaded ? activeWell : wells.LastOrDefault(w => w.IsLoaded); }
            set
            {
                bool different = value != ActiveWell;
                var changing = new WellActiveChangingEventArgs(value);
                if (different)
                    Well.Publish<WellActiveChangingEvent, WellActiveChangingEventArgs>(changing);
                if (changing.Cancellation.Cancelled)
                    return;
                activeWell = value;
                if (different)
                    Well.Publish<WellActiveChangedEvent, WellEventArgs>(new WellEventArgs(value));
            }
        }
    }

    public partial class CurveSet
    {
        public ICurve NewCurve(string curveName, CurveDataType curveDataType, DataType dataType)
        {
            return NewCurve(curveName, curveDataType);
        }
    }

    public partial class Curve
    {
        public IEnumerable<ICurveAttribute> Attributes
        {
            get { return attributes.Keys.Select(name => (ICurveAttribute)new CurveAttribute(this, name)).ToArray(); }
        }

        public ILogReadings LogReadings
        {
            get { return new CurveReadings(this); }
        }

        /// <summary>
        /// Column xIndex of the sample; an index in another curve set (by its id) is taken at the
        /// same depth. Outside the curve, or off its columns, the null value.
        /// </summary>
        public double Value(int depthIndex, int xIndex, int yIndex, int referenceCurveSetID)
        {
            int index = depthIndex;
            var reference = ((Well)curveSet.Well).CurveSets.FirstOrDefault(s => s.ID == referenceCurveSetID);
            if (reference != null && reference != curveSet)
            {
                double depth = reference.DepthCurve.Value(depthIndex, double.NaN);
                if (double.IsNaN(depth) || depth < Math.Min(TopDepth, BottomDepth) || depth > Math.Max(TopDepth, BottomDepth))
                    return NullValue;
                index = GetIndex(depth);
            }
            int position = index * XDimension + xIndex - 1;
            if (index < 0 || xIndex < 1 || xIndex > XDimension || yIndex != 1 || position >= Values.Length)
                return NullValue;
            return Values[position];
        }

        /// <summary>An attribute of the curve, read and written in the curve; the file-based database keeps no aliases or export names.</summary>
        private class CurveAttribute : ICurveAttribute
        {
            private readonly Curve curve;

            public CurveAttribute(Curve curve, string name)
            {
                this.curve = curve;
                Name = name;
            }

            public string Name { get; private set; }

            public string Value
            {
                get { return curve.Attribute[Name]; }
                set { curve.Attribute[Name] = value; }
            }

            public string DisplayAlias
            {
                get { return Name; }
            }

            public string LASOutput
            {
                get { return Name; }
            }

            public string LISOutput
            {
                get { return Name; }
            }

            public string DlisAxisIDExport
            {
                get { return ""; }
            }

            public string DlisAxisExportValue
            {
                get { return ""; }
            }

            public ICurve Curve
            {
                get { return curve; }
            }
        }

        /// <summary>The readings of a curve, standing on the first.</summary>
        private partial class CurveReadings : ILogReadings, IArrayLogReadings
        {
            private struct Reading : ILogReading
            {
                public double Depth { get; set; }

                public double Value { get; set; }
            }

            /// <summary>Each depth's reading (the first value of an array curve's samples).</summary>
            public IEnumerator<ILogReading> GetEnumerator()
            {
                double[] depths = ((Curve)curve.curveSet.DepthCurve).Values;
                for (int i = 0; i < depths.Length && i * curve.XDimension < curve.Values.Length; i++)
                    yield return new Reading { Depth = depths[i], Value = curve.Values[i * curve.XDimension] };
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            private readonly Curve curve;

            public CurveReadings(Curve curve)
            {
                this.curve = curve;
            }

            public IArrayLogReadings ArrayLogReadings
            {
                get { return curve.XDimension > 1 ? this : null; }
            }

            /// <summary>The first value of the current reading.</summary>
            public double Value
            {
                get { return curve.Values.Length == 0 ? NullValue : curve.Values[index * curve.XDimension]; }
                set { curve.Values[index * curve.XDimension] = value; }
            }
        }
    }

    public partial class CurveDataIterator : IArrayValueAccessor
    {
        /// <summary>False when the reference set has no samples.</summary>
        public bool MoveLast()
        {
            Index = referenceCurveSet == null ? -1 : Math.Min(referenceCurveSet.NumberOfDepthSamples - 1, lastIndex);
            return Index >= firstIndex;
        }

        public void SetIndexDirectly(int index)
        {
            Index = index;
        }

        public void Reset(bool toEnd)
        {
            Index = toEnd && referenceCurveSet != null ? referenceCurveSet.NumberOfDepthSamples : -1;
        }

        public IArrayValueAccessor ArrayValue
        {
            get { return this; }
        }

        double IArrayValueAccessor.this[int curveIndex, int x, int y]
        {
            get { return get_ArrayValueByCurve(curves[curveIndex], x, y); }
        }

        public ICurve ReferenceCurve
        {
            get { return referenceCurveSet == null ? null : referenceCurveSet.DepthCurve; }
        }
    }
}

namespace FENVITEC.IP.Kernel.Database
{
    public partial class WellZoneSet
    {
        /// <summary>The colour a zone of that number (from 1) takes when its colour is chosen automatically.</summary>
        internal static System.Drawing.Color AutoColour(int zoneNumber)
        {
            int count = AutoColours.Length;
            return AutoColours[(((zoneNumber - 1) % count) + count) % count];
        }
    }

    /// <summary>The colours zones are drawn in by number: those zones take when coloured automatically.</summary>
    public class ZoneColors : FENVITEC.IP.Services.Interfaces.ZoneColors.IZoneColors
    {
        public System.Drawing.Color GetDotNetColor(int zoneNumber)
        {
            return WellZoneSet.AutoColour(zoneNumber);
        }

        public int GetColor(int zoneNumber)
        {
            return System.Drawing.ColorTranslator.ToWin32(GetDotNetColor(zoneNumber));
        }
    }
}
