using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;

namespace FENVITEC.IP.FormationTesting.Setup.Filters
{
    /// <summary>A condition of a filter on the project's tests: on their wells, zones or values.</summary>
    [Serializable]
    public abstract class FilterClause
    {
    }

    /// <summary>
    /// Keeps the drawdowns whose values lie within each discriminator's range. A discriminator
    /// names a drawdown parameter (such as DrawdownPermeability) or its output curve, compared
    /// in the unit it is shown in; any other name is a curve of the test's well, read at the
    /// test's depth.
    /// </summary>
    [Serializable]
    public class DiscriminatorFilterClause : FilterClause
    {
        private List<IDiscriminator> _discriminators = new List<IDiscriminator>();

        public List<IDiscriminator> Discriminators
        {
            get { return _discriminators; }
            set { _discriminators = value; }
        }

        public IDiscriminator AddDiscriminator(string curveName, double minimum, double maximum)
        {
            var discriminator = new DrawdownDiscriminator { CurveName = curveName, Minimum = minimum, Maximum = maximum };
            _discriminators.Add(discriminator);
            return discriminator;
        }

        /// <summary>The drawdowns of the test that meet every one of the discriminators.</summary>
        public List<Drawdown> CheckTest(FormationTest test, List<IDiscriminator> discriminators)
        {
            return test.Drawdowns.Where(drawdown => discriminators.All(d => Passes(test, drawdown, d))).ToList();
        }

        private static bool Passes(FormationTest test, Drawdown drawdown, IDiscriminator discriminator)
        {
            double value = GetValue(test, drawdown, discriminator.CurveName);
            return !double.IsNaN(value) && value >= discriminator.Minimum && value <= discriminator.Maximum;
        }

        private static double GetValue(FormationTest test, Drawdown drawdown, string name)
        {
            string parameterName = test.TestRun.Project.OutputCurves.Contains(name) ? name
                : test.TestRun.Project.OutputCurves.Where(c => string.Equals(c.BaseCurveName, name, StringComparison.OrdinalIgnoreCase)).Select(c => c.ParameterName).FirstOrDefault() ?? name;
            if (drawdown.Parameters.ContainsKey(parameterName))
                return drawdown.Parameters[parameterName].DisplayValue;
            if (parameterName == "HydrostaticBefore")
                return test.HydrostaticBefore.DisplayValue;
            if (parameterName == "HydrostaticAfter")
                return test.HydrostaticAfter.DisplayValue;

            ICurve curve = test.Well == null ? null : test.Well.FindCurve(name, true);
            if (curve == null)
                return double.NaN;
            double value = curve.Value(curve.GetIndex(test.MeasuredDepth.Value));
            return value == FENVITEC.IP.Kernel.Database.Curve.NullValue ? double.NaN : value;
        }

        /// <summary>A range of values of a parameter or curve.</summary>
        [Serializable]
        private class DrawdownDiscriminator : IDiscriminator
        {
            public string CurveName { get; set; }

            public double Minimum { get; set; }

            public double Maximum { get; set; }

            public override string ToString()
            {
                return string.Format("{0} {1} - {2}", CurveName, Minimum, Maximum);
            }
        }
    }
}
