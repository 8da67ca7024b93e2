namespace Callemex.Entities
{
    using System.Data;
    //down#region Namespaces
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Entity;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text;
    using System.Xml.Serialization;
using Callemex.Data.Objects;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using Callemex.Entities.UtilityFunctions;
using System.Collections.ObjectModel;
//up#endregion
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(PerforationStatus))]
    [KnownType(typeof(TestProduction))]
    [TableGuid("{70A00520-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00520-1D5F-11D1-8BD2-006008A4FABF}")]
    public class TestProductionPerforation : CallemexEntity, ICallemexEntityWithStartEndDepth, ICallemexEntity, IObjectWithChangeTracker, IEntityValidate, IEntityWithKey, System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.IDataErrorInfo, IEntityWithCallemexId, IEntityAudit, ICallemexEntityWithNullableStartEndDate, IEntityWithAuditUserInfo
    {
        #region Implementation of ISMTEntityPoco

        //up#region Poco Instance

        internal GARRALIN.Kingdom.POCO.TestProductionPerforation PocoInstance;

        //down#endregion

        #endregion

		//up#region Methods
    /// <summary>
    /// Overriden to return the selected queryable with the trusted select used to return this entity type.
    /// </summary>
    /// <param name="kingdomQueryable"></param>
    /// <param name="originalExpression"></param>
    /// <param name="currentAuthorId"></param>
    /// <returns></returns>
    public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
    {
        return new SelectedKingdomQueryable<TestProductionPerforation, GARRALIN.Kingdom.POCO.TestProductionPerforation, TResult>(kingdomQueryable as IKingdomQueryable<TestProductionPerforation>, originalExpression as Expression<Func<TestProductionPerforation, TResult>>, currentAuthorId);
    }

    /// <summary>
    /// Overriden to return the selected queryable (without any trusted data)
    /// </summary>
    /// <param name="kingdomQueryable"></param>
    /// <param name="currentAuthorId"></param>
    /// <returns></returns>
    public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
    {
        Expression<Func<TestProductionPerforation, TEntity>> nullExpression = null;
        return new SelectedKingdomQueryable<TestProductionPerforation, GARRALIN.Kingdom.POCO.TestProductionPerforation, TEntity>(kingdomQueryable as IKingdomQueryable<TestProductionPerforation>, nullExpression, currentAuthorId);
    }
    

		//up#region Constructors

                /// <summary>
        /// Initializes a new entity object.
        /// </summary>
        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.TestProductionPerforation();

            this.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.None);
  
        }

        /// <summary>
        /// Default constructor for a new Entity.
        /// </summary>
        public TestProductionPerforation()
        {
            this.InitializeNewEntity();
        }

        /// <summary>
        /// Constructor privately invoked to create <see cref="Entities.TestProductionPerforation">TestProductionPerforation</see> from <see cref="TestProductionPerforation">Poco TestProductionPerforation</see>
        /// </summary>
        /// <param name="poco"><see cref="TestProductionPerforation">Poco TestProductionPerforation</see></param>
        internal TestProductionPerforation(GARRALIN.Kingdom.POCO.TestProductionPerforation poco)
        {
            this.PocoInstance = poco;
            this.BaseInitialize(poco);
        }

        /// <summary>
        /// Initializes a new entity object with given CRUD options.
        /// </summary>
        /// <param name="option">CRUD option</param>
        public TestProductionPerforation(CRUDOption option)
        {
            this.InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

		//down#endregion

		//up#region Related Methods
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return this.PocoInstance;
            }
        }

        //up#endregion

        //down#endregion

        #region Attributes

		public static class PropertyName
		{
		public const string Id = "Id";
		public const string LoadFormat = "LoadFormat";
		public const string StartDepth = "StartDepth";
		public const string EndDepth = "EndDepth";
		public const string TestProductionId = "TestProductionId";
		public const string ObservationNumber = "ObservationNumber";
		public const string PerforationStatusId = "PerforationStatusId";
		public const string Comment = "Comment";
		public const string StartDate = "StartDate";
		public const string EndDate = "EndDate";
		public const string Summary = "Summary";		
        public const string CreateById = "CreateById";
        public const string CreateDate = "CreateDate";
        public const string LastModifyById = "LastModifyById";
        public const string LastModifyDate = "LastModifyDate";
        public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>() { 
	            PropertyName.StartDepth,
			    PropertyName.TestProductionId,
			    PropertyName.ObservationNumber
			});
		}

        #endregion
        
		//up#region Exposed Poco Properties
        //up#region LoadFormat
        /// <summary>
		/// There are no comments for TestProductionPerforation.LoadFormat in the schema.
		/// </summary>
		[DataMember]
		public System.Nullable<int> LoadFormat
		{
		    get
		    {            
			    return this.GetPropertyValue(PropertyName.LoadFormat, this.PocoInstance.LoadFormat);
			}
		    set
		    {			    
                base.ValidateIntNonReferenceIdProperty(PropertyName.LoadFormat, this.LoadFormat, value, this.PocoInstance.LoadFormat, this.SetPocoLoadFormat, (newValue) => { }, () => {  });
			}
		}
		
		    /// <summary>
		/// Private method defined to Set the Poco's property value after All Validations are passed in setter
		/// If Poco object has more to do than just setting the value, please implement that logic in private function 
		/// not here. Same private functions are added for following plug for other type of properties in the setter.
		///    SetPoco'Property'
		///    SetPoco'ComplexProperty'
		///    SetPoco'ReferenceKeyProperty'
		///    SetPoco'NonReferenceKeyProperty'
		/// </summary>
		private void SetPocoLoadFormat(System.Nullable<int> newValue)
		{
		    this.PocoInstance.LoadFormat = newValue;
		} 


        //up#endregion
        //up#region StartDepth
        /// <summary>
		/// There are no comments for TestProductionPerforation.StartDepth in the schema.
		/// </summary>
		[DataMember]
		public System.Nullable<double> StartDepth
		{
		    get
		    {            
			    return this.GetPropertyValue(PropertyName.StartDepth, this.PocoInstance.StartDepth);
			}
		    set
		    {			    
                this._dbCompositeKeysString = null;            
                base.ValidateNullableDoubleProperty(false, PropertyName.StartDepth, this.StartDepth, value, this.PocoInstance.StartDepth, this.SetPocoStartDepth, v => this.OnStartDepthChanging(v), () => { } );
			}
		}
		    private void OnStartDepthChanging(System.Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Start depth");
        }
		    /// <summary>
		/// Private method defined to Set the Poco's property value after All Validations are passed in setter
		/// If Poco object has more to do than just setting the value, please implement that logic in private function 
		/// not here. Same private functions are added for following plug for other type of properties in the setter.
		///    SetPoco'Property'
		///    SetPoco'ComplexProperty'
		///    SetPoco'ReferenceKeyProperty'
		///    SetPoco'NonReferenceKeyProperty'
		/// </summary>
		private void SetPocoStartDepth(System.Nullable<double> newValue)
		{
		    this.PocoInstance.StartDepth = newValue;
		} 


        //up#endregion
        //up#region EndDepth
        /// <summary>
		/// There are no comments for TestProductionPerforation.EndDepth in the schema.
		/// </summary>
		[DataMember]
		public System.Nullable<double> EndDepth
		{
		    get
		    {            
			    return this.GetPropertyValue(PropertyName.EndDepth, this.PocoInstance.EndDepth);
			}
		    set
		    {			    
                base.ValidateNullableDoubleProperty(false, PropertyName.EndDepth, this.EndDepth, value, this.PocoInstance.EndDepth, this.SetPocoEndDepth, v => this.OnEndDepthChanging(v), () => { } );
			}
		}
		    private void OnEndDepthChanging(System.Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "End depth");
        }
		    /// <summary>
		/// Private method defined to Set the Poco's property value after All Validations are passed in setter
		/// If Poco object has more to do than just setting the value, please implement that logic in private function 
		/// not here. Same private functions are added for following plug for other type of properties in the setter.
		///    SetPoco'Property'
		///    SetPoco'ComplexProperty'
		///    SetPoco'ReferenceKeyProperty'
		///    SetPoco'NonReferenceKeyProperty'
		/// </summary>
		private void SetPocoEndDepth(System.Nullable<double> newValue)
		{
		    this.PocoInstance.EndDepth = newValue;
		} 


        //up#endregion
        //up#region TestProductionId
        /// <summary>
		/// There are no comments for TestProductionPerforation.TestProductionId in the schema.
		/// </summary>
		[DataMember]
		public int TestProductionId
		{
		    get
		    {            
			    return this.GetPropertyValue(PropertyName.TestProductionId, this.PocoInstance.TestProductionId);
			}
		    set
		    {			    
                this._dbCompositeKeysString = null;            
                base.ValidateIntReferenceIdProperty(PropertyName.TestProductionId, this.TestProductionId, value, this.PocoInstance.TestProductionId, this.SetPocoTestProductionId, (newValue) => { }, () => { }, (newValue) => this.ResetTestProduction(newValue) );
			}
		}
		    /// <summary>
		/// Private method defined to Set the Poco's property value after All Validations are passed in setter
		/// If Poco object has more to do than just setting the value, please implement that logic in private function 
		/// not here. Same private functions are added for following plug for other type of properties in the setter.
		///    SetPoco'Property'
		///    SetPoco'ComplexProperty'
		///    SetPoco'ReferenceKeyProperty'
		///    SetPoco'NonReferenceKeyProperty'
		/// </summary>
		private void SetPocoTestProductionId(int newValue)
		{
		    this.PocoInstance.TestProductionId = newValue;
		}

		private void ResetTestProduction(int newValue)
		{
		    if (IsDeserializing)
		    {
		        return;
		    }

		    if (this.TestProduction != null && this.TestProduction.Id != newValue)
		    {
		        if (this.TestProduction.Id > 0 || !newValue.IsNull())
		        {
		            this.TestProduction = null;
		        }
		    }
		}


        //up#endregion
        //up#region ObservationNumber
        /// <summary>
		/// There are no comments for TestProductionPerforation.ObservationNumber in the schema.
		/// </summary>
		[DataMember]
		public System.Nullable<int> ObservationNumber
		{
		    get
		    {            
			    return this.GetPropertyValue(PropertyName.ObservationNumber, this.PocoInstance.ObservationNumber);
			}
		    set
		    {			    
                this._dbCompositeKeysString = null;            
                base.ValidateIntNonReferenceIdProperty(PropertyName.ObservationNumber, this.ObservationNumber, value, this.PocoInstance.ObservationNumber, this.SetPocoObservationNumber, v => this.OnObservationNumberChanging(v), () => { } );
			}
		}
		    private void OnObservationNumberChanging(System.Nullable<int> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Observation number");
        }
		    /// <summary>
		/// Private method defined to Set the Poco's property value after All Validations are passed in setter
		/// If Poco object has more to do than just setting the value, please implement that logic in private function 
		/// not here. Same private functions are added for following plug for other type of properties in the setter.
		///    SetPoco'Property'
		///    SetPoco'ComplexProperty'
		///    SetPoco'ReferenceKeyProperty'
		///    SetPoco'NonReferenceKeyProperty'
		/// </summary>
		private void SetPocoObservationNumber(System.Nullable<int> newValue)
		{
		    this.PocoInstance.ObservationNumber = newValue;
		} 


        //up#endregion
        //up#region PerforationStatusId
        /// <summary>
		/// There are no comments for TestProductionPerforation.PerforationStatusId in the schema.
		/// </summary>
		[DataMember]
		public System.Nullable<int> PerforationStatusId
		{
		    get
		    {            
			    return this.GetNullableIdValue(PropertyName.PerforationStatusId, this.PocoInstance.PerforationStatusId);
			}
		    set
		    {			    
                base.ValidateNullableIntReferenceIdProperty(PropertyName.PerforationStatusId, this.PerforationStatusId, value, this.PocoInstance.PerforationStatusId, this.SetPocoPerforationStatusId, (newValue) => { }, () => { }, (newValue) => this.ResetPerforationStatus(newValue) );
			}
		}
		    /// <summary>
		/// Private method defined to Set the Poco's property value after All Validations are passed in setter
		/// If Poco object has more to do than just setting the value, please implement that logic in private function 
		/// not here. Same private functions are added for following plug for other type of properties in the setter.
		///    SetPoco'Property'
		///    SetPoco'ComplexProperty'
		///    SetPoco'ReferenceKeyProperty'
		///    SetPoco'NonReferenceKeyProperty'
		/// </summary>
		private void SetPocoPerforationStatusId(System.Nullable<int> newValue)
		{
		    this.PocoInstance.PerforationStatusId = newValue;
		}

		private void ResetPerforationStatus(System.Nullable<int> newValue)
		{
		    if (IsDeserializing)
		    {
		        return;
		    }

		    if (this.PerforationStatus != null && this.PerforationStatus.Id != newValue)
		    {
		        if (this.PerforationStatus.Id > 0 || !newValue.IsNull())
		        {
		            this.PerforationStatus = null;
		        }
		    }
		}







		//up#endregion

        //up#region Comment

        /// <summary>
        /// There are no comments for TextBody in the schema.
        /// </summary>
        /// <remarks>
        /// </remarks>
        [DataMember]
        public System.String Comment
        {
            get { return this.GetPropertyValue(PropertyName.Comment, this.PocoInstance.Comment); }
            set
            {
			    
                base.ValidateStringProperty(PropertyName.Comment, this.Comment, value, this.PocoInstance.Comment, true, 255, false, this.SetPocoComment,(newValue) => {}, () => { });
            }
        }
		    /// <summary>
        /// Private method defined to Set the Poco's property value after All Validations are passed in setter
        /// If Poco object has more to do than just setting the value, please implement that logic in private function 
        /// not here. Same private functions are added for following plug for other type of properties in the setter.
        ///    SetPoco'Property'
        ///    SetPoco'ComplexProperty'
        ///    SetPoco'ReferenceKeyProperty'
        ///    SetPoco'NonReferenceKeyProperty'
        /// </summary>
        private void SetPocoComment(System.String newValue)
        {
            this.PocoInstance.Comment = newValue;
        }
        //up#endregion
        //up#region StartDate

        /// <summary>
        /// Start date and time of the event, must be a valid date.
        /// </summary>
        /// <remarks>
        /// </remarks>
        [DataMember]
        public System.Nullable<System.DateTime> StartDate
        {
            get { return this.GetPropertyValue(PropertyName.StartDate, this.PocoInstance.StartDate); }
            set
            {
			    
                base.ValidateDateTimeProperty(PropertyName.StartDate, this.StartDate, value, this.PocoInstance.StartDate, this.SetPocoStartDate,(newValue) => {}, () => { });
            }
        }
		    /// <summary>
        /// Private method defined to Set the Poco's property value after All Validations are passed in setter
        /// If Poco object has more to do than just setting the value, please implement that logic in private function 
        /// not here. Same private functions are added for following plug for other type of properties in the setter.
        ///    SetPoco'Property'
        ///    SetPoco'ComplexProperty'
        ///    SetPoco'ReferenceKeyProperty'
        ///    SetPoco'NonReferenceKeyProperty'
        /// </summary>
        private void SetPocoStartDate(System.Nullable<System.DateTime> newValue)
        {
            this.PocoInstance.StartDate = newValue;
        }
        //up#endregion
        //up#region EndDate

        /// <summary>
        /// There are no comments for EventDateEnd in the schema.
        /// </summary>
        /// <remarks>
        /// </remarks>
        [DataMember]
        public System.Nullable<System.DateTime> EndDate
        {
            get { return this.GetPropertyValue(PropertyName.EndDate, this.PocoInstance.EndDate); }
            set
            {
			    
                base.ValidateDateTimeProperty(PropertyName.EndDate, this.EndDate, value, this.PocoInstance.EndDate, this.SetPocoEndDate,(newValue) => {}, () => { });
            }
        }
		    /// <summary>
        /// Private method defined to Set the Poco's property value after All Validations are passed in setter
        /// If Poco object has more to do than just setting the value, please implement that logic in private function 
        /// not here. Same private functions are added for following plug for other type of properties in the setter.
        ///    SetPoco'Property'
        ///    SetPoco'ComplexProperty'
        ///    SetPoco'ReferenceKeyProperty'
        ///    SetPoco'NonReferenceKeyProperty'
        /// </summary>
        private void SetPocoEndDate(System.Nullable<System.DateTime> newValue)
        {
            this.PocoInstance.EndDate = newValue;
        }
        //up#endregion
        //up#region Summary

        /// <summary>
        /// Verbal description/synopsis of the perforation.
        /// </summary>
        /// <remarks>
        /// </remarks>
        [DataMember]
        public System.String Summary
        {
            get { return this.GetPropertyValue(PropertyName.Summary, this.PocoInstance.Summary); }
            set
            {
			    
                base.ValidateStringProperty(PropertyName.Summary, this.Summary, value, this.PocoInstance.Summary, true, 255, false, this.SetPocoSummary,(newValue) => {}, () => { });
            }
        }
		    /// <summary>
        /// Private method defined to Set the Poco's property value after All Validations are passed in setter
        /// If Poco object has more to do than just setting the value, please implement that logic in private function 
        /// not here. Same private functions are added for following plug for other type of properties in the setter.
        ///    SetPoco'Property'
        ///    SetPoco'ComplexProperty'
        ///    SetPoco'ReferenceKeyProperty'
        ///    SetPoco'NonReferenceKeyProperty'
        /// </summary>
        private void SetPocoSummary(System.String newValue)
        {
            this.PocoInstance.Summary = newValue;
        }
        //up#endregion
        //up#region AuditProperties







    //up#region CreateById
    /// <summary>
		/// There are no comments for TestProductionPerforation.CreateById in the schema.
		/// </summary>
		[DataMember]
		public System.Nullable<int> CreateById
		{
		    get
		    {            
			    return this.GetNullableIdValue(PropertyName.CreateById, this.PocoInstance.CreateById);
			}
		    internal set
		    {			    
                base.ValidateIntNonReferenceIdProperty(PropertyName.CreateById, this.CreateById, value, this.PocoInstance.CreateById, this.SetPocoCreateById, (newValue) => { }, () => { });
			}
		}
		
		    /// <summary>
		/// Private method defined to Set the Poco's property value after All Validations are passed in setter
		/// If Poco object has more to do than just setting the value, please implement that logic in private function 
		/// not here. Same private functions are added for following plug for other type of properties in the setter.
		///    SetPoco'Property'
		///    SetPoco'ComplexProperty'
		///    SetPoco'ReferenceKeyProperty'
		///    SetPoco'NonReferenceKeyProperty'
		/// </summary>
		private void SetPocoCreateById(System.Nullable<int> newValue)
		{
		    this.PocoInstance.CreateById = newValue;
		} 


        //up#endregion
        //up#region CreateDate
        /// <summary>
		/// There are no comments for TestProductionPerforation.CreateDate in the schema.
		/// </summary>
		[DataMember]
		public System.Nullable<System.DateTime> CreateDate
		{
		    get
		    {            
			    return this.GetPropertyValue(PropertyName.CreateDate, this.PocoInstance.CreateDate);
			}
		    internal set
		    {			    
                base.ValidateDateTimeProperty(PropertyName.CreateDate, this.CreateDate, value, this.PocoInstance.CreateDate, this.SetPocoCreateDate, (newValue) => { }, () => { });
			}
		}
		
		    /// <summary>
		/// Private method defined to Set the Poco's property value after All Validations are passed in setter
		/// If Poco object has more to do than just setting the value, please implement that logic in private function 
		/// not here. Same private functions are added for following plug for other type of properties in the setter.
		///    SetPoco'Property'
		///    SetPoco'ComplexProperty'
		///    SetPoco'ReferenceKeyProperty'
		///    SetPoco'NonReferenceKeyProperty'
		/// </summary>
		private void SetPocoCreateDate(System.Nullable<System.DateTime> newValue)
		{
		    this.PocoInstance.CreateDate = newValue;
		} 


        //up#endregion
        //up#region LastModifyById
        /// <summary>
		/// There are no comments for TestProductionPerforation.LastModifyById in the schema.
		/// </summary>
		[DataMember]
		public System.Nullable<int> LastModifyById
		{
		    get
		    {            
			    return this.GetNullableIdValue(PropertyName.LastModifyById, this.PocoInstance.LastModifyById);
			}
		    internal set
		    {			    
                base.ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, this.LastModifyById, value, this.PocoInstance.LastModifyById, this.SetPocoLastModifyById, (newValue) => { }, () => { });
			}
		}
		
		    /// <summary>
		/// Private method defined to Set the Poco's property value after All Validations are passed in setter
		/// If Poco object has more to do than just setting the value, please implement that logic in private function 
		/// not here. Same private functions are added for following plug for other type of properties in the setter.
		///    SetPoco'Property'
		///    SetPoco'ComplexProperty'
		///    SetPoco'ReferenceKeyProperty'
		///    SetPoco'NonReferenceKeyProperty'
		/// </summary>
		private void SetPocoLastModifyById(System.Nullable<int> newValue)
		{
		    this.PocoInstance.LastModifyById = newValue;
		} 


        //up#endregion
        //up#region LastModifyDate
        /// <summary>
		/// There are no comments for TestProductionPerforation.LastModifyDate in the schema.
		/// </summary>
		[DataMember]
		public System.Nullable<System.DateTime> LastModifyDate
		{
		    get
		    {            
			    return this.GetPropertyValue(PropertyName.LastModifyDate, this.PocoInstance.LastModifyDate);
			}
		    internal set
		    {			    
                base.ValidateDateTimeProperty(PropertyName.LastModifyDate, this.LastModifyDate, value, this.PocoInstance.LastModifyDate, this.SetPocoLastModifyDate, (newValue) => { }, () => { });
			}
		}
		
		    /// <summary>
		/// Private method defined to Set the Poco's property value after All Validations are passed in setter
		/// If Poco object has more to do than just setting the value, please implement that logic in private function 
		/// not here. Same private functions are added for following plug for other type of properties in the setter.
		///    SetPoco'Property'
		///    SetPoco'ComplexProperty'
		///    SetPoco'ReferenceKeyProperty'
		///    SetPoco'NonReferenceKeyProperty'
		/// </summary>
		private void SetPocoLastModifyDate(System.Nullable<System.DateTime> newValue)
		{
		    this.PocoInstance.LastModifyDate = newValue;
		} 


        //up#endregion
        //up#endregion
        //down#endregion

		//up#region Navigation Properties
        //up#region TestProduction

        private TestProduction _testProduction;

        /// <summary>
        /// The production test this perforation belongs to.
        /// </summary>
        /// <remarks>
        /// </remarks>
        [DataMember]
        public TestProduction TestProduction
        {
            get
            {
                if (this._testProduction == null && PocoInstance.TestProduction != null)
                    this._testProduction = PocoInstance.TestProduction.GetOrCreateEntity<TestProduction>();

                return this._testProduction;
            }
            set
            {
                if (this.TestProduction != value || value == null)
                {
                    var previousValue = this._testProduction;
                    this._testProduction = value;
                    this.PocoInstance.TestProduction = value == null ? null : value.PocoInstance;
                    this.FixupTestProduction(previousValue);
                    this.OnNavigationPropertyChanged("TestProduction");
                }
            }
        }

        //up#endregion
        //up#region PerforationStatus
        private PerforationStatus _perforationStatus;

        /// <summary>
        /// The status of the perforation.
        /// </summary>
        /// <remarks>
        /// </remarks>
        [DataMember]
        public PerforationStatus PerforationStatus
        {
            get
            {
                if (this._perforationStatus == null && PocoInstance.PerforationStatus != null)
                    this._perforationStatus = PocoInstance.PerforationStatus.GetOrCreateEntity<PerforationStatus>();

                return this._perforationStatus;
            }
            set
            {
                if (this.PerforationStatus != value || value == null)
                {
                    var previousValue = this._perforationStatus;
                    this._perforationStatus = value;
                    this.PocoInstance.PerforationStatus = value == null ? null : value.PocoInstancePerforationStatus;
                    this.FixupPerforationStatus(previousValue);
                    this.OnNavigationPropertyChanged("PerforationStatus");
                }
            }
        }
        //up#endregion
		//down#endregion

		//up#region Methods
        //up#region Helper Methods

        /// <summary>
        /// Gets a collection of <see cref="Entities.TestProductionPerforation"/> with state Deleted, one for each id in the passed list.
        /// </summary>
        /// <param name="ids"><see cref="System.Collections.Generic.List{Int32}"/> representing the id's to be returned as deleted.</param>
        /// <returns><see cref="System.Collections.Generic.List{TestProductionPerforation}"/></returns>
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
                return new Collection<CallemexEntity>();
            Collection<CallemexEntity> collection = new Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                collection.Add(CreateEntityAsDeleted(id));
            }
            return collection;
        }
        internal static TestProductionPerforation CreateEntityAsDeleted(int id)
        {
            TestProductionPerforation entity = new TestProductionPerforation() { Id = id};
            entity.MarkAsDeleted();
            return entity;
        }
        //up#endregion

		//up#region Entity Operation Methods
        public override string EntitySetName
        {
            get { return "TestProductionPerforationSet"; }
        }
		//up#region Navigation Properties Related Methods

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var entities = new List<ICallemexEntity>();
                if (this.TestProduction.IsNotNull())
                {
                    entities.Add(this.TestProduction);
                }
                if (this.PerforationStatus.IsNotNull())
                {
                    entities.Add(this.PerforationStatus);
                }
                return entities;
            }
        }
 
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if(this.IsEntityValid)
            {
                string message = string.Format(System.Globalization.CultureInfo.CurrentCulture,
                                Entities.Properties.Resources.InvalidParent,
                                patentEntity.GetType().Name,
                                this.GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }
        }
        protected override void ClearNavigationProperties()
        {
            this.TestProduction = null;
            this.PerforationStatus = null;
        }
        //up#endregion

        //up#endregion

        //up#region Fixup Methods



        private void FixupTestProduction(TestProduction previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.TestProductionPerforations.Remove(this);
            }

            if (TestProduction != null)
            {
                TestProduction.TestProductionPerforations.Add(this);
                TestProductionId = TestProduction.Id;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TestProduction")
                    && ChangeTracker.OriginalValues["TestProduction"] == TestProduction)
                {
                    ChangeTracker.OriginalValues.Remove("TestProduction");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestProduction", previousValue);
                }
                if (TestProduction != null && !TestProduction.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestProduction.StartTracking();
                }
            }
        }

        private void FixupPerforationStatus(PerforationStatus previousValue, bool skipKeys=false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.TestProductionPerforations.Remove(this);
            }

            if (PerforationStatus != null)
            {
                PerforationStatus.TestProductionPerforations.Add(this);
                PerforationStatusId = PerforationStatus.Id;
            }
	        else if (!skipKeys)
	        {
		        PerforationStatusId = null;
	        }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("PerforationStatus")
                    && ChangeTracker.OriginalValues["PerforationStatus"] == PerforationStatus)
                {
                    ChangeTracker.OriginalValues.Remove("PerforationStatus");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("PerforationStatus", previousValue);
                }
                if (PerforationStatus != null && !PerforationStatus.ChangeTracker.ChangeTrackingEnabled)
                {
                    PerforationStatus.StartTracking();
                }
            }
        }


        //up#endregion

		//up#region Natural Keys Methods

        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!ValidateNaturalKey("TestProductionPerforation.TestProductionId", this.TestProductionId))
                return false;

            return true;
        }

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
                throw new InvalidOperationException("It is not valid property Name");
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
        {
            {PropertyName.StartDepth, false },
			{PropertyName.TestProductionId, true },
			{PropertyName.ObservationNumber, false }
        };




        internal override string GetCompositekeysString()
        {
            StringBuilder builder = new StringBuilder();
			string seperator = "";
			builder.Append(seperator);
			if (this.StartDepth.IsNotNull())
				builder.Append(this.StartDepth.Value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
			seperator = ":";
			builder.Append(seperator);
			if (this.TestProductionId.IsNotNull())
				builder.Append(this.TestProductionId.ToString(System.Globalization.CultureInfo.InvariantCulture));
			seperator = ":";
			builder.Append(seperator);
			if (this.ObservationNumber.IsNotNull())
				builder.Append(this.ObservationNumber.ToString());
			seperator = ":";
            return builder.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return
                    new ReadOnlyCollection<string>(new List<string>()
                    { 
                        PropertyName.StartDepth,
                        PropertyName.TestProductionId,
                        PropertyName.ObservationNumber
                    });
            }
        }
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        //up#endregion

		//up#region Misc Methods

        internal override string EntityQueryTableName
        {
            get 
            { 
                return
            @"
              SELECT     PF.ID, PF.BHETestIpID,  PF.LoadFormat, PF.StartDepth, PF.EndDepth, PF.PerfStatusID,
              PF.ObsNumber, PF.TextBody, PF.EventDateBegin, PF.EventDateEnd, PF.Summary,
              PF.CreateDate, PF.CreateByID, PF.LastModifyDate, PF.LastModifyByID
              FROM     T_BHETestIpPerf AS PF
              INNER JOIN T_BHETestIp AS TIP ON PF.BHETestIpID = TIP.ID
              INNER JOIN T_BHETestheader AS TH ON TIP.BHETestHeaderID = TH.ID
              INNER JOIN T_Name AS NA ON TH.BhTestTypeID = NA.ID AND NA.Name = 'Production'
            ";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get 
            { 
                return
            @"
              SELECT     PF.ID, PF.BHETESTIPID,  PF.LOADFORMAT, PF.STARTDEPTH, PF.ENDDEPTH, PF.PERFSTATUSID,
              PF.OBSNUMBER, PF.TEXTBODY, PF.EVENTDATEBEGIN, PF.EVENTDATEEND, PF.SUMMARY,
              PF.CREATEDATE, PF.CREATEBYID, PF.LASTMODIFYDATE, PF.LASTMODIFYBYID
              FROM     T_BHETESTIPPERF PF
              INNER JOIN T_BHETESTIP TIP ON PF.BHETESTIPID = TIP.ID
              INNER JOIN T_BHETESTHEADER TH ON TIP.BHETESTHEADERID = TH.ID
              INNER JOIN T_NAME NA ON TH.BHTESTTYPEID = NA.ID AND NA.NAME = 'Production'
            ";
            }
        }
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
            {PropertyName.EndDate, "EventDateEnd"},
			{PropertyName.StartDate, "EventDateBegin"},
			{PropertyName.Comment, "TextBody"},
			{PropertyName.ObservationNumber, "ObsNumber"},
			{PropertyName.PerforationStatusId, "PerfStatusID"},
			{PropertyName.TestProductionId, "BHETestIpID"},
			{PropertyName.Id, "ID"},
			{PropertyName.Summary, "Summary"},
			{PropertyName.EndDepth, "EndDepth"},
			{PropertyName.StartDepth, "StartDepth"},
			{PropertyName.LoadFormat, "LoadFormat"},
			{PropertyName.CreateById, "CreateByID"},
			{PropertyName.CreateDate, "CreateDate"},
			{PropertyName.LastModifyById, "LastModifyByID"},
			{PropertyName.LastModifyDate, "LastModifyDate"},
        
        };
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
			return entities.Select(e => e as Entities.TestProductionPerforation).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("TestProduction"))
            {
                ChangeTracker.OriginalValues.Remove("TestProduction");
            }
            if (ChangeTracker.OriginalValues.ContainsKey("PerforationStatus"))
            {
                ChangeTracker.OriginalValues.Remove("PerforationStatus");
            }
        }
        //up#endregion

        /// <summary>
        /// Indicates whether this Entity is Actually a SQL View.
        /// </summary>
        public override bool IsView { get { return true; } }
		//down#endregion
		//up#region Private  in Database Methods

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context,KingdomContext pocoContext, List<Entities.CallemexEntity> entities, int currentAuthorId)
        {
            if(entities == null || entities.Count()==0 || pocoContext == null) return;

	        List<int> ids = entities.Select(e => e.Id).ToList();
    
            IQueryable<GARRALIN.Kingdom.POCO.TestProductionPerforation> dbEntities = pocoContext.TestProductionPerforationSet.AsNoTracking().WhereIn(e => e.Id, ids);

            Dictionary<int, GARRALIN.Kingdom.POCO.TestProductionPerforation> entitiesDictionary = 
                                dbEntities.ToDictionary(e => e.Id);

            List<int> dbEntitiesHashet = dbEntities.Select(e => e.Id).ToList();

            foreach(Entities.TestProductionPerforation entity in entities)
            {
                if (!IdDoesNotExistsInDatabase(dbEntitiesHashet,entity))
                {
                    GARRALIN.Kingdom.POCO.TestProductionPerforation dbEntity = entitiesDictionary[entity.Id];
                    entity.StopTracking();
                    entity.BulkActions |= Entities.CallemexEntity.BulkActionFlags.BulkLoad;
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbEntity);

                    /*Original entity cannot be set here, because this method, is also 
                     * called from save method, which looks at all reverse navigation 
                     * entities and set their state to unchanged. After that whenever one
                     * of their properties are modified they are added back to modify list,
                     * In that case if original value is set, after save it will get a confusion
                     * causing it to throw an Exception*/

                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
        }
	
		//down#endregion

		#region Bulk Methods
		//up#region Validate Method for Non Nullable, MaxLength and MinLength properties
        internal void ValidateEntity()
        {
        OnStartDepthChanging(this.StartDepth);
        OnEndDepthChanging(this.EndDepth);
        OnObservationNumberChanging(this.ObservationNumber);
        }
		//down#endregion
		#endregion
		#region IEntityWithAuditUserInfo Members

		void IEntityWithAuditUserInfo.SetLastModifyById(int id)
		{
		    this.LastModifyById = id;
		}

		#endregion
	}
}
