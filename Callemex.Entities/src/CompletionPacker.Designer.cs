namespace Callemex.Entities
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;

    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Borehole))]
    [KnownType(typeof(PackerType))]
    [KnownType(typeof(CompanyName))]

    [TableGuid("{70A00506-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00506-1D5F-11D1-8BD2-006008A4FABF}")]

    public class CompletionPacker : CallemexEntity, ICallemexEntityWithStartEndDepth, IEntityValidate, IEntityWithAuditUserInfo
    {
        #region Generated methods used by Framework

        #region - IEntities methods -

        internal GARRALIN.Kingdom.POCO.CompletionPacker PocoInstance;

        private Borehole _borehole;

        private PackerType _packerType;

        private CompanyName _companyName;

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CompletionPacker, GARRALIN.Kingdom.POCO.CompletionPacker, TResult>(
            kingdomQueryable as IKingdomQueryable<CompletionPacker>
            , originalExpression as Expression<Func<CompletionPacker, TResult>>
            , currentAuthorId
            );
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<CompletionPacker, TEntity>> nullExpression = null;
            return new SelectedKingdomQueryable<CompletionPacker, GARRALIN.Kingdom.POCO.CompletionPacker, TEntity>(
            kingdomQueryable as IKingdomQueryable<CompletionPacker>
            , nullExpression
            , currentAuthorId
            );
        }
        #endregion - IEntities methods -

        #region - Base constructor methods -

        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.CompletionPacker();
            this.BaseInitialize(this.PocoInstance, Data.Objects.ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The default constructor of CompletionPacker object. 
        /// This function is used to <see cref="System.Resources.ResXFileRef">create</see> an instance of CompletionPacker.
        /// <para>Example:
        /// <code>
        /// <font color="#0000FF">using System;
        /// using GARRALIN.CALLEMEX.Callemex;
        /// using GARRALIN.CALLEMEX.Callemex.Entities;
        /// using GARRALIN.CALLEMEX.Callemex.Data.Objects;
        ///
        /// //...
        /// 
        /// var completionPacker = new CompletionPacker();
        /// //...</font>
        /// </code>
        /// </para>
        /// </summary>
        public CompletionPacker() : base()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// A constructor with <see cref="System.Resources.ResXFileRef">parameter</see> of an POCO completionPacker object. 
        /// This function is used to create an instance of CompletionPacker.
        /// </summary>
        /// <param name="poco">POCO completionPacker object.</param>
        internal CompletionPacker(GARRALIN.Kingdom.POCO.CompletionPacker poco)
        {
            this.PocoInstance = poco;
            this.BaseInitialize(poco, Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// A constructor with <see cref="Callemex.CRUDOption">CRUDOption</see> <see cref="System.Resources.ResXFileRef">parameter</see> of a CompletionPacker. 
        /// This function is used to create an instance of CompletionPacker with specific <see cref="CallemexEntityState">CallemexEntityState</see> and <see cref="CallemexEntity.EntityCRUDOption">CRUD Options</see>.
        /// <para> 
        /// Example:
        /// <code>
        /// <font color="#0000FF">using System;
        /// using GARRALIN.CALLEMEX.Callemex;
        /// using GARRALIN.CALLEMEX.Callemex.Entities;
        /// using GARRALIN.CALLEMEX.Callemex.Data.Objects;
        ///
        /// //...
        /// 
        /// var completionPacker = new CompletionPacker(CRUDOption.ReadOnly);
        /// //...</font>
        /// </code>
        /// </para>
        /// </summary>
        /// <param name="option">A <see cref="Callemex.CRUDOption">CRUDOption</see> enum value.</param>
        public CompletionPacker(CRUDOption option) : base()
        {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }
        #endregion - Base constructor methods -

        #region - ICallemexPocoEntity -

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return this.PocoInstance; }
        }
        #endregion - ICallemexPocoEntity -

        #region - Primitive properties -

        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by Framework to get or set the property of BoreholeId.
        /// </summary>
        [DataMember]
        public Int32 BoreholeId
        {
            get { return this.GetPropertyValue<int>(PropertyName.BoreholeId, this.PocoInstance.BoreholeId); }
            set
            {
                ValidateIntReferenceIdProperty(PropertyName.BoreholeId, this.BoreholeId, value, this.PocoInstance.BoreholeId,
                    SetPocoBoreholeId,
                    delegate(int newValue) { },
                    delegate() { },
                    delegate(int newValue) { ResetBorehole(newValue); }
                );
            }
        }

        private void SetPocoBoreholeId(int newValue)
        {
            this.PocoInstance.BoreholeId = newValue;
        }

        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by Framework to reset the property of _boreholeId.
        /// </summary>
        /// <param name="newValue">New value of _boreholeId.</param>
        private void ResetBorehole(Int32 newValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            //If the content of the referenced object doesn't match the referencing id, Navigation property must reset.
            if (this.Borehole != null && this.Borehole.Id != newValue)
            { 
                if (this.Borehole.Id > 0 || !newValue.IsNull())
                {
                    this.Borehole = null;
                }
            }
        }

        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by Framework to get or set the property of EventDateBegin.
        /// </summary>
        [DataMember]
        public DateTime? EventDateBegin
        {
            get { return this.GetPropertyValue(PropertyName.EventDateBegin, this.PocoInstance.EventDateBegin); }
            set
            {
                ValidateDateTimeProperty(PropertyName.EventDateBegin, this.EventDateBegin, value, this.PocoInstance.EventDateBegin,
                    SetPocoEventDateBegin,
                    delegate(DateTime? newValue) { },
                    delegate() { }
                );
            }
        }

        private void SetPocoEventDateBegin(DateTime? newValue)
        {
            this.PocoInstance.EventDateBegin = newValue;
        }

        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by Framework to get or set the property of EventDateEnd.
        /// </summary>
        [DataMember]
        public DateTime? EventDateEnd
        {
            get { return this.GetPropertyValue(PropertyName.EventDateEnd, this.PocoInstance.EventDateEnd); }
            set
            {
                ValidateDateTimeProperty(PropertyName.EventDateEnd, this.EventDateEnd, value, this.PocoInstance.EventDateEnd,
                    SetPocoEventDateEnd,
                    delegate(DateTime? newValue) { },
                    delegate() { }
                );
            }
        }

        private void SetPocoEventDateEnd(DateTime? newValue)
        {
            this.PocoInstance.EventDateEnd = newValue;
        }

        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by Framework to get or set the property of Summary.
        /// </summary>
        [DataMember]
        public String Summary
        {
            get { return this.GetPropertyValue<string>(PropertyName.Summary, this.PocoInstance.Summary); }
            set
            {
                ValidateStringProperty(PropertyName.Summary, this.Summary, value, this.PocoInstance.Summary, true, 255, false,
                    SetPocoSummary,
                    delegate(String newValue) { },
                    delegate() { }
                );
            }
        }

        private void SetPocoSummary(String newValue)
        {
            this.PocoInstance.Summary = newValue;
        }

        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by Framework to get or set the property of LoadFormat.
        /// </summary>
        [DataMember]
        public Int32? LoadFormat
        {
            get { return this.GetPropertyValue<Int32?>(PropertyName.LoadFormat, this.PocoInstance.LoadFormat); }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LoadFormat, this.LoadFormat, value, this.PocoInstance.LoadFormat,
                    SetPocoLoadFormat,
                    delegate(Int32? newValue) { },
                    delegate() { }
                );
            }
        }

        private void SetPocoLoadFormat(Int32? newValue)
        {
            this.PocoInstance.LoadFormat = newValue;
        }

        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by Framework to get or set the property of StartDepth.
        /// </summary>
        [DataMember]
        public Double? StartDepth
        {
            get { return this.GetPropertyValue<Double?>(PropertyName.StartDepth, this.PocoInstance.StartDepth); }
            set
            {
                ValidateNullableDoubleProperty(false, PropertyName.StartDepth, this.StartDepth, value, this.PocoInstance.StartDepth,
                    SetPocoStartDepth,
                    delegate(Double? newValue) { },
                    delegate() { }
                );
            }
        }

        private void SetPocoStartDepth(Double? newValue)
        {
            this.PocoInstance.StartDepth = newValue;
        }

        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by Framework to get or set the property of EndDepth.
        /// </summary>
        [DataMember]
        public Double? EndDepth
        {
            get { return this.GetPropertyValue<Double?>(PropertyName.EndDepth, this.PocoInstance.EndDepth); }
            set
            {
                ValidateNullableDoubleProperty(false, PropertyName.EndDepth, this.EndDepth, value, this.PocoInstance.EndDepth,
                    SetPocoEndDepth,
                    delegate(Double? newValue) { },
                    delegate() { }
                );
            }
        }

        private void SetPocoEndDepth(Double? newValue)
        {
            this.PocoInstance.EndDepth = newValue;
        }

        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by Framework to get or set the property of PackerId.
        /// </summary>
        [DataMember]
        public Int32? PackerId
        {
            get { return this.GetNullableIdValue(PropertyName.PackerId, this.PocoInstance.PackerId); }
            set
            {
                ValidateNullableIntReferenceIdProperty(PropertyName.PackerId, this.PackerId, value, this.PocoInstance.PackerId,
                    SetPocoPackerId,
                    delegate(Int32? newValue) { },
                    delegate() { },
                    delegate(Int32? newValue) { ResetPackerType(newValue); }
                );
            }
        }

        private void SetPocoPackerId(Int32? newValue)
        {
            this.PocoInstance.PackerId = newValue;
        }

        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by Framework to reset the property of _packerId.
        /// </summary>
        /// <param name="newValue">New value of _packerId.</param>
        private void ResetPackerType(Int32? newValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            //If the content of the referenced object doesn't match the referencing id, Navigation property must reset.
            if (this.PackerType != null && this.PackerType.Id != newValue)
            { 
                if (this.PackerType.Id > 0 || !newValue.IsNull())
                {
                    this.PackerType = null;
                }
            }
        }

        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by Framework to get or set the property of CompanyId.
        /// </summary>
        [DataMember]
        public Int32? CompanyId
        {
            get { return this.GetNullableIdValue(PropertyName.CompanyId, this.PocoInstance.CompanyId); }
            set
            {
                ValidateNullableIntReferenceIdProperty(PropertyName.CompanyId, this.CompanyId, value, this.PocoInstance.CompanyId,
                    SetPocoCompanyId,
                    delegate(Int32? newValue) { },
                    delegate() { },
                    delegate(Int32? newValue) { ResetCompanyName(newValue); }
                );
            }
        }

        private void SetPocoCompanyId(Int32? newValue)
        {
            this.PocoInstance.CompanyId = newValue;
        }

        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by Framework to reset the property of _companyId.
        /// </summary>
        /// <param name="newValue">New value of _companyId.</param>
        private void ResetCompanyName(Int32? newValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            //If the content of the referenced object doesn't match the referencing id, Navigation property must reset.
            if (this.CompanyName != null && this.CompanyName.Id != newValue)
            { 
                if (this.CompanyName.Id > 0 || !newValue.IsNull())
                {
                    this.CompanyName = null;
                }
            }
        }

        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by Framework to get or set the property of PackerSize.
        /// </summary>
        [DataMember]
        public Double? PackerSize
        {
            get { return this.GetPropertyValue<Double?>(PropertyName.PackerSize, this.PocoInstance.PackerSize); }
            set
            {
                ValidateNullableDoubleProperty(false, PropertyName.PackerSize, this.PackerSize, value, this.PocoInstance.PackerSize,
                    SetPocoPackerSize,
                    delegate(Double? newValue) { },
                    delegate() { }
                );
            }
        }

        private void SetPocoPackerSize(Double? newValue)
        {
            this.PocoInstance.PackerSize = newValue;
        }

        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by Framework to get or set the property of PackerSealLength.
        /// </summary>
        [DataMember]
        public Double? PackerSealLength
        {
            get { return this.GetPropertyValue<Double?>(PropertyName.PackerSealLength, this.PocoInstance.PackerSealLength); }
            set
            {
                ValidateNullableDoubleProperty(false, PropertyName.PackerSealLength, this.PackerSealLength, value, this.PocoInstance.PackerSealLength,
                    SetPocoPackerSealLength,
                    delegate(Double? newValue) { },
                    delegate() { }
                );
            }
        }

        private void SetPocoPackerSealLength(Double? newValue)
        {
            this.PocoInstance.PackerSealLength = newValue;
        }

        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by Framework to get or set the property of TextBody.
        /// </summary>
        [DataMember]
        public String TextBody
        {
            get { return this.GetPropertyValue<string>(PropertyName.TextBody, this.PocoInstance.TextBody); }
            set
            {
                ValidateStringProperty(PropertyName.TextBody, this.TextBody, value, this.PocoInstance.TextBody, true, -1, false,
                    SetPocoTextBody,
                    delegate(String newValue) { },
                    delegate() { }
                );
            }
        }

        private void SetPocoTextBody(String newValue)
        {
            this.PocoInstance.TextBody = newValue;
        }

        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by Framework to get or set the property of CreateById.
        /// </summary>
        [DataMember]
        public Int32? CreateById
        {
            get { return this.GetNullableIdValue(PropertyName.CreateById, this.PocoInstance.CreateById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById, this.CreateById, value, this.PocoInstance.CreateById,
                    SetPocoCreateById,
                    delegate(Int32? newValue) { },
                    delegate() { }
                );
            }
        }

        private void SetPocoCreateById(Int32? newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }

        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by Framework to get or set the property of CreateDate.
        /// </summary>
        [DataMember]
        public DateTime? CreateDate
        {
            get { return this.GetPropertyValue(PropertyName.CreateDate, this.PocoInstance.CreateDate); }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.CreateDate, this.CreateDate, value, this.PocoInstance.CreateDate,
                    SetPocoCreateDate,
                    delegate(DateTime? newValue) { },
                    delegate() { }
                );
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }

        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by Framework to get or set the property of LastModifyById.
        /// </summary>
        [DataMember]
        public Int32? LastModifyById
        {
            get { return this.GetNullableIdValue(PropertyName.LastModifyById, this.PocoInstance.LastModifyById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, this.LastModifyById, value, this.PocoInstance.LastModifyById,
                    SetPocoLastModifyById,
                    delegate(Int32? newValue) { },
                    delegate() { }
                );
            }
        }

        private void SetPocoLastModifyById(Int32? newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }

        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by Framework to get or set the property of LastModifyDate.
        /// </summary>
        [DataMember]
        public DateTime? LastModifyDate
        {
            get { return this.GetPropertyValue(PropertyName.LastModifyDate, this.PocoInstance.LastModifyDate); }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, this.LastModifyDate, value, this.PocoInstance.LastModifyDate,
                    SetPocoLastModifyDate,
                    delegate(DateTime? newValue) { },
                    delegate() { }
                );
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }
        #endregion - Primitive properties -

        #region - Navigation properties -

        #region - Property Borehole -

        [DataMember]
        public Borehole Borehole
        {
            get
            {
                if (this._borehole == null && this.PocoInstance.Borehole != null)
                {
                    this._borehole = ExtensionMethods.GetOrCreateEntity<Borehole>(this.PocoInstance.Borehole);
                }

                return this._borehole;
            }
            set
            {
                if (!object.ReferenceEquals(this.Borehole, value) || value == null)
                {
                    Borehole previousValue = this._borehole;
                    this._borehole = value;
                    this.PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    this.FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }
        #endregion - Property Borehole -

        #region - Property PackerType -

        [DataMember]
        public PackerType PackerType
        {
            get
            {
                if (this._packerType == null && this.PocoInstance.PackerType != null)
                {
                    this._packerType = ExtensionMethods.GetOrCreateEntity<PackerType>(this.PocoInstance.PackerType);
                }

                return this._packerType;
            }
            set
            {
                if (!object.ReferenceEquals(this.PackerType, value) || value == null)
                {
                    PackerType previousValue = this._packerType;
                    this._packerType = value;
                    this.PocoInstance.PackerType = value == null ? null : value.PocoInstancePackerType;
                    this.FixupPackerType(previousValue);
                    OnNavigationPropertyChanged("PackerType");
                }
            }
        }
        #endregion - Property PackerType -

        #region - Property CompanyName -

        [DataMember]
        public CompanyName CompanyName
        {
            get
            {
                if (this._companyName == null && this.PocoInstance.CompanyName != null)
                {
                    this._companyName = ExtensionMethods.GetOrCreateEntity<CompanyName>(this.PocoInstance.CompanyName);
                }

                return this._companyName;
            }
            set
            {
                if (!object.ReferenceEquals(this.CompanyName, value) || value == null)
                {
                    CompanyName previousValue = this._companyName;
                    this._companyName = value;
                    this.PocoInstance.CompanyName = value == null ? null : value.PocoInstanceCompanyName;
                    this.FixupCompanyName(previousValue);
                    OnNavigationPropertyChanged("CompanyName");
                }
            }
        }
        #endregion - Property CompanyName -

        #endregion - Navigation properties -

        #region - EntitiesAsDeleted -

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<Int32> ids)
        {
            if (ids == null)
            {
                return new Collection<CallemexEntity>();
            }
            Collection<CallemexEntity> result = new Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                result.Add(CreateEntityAsDeleted(id));
            }
            return result;
        }

        /// <summary>
        /// A static function <see cref="System.Resources.ResXFileRef">call</see> by Framework to create an CallemexEntity base on id value.
        /// </summary>
        /// <param name="id">Id value of a CallemexEntity object contained in database.</param>
        internal static CompletionPacker CreateEntityAsDeleted(int id)
        {
            CompletionPacker entitie = new CompletionPacker();
            entitie.Id = id;
            entitie.MarkAsDeleted();
            return entitie;
        }
        #endregion - EntitiesAsDeleted -

        #region - ICallemexEntity method -

        public override string EntitySetName
        {
            get { return "CompletionPackerSet"; }
        }

        public override IEnumerable<Callemex.Data.Objects.ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var result = new List<Callemex.Data.Objects.ICallemexEntity>();
                if (this.Borehole.IsNotNull())
                    result.Add(Borehole);
                if (this.PackerType.IsNotNull())
                    result.Add(PackerType);
                if (this.CompanyName.IsNotNull())
                    result.Add(CompanyName);
                return result;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                var message = string.Format(CultureInfo.CurrentCulture, Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }
        }

        protected override void ClearNavigationProperties()
        {
            this.Borehole = null;
            this.PackerType = null;
            this.CompanyName = null;
        }
        
        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null)
            {
                previousValue.CompletionPackers.Remove(this);
            }
            
            if (Borehole != null)
            {
                Borehole.CompletionPackers.Add(this);
                BoreholeId = Borehole.Id;
            }
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (this.ChangeTracker.OriginalValues.ContainsKey("Borehole")
                    && ChangeTracker.OriginalValues["Borehole"] == Borehole)
                {
                    this.ChangeTracker.OriginalValues.Remove("Borehole");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("Borehole", previousValue);
                }
                if (Borehole != null && !Borehole.ChangeTracker.ChangeTrackingEnabled)
                {
                    Borehole.StartTracking();
                }
            }
        }
        
        private void FixupPackerType(PackerType previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null)
            {
                previousValue.CompletionPackers.Remove(this);
            }
            
            if (PackerType != null)
            {
                PackerType.CompletionPackers.Add(this);
                PackerId = PackerType.Id;
            }
            else if (!skipKeys)
            {
                PackerId = null;
            }
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (this.ChangeTracker.OriginalValues.ContainsKey("PackerType")
                    && ChangeTracker.OriginalValues["PackerType"] == PackerType)
                {
                    this.ChangeTracker.OriginalValues.Remove("PackerType");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("PackerType", previousValue);
                }
                if (PackerType != null && !PackerType.ChangeTracker.ChangeTrackingEnabled)
                {
                    PackerType.StartTracking();
                }
            }
        }
        
        private void FixupCompanyName(CompanyName previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null)
            {
                previousValue.CompletionPackers.Remove(this);
            }
            
            if (CompanyName != null)
            {
                CompanyName.CompletionPackers.Add(this);
                CompanyId = CompanyName.Id;
            }
            else if (!skipKeys)
            {
                CompanyId = null;
            }
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (this.ChangeTracker.OriginalValues.ContainsKey("CompanyName")
                    && ChangeTracker.OriginalValues["CompanyName"] == CompanyName)
                {
                    this.ChangeTracker.OriginalValues.Remove("CompanyName");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("CompanyName", previousValue);
                }
                if (CompanyName != null && !CompanyName.ChangeTracker.ChangeTrackingEnabled)
                {
                    CompanyName.StartTracking();
                }
            }
        }
        #endregion - ICallemexEntity method -

        #region -- ICallemexPocoEntity --

        internal override void SetIdAndUpdateItsAssociationReferenceId(Int32 id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }
        #endregion -- ICallemexPocoEntity --

        internal override string EntityQueryTableName
        {
            get { return @"
              SELECT     te.ID, te.BoreholeID, te.EventDateBegin, te.EventDateEnd, te.Summary, te.LoadFormat, te.StartDepth, te.EndDepth, te.PackerID,
              te.CompanyID, te.PackerSize, te.PackerSealLen, te.TextBody, te.CreateDate, te.CreateByID, te.LastModifyDate, te.LastModifyByID
              FROM T_BHECompPacker AS te
            "; }
        }

        internal override string EntityQueryOracleTableName
        {
            get { return @"
              SELECT     TE.ID, TE.BOREHOLEID, TE.EVENTDATEBEGIN, TE.EVENTDATEEND, TE.SUMMARY, TE.LOADFORMAT, TE.STARTDEPTH, TE.ENDDEPTH, TE.PACKERID,
              TE.COMPANYID, TE.PACKERSIZE, TE.PACKERSEALLEN, TE.TEXTBODY, TE.CREATEDATE, TE.CREATEBYID, TE.LASTMODIFYDATE, TE.LASTMODIFYBYID
              FROM T_BHECOMPPACKER TE
            "; }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
                 {"PackerSealLength", "PackerSealLen"}, {"CompanyId", "CompanyID"}, {"PackerId", "PackerID"}, {"BoreholeId", "BoreholeID"}, {"Id", "ID"}
        ,{"TextBody", "TextBody"}, {"PackerSize", "PackerSize"}, {"EndDepth", "EndDepth"}, {"StartDepth", "StartDepth"}, {"LoadFormat", "LoadFormat"}
        ,{"Summary", "Summary"}, {"EventDateEnd", "EventDateEnd"}, {"EventDateBegin", "EventDateBegin"}, {"CreateById", "CreateByID"}, {"CreateDate", "CreateDate"}
        ,{"LastModifyById", "LastModifyByID"}, {"LastModifyDate", "LastModifyDate"}
        };

        internal override IDataReader CreateDataReader(ReadOnlyCollection<Data.Objects.ICallemexEntity> entities)
        {
            var entitiesAsDataReader = entities.Select(e => e as CompletionPacker).ToList().AsDataReader();
            return entitiesAsDataReader;
        }
        
        /// <summary>
        /// Function <see cref="System.Resources.ResXFileRef">call</see> by internal Framework funciton to synchronize the list of ChangeTracker.ModifiedPropertyNames. 
        /// </summary>
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (this.ChangeTracker.OriginalValues.ContainsKey("Borehole"))
            {
                this.ChangeTracker.OriginalValues.Remove("Borehole");
            }
            if (this.ChangeTracker.OriginalValues.ContainsKey("PackerType"))
            {
                this.ChangeTracker.OriginalValues.Remove("PackerType");
            }
            if (this.ChangeTracker.OriginalValues.ContainsKey("CompanyName"))
            {
                this.ChangeTracker.OriginalValues.Remove("CompanyName");
            }
        }

        public override bool IsView
        {
            get { return true; }
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;
            List<int> ids = entities.Select(e => e.Id).ToList();
            IQueryable<GARRALIN.Kingdom.POCO.CompletionPacker> pocoEntities = pocoContext.CompletionPackerSet.AsNoTracking().WhereIn(e => e.Id, ids);
            Dictionary<int, GARRALIN.Kingdom.POCO.CompletionPacker> idDic = pocoEntities.ToDictionary(e => e.Id);
            List<int> dbIds = pocoEntities.Select(e => e.Id).ToList();
            
            foreach (CompletionPacker entity in entities)
            {
                if (IdDoesNotExistsInDatabase(dbIds, entity))
                    continue;
                var pocoEntity = idDic[entity.Id];
                entity.StopTracking();

                entity.BulkActions |= BulkActionFlags.BulkLoad;

                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();

                entity.StartTracking();
            }
        }

        #endregion - Generated methods used by Framework -
        
        #region - Validate Entity -
        internal void ValidateEntity()
        {

        }
        #endregion - Validate Entity -

        #region - ICallemexEntityWithAuditUserInfo -
        void Data.Objects.IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }
        #endregion

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string BoreholeId = "BoreholeId";
            public const string EventDateBegin = "EventDateBegin";
            public const string EventDateEnd = "EventDateEnd";
            public const string Summary = "Summary";
            public const string LoadFormat = "LoadFormat";
            public const string StartDepth = "StartDepth";
            public const string EndDepth = "EndDepth";
            public const string PackerId = "PackerId";
            public const string CompanyId = "CompanyId";
            public const string PackerSize = "PackerSize";
            public const string PackerSealLength = "PackerSealLength";
            public const string TextBody = "TextBody";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
        }
    }
}
