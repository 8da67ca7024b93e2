using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace FENVITEC.IP.FormationTesting.Analysis.Data
{
    /// <summary>
    /// A smoothing filter for the derivative plot's data: each point is replaced by the average,
    /// the median or the weighted average of itself and the Levels points on each side (fewer at
    /// the ends of the data).
    /// </summary>
    public abstract class FilterMethod
    {
        private int _levels = 1;
        private double[] _weights = new double[0];

        /// <summary>The name the filter dialog offers it under; its first letter identifies it.</summary>
        public abstract string Name { get; }

        public int Levels
        {
            get { return _levels; }
            set { _levels = Math.Max(1, value); }
        }

        /// <summary>The weights of the 2 * Levels + 1 points of the window (used by the weighted filter).</summary>
        public double[] Weights
        {
            get { return _weights; }
            set { _weights = value ?? new double[0]; }
        }

        /// <summary>The filtered value of the window, whose centre point is at offset centre.</summary>
        protected abstract double Filter(IList<double> window, int centre);

        internal void Apply(IList<double> values)
        {
            double[] original = values.ToArray();
            for (int i = 0; i < original.Length; i++)
            {
                int first = Math.Max(0, i - Levels);
                int last = Math.Min(original.Length - 1, i + Levels);
                var window = new List<double>();
                for (int j = first; j <= last; j++)
                    window.Add(original[j]);
                values[i] = Filter(window, i - first);
            }
        }
    }

    public class AverageFilter : FilterMethod
    {
        public override string Name
        {
            get { return "Average"; }
        }

        protected override double Filter(IList<double> window, int centre)
        {
            return window.Average();
        }
    }

    public class MedianFilter : FilterMethod
    {
        public override string Name
        {
            get { return "Median"; }
        }

        protected override double Filter(IList<double> window, int centre)
        {
            var sorted = window.OrderBy(v => v).ToList();
            int middle = sorted.Count / 2;
            return sorted.Count % 2 == 1 ? sorted[middle] : (sorted[middle - 1] + sorted[middle]) / 2;
        }
    }

    /// <summary>Weights are applied by the points' offsets from the centre; at the ends of the data the weights that fall off are left out.</summary>
    public class WeightedFilter : FilterMethod
    {
        public override string Name
        {
            get { return "Weighted"; }
        }

        protected override double Filter(IList<double> window, int centre)
        {
            double sum = 0, weights = 0;
            for (int k = 0; k < window.Count; k++)
            {
                int w = Levels + k - centre;
                if (w < 0 || w >= Weights.Length)
                    continue;
                sum += Weights[w] * window[k];
                weights += Weights[w];
            }
            return weights != 0 ? sum / weights : window[centre];
        }
    }

    /// <summary>The filter chosen for a series of the derivative plot, as saved with the drawdown's chart settings.</summary>
    public class FilterData
    {
        public FilterMethod FilterMethod { get; set; }

        /// <summary>The filter whose name starts with that letter ('A', 'M' or 'W', any case).</summary>
        public FilterMethod GetFilterFromChar(char c)
        {
            switch (char.ToUpperInvariant(c))
            {
                case 'A':
                    return new AverageFilter();
                case 'M':
                    return new MedianFilter();
                case 'W':
                    return new WeightedFilter();
                default:
                    throw new ArgumentException("No filter is named by '" + c + "'.", "c");
            }
        }

        /// <summary>Filters the values in place; without a filter they are left as they are.</summary>
        public void ApplyFilter(IList<double> values)
        {
            if (FilterMethod != null)
                FilterMethod.Apply(values);
        }

        /// <summary>Writes one line, "Name;Levels;weight weight ...", leaving the stream open.</summary>
        public void Save(Stream stream)
        {
            using (var writer = new StreamWriter(stream, Encoding.Default, 1024, true))
            {
                writer.Write(string.Format(CultureInfo.InvariantCulture, "{0};{1};{2}", FilterMethod.Name, FilterMethod.Levels,
                    string.Join(" ", FilterMethod.Weights.Select(w => w.ToString("R", CultureInfo.InvariantCulture)))));
            }
        }

        /// <summary>Reads what Save wrote; trailing NUL characters (of a whole stream buffer) are ignored.</summary>
        public void Load(Stream stream)
        {
            string text;
            using (var reader = new StreamReader(stream, Encoding.Default, false, 1024, true))
                text = reader.ReadToEnd().TrimEnd('\0', '\r', '\n');
            string[] parts = text.Split(';');
            if (parts.Length < 2 || parts[0].Length == 0)
                throw new InvalidDataException("The filter data is not in the form Name;Levels;Weights.");
            FilterMethod = GetFilterFromChar(parts[0][0]);
            FilterMethod.Levels = int.Parse(parts[1], CultureInfo.InvariantCulture);
            FilterMethod.Weights = parts.Length > 2
                ? parts[2].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(w => double.Parse(w, CultureInfo.InvariantCulture)).ToArray()
                : new double[0];
        }
    }
}
