/*
 * Exposes the borehole's six location-related child collections as tracked entity collections,
 * builds placeholder boreholes marked as deleted from bare ids, and flattens the borehole's
 * related entities into one list. Each collection getter works lazily: on first read it copies the
 * matching children of PocoInstance, converting each one with GetOrCreateEntity, caches the result
 * in a backing field, and only then attaches a fixup handler to CollectionChanged. Later reads
 * return the cached collection, so changes made through it are not copied back into a fresh
 * wrapper. AllNavigationEntities reads all six getters, so calling it forces each of these
 * collections to be built.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Callemex.Data.Objects;
using GARRALIN.Kingdom.POCO;
using Callemex.Entities.Files;
namespace Callemex.Entities{ 
	public partial class Borehole : CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo
	{
		#region Navigation Properties
	    /// <summary>
	    /// Footage records for this borehole, built on first access from
	    /// PocoInstance.BoreholeFootage and cached in _boreholeFootage. The getter never returns
	    /// null once it has run.
	    /// </summary>
	    [DataMember]
	    public TrackableCollection<BoreholeFootage> BoreholeFootage
	    {
	        get
	        {
	            // A null backing field means the collection has not been built yet. After the
	            // first read it is never rebuilt, so later changes to the POCO's own list are not
	            // picked up here.
	            if (_boreholeFootage == null)
	            {       
	                _boreholeFootage = new TrackableCollection<BoreholeFootage>();
	                // The loaded children are copied in one by one as entities. An empty POCO list
	                // gives an empty, non-null collection.
	                foreach (var item in PocoInstance.BoreholeFootage)
	                {
	                    _boreholeFootage.Add(item.GetOrCreateEntity<BoreholeFootage>());
	                }
	                // The handler is attached only after the initial items are added, so loading
	                // existing children does not run FixupBoreholeFootage. Only additions or
	                // removals made afterwards go through it. Moving this line above the loop
	                // would fire the fixup for every loaded item.
	                _boreholeFootage.CollectionChanged += FixupBoreholeFootage;
	            }
	
	            return _boreholeFootage;
	        }
	    }

	    /// <summary>
	    /// Township and range records, built lazily from PocoInstance.BoreholeTownshipRange with
	    /// the same load-then-subscribe order as BoreholeFootage.
	    /// </summary>
	    [DataMember]
	    public TrackableCollection<BoreholeTownshipRange> BoreholeTownshipRange
	    {
	        get
	        {
	            if (_boreholeTownshipRange == null)
	            {       
	                _boreholeTownshipRange = new TrackableCollection<BoreholeTownshipRange>();
	                foreach (var item in PocoInstance.BoreholeTownshipRange)
	                {
	                    _boreholeTownshipRange.Add(item.GetOrCreateEntity<BoreholeTownshipRange>());
	                }
	                _boreholeTownshipRange.CollectionChanged += FixupBoreholeTownshipRange;
	            }
	
	            return _boreholeTownshipRange;
	        }
	    }

	    /// <summary>
	    /// Landing footage records, copied from PocoInstance.BoreholeLandingFootage on first read
	    /// and watched by FixupBoreholeLandingFootage only after loading.
	    /// </summary>
	    [DataMember]
	    public TrackableCollection<BoreholeLandingFootage> BoreholeLandingFootage
	    {
	        get
	        {
	            if (_boreholeLandingFootage == null)
	            {       
	                _boreholeLandingFootage = new TrackableCollection<BoreholeLandingFootage>();
	                foreach (var item in PocoInstance.BoreholeLandingFootage)
	                {
	                    _boreholeLandingFootage.Add(item.GetOrCreateEntity<BoreholeLandingFootage>());
	                }
	                _boreholeLandingFootage.CollectionChanged += FixupBoreholeLandingFootage;
	            }
	
	            return _boreholeLandingFootage;
	        }
	    }

	    /// <summary>
	    /// Texas location records, built once from PocoInstance.BoreholeTexas. Only changes made
	    /// after the first read reach FixupBoreholeTexas.
	    /// </summary>
	    [DataMember]
	    public TrackableCollection<BoreholeTexas> BoreholeTexas
	    {
	        get
	        {
	            if (_boreholeTexas == null)
	            {       
	                _boreholeTexas = new TrackableCollection<BoreholeTexas>();
	                foreach (var item in PocoInstance.BoreholeTexas)
	                {
	                    _boreholeTexas.Add(item.GetOrCreateEntity<BoreholeTexas>());
	                }
	                _boreholeTexas.CollectionChanged += FixupBoreholeTexas;
	            }
	
	            return _boreholeTexas;
	        }
	    }

	    /// <summary>
	    /// NEandOhio location records, built once from PocoInstance.BoreholeNEandOhio with the same
	    /// caching and subscription order as the other collections.
	    /// </summary>
	    [DataMember]
	    public TrackableCollection<BoreholeNEandOhio> BoreholeNEandOhio
	    {
	        get
	        {
	            if (_boreholeNEandOhio == null)
	            {       
	                _boreholeNEandOhio = new TrackableCollection<BoreholeNEandOhio>();
	                foreach (var item in PocoInstance.BoreholeNEandOhio)
	                {
	                    _boreholeNEandOhio.Add(item.GetOrCreateEntity<BoreholeNEandOhio>());
	                }
	                _boreholeNEandOhio.CollectionChanged += FixupBoreholeNEandOhio;
	            }
	
	            return _boreholeNEandOhio;
	        }
	    }

	    /// <summary>
	    /// Offshore location records, built once from PocoInstance.BoreholeOffshore.
	    /// FixupBoreholeOffshore sees only changes made after loading.
	    /// </summary>
	    [DataMember]
	    public TrackableCollection<BoreholeOffshore> BoreholeOffshore
	    {
	        get
	        {
	            if (_boreholeOffshore == null)
	            {       
	                _boreholeOffshore = new TrackableCollection<BoreholeOffshore>();
	                foreach (var item in PocoInstance.BoreholeOffshore)
	                {
	                    _boreholeOffshore.Add(item.GetOrCreateEntity<BoreholeOffshore>());
	                }
	                _boreholeOffshore.CollectionChanged += FixupBoreholeOffshore;
	            }
	
	            return _boreholeOffshore;
	        }
	    }
		#endregion

		#region factory methods
		/// <summary>
		/// Builds one deleted placeholder per id, in input order, as base-typed CallemexEntity
		/// items so callers can mix them with other entity types. Duplicates are not merged. For
		/// example, ids [3, 3, 7] give three separate entities, two of them with Id 3.
		/// </summary>
		internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
		{
			// A null list yields an empty collection instead of an exception. An empty list also
			// ends up empty, through the loop below.
			if (ids == null)
			{
				return new Collection<CallemexEntity>();
			}
			var results = new Collection<CallemexEntity>();
			foreach (var id in ids)
			{
				results.Add(Borehole.CreateEntityAsDeleted(id));
			}
			return results;
		}	   

		/// <summary>
		/// Creates a bare Borehole that carries only its key and is flagged as deleted.
		/// </summary>
		internal static Borehole CreateEntityAsDeleted(int id)
		{
			// Only Id is set, so every other property keeps its default. The object identifies the
			// row to remove; it does not hold a loaded copy of it.
			var borehole = new Borehole{Id = id};
			// The deleted state is set after construction. The returned object is therefore
			// already in the deleted state when the caller receives it.
			borehole.MarkAsDeleted();
			return borehole;
		}

		#endregion
		#region Entity
		/// <summary>Get the EntitySet name.</summary>
		public override string EntitySetName
		{
			get { return "BoreholeSet"; }
		}

		/// <summary>
		/// Builds a new list on every read; nothing is cached. Collections are appended whole when
		/// they hold at least one item, and single references are added when they are not null. The
		/// list follows the order of the checks below, and nothing is de-duplicated, so an entity
		/// reachable through two properties appears twice. For example, the same object set as both
		/// Operator and PreviousOperator is added twice.
		/// </summary>
		public override IEnumerable<ICallemexEntity> AllNavigationEntities
		{
			get
			{
			    // A fresh list is built each time, so callers may change the returned list without
			    // touching this entity's collections.
			    var allEntities = new List<ICallemexEntity>();
                        
			    // The empty check skips collections with no items, so an empty collection adds
			    // nothing. A missing collection, which IsNullOrEmpty is used to guard against,
			    // also adds nothing.
			    if (!ActiveDeviations.IsNullOrEmpty())
			    {
			        allEntities.AddRange(ActiveDeviations);
			    }
                    
			    if (!DeviationSurveys.IsNullOrEmpty())
			    {
			        allEntities.AddRange(DeviationSurveys);
			    }
                    
			    if (!TimeDepthDatas.IsNullOrEmpty())
			    {
			        allEntities.AddRange(TimeDepthDatas);
			    }
                    
			    if (!LogDatas.IsNullOrEmpty())
			    {
			        allEntities.AddRange(LogDatas);
			    }
			    // Single-valued references are added only when present. A null reference leaves no
			    // null entry in the result.
			    if (Symbol.IsNotNull())
					{
						allEntities.Add(Symbol);
					}
			    if (ProducingField.IsNotNull())
					{
						allEntities.Add(ProducingField);
					}
			    if (Well.IsNotNull())
					{
						allEntities.Add(Well);
					}
                    
			    if (!Geophones.IsNullOrEmpty())
			    {
			        allEntities.AddRange(Geophones);
			    }
                    
			    if (!CompletionHeaders.IsNullOrEmpty())
			    {
			        allEntities.AddRange(CompletionHeaders);
			    }
                    
			    if (!CoreRecoveryOperations.IsNullOrEmpty())
			    {
			        allEntities.AddRange(CoreRecoveryOperations);
			    }
                    
			    if (!CompletionTubings.IsNullOrEmpty())
			    {
			        allEntities.AddRange(CompletionTubings);
			    }
                    
			    if (!BottomLocationEvents.IsNullOrEmpty())
			    {
			        allEntities.AddRange(BottomLocationEvents);
			    }
                    
			    if (!TubingEquipments.IsNullOrEmpty())
			    {
			        allEntities.AddRange(TubingEquipments);
			    }
                    
			    if (!CompletionPackers.IsNullOrEmpty())
			    {
			        allEntities.AddRange(CompletionPackers);
			    }
                    
			    if (!FormationTopPicks.IsNullOrEmpty())
			    {
			        allEntities.AddRange(FormationTopPicks);
			    }
                    
			    if (!DrillLogs.IsNullOrEmpty())
			    {
			        allEntities.AddRange(DrillLogs);
			    }
                    
			    if (!DrillObjectives.IsNullOrEmpty())
			    {
			        allEntities.AddRange(DrillObjectives);
			    }
                    
			    if (!DrillShows.IsNullOrEmpty())
			    {
			        allEntities.AddRange(DrillShows);
			    }
                    
			    if (!FaultCutPicks.IsNullOrEmpty())
			    {
			        allEntities.AddRange(FaultCutPicks);
			    }
			    // The four operator-style and plan references are checked separately, so any mix
			    // of them may be present.
			    if (WellPlan.IsNotNull())
					{
						allEntities.Add(WellPlan);
					}
			    if (OriginalOperator.IsNotNull())
					{
						allEntities.Add(OriginalOperator);
					}
			    if (PreviousOperator.IsNotNull())
					{
						allEntities.Add(PreviousOperator);
					}
			    if (Operator.IsNotNull())
					{
						allEntities.Add(Operator);
					}
                    
			    if (!BoreholeNoteTexts.IsNullOrEmpty())
			    {
			        allEntities.AddRange(BoreholeNoteTexts);
			    }
                    
			    if (!CompletionSqueezes.IsNullOrEmpty())
			    {
			        allEntities.AddRange(CompletionSqueezes);
			    }
			    if (ProducingFormation.IsNotNull())
					{
						allEntities.Add(ProducingFormation);
					}
                    
			    if (!RasterLogFiles.IsNullOrEmpty())
			    {
			        allEntities.AddRange(RasterLogFiles);
			    }
                    
			    if (!ZoneIntervals.IsNullOrEmpty())
			    {
			        allEntities.AddRange(ZoneIntervals);
			    }
                    
			    if (!IntervalRecords.IsNullOrEmpty())
			    {
			        allEntities.AddRange(IntervalRecords);
			    }
                    
			    if (!ProductionDispositionHistories.IsNullOrEmpty())
			    {
			        allEntities.AddRange(ProductionDispositionHistories);
			    }
			    if (LeaseName.IsNotNull())
					{
						allEntities.Add(LeaseName);
					}
                    
			    if (!ProductionVolumeHistories.IsNullOrEmpty())
			    {
			        allEntities.AddRange(ProductionVolumeHistories);
			    }
                    
			    if (!ProductionImportedCumulatives.IsNullOrEmpty())
			    {
			        allEntities.AddRange(ProductionImportedCumulatives);
			    }
                    
			    if (!ProductionCumulativeCustomizeds.IsNullOrEmpty())
			    {
			        allEntities.AddRange(ProductionCumulativeCustomizeds);
			    }
                    
			    if (!ProductionCumulativeTotals.IsNullOrEmpty())
			    {
			        allEntities.AddRange(ProductionCumulativeTotals);
			    }
                    
			    if (!PickedIntervals.IsNullOrEmpty())
			    {
			        allEntities.AddRange(PickedIntervals);
			    }
                    
			    if (!DrillLostCirculations.IsNullOrEmpty())
			    {
			        allEntities.AddRange(DrillLostCirculations);
			    }
                    
			    if (!DrillMudReports.IsNullOrEmpty())
			    {
			        allEntities.AddRange(DrillMudReports);
			    }
                    
			    if (!DrillCasings.IsNullOrEmpty())
			    {
			        allEntities.AddRange(DrillCasings);
			    }
                    
			    if (!DrillLiners.IsNullOrEmpty())
			    {
			        allEntities.AddRange(DrillLiners);
			    }
                    
			    if (!BoreholeRemarks.IsNullOrEmpty())
			    {
			        allEntities.AddRange(BoreholeRemarks);
			    }
                    
			    if (!CompositeLogIntervals.IsNullOrEmpty())
			    {
			        allEntities.AddRange(CompositeLogIntervals);
			    }
                    
			    if (!FormationTestHeaders.IsNullOrEmpty())
			    {
			        allEntities.AddRange(FormationTestHeaders);
			    }
                    
			    if (!ProductionTestHeaders.IsNullOrEmpty())
			    {
			        allEntities.AddRange(ProductionTestHeaders);
			    }
                    
			    if (!Synthetics.IsNullOrEmpty())
			    {
			        allEntities.AddRange(Synthetics);
			    }
			    if (Status.IsNotNull())
					{
						allEntities.Add(Status);
					}
			    if (FormationName.IsNotNull())
					{
						allEntities.Add(FormationName);
					}
			    // The six location collections come last. Reading them here triggers their lazy
			    // build from PocoInstance and attaches their fixup handlers, if that has not
			    // happened yet.
			    if (!BoreholeFootage.IsNullOrEmpty())
			    {
			        allEntities.AddRange(BoreholeFootage);
			    }
			    if (!BoreholeTownshipRange.IsNullOrEmpty())
			    {
			        allEntities.AddRange(BoreholeTownshipRange);
			    }
			    if (!BoreholeLandingFootage.IsNullOrEmpty())
			    {
			        allEntities.AddRange(BoreholeLandingFootage);
			    }
			    if (!BoreholeTexas.IsNullOrEmpty())
			    {
			        allEntities.AddRange(BoreholeTexas);
			    }
			    if (!BoreholeNEandOhio.IsNullOrEmpty())
			    {
			        allEntities.AddRange(BoreholeNEandOhio);
			    }
			    if (!BoreholeOffshore.IsNullOrEmpty())
			    {
			        allEntities.AddRange(BoreholeOffshore);
			    }
				// The result is typed as IEnumerable, but it is the concrete list built above. It
				// may be empty when the borehole has no related entities.
				return allEntities;
			}
		}
		#endregion
	}
}
