using System;
using System.Collections;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.Units;

namespace PRIRORA.IP.Kingdom.DataLink.Curves
{
    /// <summary>
    /// This is a hack around an odd looking limitation in IP. Curves are stored in metres, and can be viewed in metres or feet.
    /// The problem is that curves can't create log readings in anything but metres. This allows for curves to be displayed in kingdom,
    /// and can be used to transfer curves out of IP, in the original kingdom units or anything else.
    /// </summary>
    internal class DepthConverterLogReadings : ILogReadings
    {
        private readonly ILogReadings logReadings;
        private readonly Unit fromUnit;
        private readonly Unit toUnit;

        public DepthConverterLogReadings(ILogReadings logReadings, Unit fromUnit, Unit toUnit)
        {
            this.logReadings = logReadings;
            this.fromUnit = fromUnit;
            this.toUnit = toUnit;
        }
        #region Implementation of IEnumerable

        /// <summary>
        /// Enumeration is not supported, so callers must walk the readings with MoveNext.
        /// </summary>
        public IEnumerator<ILogReading> GetEnumerator()
        {
            throw new NotImplementedException();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region Implementation of ILogReadings

        public bool MoveToDepth(double depth)
        {
            // The inverse of Depth, so a depth read from this wrapper can be passed back here.
            return logReadings.MoveToDepth(toUnit.ToUnit(fromUnit, depth));
        }

        public bool MoveNext()
        {
            return logReadings.MoveNext();
        }

        public int Index => logReadings.Index;

        public IEnumerator GetEnumeratorForCom()
        {
            throw new NotImplementedException();
        }

        public double Depth => fromUnit.ToUnit(toUnit, logReadings.Depth);

        public double Value
        {
            get => logReadings.Value;
            set => logReadings.Value = value;
        }

        public int Count => logReadings.Count;

        /// <summary>
        /// These bounds come from the wrapped readings and are converted the same way as Depth.
        /// </summary>
        public double TopNonNullDepthValue => fromUnit.ToUnit(toUnit, logReadings.TopNonNullDepthValue);

        public double BottomNonNullDepthValue => fromUnit.ToUnit(toUnit, logReadings.BottomNonNullDepthValue);

        public CurveDataType CurveDataType => logReadings.CurveDataType;

        public DataType DataType => logReadings.DataType;

        public IArrayLogReadings ArrayLogReadings => throw new NotImplementedException();

        /// <summary>
        /// The step is converted the same way as Depth, keeping spacing consistent with the
        /// converted depths.
        /// </summary>
        public double DepthStep => fromUnit.ToUnit(toUnit, logReadings.DepthStep);

        public bool IsIrregularlySampled => logReadings.IsIrregularlySampled;

        public string ValueAsString
        {
            get => logReadings.ValueAsString;
            set => logReadings.ValueAsString = value;
        }

        #endregion
    }
}
