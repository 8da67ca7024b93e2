#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.Linq;

using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Primitives;

#endregion

namespace FENVITEC.IP.ImageAnalysis.Data
{
    /// <summary>
    /// Thrown with a message only, with no extra detail.
    /// </summary>
    public class DataException : Exception
    {
        public DataException(string message) :
            base(message) { }
    }

    /// <summary>
    /// A list of BedBase which allows for nesting.
    /// </summary>
    public class BedHierarchy : List<List<BedBase>> { }

    /// <summary>
    /// A class containing functions which require examining the relationships between beds.
    /// </summary>
    public class BedRelationships
    {
        /// <summary>
        /// Generates a list of beds which are directly contained by the specified bed.
        /// </summary>
        /// <param name="bed">The bed which contains the beds.</param>
        /// <returns>The list of beds directly contained by the specified bed.</returns>
        private static List<BedBase> bedsContainedByBed(BedBase bed)
        {
            // Ordered as listed in ContainedItemIDs, with duplicates and IDs that are not beds
            // dropped.
            List<BedBase> result = new List<BedBase>();

            // Check if it actually has any contained items.
            if(bed.ContainedItemIDs != null)
            {
                // Go through the various contained items ids and add them to the list if they are not already contained. Can check
                // for the data type immediately since containership can only exist between beds.
                foreach(Guid id in bed.ContainedItemIDs)
                {
                    // Get the data type from the pick cache.
                    PickBase pick = bed.PickSet.FindDataTypeByID(id);
                    // Unresolved IDs are skipped silently, as are resolved picks that are not
                    // beds.
                    if(pick != null)
                    {
                        // Convert to a bed so that it can be added.
                        BedBase containedBed = pick as BedBase;
                        if(containedBed != null)
                        {
                            // Only add the values, if it is not already present in the result set.
                            if(!result.Contains(containedBed))
                            {
                                result.Add(containedBed);
                            }
                        }
                    }
                }
            }
            
            return result;
        }

        /// <summary>
        /// Examines the hierarchy of containment on the current layer to see whether an further layers of containment exist.
        /// </summary>
        /// <param name="result">The current result bed hierarchy.</param>
        /// <param name="currentLevel">The current level in the containment hierarchy being examined.</param>
        private static void findEmbeddedBeds(BedHierarchy result, List<BedBase> currentLevel)
        {
            // The list of beds that are at the next level.
            List<BedBase> found = new List<BedBase>();

            // Got to go through all the beds in the current level, as each bed in the level can also contain multiple layers.
            List<BedBase> embeddedBeds;
            // Beds reached from several containers appear once in the next level, placed at the
            // first container's position.
            foreach(BedBase containerBed in currentLevel)
            {
                // Get the list of beds directly contained by the currently examined bed.
                embeddedBeds = bedsContainedByBed(containerBed);

                // Go through the beds, checking if they are already added to the found list, if so they should be skipped.
                foreach(BedBase embeddedBed in embeddedBeds)
                {
                    // Removes duplicates within this level only. A bed can still appear again in a
                    // deeper level.
                    if(!found.Contains(embeddedBed))
                    {
                        found.Add(embeddedBed);
                    }
                }
            }

            // Check if any beds where found otherwise there is no need to search deeper. A level holding the same beds as an
            // earlier level would repeat endlessly, so the search also stops there.
            if(found.Count > 0 && !result.Any(level => level.Count == found.Count && level.All(found.Contains)))
            {
                // Add the newly found layer into the hierarchy.
                result.Add(found);

                // Now go through and analysis those items, to see if more embedded beds are present.
                findEmbeddedBeds(result, found);
            }
        }

        /// <summary>
        /// Gets the bed relationships defined by the specified cache of beds.
        /// </summary>
        /// <param name="bedCache">The cache from which the bed hierarchy is required.</param>
        /// <returns>The bed hierarchy defined by the beds within the cache.</returns>
        public static BedHierarchy BedHierarchy(Dictionary<Guid, BedBase> bedCache)
        {
            // Level 0 holds beds that are not contained. Each later level holds beds directly
            // contained by the level above.
            BedHierarchy result = new BedHierarchy();

            // Go through the cache, checking if any beds are not contained by any other beds.
            List<BedBase> uncontainedBeds = new List<BedBase>();
            foreach(BedBase bed in bedCache.Values)
            {
                // IsContained decides the roots. Contained beds are reached only by following
                // ContainedItemIDs down from a root.
                if(!bed.IsContained)
                {
                    uncontainedBeds.Add(bed);
                }
            }

            // If every bed is contained, for example in a cycle, or the cache is empty, the result
            // is an empty hierarchy.
            if(uncontainedBeds.Count > 0)
            {
                // There are a set of beds which are not contained by any other beds, so add them as the first layer.
                result.Add(uncontainedBeds);

                // Go through and examine the hierarchy below these beds, should be at least one layer, due to the fact that uncontained
                // beds where added, but not required.
                findEmbeddedBeds(result, uncontainedBeds);
            }

            // Beds reachable from no root are left out of the result.
            return result;
        }
    }
}
