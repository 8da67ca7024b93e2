namespace Callemex.Entities {
    #region using directives
    using GARRALIN.Kingdom.POCO;
    using System;
    using System.Runtime.Serialization;
    using System.Globalization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Constants;
    using Callemex.Entities.Properties;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Data.Common;
    using System.Linq;
    using System.ComponentModel;
    using Callemex.Entities.UtilityFunctions;

    #endregion

    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [TableGuid("{70A00132-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00132-1D5F-11D1-8BD2-006008A4FABF}")]
    public class EcoAmountConstraint: CallemexEntity, IEntityWithAuditUserInfo {
        internal GARRALIN.Kingdom.POCO.EcoAmountConstraint PocoInstance;

        private bool _dataChanged;

        public static class PropertyName {
            public const string Id = "Id";
            public const string Priority = "Priority";
            public const string TypeText = "TypeText";
            public const string ValuePercent = "ValuePercent";
            public const string IsCutoffSelected = "IsCutoffSelected";
            public const string CutoffValue = "CutoffValue";
            public const string StartDate = "StartDate";
            public const string EndDate = "EndDate";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
        }


        /// <summary>
        /// GetInstance Method
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> 
            kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId) {
            return new SelectedKingdomQueryable<EcoAmountConstraint, GARRALIN.Kingdom.POCO.EcoAmountConstraint, TResult>
                (kingdomQueryable as IKingdomQueryable<EcoAmountConstraint>, originalExpression as
                 Expression<Func<EcoAmountConstraint, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// GetInstance Method
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity>
            kingdomQueryable, int currentAuthorId) {
            Expression<Func<EcoAmountConstraint, TEntity>> originalExpression = null;

            return new SelectedKingdomQueryable<EcoAmountConstraint, GARRALIN.Kingdom.POCO.EcoAmountConstraint, TEntity>
                (kingdomQueryable as IKingdomQueryable<EcoAmountConstraint>, originalExpression, currentAuthorId);
        }

        private void InitializeNewEntity() {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoAmountConstraint();
            this.BaseInitialize(PocoInstance, 
                Data.Objects.ObjectState.Added, CRUDOption.Create);
        }

        public EcoAmountConstraint() {
            InitializeNewEntity();
        }

        internal EcoAmountConstraint(GARRALIN.Kingdom.POCO.EcoAmountConstraint poco) {
            PocoInstance = poco;
            this.BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }

        public EcoAmountConstraint(CRUDOption option) {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity {
            get { return PocoInstance; }
        }

        #region Properties

        [DisplayName("Priority value")]
        [DataMember]
        public int Priority {
            get {
                return GetPropertyValue(PropertyName.Priority, PocoInstance.Priority);
            }
            set {
                ValidateIntNonReferenceIdProperty(PropertyName.Priority, this.Priority, value, 
                    PocoInstance.Priority, newValue => SetPocoPriority(newValue));
            }
        }

        private void SetPocoPriority(int newValue) {
            PocoInstance.Priority = newValue;
        }

        [DisplayName("Constraint type")]
        [DataMember]
        public string TypeText {
            get {
                return GetPropertyValue(PropertyName.TypeText, PocoInstance.TypeText);
            }
            set {
                ValidateStringProperty(PropertyName.TypeText, this.TypeText, value, PocoInstance.TypeText, allowNullOrWhiteSpace: true,
                        maxLength: 255, isSharedOrAuthoredName: false, setPocoValue: newValue => SetPocoTypeText(newValue),
                        onChanging: newValue => { }, onChanged: OnTypeTextChanged);
            }
        }

        private void OnTypeTextChanged() {
            this.IsCutoffSelected = ProEEntityHelper.Bool2String(false);
        }
        private void SetPocoTypeText(string newValue) {
            PocoInstance.TypeText = newValue;
        }

        [DisplayName("Constraint value")]
        [DataMember]
        public double? ValuePercent {
            get {
                return GetPropertyValue<double?>(PropertyName.ValuePercent, PocoInstance.ValuePercent);
            }
            set {
                ValidateNullableDoubleProperty(isWellEntity: false, propertyName: PropertyName.ValuePercent,
                 originalValue: this.ValuePercent, newValue: value, pocoValue: PocoInstance.ValuePercent
                 , setPocoValue: newValue => SetPocoValuePercent(newValue), onChanging: 
                    newValue => OnValuePercentChanging(newValue));
            }
        }

        private void OnValuePercentChanging(double? value) {
            if (value != null) {
                if (value < 0 || value > 100) {
                    throw new ArgumentException(Resources.IDS_ENTER_A_NUMBER_BETWEEN
                      + string.Format(CultureInfo.CurrentCulture, "{0:0}", 0) 
                      + Resources.IDS_AND + string.Format(CultureInfo.CurrentCulture, "{0:0}", 100)
                      , @"value");
                }
            }
        }

        private void SetPocoValuePercent(double? newValue) {
            PocoInstance.ValuePercent = newValue;
        }

        [DisplayName("Constraint cutoff selection")]
        [DataMember]
        public string IsCutoffSelected {
            get {
                return GetPropertyValue(PropertyName.IsCutoffSelected, PocoInstance.IsCutoffSelected);
            }
            set {
                ValidateStringProperty(PropertyName.IsCutoffSelected, this.IsCutoffSelected, value, PocoInstance.IsCutoffSelected, allowNullOrWhiteSpace: true,
                                    maxLength: 1, isSharedOrAuthoredName: false, setPocoValue: newValue => SetPocoIsCutoffSelected(newValue),
                                    onChanging: newValue => { }, onChanged: null);
            }
        }

        private void SetPocoIsCutoffSelected(string newValue) {
            PocoInstance.IsCutoffSelected = newValue;
        }

        [DisplayName("Constraint cutoff value")]
        [DataMember]
        public double? CutoffValue {
            get {
                return GetPropertyValue<double?>(PropertyName.CutoffValue, PocoInstance.CutoffValue);
            }
            set {
                ValidateNullableDoubleProperty(isWellEntity: false, propertyName: PropertyName.CutoffValue,
                 originalValue: this.CutoffValue, newValue: value, pocoValue: PocoInstance.CutoffValue
                 , setPocoValue: newValue => SetPocoCutoffValue(newValue), onChanging:
                    newValue => OnCutoffValueChanging(newValue));
            }
        }

        private void OnCutoffValueChanging(Double? value) {
            value.ValidateGreaterThanOrEqualToZero("Cut off value");
        }

        private void SetPocoCutoffValue(double? newValue) {
            PocoInstance.CutoffValue = newValue;
        }

        [DisplayName("Constraint start date")]
        [DataMember]
        public DateTime StartDate {
            get {
                return GetPropertyValue(PropertyName.StartDate, PocoInstance.StartDate);
            }
            set {
                ValidateDateTimeProperty(PropertyName.StartDate, this.StartDate, value, PocoInstance.StartDate,
                    newValue => SetPocoStartDate(newValue), onChanging: newValue => {},
                    onChanged: null);
            }
        }

        private void SetPocoStartDate(DateTime newValue) {
            PocoInstance.StartDate = newValue;
        }

        [DisplayName("Constraint end date")]
        [DataMember]
        public DateTime EndDate {
            get {
                return GetPropertyValue(PropertyName.EndDate, PocoInstance.EndDate);
            }
            set {
                ValidateDateTimeProperty(PropertyName.EndDate, this.EndDate, value, PocoInstance.EndDate,
                    newValue => SetPocoEndDate(newValue), onChanging: newValue => {},
                    onChanged: null);
            }
        }

        private void SetPocoEndDate(DateTime newValue) {
            PocoInstance.EndDate = newValue;
        }

        [DataMember]
        public Int32? CreateById {
            get {
                return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);
            }
            internal set {
                ValidateIntNonReferenceIdProperty( PropertyName.CreateById, this.CreateById, value,
                    PocoInstance.CreateById, newValue => SetPocoCreateById(newValue));
            }
        }

        private void SetPocoCreateById(Int32? newValue) {
            PocoInstance.CreateById = newValue;
        }
        [DataMember]
        public DateTime? CreateDate {
            get {
                return GetPropertyValue(PropertyName.CreateDate, PocoInstance.CreateDate);
            }
            internal set {
                ValidateDateTimeProperty(PropertyName.CreateDate, this.CreateDate, value, PocoInstance.CreateDate,
                    newValue => SetPocoCreateDate(newValue), onChanging: newValue => {},
                    onChanged: null);
            }
        }

        private void SetPocoCreateDate(DateTime? newValue) {
            PocoInstance.CreateDate = newValue;
        }
        [DataMember]
        public Int32? LastModifyById {
            get {
                return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);
            }
            internal set {
                ValidateIntNonReferenceIdProperty( PropertyName.LastModifyById, this.LastModifyById, value,
                    PocoInstance.LastModifyById, newValue => SetPocoLastModifyById(newValue));
            }
        }

        private void SetPocoLastModifyById(Int32? newValue) {
            PocoInstance.LastModifyById = newValue;
        }
        [DataMember]
        public DateTime? LastModifyDate {
            get {
                return GetPropertyValue(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
            }
            internal set {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, this.LastModifyDate, value, PocoInstance.LastModifyDate,
                    newValue => SetPocoLastModifyDate(newValue), onChanging: newValue => {},
                    onChanged: null);
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue) {
            PocoInstance.LastModifyDate = newValue;
        }
        #endregion

        public override string EntitySetName {
            get { return @"EcoAmountConstraintSet"; }
        }


        public override IEnumerable<ICallemexEntity> AllNavigationEntities {
            get {
                var allNavEntities = new List<ICallemexEntity>();

                return allNavEntities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler) {
            if (this.IsEntityValid) {

                var msg = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent,
                    patentEntity.GetType().Name, this.GetType().Name);

                errorHandler(this, new System.Data.ConstraintException(msg));
            }
        }

        protected override void ClearNavigationProperties() {
        }

        internal override string EntityQueryTableName {
            get { return "T_EcoAmountConstraint"; }
        }

        internal override string EntityQueryOracleTableName {
            get { return "T_ECOAMOUNTCONSTRAINT"; }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs {
            get {
                return _dBAttributeColumnPairs;
            }
        }

        static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>() {
            {PropertyName.EndDate, "EndDate"},
            {PropertyName.StartDate, "StartDate"},
            {PropertyName.CutoffValue, "CutoffValue"},
            {PropertyName.IsCutoffSelected, "IsCutoffSelected"},
            {PropertyName.ValuePercent, "ValuePercent"},
            {PropertyName.TypeText, "Type"},
            {PropertyName.Priority, "Priority"},
            {PropertyName.Id, "ID"},
            {PropertyName.CreateById, "CreateByID"},
            {PropertyName.CreateDate, "CreateDate"},
            {PropertyName.LastModifyById, "LastModifyByID"},
            {PropertyName.LastModifyDate, "LastModifyDate"}
        };

        internal override System.Data.IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<Data.Objects.ICallemexEntity> entities) {
            return entities.Select(e => e as EcoAmountConstraint).ToList().AsDataReader();
        }

        internal override void UpdateEntitysFromDb(Data.Objects.ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities , int currentAuthorId) {
            if (entities == null || entities.Count() == 0 || pocoContext == null) {
                return;
            }

            var entityIds = entities.Select(e => e.Id).ToList();
            var dbEntities = pocoContext.EcoAmountConstraintSet.AsNoTracking().WhereIn(e => e.Id, entityIds);
            var dict = dbEntities.ToDictionary(e => e.Id);
            var allIdsInDatabase = dbEntities.Select(e => e.Id).ToList();

            foreach (EcoAmountConstraint entity in entities) {
                if (!IdDoesNotExistsInDatabase(allIdsInDatabase, entity)) {
                    var dbEntity = dict[entity.Id];

                    entity.StopTracking();

                    entity.BulkActions |= BulkActionFlags.BulkLoad;

                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbEntity);

                    entity.RemoveModifiedNavigationPropertyFromModifiedList();

                    entity.StartTracking();
                }
            }
        }

        internal void ValidateEntity() {
            OnValuePercentChanging(this.ValuePercent);
            OnCutoffValueChanging(this.CutoffValue);
        }

        void IEntityWithAuditUserInfo.SetLastModifyById(int id) {
            LastModifyById = id;
        }

        internal override void CustomInitialization() {
            if (PocoInstance.Id <= 0) {
                PocoInstance.Id = ProEConstants.DefaultId;
                PocoInstance.TypeText = Enum.GetName(typeof(EcoAmountConstraintType), EcoAmountConstraintType.Constant);
                PocoInstance.StartDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                PocoInstance.EndDate = new DateTime(DateTime.Today.AddMonths(1).Year, DateTime.Today.AddMonths(1).Month, 1);
                PocoInstance.IsCutoffSelected = ProEEntityHelper.Bool2String(false);
                PocoInstance.Priority = 1;
            }

        }

        /// <summary>
        /// Gets, sets Has data changed
        /// </summary>
        public Boolean DataChanged {
            get { return _dataChanged; }
            set { _dataChanged = value; OnPropertyChanged(@"DataChanged"); }
        }

        /// <summary>
        /// Gets, sets constraint type.
        /// </summary>
        public EcoAmountConstraintType Type {
            get {
                return (EcoAmountConstraintType)Enum.Parse(typeof(EcoAmountConstraintType), this.TypeText);
            }
            set { this.TypeText = Enum.GetName(typeof(EcoAmountConstraintType), value); }
        }

        /// <summary>
        /// Creates a copy of this instance
        /// </summary>
        /// <returns>Copy of this object</returns>
        public EcoAmountConstraint CreateCopy() {
            var copy = new EcoAmountConstraint();
            this.CopyTo(copy);
            return copy;
        }

        /// <summary>
        /// Copies this instance
        /// </summary>
        /// <param name="copy">Object being copied to</param>
        public void CopyTo(EcoAmountConstraint copy) {
            if (copy != null) {
                copy.Type = this.Type;
                copy.ValuePercent = this.ValuePercent;
                copy.IsCutoffSelected = this.IsCutoffSelected;
                copy.CutoffValue = this.CutoffValue;
                copy.Priority = this.Priority;
                copy.SetDates(this.StartDate, this.EndDate);
                copy.DataChanged = true;
            }
        }

        /// <summary>
        /// Sets the start and end date
        /// </summary>
        /// <param name="startDate">Start date of the constraint</param>
        /// <param name="endDate">End date of the constraint</param>
        public void SetDates(DateTime startDate, DateTime endDate) {

            if (!startDate.Equals(DateTime.MinValue) && !endDate.Equals(DateTime.MinValue))
                if (ProEEntityHelper.CompareDatesByMonth(startDate, endDate) != 1) {
                    throw new ArgumentException(Resources.IDS_START_DATE_LESS_THAN_END_DATE_BY_MONTH);
                }
            this.StartDate = startDate;
            this.EndDate = endDate;
        }
    }
}
