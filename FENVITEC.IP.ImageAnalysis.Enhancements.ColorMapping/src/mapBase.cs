/*
 * Common contract for colour mappers: an indexer from value to scale position, a count, adds and
 * removes, and an optional data range. The defaults return 0, and disposing does nothing.
 */
using System;

namespace FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping {
    public abstract class MapBase : IDisposable {

        public virtual double this[double r] { get { return (0); } }
        public virtual ulong Count { get { return 0; } }

        public abstract void Add(double r);
        public abstract void Remove(double r);
        public abstract void Add(int n);
        public abstract void Remove(int n);
        public abstract void SetDataMinMax(double minValue, double maxValue, bool newMethods = true);

        public virtual void Dispose() { }
    }
}
