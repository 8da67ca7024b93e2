/*
 * Persists and reads well subsets through the project's kingdom, translating between the
 * WellSubset model and the Callemex WellSubset entity. Every method opens its own kingdom from
 * Project.GetKingdom() and disposes it when done. Changes are staged with AddObject or
 * DeleteObject and committed with SaveChanges. Reads go through MapFromKingdomWellSubsets, which
 * deserializes each stored query XML and drops records that fail to map. Writes go through
 * MapToKingdomWellSubset, or through bare entities that carry only an id and the fields to change.
 * Project author ids decide which subsets come back for the current author and for the public
 * author.
 */
namespace GARRALIN.Kingdom.WellQuery
{
	using Serialization;
	using Kingdom.WellQuery;
	using Callemex;
	using Callemex.Entities;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using Entities = Callemex.Entities;

	public class KingdomSubsetDataStore : ISubsetDataStore
	{
		private IProject Project { get; set; }

		public KingdomSubsetDataStore(IProject project)
		{
			this.Project = project;
		}

		public void Save(WellSubset wellSubset)
		{
			using (var kingdom = this.Project.GetKingdom())
			{
				// The mapped entity uses CRUDOption.Create and does not copy wellSubset.Id, so
				// each call stores a new record stamped with CurrentVersion.
				var wellSubsetToUpdate = MapToKingdomWellSubset(wellSubset);
				kingdom.AddObject(wellSubsetToUpdate);
				kingdom.SaveChanges();
			}
		}

		public void Delete(int wellSubsetId)
		{
			using (var kingdom = this.Project.GetKingdom())
			{
				// A stub entity carrying only the id is enough to mark the record for deletion, so
				// nothing is read first.
				var kingdomSubset = new Entities.WellSubset();
				kingdomSubset.SetId(wellSubsetId);
				kingdom.DeleteObject(kingdomSubset);
				kingdom.SaveChanges();
			}
		}

		public WellSubset Rename(int wellSubsetId, string newName)
		{
			using (var kingdom = this.Project.GetKingdom())
			{
				var savedSubset = kingdom.Get<Entities.WellSubset>(x => x.Id == wellSubsetId).FirstOrDefault();
				if (savedSubset != null)
				{
					savedSubset.Name = newName;
					// Re-adding the fetched entity stages the changed name, and SaveChanges
					// commits it.
					kingdom.AddObject(savedSubset);
					kingdom.SaveChanges();
					// Mapping runs before the kingdom is disposed, and the result is null if the
					// stored query fails to deserialize.
					return this.MapFromKingdomWellSubsets(new[] { savedSubset }).FirstOrDefault();
				}

				// When no subset has that id, nothing is saved and null is returned.
				return null;
			}
		}

		public WellSubset Load(string subsetName, int authorId)
		{
			using (IKingdom kingdom = this.Project.GetKingdom())
			{
				// The name match ignores case and is limited to one author, and the first match
				// wins when several exist.
				return MapFromKingdomWellSubsets(
					kingdom.Get<Entities.WellSubset>(x => x.Name.Equals(subsetName, StringComparison.OrdinalIgnoreCase) && x.OwningAuthorId == authorId).ToList()).FirstOrDefault();
			}
		}

		public IEnumerable<WellSubset> Load()
		{
			return this.GetWellSubsetsByAuthorId(this.Project.CurrentAuthor.Id);
		}

		/// <summary>
		/// The value is recomputed on each read, so every enumeration queries the kingdom again.
		/// </summary>
		public IEnumerable<WellSubset> WellSubsetsLite
		{
			get
			{
				return this.GetWellSubsetsLite();
			}
		}

		/// <summary>
		/// This is an iterator, so the kingdom opens only when enumeration starts and is disposed
		/// when it ends or the enumerator is disposed.
		/// </summary>
		private IEnumerable<WellSubset> GetWellSubsetsLite()
		{
			using (IKingdom kingdom = this.Project.GetKingdom())
			{
                // Only five columns are projected, for the current and public authors, so Queries,
                // BoreholeIds, Version and dates stay unset on these models.
                var subsets = kingdom.Get(new Entities.WellSubset(), x => new { x.Id, x.VisibilityMask, x.Name, x.IsDynamicInternal, x.OwningAuthorId }, x => x.OwningAuthorId == this.Project.CurrentAuthor.Id || x.OwningAuthorId == this.Project.PublicAuthorId, AuthorType.CurrentAndPublic).ToList();

                foreach (var subset in subsets)
                {
                    var wellSubset = new WellSubset();
                    wellSubset.Id = subset.Id;
                    wellSubset.Name = subset.Name;
                    wellSubset.OwningAuthorId = subset.OwningAuthorId;
                    // Only a value equal to Y, ignoring case, counts as dynamic; null or blank
                    // gives false.
                    wellSubset.IsDynamic = !string.IsNullOrWhiteSpace(subset.IsDynamicInternal) && subset.IsDynamicInternal.Equals("Y", StringComparison.OrdinalIgnoreCase);
                    // A null mask makes .Value throw, which ends the enumeration.
                    wellSubset.VisibilityMask = subset.VisibilityMask.Value;
                    wellSubset.IsPublic = subset.OwningAuthorId == Project.PublicAuthorId;
                    yield return wellSubset;
                }
            }
        }

		public IEnumerable<WellSubset> LoadPublicSubsets()
		{
			return this.GetWellSubsetsByAuthorId(this.Project.PublicAuthorId);
		}

		private IEnumerable<WellSubset> GetWellSubsetsByAuthorId(int authorId)
		{
			using (var kingdom = this.Project.GetKingdom())
			{
				// Ids are fetched first and split by Slice(100), and each resulting group then
				// loads full entities through one Contains filter.
				var ids = kingdom.Get<Entities.WellSubset, int>(new Entities.WellSubset(), x => x.Id, x => x.OwningAuthorId == authorId).ToList().Slice(100);
				var results = new List<WellSubset>();
				foreach (var id in ids)
				{
					// AddRange forces the lazy mapper to run now, while the kingdom is still open.
					results.AddRange(this.MapFromKingdomWellSubsets(
						kingdom.Get<Entities.WellSubset>(x => id.Contains(x.Id))));
				}

				return results;
			}
		}

		public IEnumerable<WellSubset> Get(int subsetAuthorId)
		{
			using (var kingdom = this.Project.GetKingdom())
			{
				// This is the same grouped lookup as GetWellSubsetsByAuthorId, for any author id
				// the caller gives.
				var ids = kingdom.Get<Entities.WellSubset, int>(new Entities.WellSubset(), x => x.Id, x => x.OwningAuthorId == subsetAuthorId).ToList().Slice(100);
				var results = new List<WellSubset>();
				foreach (var id in ids)
				{
					results.AddRange(this.MapFromKingdomWellSubsets(
						kingdom.Get<Entities.WellSubset>(x => id.Contains(x.Id))));
				}

				return results;
			}
		}

		public WellSubset GetSubset(int wellSubsetId)
		{
			using (var kingdom = this.Project.GetKingdom())
			{
				var subset = kingdom.Get<Entities.WellSubset>(x => x.Id == wellSubsetId);
				// The result is null when no subset has this id or its query cannot be
				// deserialized.
				return this.MapFromKingdomWellSubsets(subset).FirstOrDefault();
			}
		}

		public void SetSubsetVisibility(int wellSubsetId, int visibilityMask)
		{
			// An Update entity with only the id and mask set changes the mask without loading the
			// record.
			var subset = new Entities.WellSubset(CRUDOption.Update)
			{
				VisibilityMask = visibilityMask
			};
			subset.SetId(wellSubsetId);
			using (var kingdom = this.Project.GetKingdom())
			{
                kingdom.AddObject(subset);
				kingdom.SaveChanges();
			}
		}

		public void SetSubsetsVisibility(IDictionary<int, int> subsetIdsAndVisibilities)
		{
			using (var kingdom = this.Project.GetKingdom())
			{
				// All updates are staged and committed by one SaveChanges, so an empty dictionary
				// commits nothing.
				foreach (var keyValuePair in subsetIdsAndVisibilities)
				{
					var subset = new Entities.WellSubset(CRUDOption.Update)
					{
						VisibilityMask = keyValuePair.Value
					};
					subset.SetId(keyValuePair.Key);
                    kingdom.AddObject(subset);
				}

                kingdom.SaveChanges();
			}
		}

		public IDictionary<int, int> GetAllSubsetsIdAndVisibility()
		{
			var results = new Dictionary<int, int>();
			using (var kingdom = this.Project.GetKingdom())
			{
				// The x => true filter takes every subset regardless of author.
				var ids = kingdom
					.Get(new Entities.WellSubset(), x => new { x.Id, x.VisibilityMask }, x => true)
					.ToList();

				foreach (var item in ids)
				{
					// Indexer assignment lets a repeated id overwrite instead of throwing, and a
					// null mask makes .Value throw.
					results[item.Id] = item.VisibilityMask.Value;
				}
			}

			return results;
		}

        /// <summary>
        /// Mapping is lazy and nothing runs until enumeration, so callers must enumerate before the
        /// kingdom they read from is disposed.
        /// </summary>
        private IEnumerable<WellSubset> MapFromKingdomWellSubsets(IEnumerable<Entities.WellSubset> wellSubsets)
        {
            foreach (var kingdomWellSubset in wellSubsets)
            {
                WellSubset subset;
                // C# forbids yield return inside a try that has a catch, so the model is built
                // here and yielded after the block.
                try
                {
                    subset = new WellSubset()
                    {
                        Id = kingdomWellSubset.Id,
                        Name = kingdomWellSubset.Name,
                        OwningAuthorId = kingdomWellSubset.OwningAuthorId,
                        IsPublic = kingdomWellSubset.OwningAuthorId == Project.PublicAuthorId,
                        IsDynamic = kingdomWellSubset.IsDynamic,
                        Version = kingdomWellSubset.Version,
                        CreationDate = kingdomWellSubset.CreateDate,
                        LastModifiedDate = kingdomWellSubset.LastModifyDate,
                        Queries = new XmlSerializer<Models.Queries>().Deserialize(kingdomWellSubset.Query),
                        QueryVisibleWellsOnly = kingdomWellSubset.QueryVisibleWellsOnly,
                        BoreholeIds = kingdomWellSubset.BoreholeIds
                    };

                    // When the stored mask is null, the model keeps its constructor default.
                    if (kingdomWellSubset.VisibilityMask.HasValue)
                    {
                        subset.VisibilityMask = kingdomWellSubset.VisibilityMask.Value;
                    }
                }
                catch (Exception)
                {
                    // Any failure, such as malformed query XML, drops that record silently, so the
                    // output can be shorter than the input.
                    continue;
                }

                yield return subset;
            }
        }

		private static Entities.WellSubset MapToKingdomWellSubset(WellSubset wellSubset)
		{
			// Version is always CurrentVersion and a null BoreholeIds becomes an empty sequence,
			// while Id and the dates are not copied.
			return new Entities.WellSubset(CRUDOption.Create)
			{

				Name = wellSubset.Name,
				OwningAuthorId = wellSubset.OwningAuthorId,
				IsDynamic = wellSubset.IsDynamic,
				Version = Constants.CurrentVersion,
				VisibilityMask = wellSubset.VisibilityMask,
				Query = new XmlSerializer<Models.Queries>().Serialize(wellSubset.Queries),
				QueryVisibleWellsOnly = wellSubset.QueryVisibleWellsOnly,
				BoreholeIds = wellSubset.BoreholeIds ?? Enumerable.Empty<int>()
			};
		}
	}
}
