// Members of the entities that the Kingdom Connector (part 093) uses: new entities made for a CRUD
// operation, the well's elevations and township/range locations, and a log's header columns and
// sample values. A log's samples are kept in its packed data as little-endian 32-bit floats from
// StartDepth at DepthSampleRate; a depth with no sample holds NaN.
namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Callemex.Data.Objects;

    public partial class Well
    {
        public Well(CRUDOption option) : this()
        {
            EntityCRUDOption = option;
        }

        public double? DFElevation
        {
            get { return GetPropertyValue("DFElevation", PocoInstance.DFElevation); }
            set { ValidateNullableDoubleProperty(true, "DFElevation", DFElevation, value, PocoInstance.DFElevation, p => PocoInstance.DFElevation = p); }
        }

        public double? SurfaceElevation
        {
            get { return GetPropertyValue("SurfaceElevation", PocoInstance.SurfaceElevation); }
            set { ValidateNullableDoubleProperty(true, "SurfaceElevation", SurfaceElevation, value, PocoInstance.SurfaceElevation, p => PocoInstance.SurfaceElevation = p); }
        }

        /// <summary>The well's township/range locations; null when they were not read with it.</summary>
        public ICollection<WellTownshipRange> WellTownshipRange
        {
            get { return PocoInstance.WellTownshipRange == null ? null : PocoInstance.WellTownshipRange.Select(p => new WellTownshipRange(p)).ToList(); }
        }
    }

    public partial class ProducingField
    {
        public ProducingField(CRUDOption option) : this()
        {
            EntityCRUDOption = option;
        }
    }

    public partial class Country
    {
        public Country(CRUDOption option) : this()
        {
            EntityCRUDOption = option;
        }
    }

    public partial class LogData
    {
        public LogData(CRUDOption option) : this()
        {
            EntityCRUDOption = option;
        }

        public string CreateBy
        {
            get { return GetPropertyValue("CreateBy", PocoInstance.CreateBy); }
            set { ValidateStringProperty("CreateBy", CreateBy, value, PocoInstance.CreateBy, true, 0, false, p => PocoInstance.CreateBy = p); }
        }

        public string LastModifyBy
        {
            get { return GetPropertyValue("LastModifyBy", PocoInstance.LastModifyBy); }
            set { ValidateStringProperty("LastModifyBy", LastModifyBy, value, PocoInstance.LastModifyBy, true, 0, false, p => PocoInstance.LastModifyBy = p); }
        }

        public double? ValuesMin
        {
            get { return GetPropertyValue("ValuesMin", PocoInstance.ValuesMin); }
            set { ValidateNullableDoubleProperty(false, "ValuesMin", ValuesMin, value, PocoInstance.ValuesMin, p => PocoInstance.ValuesMin = p); }
        }

        public double? ValuesMax
        {
            get { return GetPropertyValue("ValuesMax", PocoInstance.ValuesMax); }
            set { ValidateNullableDoubleProperty(false, "ValuesMax", ValuesMax, value, PocoInstance.ValuesMax, p => PocoInstance.ValuesMax = p); }
        }

        public double? ValuesStdDev
        {
            get { return GetPropertyValue("ValuesStdDev", PocoInstance.ValuesStdDev); }
            set { ValidateNullableDoubleProperty(false, "ValuesStdDev", ValuesStdDev, value, PocoInstance.ValuesStdDev, p => PocoInstance.ValuesStdDev = p); }
        }

        public byte[] PackedData
        {
            get { return GetPropertyValue("PackedData", PocoInstance.PackedData); }
            set { ValidateBinaryProperty("PackedData", PackedData, value, PocoInstance.PackedData, p => PocoInstance.PackedData = p); }
        }

        /// <summary>The samples from StartDepth, one per DepthSampleRate; NaN where a depth has none.</summary>
        public IList<float> LogDataValues
        {
            get
            {
                var packed = PocoInstance.PackedData;
                if (packed == null)
                    return null;
                var values = new float[packed.Length / sizeof(float)];
                Buffer.BlockCopy(packed, 0, values, 0, values.Length * sizeof(float));
                return values;
            }
        }

        /// <summary>Replaces the samples with these, from StartDepth.</summary>
        public void SetLogValues(float[] values)
        {
            var packed = new byte[values.Length * sizeof(float)];
            Buffer.BlockCopy(values, 0, packed, 0, packed.Length);
            PocoInstance.PackedData = packed;
            PocoInstance.ValuesCount = values.Length;
            var numbers = values.Where(v => !float.IsNaN(v)).ToList();
            PocoInstance.ValuesMin = numbers.Count == 0 ? (double?)null : numbers.Min();
            PocoInstance.ValuesMax = numbers.Count == 0 ? (double?)null : numbers.Max();
            PocoInstance.ValuesMean = numbers.Count == 0 ? (double?)null : numbers.Average();
            PocoInstance.ValuesStdDev = numbers.Count == 0 ? (double?)null : Math.Sqrt(numbers.Average(v => Math.Pow(v - PocoInstance.ValuesMean.Value, 2)));
            if (EntityCRUDOption == CRUDOption.None)
                EntityCRUDOption = CRUDOption.Update;
        }

        /// <summary>Replaces the samples with values at these depths, from StartDepth.</summary>
        public void SetLogDepthsAndValues(float[] depths, float[] values)
        {
            SetLogValues(Place(new float[0], depths, values));
        }

        /// <summary>Adds values at these depths to the samples, filling any gap before them with NaN.</summary>
        public void AddLogDepthsAndValues(float[] depths, float[] values)
        {
            SetLogValues(Place((LogDataValues ?? new float[0]).ToArray(), depths, values));
        }

        /// <summary>The samples with each value put at the index of its depth.</summary>
        private float[] Place(float[] samples, float[] depths, float[] values)
        {
            var start = StartDepth.GetValueOrDefault();
            var step = DepthSampleRate.GetValueOrDefault();
            var result = samples.ToList();
            for (var i = 0; i < depths.Length && i < values.Length; i++)
            {
                var index = step > 0 ? (int)Math.Round((depths[i] - start) / step) : result.Count;
                if (index < 0)
                    continue;
                while (result.Count <= index)
                    result.Add(float.NaN);
                result[index] = values[i];
            }
            return result.ToArray();
        }
    }
}
