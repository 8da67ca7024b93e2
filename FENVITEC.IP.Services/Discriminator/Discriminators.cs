/*
 * A DiscriminatorSet holds CurveDiscriminator range conditions in the order they were added. It
 * tests a well at a depth against them and writes itself to and reads itself from compact XML. For
 * each condition the check looks for the curve first in an optional reference curve set, then in
 * the well. It reads that curve at the depth and fails at the first null or out-of-range reading.
 * DiscriminatorFactory builds empty sets and sends both string and XmlNode forms through the same
 * XElement round trip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Services.Interfaces.Discriminator;

namespace FENVITEC.IP.Services.Discriminator
{
    /// <summary>A condition that a curve's value lies between Minimum and Maximum, both included.</summary>
    public class CurveDiscriminator : IDiscriminator
    {
        public string CurveName { get; set; }

        /// <summary>
        /// Minimum and Maximum may come in either order; the check takes the smaller as the lower
        /// limit.
        /// </summary>
        public double Minimum { get; set; }

        public double Maximum { get; set; }
    }

    /// <summary>
    /// Conditions on curve values. A depth passes when, for every condition, the named curve of
    /// the well reads between its limits there; a condition on a curve the well lacks is not
    /// checked. Written as &lt;Discriminators&gt;&lt;Discriminator Curve= Minimum= Maximum=/&gt;.
    /// </summary>
    public class DiscriminatorSet : IDiscriminatorSet
    {
        public const string ElementName = "Discriminators";
        /// <summary>
        /// A reading within 1e-6 of this counts as null, just as NaN does.
        /// </summary>
        private const double NullValue = -999;

        private readonly List<CurveDiscriminator> discriminators = new List<CurveDiscriminator>();

        public int Count
        {
            get { return discriminators.Count; }
        }

        /// <summary>
        /// Nothing is validated and duplicates are kept. The new condition is returned so the
        /// caller can still change it.
        /// </summary>
        public IDiscriminator Add(string curveName, double minimum, double maximum)
        {
            var discriminator = new CurveDiscriminator { CurveName = curveName, Minimum = minimum, Maximum = maximum };
            discriminators.Add(discriminator);
            return discriminator;
        }

        public void Clear()
        {
            discriminators.Clear();
        }

        /// <summary>
        /// Each condition is rebuilt through Add, so changing a condition in the copy leaves the
        /// original set untouched.
        /// </summary>
        public object Clone()
        {
            var copy = new DiscriminatorSet();
            foreach (var discriminator in discriminators)
                copy.Add(discriminator.CurveName, discriminator.Minimum, discriminator.Maximum);
            return copy;
        }

        /// <summary>
        /// Uses array element 1 and no reference curve set, and null readings fail.
        /// </summary>
        public bool CheckDiscriminators(IWell well, double depth)
        {
            return CheckDiscriminators(well, depth, 1, 1, null, false);
        }

        /// <summary>
        /// A null well, an empty set and conditions whose curve is not found all pass. For example,
        /// a GR condition of 0 to 150 fails at a reading of 160, and a reading of -999 fails unless
        /// nullsPass is set.
        /// </summary>
        public bool CheckDiscriminators(IWell well, double depth, int count, int arrayIndex, ICurveSet referenceCurveSet, bool nullsPass)
        {
            if (well == null)
                return true;
            foreach (var discriminator in discriminators)
            {
                ICurve curve = FindCurve(well, discriminator.CurveName, referenceCurveSet);
                if (curve == null)
                    continue;
                double value = ValueAt(curve, depth, arrayIndex);
                if (double.IsNaN(value) || Math.Abs(value - NullValue) < 1e-6)
                {
                    if (nullsPass)
                        continue;
                    return false;
                }
                // With Minimum 100 and Maximum 20, a reading of 50 still passes, because the
                // limits are ordered here.
                if (value < Math.Min(discriminator.Minimum, discriminator.Maximum) || value > Math.Max(discriminator.Minimum, discriminator.Maximum))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// A curve in the reference set wins when its FullName matches ignoring case; otherwise the
        /// well's own lookup decides, and it may return null.
        /// </summary>
        private static ICurve FindCurve(IWell well, string name, ICurveSet referenceCurveSet)
        {
            if (referenceCurveSet != null)
            {
                ICurve inSet = referenceCurveSet.Curves.FirstOrDefault(c => string.Equals(c.FullName, name, StringComparison.OrdinalIgnoreCase));
                if (inSet != null)
                    return inSet;
            }
            return well.FindCurve(name);
        }

        /// <summary>The curve's reading at the sample nearest the depth (for an array, its arrayIndex-th value, from 1).</summary>
        private static double ValueAt(ICurve curve, double depth, int arrayIndex)
        {
            // A depth outside the curve's span gives NaN, which the check then treats as a null
            // reading; TopDepth and BottomDepth may be in either order.
            if (depth < Math.Min(curve.TopDepth, curve.BottomDepth) || depth > Math.Max(curve.TopDepth, curve.BottomDepth))
                return double.NaN;
            int index = curve.GetIndex(depth);
            if (curve.XDimension <= 1)
                return curve.Value(index, double.NaN);
            double[] values = curve.GetXValues(index, 1);
            // The 1-based arrayIndex is clamped to the values present and then made 0-based. An
            // arrayIndex of 0 gives column 0, and 9 on four values gives column 3.
            int column = Math.Max(1, Math.Min(arrayIndex, values.Length)) - 1;
            return values.Length == 0 ? double.NaN : values[column];
        }

        public IEnumerator<IDiscriminator> GetEnumerator()
        {
            return discriminators.Cast<IDiscriminator>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public string GetAsXml()
        {
            return ToXElement().ToString(SaveOptions.DisableFormatting);
        }

        internal XElement ToXElement()
        {
            // The "R" format with the invariant culture lets limits read back exactly in any
            // locale. A null curve name is written as empty.
            return new XElement(ElementName, discriminators.Select(d => new XElement("Discriminator",
                new XAttribute("Curve", d.CurveName ?? ""),
                new XAttribute("Minimum", d.Minimum.ToString("R", CultureInfo.InvariantCulture)),
                new XAttribute("Maximum", d.Maximum.ToString("R", CultureInfo.InvariantCulture)))));
        }

        internal static DiscriminatorSet FromXElement(XElement element)
        {
            var set = new DiscriminatorSet();
            if (element == null)
                return set;
            // Only child elements named Discriminator are read. A missing limit reads as 0, a
            // missing Curve gives a null name, and non-numeric text makes double.Parse throw.
            foreach (var item in element.Elements("Discriminator"))
                set.Add((string)item.Attribute("Curve"),
                    double.Parse((string)item.Attribute("Minimum") ?? "0", CultureInfo.InvariantCulture),
                    double.Parse((string)item.Attribute("Maximum") ?? "0", CultureInfo.InvariantCulture));
            return set;
        }
    }

    /// <summary>Makes discriminator sets, empty or read back from their XML.</summary>
    public class DiscriminatorFactory : IDiscriminatorFactory
    {
        public IDiscriminatorSet CreateDiscriminatorSet()
        {
            return new DiscriminatorSet();
        }

        /// <summary>An empty set for empty text.</summary>
        public IDiscriminatorSet ParseDiscriminatorSetFromXML(string xml)
        {
            // Text that is not well-formed XML makes XElement.Parse throw.
            return string.IsNullOrWhiteSpace(xml) ? new DiscriminatorSet() : DiscriminatorSet.FromXElement(XElement.Parse(xml));
        }

        public XmlNode SerializeDiscriminatorSetToXmlNode(IDiscriminatorSet discriminatorSet)
        {
            var document = new XmlDocument();
            // A null set is written as an empty Discriminators element, and the XmlNode comes from
            // reparsing the string in a new XmlDocument.
            document.LoadXml((discriminatorSet ?? new DiscriminatorSet()).GetAsXml());
            return document.DocumentElement;
        }

        public IDiscriminatorSet DeserializeDiscriminatorSetFromXmlNode(XmlNode node)
        {
            // Reads back through OuterXml, so it accepts whatever
            // SerializeDiscriminatorSetToXmlNode produced.
            return node == null ? new DiscriminatorSet() : ParseDiscriminatorSetFromXML(node.OuterXml);
        }

        public IRegressionDiscriminatorSets CreateRegressionDiscriminatorSets()
        {
            return new RegressionDiscriminatorSets();
        }
    }

    /// <summary>The discriminator sets of a plot, in the order they were added.</summary>
    public class DiscriminatorSets : List<IDiscriminatorSet>, IDiscriminatorSets
    {
    }

    /// <summary>The regression discriminator sets of a plot, in the order they were added.</summary>
    public class RegressionDiscriminatorSets : DiscriminatorSets, IRegressionDiscriminatorSets
    {
    }
}
