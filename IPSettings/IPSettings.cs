using System;
using System.Collections.Generic;

namespace IPSettings
{
    /// <summary>
    /// Settings that apply across the program. IrrSampleTolerance is the depth distance (in
    /// metres, or seconds for a time-of-day well) within which two samples of irregularly sampled
    /// curves count as at the same depth.
    /// </summary>
    public class TMiscellaneousSettings
    {
        private const double MetresPerFoot = 0.3048;

        public double IrrSampleTolerance { get; set; } = 0.01;

        /// <summary>The tolerance in the well's depth units: feet ("ft", "f", "feet") or metres; seconds for a time-of-day well.</summary>
        public double GetIrregularSampleToleranceInWellsUnits(string depthUnits, bool isTODWell)
        {
            if (isTODWell)
                return IrrSampleTolerance;
            string units = (depthUnits ?? "").Trim().ToLowerInvariant();
            return units == "ft" || units == "f" || units == "feet" ? IrrSampleTolerance / MetresPerFoot : IrrSampleTolerance;
        }
    }

    /// <summary>The settings of each kind, one of each for the session.</summary>
    public class SettingsStore
    {
        private readonly Dictionary<Type, object> settings = new Dictionary<Type, object>();

        /// <summary>The settings of that kind, made with their defaults the first time.</summary>
        public T Retrieve<T>() where T : new()
        {
            lock (settings)
            {
                object value;
                if (!settings.TryGetValue(typeof(T), out value))
                    settings[typeof(T)] = value = new T();
                return (T)value;
            }
        }
    }
}

namespace IPSettings.Units
{
    /// <summary>The program's settings unit: the user-interface settings of the session.</summary>
    public static class IPSettings
    {
        public static global::IPSettings.SettingsStore UISettings { get; } = new global::IPSettings.SettingsStore();
    }
}
