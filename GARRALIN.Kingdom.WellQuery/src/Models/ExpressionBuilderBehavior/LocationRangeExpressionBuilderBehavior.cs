/*
 * Turns a location-range query into filter expression strings over boreholes and wells, as either
 * decimal-degree latitude/longitude bounds, projected surface-coordinate bounds, or bottom-hole
 * location bounds. BuildExpressionString first normalises the incoming values to four numbers
 * (fromX, fromY, toX, toY), either from a named survey's extent or from sixteen
 * degree/minute/second entries. It then sends them to the surface builder or the bottom-hole
 * builder depending on the operator. Both builders share GetRange, which parses and orders the
 * bounds. The bottom-hole path reads active deviations from the project and matches them in code,
 * then emits borehole-id expressions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Callemex;
using Callemex.Entities;
using Callemex.Geometry;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
	public class LocationRangeExpressionBuilderBehavior : IExpresssionBuilderBehavior
	{
		#region BuildExpressionString
		public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
		{
			// A survey name in values[0] is replaced by the bounding box of that survey's extent
			// points, so later steps only ever see four numeric bounds.
			if (category.Name.Equals("Survey Location"))
			{
				var extents = category.ItemsSource.GetSurveyExtent(values[0].ToString()).ToList();
				// Exactly four extent points are required; any other count yields a single "false"
				// expression so that no well matches.
				if (extents.Count != 4)
				{
					return new List<string> { "false" };
				}
				values = new object[] 
				{
					extents.Min(p=>p.X),
					extents.Min(p=>p.Y),
					extents.Max(p=>p.X),
					extents.Max(p=>p.Y)
				};
			}
			// More than four entries means degree/minute/second input. It is reduced to four
			// decimal-degree bounds before any operator branch runs, so the check inside the
			// lat/long branch then finds only four entries.
			if (values.Length > 4)
			{
				values = ConvertDmsToDd(values);
			}
			if (@operator.Equals(Operator.SurfaceLocationIsInRangeLatLong))
			{
				if (values.Length > 4)
				{
					values = ConvertDmsToDd(values);
				}
				return new List<string>{BuildSurfaceLocationExpressionString(values,
						"b.Well.Longitude", "b.Well.Latitude")};
			}
            if (@operator.Equals(Operator.BottomLocationIsInRange))
            {
                return BuildBottomLocationExpressionString(category, @operator, values);
            }
            return new List<string> { BuildSurfaceLocationExpressionString(values,
	            "b.Well.SurfaceLocX", "b.Well.SurfaceLocY") };
		}

        /// <summary>
        /// Builds an exclusive, null-guarded box test. For example, values 10, 20, 5, 30 become
        /// fromX 5 and toX 10 after GetRange, giving "X!= null &amp;&amp; X&gt;5 &amp;&amp;
        /// X&lt;10&amp;&amp;Y!= null &amp;&amp; Y&gt;20 &amp;&amp; Y&lt;30". InvariantCulture keeps
        /// the decimal point as '.' in the output.
        /// </summary>
        private string BuildSurfaceLocationExpressionString(object[] values, string operand1, string operand2)
        {
            double fromX, fromY, toX, toY;
            GetRange(values, out fromX, out fromY, out toX, out toY);    
                
            var expXString = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                 "{0}!= null && {0}>{1} && {0}<{2}",
                 operand1, fromX, toX);

            var expYString = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "{0}!= null && {0}>{1} && {0}<{2}",
                operand2, fromY, toY);
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}&&{1}",
                expXString, expYString);
        }

		/// <summary>
		/// Reads the first four entries as fromX, fromY, toX, toY. An entry that does not parse
		/// becomes 0. Each pair is swapped if reversed, so from is never greater than to.
		/// </summary>
		private void GetRange(object[] values, out double fromX, out double fromY, 
			out double toX, out double toY)
		{
			double.TryParse(values[0].ToString(), out fromX);
			double.TryParse(values[1].ToString(), out fromY);
			double.TryParse(values[2].ToString(), out toX);
			double.TryParse(values[3].ToString(), out toY);
			if (fromX > toX)
			{
				ExpressionHelper.Swap(ref fromX, ref toX);
			}
			if (fromY > toY)
			{
				ExpressionHelper.Swap(ref fromY, ref toY);
			}
		}

        /// <summary>
        /// Returns several strings. First come the id expressions for deviated boreholes whose
        /// bottom point lies strictly inside the box. Last comes a clause for boreholes with no
        /// active deviation, tested on their well's surface location.
        /// </summary>
        private IEnumerable<string> BuildBottomLocationExpressionString(Category.Category category, Operator @operator, object[] values) 
        {
            double fromX, fromY, toX, toY;
            GetRange(values, out fromX, out fromY, out toX, out toY);
            var expListString = new List<string>();
            // The kingdom handle is disposed when the block ends, so all deviation reading must
            // finish inside it.
            using (var kingdom = category.ItemsSource.GetProject().GetKingdom())
            {
                var activeDeviations =
                    kingdom.Get(new ActiveDeviation(), a => new
                    {
                        DeviationSurvey = a.DeviationSurvey,
                        SurfaceLocX = a.Borehole.Well.SurfaceLocX,
                        SurfaceLocY = a.Borehole.Well.SurfaceLocY
                    }, a => a.DeviationSurvey.Id != ObjectExtensions.NullInt);
                var boreHoleIds = new List<int>();
                foreach (var deviation in activeDeviations)
                {
                    Point2D point;
                    // The last survey point is taken as the bottom-hole location. A deviation
                    // without survey points falls back to the well surface location, and is
                    // skipped if either surface coordinate is null.
                    if (deviation.DeviationSurvey.IsNotNull() && deviation.DeviationSurvey.SurveyPoints.Any())
                    {
                        point = deviation.DeviationSurvey.SurveyPoints.Last().Location;
                    }
                    else if (deviation.SurfaceLocX.IsNull() || deviation.SurfaceLocY.IsNull())
                    {
                        continue;
                    }
                    else
                    {
                        point = new Point2D((double)deviation.SurfaceLocX, (double)deviation.SurfaceLocY);
                    }
                    if (point.X > fromX && point.X < toX && point.Y > fromY && point.Y < toY)
                    {
                        // Only deviations that carry a survey contribute an id, because the id
                        // comes from the survey's BoreholeId.
                        if (deviation.DeviationSurvey.IsNotNull())
                            boreHoleIds.Add(deviation.DeviationSurvey.BoreholeId);
                    }
                }
                expListString.AddRange(ExpressionHelper.BuildExpressionByIds("b.Id", boreHoleIds));
            }
            var expWoActiveDeviationsString = string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0}&&{1})",
                  "!b.ActiveDeviations.Any()", BuildSurfaceLocationExpressionString(values, "b.Well.SurfaceLocX", "b.Well.SurfaceLocY"));
            expListString.Add(expWoActiveDeviationsString);
            return expListString;
        }

		/// <summary>
		/// Expects at least sixteen entries, read as four groups of degrees, minutes, seconds and
		/// hemisphere letter. Each group becomes degrees + (minutes + seconds/60)/60, so 30, 15,
		/// 36, "E" gives 30.26. Null entries are overwritten with 0 in the passed array itself, so
		/// a null letter reads as "0" and gives a negative sign.
		/// </summary>
		private object[] ConvertDmsToDd(params object[] values)
		{
			for (var i = 0; i < values.Length; i++)
			{
				if (values[i] == null)
				{
					values[i] = 0;
				}
			}
			var newFromLat = ((Convert.ToDouble(values[0]) + 
							   (Convert.ToDouble(values[1]) + Convert.ToDouble(values[2]) / 60) / 60)
							  * ((values[3].ToString() == "E") ? 1 : -1));
			var newFromLon = ((Convert.ToDouble(values[4]) +
							   (Convert.ToDouble(values[5]) + Convert.ToDouble(values[6]) / 60) / 60)
							  * ((values[7].ToString() == "N") ? 1 : -1));
			var newToLat = ((Convert.ToDouble(values[8]) +
							   (Convert.ToDouble(values[9]) + Convert.ToDouble(values[10]) / 60) / 60)
							  * ((values[11].ToString() == "E") ? 1 : -1));
			var newTolon = ((Convert.ToDouble(values[12]) +
							   (Convert.ToDouble(values[13]) + Convert.ToDouble(values[14]) / 60) / 60)
							  * ((values[15].ToString() == "N") ? 1 : -1));
			return new object[] { newFromLat, newFromLon, newToLat, newTolon };
		}
		#endregion

		#region BuildExpressionStringForAll
		public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
		{
			throw new NotSupportedException("Use BuildExpresssionStringForAnd to build strings for one category.");
		}
		#endregion

		#region BuildTwoCategoryExpressionString
		public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category,
			IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
		{
			throw new NotSupportedException("Use BuildExpresssionStringForAnd to build strings for one category.");
		}
		#endregion
	}
}
