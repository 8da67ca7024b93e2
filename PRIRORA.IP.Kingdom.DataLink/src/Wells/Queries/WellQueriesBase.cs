/*
 * Base for the well query variants. Borehole lookups are passed through to an IBoreholeQuery,
 * while each subclass decides through GetBoreholes which boreholes are in scope. ContainsBorehole
 * tests membership against that scope. Between BeginCachedOperations and EndCachedOperations in
 * WellClose mode, it builds the ID list once and reuses it instead of reloading the scope on every
 * call.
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
	internal abstract class WellQueriesBase : IWellQueries
	{
		public IProject KingdomProject { get; private set; }

		internal IBoreholeQuery BoreholeQuery { get; private set; }

		/// <summary>
		/// UseCachedIds switches the reuse on; CachedBoreholeIds stays null until the first
		/// ContainsBorehole after that.
		/// </summary>
		protected bool UseCachedIds;
		protected List<int> CachedBoreholeIds;
		protected IItemCache<Borehole> BoreholeCache;

		internal WellQueriesBase(IProject kingdomProject, IBoreholeQuery boreholeQuery,
			IItemCache<Borehole> boreholeCache)
		{
			KingdomProject = kingdomProject;
			BoreholeQuery = boreholeQuery;
			BoreholeCache = boreholeCache;
		}

		/// <summary>
		/// The BoreholeQuery built here gets the same cache as this instance, so both read from and
		/// fill one store.
		/// </summary>
		internal WellQueriesBase(IProject kingdomProject, IItemCache<Borehole> boreholeCache) 
			: this(kingdomProject, new BoreholeQuery(kingdomProject, boreholeCache), boreholeCache)
		{
		}

		public Borehole GetBorehole(int boreholeId, WellQueryExpansionLevel expansion)
		{
			return BoreholeQuery.GetBorehole(boreholeId, expansion);
		}

		protected IReadOnlyList<Borehole> GetExpandedBoreholes(IKingdom context,
			WellQueryExpansionLevel expansion)
		{
			return BoreholeQuery.GetExpandedBoreholes(context, expansion);
		}

		protected virtual IReadOnlyList<Borehole> GetExpandedBoreholes(IKingdom context,
			WellQueryExpansionLevel expansion, Expression<Func<Borehole, bool>> predicate)
		{
			return BoreholeQuery.GetExpandedBoreholes(context, expansion, predicate);
		}

		protected virtual IReadOnlyList<Borehole> GetExpandedBoreholes(IKingdom context,
			WellQueryExpansionLevel expansion, IEnumerable<int> boreholeIds)
		{
			return BoreholeQuery.GetExpandedBoreholes(context, expansion, boreholeIds);
		}

		protected bool BoreholeExists(int boreholeId)
		{
			return BoreholeQuery.BoreholeExists(boreholeId);
		}

		public virtual bool ContainsBorehole(int boreholeId)
		{
			if (!UseCachedIds)
			{
				// Without caching, each call loads the whole scope at expansion None and scans it.
				return GetBoreholes(WellQueryExpansionLevel.None)
					.Any(borehole => borehole.Id == boreholeId);
			}

			if (CachedBoreholeIds == null)
			{
				CachedBoreholeIds = GetBoreholes(WellQueryExpansionLevel.None)
					.Select(borehole => borehole.Id)
					.ToList();
			}

			return CachedBoreholeIds != null && CachedBoreholeIds.Contains(boreholeId);
		}

		public abstract IReadOnlyList<Borehole> GetBoreholes(WellQueryExpansionLevel expansion);

		/// <summary>
		/// Only WellClose changes state here; other modes do nothing. Clearing the list makes the
		/// first check in a new session reload the IDs rather than reuse an earlier scope.
		/// </summary>
		public virtual void BeginCachedOperations(CacheMode cacheMode)
		{
			switch (cacheMode)
			{
				case CacheMode.WellClose:
					UseCachedIds = true;
					CachedBoreholeIds = null;
					break;
			}
		}

		public virtual void EndCachedOperations(CacheMode cacheMode)
		{
			switch (cacheMode)
			{
				case CacheMode.WellClose:
					// Turning caching off and dropping the list returns ContainsBorehole to a
					// fresh read on every call.
					UseCachedIds = false;
					CachedBoreholeIds = null;
					break;
			}
		}
	}
}
