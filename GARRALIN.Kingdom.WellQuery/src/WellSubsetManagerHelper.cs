/*
 * Builds a non-dynamic well subset holding one enabled query on the UWI category, with one
 * StringIsEqualTo expression per distinct UWI joined by the Or operator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRALIN.Kingdom.WellQuery.Models;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess;
using Microsoft.Practices.Prism.Events;
using Callemex;
using Callemex.PreferredTDList;

namespace GARRALIN.Kingdom.WellQuery
{
	public static class WellSubsetManagerHelper
	{
		public static WellSubset CreateStaticWellSubsetWithUwis(string subsetName, IEnumerable<string> uwis,
			IProject project)
		{
			if (subsetName == null)
			{
				throw new ArgumentNullException("subsetName");
			}
			if (uwis == null)
			{
				throw new ArgumentNullException("uwis");
			}
			// Duplicates are removed with the default string comparer, so entries differing only
			// in case stay separate; for A, B, A two expressions result, and an empty list yields
			// null rather than an empty subset.
			var uniqueUwis = uwis.Distinct().ToList();
			if (!uniqueUwis.Any())
			{
				return null;
			}

			return GetSubsetByUwis(subsetName, uniqueUwis, project);
		}

		private static WellSubset GetSubsetByUwis(string subsetName, IEnumerable<string> uwis, IProject project)
		{
			// Materializing the list gives the lazy Select below a stable sequence when AddRange
			// consumes it.
			uwis = uwis.ToList();
			var newSubset = new WellSubset
			{
				Name = subsetName.Trim(),
				IsDynamic = false
			};
			var uwiQuery = new Query
			{
				Operator = Operator.Or,
				SubcategoryOperator = Operator.Or,
				IsEnabled = true
			};
			// The items source reads project.AuthorDirectory, so project must not be null here.
			var categoryFactory = new CategoryFactory(
				new KingdomItemsSource(project, new PreferredTDListFile(project.AuthorDirectory)),
				new EventAggregator()
				);
			var uwiCategory = categoryFactory.Create("UWI");
			uwiQuery.Category = uwiCategory;
			uwiQuery.QueryExpressions.AddRange(GetUwiQueryExpressions(uwiCategory, uwis));
			uwiQuery.IsNotChecked = false;
			uwiQuery.IsEnabled = true;
			newSubset.Queries = new Queries();
			newSubset.Queries.AllQueries.Add(uwiQuery);

			return newSubset;
		}

		private static IEnumerable<QueryExpression> GetUwiQueryExpressions(Category category, IEnumerable<string> uwis)
		{
			return uwis.Select(
				(uwi) => new QueryExpression(category, Operator.StringIsEqualTo, new object[] { uwi })
				);
		}
	}
}
