/*
 * Loads boreholes from a Kingdom context and stores them in a shared item cache, keyed by ID and
 * expansion level. Single lookups check the cache first. On a miss, they open a Kingdom from the
 * project just for that call. The list methods run on a context that the caller supplies. Each
 * database read writes its results back to the cache, stamped with the current UTC time, so later
 * calls at the same expansion level can be answered without a query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using PRIRORA.IP.Kingdom.DataLink.Caching;
using Callemex;
using Callemex.Entities;

namespace PRIRORA.IP.Kingdom.DataLink.Wells.Queries
{
	// ReSharper disable once ClassNeverInstantiated.Global
	public class BoreholeQuery : IBoreholeQuery
	{
		private readonly IProject _kingdomProject;
		private readonly IItemCache<Borehole> _boreholeCache;

		public BoreholeQuery(
			IProject project,
			IItemCache<Borehole> boreholeCache)
		{
			_kingdomProject = project;
			_boreholeCache = boreholeCache;
		}

		public bool BoreholeExists(int boreholeId)
		{
			// Existence is decided by the plain Get returning non-null, so no related data is
			// loaded and the cache is not consulted.
			return GetUnexpandedBorehole(boreholeId) != null;
		}

		/// <summary>
		/// Reads straight from the project and skips the cache, so the result reflects the database
		/// even when a cached copy exists; the Kingdom is disposed before returning.
		/// </summary>
		public Borehole GetUnexpandedBorehole(int boreholeId)
		{
			using (var kingdom = _kingdomProject.GetKingdom())
			{
				return kingdom.Get<Borehole>(boreholeId);
			}
		}

		public Borehole GetBorehole(int boreholeId, WellQueryExpansionLevel expansion)
		{
			// The cache is asked for this exact expansion level at the current time, and null is
			// treated as a miss.
			var borehole = _boreholeCache.GetItem(boreholeId, expansion, DateTime.UtcNow);

			if (borehole == null)
			{
				using (var kingdom = _kingdomProject.GetKingdom())
				{
					// On a miss, the predicate query both fetches and caches the borehole, so the
					// next call for the same ID and level can be served from the cache; null is
					// returned if no borehole has that ID.
					borehole = GetExpandedBoreholes(kingdom, expansion, b => b.Id == boreholeId)
						.FirstOrDefault();
				}
			}

			return borehole;
		}

		public IReadOnlyList<Borehole> GetExpandedBoreholes(
			IKingdom context, WellQueryExpansionLevel expansion)
		{
			// An always-true predicate means every borehole in the context is read and then
			// cached.
			return GetExpandedBoreholes(context, expansion, b => true);
		}

		public IReadOnlyList<Borehole> GetExpandedBoreholes(
			IKingdom context, WellQueryExpansionLevel expansion, Expression<Func<Borehole, bool>> predicate)
		{
			List<Borehole> boreholesList;

			// ForGetSummaryInfo carries only the Well. ForGetWellInfo adds remarks, the producing
			// field and its geopolitical name, the well's country, state, county and township
			// range, and the operator. Any other level, including None, reads bare boreholes.
			switch (expansion)
			{
				case WellQueryExpansionLevel.ForGetSummaryInfo:
					// The projection lists related entities beside each borehole, but only Entity
					// is kept from each result.
					boreholesList = context
						.Get(
							new Borehole(),
							b => new ExpandedCallemexEntity<Borehole>
							{
								Entity = b,
								Expanded = new object[] { b.Well }
							},
							predicate)
						.Select(ex => ex.Entity)
						.ToList();
					break;
				case WellQueryExpansionLevel.ForGetWellInfo:
					boreholesList = context
						.Get(
							new Borehole(),
							b => new ExpandedCallemexEntity<Borehole>
							{
								Entity = b,
								Expanded = new object[]
								{
									b.Well,
									b.BoreholeRemarks,
									b.ProducingField,
									b.ProducingField.GeopoliticalName,
									b.Well.Country,
									b.Well.State,
									b.Well.County,
									b.Well.WellTownshipRange,
									b.Operator
								}
							},
							predicate)
						.Select(ex => ex.Entity)
						.ToList();
					break;
				default:
					boreholesList = context
						.Get(
							new Borehole(), b => b,
							predicate)
						.ToList();
					break;
			}

			// CacheItems is called whatever the count, and it is stamped with the time taken after
			// the read finished.
			_boreholeCache.CacheItems(items: boreholesList,
				getItemId: borehole => borehole.Id,
				expansion: expansion,
				utcReadTime: DateTime.UtcNow);

			return boreholesList;
		}

		public IReadOnlyList<Borehole> GetExpandedBoreholes(
			IKingdom context, WellQueryExpansionLevel expansion, IEnumerable<int> boreholeIds)
		{
			List<Borehole> returnedBoreholesList = new List<Borehole>();
			// The HashSet drops duplicate IDs, so [5, 5, 7] yields at most one borehole 5. From
			// here on, the set shrinks to hold only the IDs the cache could not supply.
			var uncachedBoreholeIds = new HashSet<int>(boreholeIds);

			returnedBoreholesList.AddRange(
				_boreholeCache.GetItems(
					uncachedBoreholeIds,
					expansion,
					DateTime.UtcNow));

			// Example: with IDs {1, 2, 3} and only 2 cached, {1, 3} is left to query.
			returnedBoreholesList.ForEach(
				bh => uncachedBoreholeIds.Remove(bh.Id));

			// A full cache hit returns without touching the context.
			if (!uncachedBoreholeIds.Any())
			{
				return returnedBoreholesList;
			}

			List<Borehole> boreholesList;

			// These are the same expansion choices as the predicate overload, but the query is
			// limited to the uncached IDs.
			switch (expansion)
			{
				case WellQueryExpansionLevel.ForGetSummaryInfo:
					boreholesList = context
						.Get(
							new Borehole(),
							uncachedBoreholeIds,
							b => new ExpandedCallemexEntity<Borehole>
							{
								Entity = b,
								Expanded = new object[] { b.Well }
							}, false)
						.Select(ex => ex.Entity)
						.ToList();
					break;
				case WellQueryExpansionLevel.ForGetWellInfo:
					boreholesList = context
						.Get(
							new Borehole(),
							uncachedBoreholeIds,
							b => new ExpandedCallemexEntity<Borehole>
							{
								Entity = b,
								Expanded = new object[]
								{
									b.Well,
									b.BoreholeRemarks,
									b.ProducingField,
									b.ProducingField.GeopoliticalName,
									b.Well.Country,
									b.Well.State,
									b.Well.County,
									b.Well.WellTownshipRange,
									b.Operator
								}
							}, false)
						.Select(ex => ex.Entity)
						.ToList();
					break;
				default:
					boreholesList = context
						.Get(
							new Borehole(),
							uncachedBoreholeIds,
							b => b, false)
						.ToList();
					break;
			}

			_boreholeCache.CacheItems(items: boreholesList,
				getItemId: borehole => borehole.Id,
				expansion: expansion,
				utcReadTime: DateTime.UtcNow);

			// The result lists freshly read boreholes first and cached ones after, so it does not
			// follow the input order; IDs found in neither place are simply absent.
			if (returnedBoreholesList.Any())
			{
				boreholesList.AddRange(returnedBoreholesList);
			}

			return boreholesList;
		}
	}
}
