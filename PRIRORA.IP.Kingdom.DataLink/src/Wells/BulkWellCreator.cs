/*
 * Creates Kingdom wells for UWIs in batches. New boreholes are held in memory and written with a
 * single SaveChanges when CacheSize is reached or when the caller flushes. Existing UWIs are read
 * from the project on first use and extended after each inline flush, so duplicates are rejected
 * without one query per well. Callers must call the public FlushWellCache at the end to write the
 * remainder, run the post-flush action and reset the UWI set, so the next CreateWell reloads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Callemex;
using Callemex.Data.Objects;
using Callemex.Entities;
using PRIRORA.IP.Kingdom.DataLink.Interfaces;

namespace PRIRORA.IP.Kingdom.DataLink.Wells
{
    internal class BulkWellCreator
    {
        private const int defaultCacheSize = 500;
        private const bool finalFlush = true;
        private const bool inlineFlush = false;

        public BulkWellCreator(Action<IEnumerable<Borehole>> postFlushAction = null, int cacheSize = defaultCacheSize)
        {
            this.postFlushAction = postFlushAction;
            CacheSize = cacheSize;
        }

        public int CacheSize { get; private set; }

        public Borehole CreateWell(IKingdomProject project, string uwi)
        {
            if (cachedUwis == null)
                PopulateCachedUwis(project);

            // Blank, over-long, already existing or already queued UWIs return null. The HashSet
            // and dictionary use the default comparer, so these checks are case-sensitive.
            if (string.IsNullOrWhiteSpace(uwi) || uwi.Length > WellCreator.MaximumUwiLength ||
                cachedUwis.Contains(uwi) || cachedBoreholes.Keys.Contains(uwi))
                return null;
            
            var borehole = WellCreator.CreateWellInternal(uwi);
            cachedBoreholes.Add(uwi, borehole);
            // With the default size of 500, the 500th queued well triggers a write, so the
            // borehole returned by that call has already been saved.
            if (cachedBoreholes.Count >= CacheSize)
                FlushWellCache(project, inlineFlush);
            return borehole;
        }

        private readonly Action<IEnumerable<Borehole>> postFlushAction;
        private readonly Dictionary<string, Borehole> cachedBoreholes = new Dictionary<string, Borehole>();
        private HashSet<string> cachedUwis;

        private void PopulateCachedUwis(IKingdomProject project)
        {
            using (var context = project.GetKingdom())
            {
                cachedUwis = new HashSet<string>(
                    context.Get<Borehole>(b => true, false)
                        .Select(b => b.Uwi));
            }
        }

        public void FlushWellCache(IKingdomProject project)
        {
            FlushWellCache(project, finalFlush);
        }

        private void FlushWellCache(IKingdomProject project, bool isFinalFlush)
        {
            if (cachedBoreholes.Any())
            {
                using (var context = project.GetKingdom())
                {
                    foreach (var cachedBorehole in cachedBoreholes.Values)
                    {
                        context.AddObject(cachedBorehole);
                    }

                    context.SaveChanges();
                }
            }

            // Forward the flushed boreholes to the post flush action
            if (postFlushAction != null)
                postFlushAction(cachedBoreholes.Values);

            if (isFinalFlush)
            {
                // Dropping the set makes the next CreateWell reload UWIs from the project, which
                // picks up wells added elsewhere.
                cachedUwis = null;
            }
            else
            {
                // Add the flushed UWIs to our cache
                cachedUwis.AddRange(cachedBoreholes.Keys);
            }

            // Values is a live view of the dictionary, so a post-flush action that keeps it must
            // copy it before this clear.
            cachedBoreholes.Clear();
        }
    }
}
