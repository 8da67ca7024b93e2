using GARRALIN.Kingdom.POCO;
using Callemex.Entities.Properties;
using Callemex.Data.Objects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Text;


namespace Callemex.Entities
{
	[System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
	[System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
	[System.Runtime.Serialization.KnownType(typeof(FormationTopPick))]
	[System.Runtime.Serialization.KnownType(typeof(CompletionPerf))]
	[System.Runtime.Serialization.KnownType(typeof(LogData))]
	[System.Runtime.Serialization.KnownType(typeof(TCompletionPerf))]
	[System.Runtime.Serialization.KnownType(typeof(RasterLogFile))]
	[System.Runtime.Serialization.KnownType(typeof(ProductionVolumeCumulative))]
	[System.Runtime.Serialization.KnownType(typeof(ProductionCumulativeCustomized))]
	[System.Runtime.Serialization.KnownType(typeof(ProductionCumulativeTotal))]
	[System.Runtime.Serialization.KnownType(typeof(PickedInterval))]
	[System.Runtime.Serialization.KnownType(typeof(CompositeLogInterval))]
	[System.Runtime.Serialization.KnownType(typeof(RasterLogAlias))]
	[System.Runtime.Serialization.KnownType(typeof(RasterLogNameAlias))]
	[System.Runtime.Serialization.KnownType(typeof(RasterLogAliasParam))]
	[TableGuidAttribute("{62CEC5D9-A2A9-49AB-9FC5-224BCE74C3DE}")]
	[ObjectGuidAttribute("{62CEC5D9-A2A9-49AB-9FC5-224BCE74C3DE}")]
	public class Source : CallemexEntity, IEntityWithAuditUserInfo, IName 
	{
		internal GARRALIN.Kingdom.POCO.Source PocoInstance;

		public override Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
		{
			return new SelectedKingdomQueryable<Source, GARRALIN.Kingdom.POCO.Source, TResult>(kingdomQueryable as IKingdomQueryable<Source>, originalExpression as Expression<Func<Source, TResult>>, currentAuthorId);
		}

		public override Callemex.ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
		{
			return new SelectedKingdomQueryable<Source, GARRALIN.Kingdom.POCO.Source, TEntity>(kingdomQueryable as IKingdomQueryable<Source>, null, currentAuthorId);
		}

		#region Private Constructor

		#region InitializeNewEntity

		private void InitializeNewEntity()
		{
			PocoInstance = new GARRALIN.Kingdom.POCO.Source();
			BaseInitialize(PocoInstance, Data.Objects.ObjectState.Added, CRUDOption.Create);
		}
		#endregion
		
		#endregion

		// CTORs : Keep these subset of CTORs only. Do not add any additional overloaded CTORs.
		// It can be proven very dangerous specially when they are used to populate entities from detached scenarios.
		// Instead of additional CTORs, we should use Generic CreateEntity<T>() instead.
		#region CTORs
		
		/// <summary>
		/// Note : Kingdom database must have key for this entity to persist.
		/// Key cannot be specified, new key will get generated on the server.
		/// </summary>
		public Source()
		{ 
			InitializeNewEntity();
		}
		
		internal Source(GARRALIN.Kingdom.POCO.Source poco)
		{
			PocoInstance = poco;
			BaseInitialize(poco, Data.Objects.ObjectState.Unchanged, CRUDOption.None);
		}
		
		/// <summary>
		/// Note : Kingdom database must have key for this entity to persist.
		/// Key cannot be specified, new key will get generated on the server.
		/// </summary>
		public Source(CRUDOption option)
		{ 
			InitializeNewEntity();
			EntityCRUDOption = option;
		}
		
		#endregion

		internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
		{
			get
			{
				return PocoInstance;
			}
		}

		#region String Properties
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Name
		{
			get
			{
				return GetPropertyValue<string>(PropertyName.Name, PocoInstance.Name);
			}
			set
			{ _dbCompositeKeysString = null;
				ValidateStringProperty(PropertyName.Name, this.Name, value, PocoInstance.Name, false, 255, false, newValue => { SetPocoName(newValue); }, newValue => { }, () => { ClearNavigationProperties(); }); 
			}
		}

		private void SetPocoName(string newValue)
		{
			PocoInstance.Name = newValue; 
		}
		#endregion

		#region Identifier Properties
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int? CreateById
		{
			get
			{
				return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);
			}
			internal set
			{ 
				ValidateIntNonReferenceIdProperty(PropertyName.CreateById, this.CreateById, value, PocoInstance.CreateById, newValue => { SetPocoCreateById(newValue); }, newValue => { }, ()=> { ClearNavigationProperties(); });
			}
		}

		private void SetPocoCreateById(int? newValue)
		{
			PocoInstance.CreateById = newValue; 
		}
		#endregion

		#region DateTime Properties
		[System.Runtime.Serialization.DataMemberAttribute()]
		public DateTime? CreateDate
		{
			get
			{
				return GetPropertyValue(PropertyName.CreateDate, PocoInstance.CreateDate);
			}
			internal set
			{ 
				ValidateDateTimeProperty(PropertyName.CreateDate, this.CreateDate, value, PocoInstance.CreateDate, newValue => { SetPocoCreateDate(newValue); }, newValue => { }, ()=> { ClearNavigationProperties(); });
			}
		}

		private void SetPocoCreateDate(DateTime? newValue)
		{
			PocoInstance.CreateDate = newValue; 
		}
		#endregion

		#region Identifier Properties
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int? LastModifyById
		{
			get
			{
				return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);
			}
			internal set
			{ 
				ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, this.LastModifyById, value, PocoInstance.LastModifyById, newValue => { SetPocoLastModifyById(newValue); }, newValue => { }, ()=> { ClearNavigationProperties(); });
			}
		}

		private void SetPocoLastModifyById(int? newValue)
		{
			PocoInstance.LastModifyById = newValue; 
		}
		#endregion

		#region DateTime Properties
		[System.Runtime.Serialization.DataMemberAttribute()]
		public DateTime? LastModifyDate
		{
			get
			{
				return GetPropertyValue(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
			}
			internal set
			{ 
				ValidateDateTimeProperty(PropertyName.LastModifyDate, this.LastModifyDate, value, PocoInstance.LastModifyDate, newValue => { SetPocoLastModifyDate(newValue); }, newValue => { }, ()=> { ClearNavigationProperties(); });
			}
		}

		private void SetPocoLastModifyDate(DateTime? newValue)
		{
			PocoInstance.LastModifyDate = newValue; 
		}
		#endregion

		#region Navigation Collection Properties 

		#region FormationTopPicks

		[System.Runtime.Serialization.DataMemberAttribute()]
		internal TrackableCollection<FormationTopPick> FormationTopPicks 
		{ 
			get 
			{
				
				if (_formationTopPicks == null)
				{
					_formationTopPicks = new TrackableCollection<FormationTopPick>();
					
					foreach( GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity item in PocoInstance.FormationTopPicks)
					{
						_formationTopPicks.Add(item.GetOrCreateEntity<FormationTopPick>());
					}
					_formationTopPicks.CollectionChanged += FixupFormationTopPicks;
				}
				return _formationTopPicks;
			}
		}
		private TrackableCollection<FormationTopPick> _formationTopPicks;
		#endregion

		#region CompletionPerfs

		[System.Runtime.Serialization.DataMemberAttribute()]
		internal TrackableCollection<CompletionPerf> CompletionPerfs 
		{ 
			get 
			{
				
				if (_completionPerfs == null)
				{
					_completionPerfs = new TrackableCollection<CompletionPerf>();
					
					foreach( GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity item in PocoInstance.CompletionPerfs)
					{
						_completionPerfs.Add(item.GetOrCreateEntity<CompletionPerf>());
					}
					_completionPerfs.CollectionChanged += FixupCompletionPerfs;
				}
				return _completionPerfs;
			}
		}
		private TrackableCollection<CompletionPerf> _completionPerfs;
		#endregion

		#region LogData

		[System.Runtime.Serialization.DataMemberAttribute()]
		internal TrackableCollection<LogData> LogData 
		{ 
			get 
			{
				
				if (_logData == null)
				{
					_logData = new TrackableCollection<LogData>();
					
					foreach( GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity item in PocoInstance.LogData)
					{
						_logData.Add(item.GetOrCreateEntity<LogData>());
					}
					_logData.CollectionChanged += FixupLogData;
				}
				return _logData;
			}
		}
		private TrackableCollection<LogData> _logData;
		#endregion

		#region TCompletionPerfs

		[System.Runtime.Serialization.DataMemberAttribute()]
		internal TrackableCollection<TCompletionPerf> TCompletionPerfs 
		{ 
			get 
			{
				
				if (_tCompletionPerfs == null)
				{
					_tCompletionPerfs = new TrackableCollection<TCompletionPerf>();
					
					foreach( GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity item in PocoInstance.TCompletionPerfs)
					{
						_tCompletionPerfs.Add(item.GetOrCreateEntity<TCompletionPerf>());
					}
					_tCompletionPerfs.CollectionChanged += FixupTCompletionPerfs;
				}
				return _tCompletionPerfs;
			}
		}
		private TrackableCollection<TCompletionPerf> _tCompletionPerfs;
		#endregion

		#region RasterLogFiles

		[System.Runtime.Serialization.DataMemberAttribute()]
		internal TrackableCollection<RasterLogFile> RasterLogFiles 
		{ 
			get 
			{
				
				if (_rasterLogFiles == null)
				{
					_rasterLogFiles = new TrackableCollection<RasterLogFile>();
					
					foreach( GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity item in PocoInstance.RasterLogFiles)
					{
						_rasterLogFiles.Add(item.GetOrCreateEntity<RasterLogFile>());
					}
					_rasterLogFiles.CollectionChanged += FixupRasterLogFiles;
				}
				return _rasterLogFiles;
			}
		}
		private TrackableCollection<RasterLogFile> _rasterLogFiles;
		#endregion

		#region ProductionVolumeCumulatives

		[System.Runtime.Serialization.DataMemberAttribute()]
		internal TrackableCollection<ProductionVolumeCumulative> ProductionVolumeCumulatives 
		{ 
			get 
			{
				
				if (_productionVolumeCumulatives == null)
				{
					_productionVolumeCumulatives = new TrackableCollection<ProductionVolumeCumulative>();
					
					foreach( GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity item in PocoInstance.ProductionVolumeCumulatives)
					{
						_productionVolumeCumulatives.Add(item.GetOrCreateEntity<ProductionVolumeCumulative>());
					}
					_productionVolumeCumulatives.CollectionChanged += FixupProductionVolumeCumulatives;
				}
				return _productionVolumeCumulatives;
			}
		}
		private TrackableCollection<ProductionVolumeCumulative> _productionVolumeCumulatives;
		#endregion

		#region ProductionCumulativeCustomizeds

		[System.Runtime.Serialization.DataMemberAttribute()]
		internal TrackableCollection<ProductionCumulativeCustomized> ProductionCumulativeCustomizeds 
		{ 
			get 
			{
				
				if (_productionCumulativeCustomizeds == null)
				{
					_productionCumulativeCustomizeds = new TrackableCollection<ProductionCumulativeCustomized>();
					
					foreach( GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity item in PocoInstance.ProductionCumulativeCustomizeds)
					{
						_productionCumulativeCustomizeds.Add(item.GetOrCreateEntity<ProductionCumulativeCustomized>());
					}
					_productionCumulativeCustomizeds.CollectionChanged += FixupProductionCumulativeCustomizeds;
				}
				return _productionCumulativeCustomizeds;
			}
		}
		private TrackableCollection<ProductionCumulativeCustomized> _productionCumulativeCustomizeds;
		#endregion

		#region ProductionCumulativeTotals

		[System.Runtime.Serialization.DataMemberAttribute()]
		internal TrackableCollection<ProductionCumulativeTotal> ProductionCumulativeTotals 
		{ 
			get 
			{
				
				if (_productionCumulativeTotals == null)
				{
					_productionCumulativeTotals = new TrackableCollection<ProductionCumulativeTotal>();
					
					foreach( GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity item in PocoInstance.ProductionCumulativeTotals)
					{
						_productionCumulativeTotals.Add(item.GetOrCreateEntity<ProductionCumulativeTotal>());
					}
					_productionCumulativeTotals.CollectionChanged += FixupProductionCumulativeTotals;
				}
				return _productionCumulativeTotals;
			}
		}
		private TrackableCollection<ProductionCumulativeTotal> _productionCumulativeTotals;
		#endregion

		#region PickedIntervals

		[System.Runtime.Serialization.DataMemberAttribute()]
		internal TrackableCollection<PickedInterval> PickedIntervals 
		{ 
			get 
			{
				
				if (_pickedIntervals == null)
				{
					_pickedIntervals = new TrackableCollection<PickedInterval>();
					
					foreach( GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity item in PocoInstance.PickedIntervals)
					{
						_pickedIntervals.Add(item.GetOrCreateEntity<PickedInterval>());
					}
					_pickedIntervals.CollectionChanged += FixupPickedIntervals;
				}
				return _pickedIntervals;
			}
		}
		private TrackableCollection<PickedInterval> _pickedIntervals;
		#endregion

		#region CompositeLogIntervals

		[System.Runtime.Serialization.DataMemberAttribute()]
		internal TrackableCollection<CompositeLogInterval> CompositeLogIntervals 
		{ 
			get 
			{
				
				if (_compositeLogIntervals == null)
				{
					_compositeLogIntervals = new TrackableCollection<CompositeLogInterval>();
					
					foreach( GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity item in PocoInstance.CompositeLogIntervals)
					{
						_compositeLogIntervals.Add(item.GetOrCreateEntity<CompositeLogInterval>());
					}
					_compositeLogIntervals.CollectionChanged += FixupCompositeLogIntervals;
				}
				return _compositeLogIntervals;
			}
		}
		private TrackableCollection<CompositeLogInterval> _compositeLogIntervals;
		#endregion

		#region RasterLogAlias

		[System.Runtime.Serialization.DataMemberAttribute()]
		public TrackableCollection<RasterLogAlias> RasterLogAlias 
		{ 
			get 
			{
				
				if (_rasterLogAlias == null)
				{
					_rasterLogAlias = new TrackableCollection<RasterLogAlias>();
					
					foreach( GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity item in PocoInstance.RasterLogAlias)
					{
						_rasterLogAlias.Add(item.GetOrCreateEntity<RasterLogAlias>());
					}
					_rasterLogAlias.CollectionChanged += FixupRasterLogAlias;
				}
				return _rasterLogAlias;
			}
		}
		private TrackableCollection<RasterLogAlias> _rasterLogAlias;
		#endregion

		#region RasterLogNameAlias

		[System.Runtime.Serialization.DataMemberAttribute()]
		public TrackableCollection<RasterLogNameAlias> RasterLogNameAlias 
		{ 
			get 
			{
				
				if (_rasterLogNameAlias == null)
				{
					_rasterLogNameAlias = new TrackableCollection<RasterLogNameAlias>();
					
					foreach( GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity item in PocoInstance.RasterLogNameAlias)
					{
						_rasterLogNameAlias.Add(item.GetOrCreateEntity<RasterLogNameAlias>());
					}
					_rasterLogNameAlias.CollectionChanged += FixupRasterLogNameAlias;
				}
				return _rasterLogNameAlias;
			}
		}
		private TrackableCollection<RasterLogNameAlias> _rasterLogNameAlias;
		#endregion

		#region RasterLogAliasParams

		[System.Runtime.Serialization.DataMemberAttribute()]
		internal TrackableCollection<RasterLogAliasParam> RasterLogAliasParams 
		{ 
			get 
			{
				
				if (_rasterLogAliasParams == null)
				{
					_rasterLogAliasParams = new TrackableCollection<RasterLogAliasParam>();
					
					foreach( GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity item in PocoInstance.RasterLogAliasParams)
					{
						_rasterLogAliasParams.Add(item.GetOrCreateEntity<RasterLogAliasParam>());
					}
					_rasterLogAliasParams.CollectionChanged += FixupRasterLogAliasParams;
				}
				return _rasterLogAliasParams;
			}
		}
		private TrackableCollection<RasterLogAliasParam> _rasterLogAliasParams;
		#endregion
		#endregion

		#region Misc Properties

		public override string EntitySetName
		{
			get { return @"SourceSet" ; }
		}
		
		public override IEnumerable<ICallemexEntity> AllNavigationEntities
		{
			get
			{
				List<ICallemexEntity> returnList = new List<ICallemexEntity>();
				
				if (!FormationTopPicks.IsNullOrEmpty())
				{
					returnList.AddRange(FormationTopPicks);
				}
				if (!CompletionPerfs.IsNullOrEmpty())
				{
					returnList.AddRange(CompletionPerfs);
				}
				if (!LogData.IsNullOrEmpty())
				{
					returnList.AddRange(LogData);
				}
				if (!TCompletionPerfs.IsNullOrEmpty())
				{
					returnList.AddRange(TCompletionPerfs);
				}
				if (!RasterLogFiles.IsNullOrEmpty())
				{
					returnList.AddRange(RasterLogFiles);
				}
				if (!ProductionVolumeCumulatives.IsNullOrEmpty())
				{
					returnList.AddRange(ProductionVolumeCumulatives);
				}
				if (!ProductionCumulativeCustomizeds.IsNullOrEmpty())
				{
					returnList.AddRange(ProductionCumulativeCustomizeds);
				}
				if (!ProductionCumulativeTotals.IsNullOrEmpty())
				{
					returnList.AddRange(ProductionCumulativeTotals);
				}
				if (!PickedIntervals.IsNullOrEmpty())
				{
					returnList.AddRange(PickedIntervals);
				}
				if (!CompositeLogIntervals.IsNullOrEmpty())
				{
					returnList.AddRange(CompositeLogIntervals);
				}
				if (!RasterLogAlias.IsNullOrEmpty())
				{
					returnList.AddRange(RasterLogAlias);
				}
				if (!RasterLogNameAlias.IsNullOrEmpty())
				{
					returnList.AddRange(RasterLogNameAlias);
				}
				if (!RasterLogAliasParams.IsNullOrEmpty())
				{
					returnList.AddRange(RasterLogAliasParams);
				}	
				return returnList;
			}
		}
		internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
		{
			if (IsEntityValid) // If entity is invalid, it have been visited already
			{
				string reason = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);	
				errorHandler(this, new ConstraintException(reason));
			}
		}

		#region NaturalKey and Required Properties

		protected override void ClearNavigationProperties()
		{
		}

		#endregion

		#endregion

		#region Persistence Methods
		#region Fixup North Pole navigation properties.

		#endregion

		#region Add and Remove for all 'many end' Navigation Properties

		private void FixupFormationTopPicks(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
		
			if (e.NewItems != null)
			{
				foreach (FormationTopPick item in e.NewItems)
				{
				
								PocoInstance.FormationTopPicks.Add(item.PocoInstance);
				
					item.Source = this;
					FixupChangeTrackerForAddedItemOneToMany(item,@"FormationTopPicks");	
				}
			}

			if (e.OldItems != null)
			{
				foreach (FormationTopPick item in e.OldItems)
				{
				
								PocoInstance.FormationTopPicks.Remove(item.PocoInstance);
				
					if (ReferenceEquals(item.Source, this))
					{
						item.Source = null;
					}
					FixupChangeTrackerForRemovedItemOneToMany(item,@"FormationTopPicks");
				}
			}
		}

		private void FixupCompletionPerfs(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
		
			if (e.NewItems != null)
			{
				foreach (CompletionPerf item in e.NewItems)
				{
				
								PocoInstance.CompletionPerfs.Add(item.PocoInstance);
				
					item.Source = this;
					FixupChangeTrackerForAddedItemOneToMany(item,@"CompletionPerfs");	
				}
			}

			if (e.OldItems != null)
			{
				foreach (CompletionPerf item in e.OldItems)
				{
				
								PocoInstance.CompletionPerfs.Remove(item.PocoInstance);
				
					if (ReferenceEquals(item.Source, this))
					{
						item.Source = null;
					}
					FixupChangeTrackerForRemovedItemOneToMany(item,@"CompletionPerfs");
				}
			}
		}

		private void FixupLogData(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
		
			if (e.NewItems != null)
			{
				foreach (LogData item in e.NewItems)
				{
				
								PocoInstance.LogData.Add(item.PocoInstance);
				
					item.Source = this;
					FixupChangeTrackerForAddedItemOneToMany(item,@"LogData");	
				}
			}

			if (e.OldItems != null)
			{
				foreach (LogData item in e.OldItems)
				{
				
								PocoInstance.LogData.Remove(item.PocoInstance);
				
					if (ReferenceEquals(item.Source, this))
					{
						item.Source = null;
					}
					FixupChangeTrackerForRemovedItemOneToMany(item,@"LogData");
				}
			}
		}

		private void FixupTCompletionPerfs(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
		
			if (e.NewItems != null)
			{
				foreach (TCompletionPerf item in e.NewItems)
				{
				
								PocoInstance.TCompletionPerfs.Add(item.PocoInstance);
				
					item.Source = this;
					FixupChangeTrackerForAddedItemOneToMany(item,@"TCompletionPerfs");	
				}
			}

			if (e.OldItems != null)
			{
				foreach (TCompletionPerf item in e.OldItems)
				{
				
								PocoInstance.TCompletionPerfs.Remove(item.PocoInstance);
				
					if (ReferenceEquals(item.Source, this))
					{
						item.Source = null;
					}
					FixupChangeTrackerForRemovedItemOneToMany(item,@"TCompletionPerfs");
				}
			}
		}

		private void FixupRasterLogFiles(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
		
			if (e.NewItems != null)
			{
				foreach (RasterLogFile item in e.NewItems)
				{
				
								PocoInstance.RasterLogFiles.Add(item.PocoInstance);
				
					item.Source = this;
					FixupChangeTrackerForAddedItemOneToMany(item,@"RasterLogFiles");	
				}
			}

			if (e.OldItems != null)
			{
				foreach (RasterLogFile item in e.OldItems)
				{
				
								PocoInstance.RasterLogFiles.Remove(item.PocoInstance);
				
					if (ReferenceEquals(item.Source, this))
					{
						item.Source = null;
					}
					FixupChangeTrackerForRemovedItemOneToMany(item,@"RasterLogFiles");
				}
			}
		}

		private void FixupProductionVolumeCumulatives(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
		
			if (e.NewItems != null)
			{
				foreach (ProductionVolumeCumulative item in e.NewItems)
				{
				
								PocoInstance.ProductionVolumeCumulatives.Add(item.PocoInstance);
				
					item.Source = this;
					FixupChangeTrackerForAddedItemOneToMany(item,@"ProductionVolumeCumulatives");	
				}
			}

			if (e.OldItems != null)
			{
				foreach (ProductionVolumeCumulative item in e.OldItems)
				{
				
								PocoInstance.ProductionVolumeCumulatives.Remove(item.PocoInstance);
				
					if (ReferenceEquals(item.Source, this))
					{
						item.Source = null;
					}
					FixupChangeTrackerForRemovedItemOneToMany(item,@"ProductionVolumeCumulatives");
				}
			}
		}

		private void FixupProductionCumulativeCustomizeds(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
		
			if (e.NewItems != null)
			{
				foreach (ProductionCumulativeCustomized item in e.NewItems)
				{
				
								PocoInstance.ProductionCumulativeCustomizeds.Add(item.PocoInstance);
				
					item.Source = this;
					FixupChangeTrackerForAddedItemOneToMany(item,@"ProductionCumulativeCustomizeds");	
				}
			}

			if (e.OldItems != null)
			{
				foreach (ProductionCumulativeCustomized item in e.OldItems)
				{
				
								PocoInstance.ProductionCumulativeCustomizeds.Remove(item.PocoInstance);
				
					if (ReferenceEquals(item.Source, this))
					{
						item.Source = null;
					}
					FixupChangeTrackerForRemovedItemOneToMany(item,@"ProductionCumulativeCustomizeds");
				}
			}
		}

		private void FixupProductionCumulativeTotals(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
		
			if (e.NewItems != null)
			{
				foreach (ProductionCumulativeTotal item in e.NewItems)
				{
				
								PocoInstance.ProductionCumulativeTotals.Add(item.PocoInstance);
				
					item.Source = this;
					FixupChangeTrackerForAddedItemOneToMany(item,@"ProductionCumulativeTotals");	
				}
			}

			if (e.OldItems != null)
			{
				foreach (ProductionCumulativeTotal item in e.OldItems)
				{
				
								PocoInstance.ProductionCumulativeTotals.Remove(item.PocoInstance);
				
					if (ReferenceEquals(item.Source, this))
					{
						item.Source = null;
					}
					FixupChangeTrackerForRemovedItemOneToMany(item,@"ProductionCumulativeTotals");
				}
			}
		}

		private void FixupPickedIntervals(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
		
			if (e.NewItems != null)
			{
				foreach (PickedInterval item in e.NewItems)
				{
				
								PocoInstance.PickedIntervals.Add(item.PocoInstance);
				
					item.Source = this;
					FixupChangeTrackerForAddedItemOneToMany(item,@"PickedIntervals");	
				}
			}

			if (e.OldItems != null)
			{
				foreach (PickedInterval item in e.OldItems)
				{
				
								PocoInstance.PickedIntervals.Remove(item.PocoInstance);
				
					if (ReferenceEquals(item.Source, this))
					{
						item.Source = null;
					}
					FixupChangeTrackerForRemovedItemOneToMany(item,@"PickedIntervals");
				}
			}
		}

		private void FixupCompositeLogIntervals(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
		
			if (e.NewItems != null)
			{
				foreach (CompositeLogInterval item in e.NewItems)
				{
				
								PocoInstance.CompositeLogIntervals.Add(item.PocoInstance);
				
					item.Source = this;
					FixupChangeTrackerForAddedItemOneToMany(item,@"CompositeLogIntervals");	
				}
			}

			if (e.OldItems != null)
			{
				foreach (CompositeLogInterval item in e.OldItems)
				{
				
								PocoInstance.CompositeLogIntervals.Remove(item.PocoInstance);
				
					if (ReferenceEquals(item.Source, this))
					{
						item.Source = null;
					}
					FixupChangeTrackerForRemovedItemOneToMany(item,@"CompositeLogIntervals");
				}
			}
		}

		private void FixupRasterLogAlias(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
		
			if (e.NewItems != null)
			{
				foreach (RasterLogAlias item in e.NewItems)
				{
				
								PocoInstance.RasterLogAlias.Add(item.PocoInstance);
				
					item.Source = this;
					FixupChangeTrackerForAddedItemOneToMany(item,@"RasterLogAlias");	
				}
			}

			if (e.OldItems != null)
			{
				foreach (RasterLogAlias item in e.OldItems)
				{
				
								PocoInstance.RasterLogAlias.Remove(item.PocoInstance);
				
					if (ReferenceEquals(item.Source, this))
					{
						item.Source = null;
					}
					FixupChangeTrackerForRemovedItemOneToMany(item,@"RasterLogAlias");
				}
			}
		}

		private void FixupRasterLogNameAlias(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
		
			if (e.NewItems != null)
			{
				foreach (RasterLogNameAlias item in e.NewItems)
				{
				
								PocoInstance.RasterLogNameAlias.Add(item.PocoInstance);
								
					item.AliasSource = this;
					FixupChangeTrackerForAddedItemOneToMany(item,@"RasterLogNameAlias");	
				}
			}

			if (e.OldItems != null)
			{
				foreach (RasterLogNameAlias item in e.OldItems)
				{
				
								PocoInstance.RasterLogNameAlias.Remove(item.PocoInstance);
				
					if (ReferenceEquals(item.AliasSource, this))
					{
						item.AliasSource = null;
					}
					FixupChangeTrackerForRemovedItemOneToMany(item,@"RasterLogNameAlias");
				}
			}
		}

		private void FixupRasterLogAliasParams(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
		
			if (e.NewItems != null)
			{
				foreach (RasterLogAliasParam item in e.NewItems)
				{
				
								PocoInstance.RasterLogAliasParams.Add(item.PocoInstance);
				
					item.Source = this;
					FixupChangeTrackerForAddedItemOneToMany(item,@"RasterLogAliasParams");	
				}
			}

			if (e.OldItems != null)
			{
				foreach (RasterLogAliasParam item in e.OldItems)
				{
				
								PocoInstance.RasterLogAliasParams.Remove(item.PocoInstance);
				
					if (ReferenceEquals(item.Source, this))
					{
						item.Source = null;
					}
					FixupChangeTrackerForRemovedItemOneToMany(item,@"RasterLogAliasParams");
				}
			}
		}
		#endregion

		#endregion

		#region PropertyName for Binding

		public static class PropertyName
		{
			public const string Id = "Id";
			public const string Name = "Name";
			public const string CreateById = "CreateById";
			public const string CreateDate = "CreateDate";
			public const string LastModifyById = "LastModifyById";
			public const string LastModifyDate = "LastModifyDate";
						
			public static System.Collections.ObjectModel.Collection<string> NaturalKeyPropertyNames = new System.Collections.ObjectModel.Collection<string>(new List<string> { "Name" });
		}

		internal static class NavigationPropertyNames
		{
			public const string FormationTopPicks = "FormationTopPicks";
			public const string CompletionPerfs = "CompletionPerfs";
			public const string LogData = "LogData";
			public const string TCompletionPerfs = "TCompletionPerfs";
			public const string RasterLogFiles = "RasterLogFiles";
			public const string ProductionVolumeCumulatives = "ProductionVolumeCumulatives";
			public const string ProductionCumulativeCustomizeds = "ProductionCumulativeCustomizeds";
			public const string ProductionCumulativeTotals = "ProductionCumulativeTotals";
			public const string PickedIntervals = "PickedIntervals";
			public const string CompositeLogIntervals = "CompositeLogIntervals";
			public const string RasterLogAlias = "RasterLogAlias";
			public const string RasterLogNameAlias = "RasterLogNameAlias";
			public const string RasterLogAliasParams = "RasterLogAliasParams";
		}

		#endregion

		#region NaturalKey & Uris

		internal override bool IsNaturalKeyModified()
		{
			return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
		}
		
		internal override bool IsNaturalKeyValid()
		{
			naturalKeyError = "";

			if (!ValidateNaturalKey("Source.Name", this.Name))
			{
				return false;
			}
			
			return true;
		}

		private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory
			= new Dictionary<string, bool> {
				{"Name", true}
			};

		internal override bool IsNaturalKeyRequired(string propertyName)
		{
			
			if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
			{
				throw new InvalidOperationException("It is not valid property Name");
			}
			
			return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
		}

		#region CompositeKeys

		internal override string GetCompositekeysString()
		{
			StringBuilder tmp = new StringBuilder();
			string compositekeysStringSeparator = string.Empty;
			
			tmp.Append(compositekeysStringSeparator);
			
			if(Name.IsNotNull())
			{
				tmp.Append(Name.ToString(CultureInfo.InvariantCulture));
			}
			
			compositekeysStringSeparator = @":";

			return tmp.ToString();
		}

		internal override ReadOnlyCollection<string> CompositeKeys
		{
			get
			{
				return new ReadOnlyCollection<string>(new List<string> { "Name" });
			}
			
		}

		internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
		{
			base.SetIdAndUpdateItsAssociationReferenceId(id);
				
			foreach (FormationTopPick item in FormationTopPicks.ToList())
			{
				item.SourceId = id > 0 ? (int?)id : null;
			}
			foreach (CompletionPerf item in CompletionPerfs.ToList())
			{
				item.SourceId = id > 0 ? (int?)id : null;
			}
			foreach (LogData item in LogData.ToList())
			{
				item.SourceId = id > 0 ? (int?)id : null;
			}
			foreach (TCompletionPerf item in TCompletionPerfs.ToList())
			{
				item.SourceId = id > 0 ? (int?)id : null;
			}
			foreach (RasterLogFile item in RasterLogFiles.ToList())
			{
				item.SourceId = id > 0 ? (int?)id : null;
			}
			foreach (ProductionVolumeCumulative item in ProductionVolumeCumulatives.ToList())
			{
				item.SourceId = id > 0 ? (int?)id : null;
			}
			foreach (ProductionCumulativeCustomized item in ProductionCumulativeCustomizeds.ToList())
			{
				item.SourceId = id > 0 ? (int?)id : null;
			}
			foreach (ProductionCumulativeTotal item in ProductionCumulativeTotals.ToList())
			{
				item.SourceId = id > 0 ? (int?)id : null;
			}
			foreach (PickedInterval item in PickedIntervals.ToList())
			{
				item.SourceId = id > 0 ? (int?)id : null;
			}
			foreach (CompositeLogInterval item in CompositeLogIntervals.ToList())
			{
				item.SourceId = id > 0 ? (int?)id : null;
			}
			foreach (RasterLogAlias item in RasterLogAlias.ToList())
			{
				item.SourceId = id > 0 ? (int?)id : null;
			}
			foreach (RasterLogNameAlias item in RasterLogNameAlias.ToList())
			{
				item.AliasSourceId = id > 0 ? (int?)id : null;
			}
			foreach (RasterLogAliasParam item in RasterLogAliasParams.ToList())
			{
				item.SourceId = id > 0 ? (int?)id : null;
			}
		}
		#endregion


		#endregion

		#region BulkLoad Related

		internal override string EntityQueryTableName
		{ 
			get { return @"T_RefSource"; }
		}

		internal override string EntityQueryOracleTableName
		{ 
			get { return @"T_REFSOURCE"; }
		}

		internal override Dictionary<string, string> DBAttributeColumnPairs
		{
			get { return _dBAttributeColumnPairs; }
		}

		private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
		{
			{PropertyName.Name, "Name"},
			{PropertyName.Id, "Id"},
			{PropertyName.CreateById, "CreateByID"},
			{PropertyName.CreateDate, "CreateDate"},
			{PropertyName.LastModifyById, "LastModifyByID"},
			{PropertyName.LastModifyDate, "LastModifyDate"}
		};

		internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
		{
			return (from e in entities select e as Source).ToList().AsDataReader();
		}
		#region BulkRemove and BulkLoad Helper Methods (These could be made virtual methods)

		internal override void RemoveModifiedNavigationPropertyFromModifiedList()
		{
		}

		/// <summary>
		/// Update all the navigation properties to have values from KingdomObjectContext. This is called for persisted
		/// entites so it is safe to put in Update query. This will be get called for all object types including Lookup
		/// object as they useful in bulk remove scenarios
		/// </summary>
		/// <param name="context"></param>
		/// <param name="pocoContext"></param>
		/// <param name="entities"></param>
		/// <param name="currentAuthorId"></param>
		internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext,
		                                           List<CallemexEntity> entities, int currentAuthorId)
		{
			if ((entities == null) || (entities.Count() == 0) || (pocoContext == null)) return;
	
			var ids = entities.Select(e => e.Id).ToList();
			
			var dbSets = from p in pocoContext.SourceSet.AsNoTracking().WhereIn(e => e.Id, ids) select p;
	
			var nonCachedDbSet = dbSets.ToDictionary(e => e.Id); 
	
			var dbSetKeys = dbSets.Select(e => e.Id).ToList(); 
	
			foreach (Source entity in entities)
			{
				// Skip all the entites that do not exist in Database
				if (IdDoesNotExistsInDatabase(dbSetKeys, entity))
				{ continue; }
	
				var cachedEntity = nonCachedDbSet[entity.Id];
	
				// As it is bulk operation, performance is critical. For the sake of performance we must stop
				// tracking and enable tracking later
				entity.StopTracking(); 
				entity.BulkActions |= BulkActionFlags.
				                      	BulkLoad; // This is required to stop domain modelling rules
	
				entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(cachedEntity);
				entity.RemoveModifiedNavigationPropertyFromModifiedList();
	
				entity.StartTracking();	
			}
		}
		#endregion

		#endregion

		internal void ValidateEntity()
		{
		}

		void IEntityWithAuditUserInfo.SetLastModifyById(int id)
		{
			LastModifyById = id;
		}
	}
}
