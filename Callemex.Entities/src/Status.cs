namespace Callemex.Entities
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.Serialization;
	using Callemex.Data.Objects;
	using SDATA_E = System.Data.Entity;
	using Callemex;
	using GARRALIN.Kingdom.POCO;
	#region Summary
	/// <summary>
	/// Table Guid:70A00017-1D5F-11D1-8BD2-006008A4FABF  
	/// <br />Object Type Guid:70A00000-1D5F-11D1-8BD2-006008A4FABF 
	/// </summary>
	/// <remarks>
	/// NameSpaceName Condition:PocoInstance.NameSpaceName=Status
	/// <br />Text Field:Name 
	/// </remarks>
	#endregion
	[System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
	/// <summary>
	/// Shared by all Kingdom Projects
	/// </summary>
	[DataContract(IsReference = true)]
	[KnownType(typeof(Borehole))]
	[TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
	[ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
	public class Status: SharedNameBase
	{		
		internal static string _NameSpaceCondition = "Status";
		internal override void CustomInitialization()
		{
			if (PocoInstance.Id <= 0)
			{
				PocoInstance.NameSpaceName = _NameSpaceCondition ;
			}			
		}
		internal new GARRALIN.Kingdom.POCO.Status PocoInstanceStatus
		{
			get
			{
				return PocoInstance as GARRALIN.Kingdom.POCO.Status;
			}
		}

		
		
		public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
		{			
			return new SelectedKingdomQueryable<Status, GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(
									kingdomQueryable as IKingdomQueryable<Status>,
									originalExpression as System.Linq.Expressions.Expression<Func<Status, TResult>>, 
									currentAuthorId);
		}


		
		
		public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
		{			
			System.Linq.Expressions.Expression<Func<Status, TEntity>> originalExpression = null;
			return new SelectedKingdomQueryable<Status, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(
									kingdomQueryable as IKingdomQueryable<Status>,
									originalExpression, 
									currentAuthorId);
		}

		/// <summary>
		/// Initialize a new <see cref="Status"/> object.
		/// </summary>
		private void InitializeNewEntity()
		{
			this.PocoInstance = new GARRALIN.Kingdom.POCO.Status();
			this.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
		}

		/// <summary>
		/// Initializes a new <see cref="Status"/> object.
		/// </summary>
		public Status()
		{
			InitializeNewEntity();
		}
		/// <summary>
		/// Initializes a new <see cref="Status"/> object.
		/// </summary>
		internal Status(GARRALIN.Kingdom.POCO.SharedNameBase poco)
		{
			PocoInstance = poco as GARRALIN.Kingdom.POCO.Status;
			BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
		}

		/// <summary>
		/// Initializes a new <see cref="Status"/> object.
		/// <param name="option">Option for Created, Modified or Deleted entities. </param>
		/// </summary>
		public Status(CRUDOption option)
		{
			InitializeNewEntity();
			EntityCRUDOption = option;
		}
		
		
		
		internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
		{
			get { return this.PocoInstance; }
		}
		

		#region Navigation Properties


        #region Boreholes

        /// <summary>
        /// Parent Reference property: Status.
        /// Entities: [Borehole.Status][Collection/List][PocoDirection=PocoInstanceStatus.Boreholes]
        /// </summary>		
        [DataMember]
        internal TrackableCollection<Borehole> Boreholes
        {
            get
            {                
                if (_boreholes == null)
                {
                    _boreholes = new TrackableCollection<Borehole>();
					foreach (var e in PocoInstanceStatus.Boreholes)
					{
						_boreholes.Add(e.GetOrCreateEntity<Borehole>());
					}
                    _boreholes.CollectionChanged += FixupBoreholes;
                }
                return _boreholes;
            }
        }
        private TrackableCollection<Borehole> _boreholes;

        #endregion
		#endregion
		#region ObjectContext
        
        /// <summary>
        /// Gets the name of the EntitySet, which type is SharedNameBase.
        /// This name can be got by "EntitySetName" for SQL Expression Builder.
        /// <remarks>
        /// The following is the mapping relationship between derived type (POCO definition)
        /// and entity type (ObjectContext entity definition).
        /// <br />[GARRALIN.Kingdom.POCO.SharedNameBase] -&gt; [SharedNameBaseSet]
        /// </remarks>
        /// </summary>
        public override string EntitySetName
        {
            get
            {
                return "SharedNameBaseSet";
            }
        }
        #endregion
		#region Association Fixup
        /// <summary>
        /// Add All valid navigation ICallemexEntity objects to a list.
        /// <example><code>
        /// if (Boreholes != null)
        /// {
        ///    list.AddRange(Boreholes);
        /// }
        /// </code></example>
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> list = new List<ICallemexEntity>();
                list.AddRange(base.AllNavigationEntities);
                if (!Boreholes.IsNullOrEmpty())
                {
                    list.AddRange(Boreholes);
                }       
                return list;
            }
        }      
		internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
		{
			if (this.IsEntityValid)
			{
				var description = string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
				errorHandler(this, new System.Data.ConstraintException(description));
			}
		}
		
		protected override void ClearNavigationProperties()
		{
			base.ClearNavigationProperties();
		}
    #endregion

		#region Fixup
		// These methods are called from change-tracking enabled navigation properties and
        // from within the default reference resolution logic for ChangeTrackingCollection.
        // These methods should never be used directly for setting a reference in
        // change-tracking enabled classes.

        #region Boreholes
        /// <summary>
        /// Handles One-to-Many relationship fixup. Part of TrackableCollection change tracking proxy.
        /// </summary>
        private void FixupBoreholes(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Borehole item in e.NewItems)
                {
					PocoInstanceStatus.Boreholes.Add(item.PocoInstance);
                    item.Status = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "Boreholes");
                }
            }

            if (e.OldItems != null)
            {
                foreach (Borehole item in e.OldItems)
                {
					PocoInstanceStatus.Boreholes.Remove(item.PocoInstance);
                   if (ReferenceEquals(item.Status, this))
                   {
                       item.Status = null;
                   }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "Boreholes");
                }
            }
        }
        #endregion

        #endregion
		#region ReferenceId
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            foreach (Borehole o in Boreholes.ToList())
            {
                o.StatusId = id > 0 ? new System.Nullable<Int32>(id) : (int?)null;
            }
        }
    	#endregion
        #region Bulk Load

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext,
            List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;

            var allEntityIds = entities.Select(e => (int)e.Id).ToList();
            var pocoList = pocoContext.SharedNameBaseSet.AsNoTracking().WhereIn(e => e.Id, allEntityIds);
            var pocoDic = pocoList.ToDictionary(e => (int)e.Id);
            var dbIds = pocoList.Select(e => (int)e.Id).ToList();
            foreach (Status item in entities)
            {
                if (IdDoesNotExistsInDatabase(dbIds, (CallemexEntity)item))
                {
                    continue;
                }

                var poco = (GARRALIN.Kingdom.POCO.Status)pocoDic[item.Id];
                item.StopTracking();
                item.BulkActions |= BulkActionFlags.BulkLoad;
                item.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                item.RemoveModifiedNavigationPropertyFromModifiedList();
                item.StartTracking();
            }


        }

        #endregion 

	}
}
