using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;

using Callemex.Data.Objects;
using GARRALIN.Kingdom.POCO;
using Callemex.Entities;

namespace Callemex.Entities
{
    /// <summary>
    /// The entity wrapper class for .TTestFormation. This calss shields the implementation detail of how the actual data is obtained or saved.
    /// </summary> 
	[System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [TableGuid("{70A0051D-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A0051D-1D5F-11D1-8BD2-006008A4FABF}")]
    public class TTestFormation : CallemexEntity, ICallemexEntityWithStartEndDepth
        , IEntityWithKey
        , System.ComponentModel.INotifyPropertyChanged             
        , System.ComponentModel.IDataErrorInfo
        , IEntityWithCallemexId
        , IEntityAudit
        , ICallemexEntityWithNullableStartEndDate
        , IEntityWithAuditUserInfo
    {
        internal GARRALIN.Kingdom.POCO.TTestFormation PocoInstance;

         #region Construction/Wrapper logic

        /// <summary>
        /// Gets an instance of SelectedKingdomQueryable associated with the specified KingdomQueryable object we have been provided.
        /// 
        /// 
        /// </summary>
        /// <typeparam name="TEntity">The type of this entity object</typeparam>
        /// <typeparam name="TResult">The result type of the project we want to have done on the KingdomQueryable of this entity</typeparam>
        /// <param name="kingdomQueryable">The KingdomQueryable object associated with this entity</param>
        /// <param name="originalExpression">The expression that caused this call and has the KingdomQueryable object as its input. The expression will  an operator followed by a projection selector.</param>
        /// <param name="currentAuthorId">The id of the author for this operation.</param>
        /// <returns>An instance of SelectedKingdomQueryable that contains a reference to the specified KingdomQueryable and the specified originalExpression.</returns>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable
            , Expression<Func<TEntity, TResult>> originalExpression
            , int currentAuthorId)

        {
            return new SelectedKingdomQueryable<TTestFormation, GARRALIN.Kingdom.POCO.TTestFormation, TResult>
                        (kingdomQueryable as IKingdomQueryable<TTestFormation>
                        , originalExpression as Expression<Func<TTestFormation, TResult>>
                        , currentAuthorId);
        }


        /// <summary>
        /// Gets an instance of SelectedKingdomQueryable associated with the specified KingdomQueryable object we have been provided
        /// Cache is not used because queries are not cached.
        /// </summary>
        /// <typeparam name="TEntity">The type of this entity object</typeparam>
        /// <param name="kingdomQueryable">The KingdomQueryable object associated with this entity</param>
        /// <param name="currentAuthorId">The id of the author for this operation.</param>
        /// <returns>An instance of SelectedKingdomQueryable that contains a reference to the specified KingdomQueryable and the specified originalExpression.</returns>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TTestFormation, TEntity>> originalExpression = null;
            
            return new SelectedKingdomQueryable<TTestFormation, GARRALIN.Kingdom.POCO.TTestFormation, TEntity>
                (kingdomQueryable as IKingdomQueryable<TTestFormation>
                , originalExpression
                , currentAuthorId);
        }
        

        //Used by the constructor for new entities and constructors have the "new operator" semantics 
        //(meaning we 'new' a version of this object out of our cache)
        private void InitializeNewEntity()
        {
            //Since we are not using a seprate constructor class we do not know whether we should use
            //the poco constructor that sets its "new entity" related properties or not.
            //However, our POCO proxies ensure the creation of a new entity in its constructor. POCO proxies are used
            //in POCO serialization. So we rely on the POCO proxy and its constructor to do the new entity stuff like
            //assinging an Id from the temporary pool and the like. Doing so here may assign more ids than the POCO class
            //Needs.
            PocoInstance = new GARRALIN.Kingdom.POCO.TTestFormation();

            this.BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }
        
        /// <summary>
        /// * ALWAYS USE AS A CACHED ENTITY *
        /// </summary>
        public TTestFormation()
        {            
            //Create a new version of PocoInstance
            InitializeNewEntity();

        }
        
        /// <summary>
        /// * ALWAYS USE AS A CACHED ENTITY *
        /// </summary>
        /// <param name="poco">GARRALIN.Kingdom.POCO.TTestFormation</param>
        internal TTestFormation(GARRALIN.Kingdom.POCO.TTestFormation poco)
        {
            //Reference the POCO we've been given
            PocoInstance = poco;

            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
        
        /// <summary>
        /// * ALWAYS USE AS A CACHED ENTITY *
        /// 
        /// Use this constructor to set the option on how CRUD actions transaction should be recorded. 
        /// If the constructor is called without this option, the default option is no record. 
        /// </summary>
        /// <remarks>
        /// Designers should NOT change this constructor.
        /// </remarks>
        public TTestFormation(CRUDOption option)
        {
            //NOTE: You should also update the this() contructor
            
            //Create a new version of PocoInstance
            InitializeNewEntity();

            //Set the CRUD option. This option is used outside of the entity to retrive the effective record option
            EntityCRUDOption = option;
        }
        #endregion

        #region Accessing container entities that this entity is associated with or contained by

        #endregion

        #region Accessing entities contained by or associated with this entity

        #endregion

        #region ICallemexPocoEntity Members
        
        /// <summary>
        /// Gets an interface that represents this entitys corresponding POCO class
        /// </summary>
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return PocoInstance;
            }
        }
        #endregion
        
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Edit_x0020_Format in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("Load format")]
		[DataMember]
        public System.Nullable<int> LoadFormat
        {
            get
            {
                    return GetPropertyValue("LoadFormat",PocoInstance.LoadFormat);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("LoadFormat",LoadFormat, value, PocoInstance.LoadFormat, SetPocoLoadFormat, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoLoadFormat(System.Nullable<int> newValue)
        {
            PocoInstance.LoadFormat = newValue;
        }
    
        /// <summary>
        /// There are no comments for The_x0020_depth_x0020_measured_x0020_at_x0020_the_x0020_bottom_x0020_of_x0020_the_x0020_test_x0020_zone in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("Start depth")]
		[DataMember]
        public System.Nullable<double> StartDepth
        {
            get
            {
                    return GetPropertyValue("StartDepth",PocoInstance.StartDepth);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "StartDepth",StartDepth, value, PocoInstance.StartDepth, SetPocoStartDepth, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoStartDepth(System.Nullable<double> newValue)
        {
            PocoInstance.StartDepth = newValue;
        }
    
        /// <summary>
        /// There are no comments for The_x0020_depth_x0020_measured_x0020_at_x0020_the_x0020_top_x0020_of_x0020_the_x0020_test_x0020_zone in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("End depth")]
		[DataMember]
        public System.Nullable<double> EndDepth
        {
            get
            {
                    return GetPropertyValue("EndDepth",PocoInstance.EndDepth);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "EndDepth",EndDepth, value, PocoInstance.EndDepth, SetPocoEndDepth, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoEndDepth(System.Nullable<double> newValue)
        {
            PocoInstance.EndDepth = newValue;
        }
    
        /// <summary>
        /// There are no comments for BHETestHeaderID in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("Id of test header")]
		[DataMember]
        public int TestHeaderId
        {
            get
            {
                    return GetPropertyValue("TestHeaderId",PocoInstance.TestHeaderId);
            }
            set
            {
    			_dbCompositeKeysString = null;
                ValidateIntNonReferenceIdProperty("TestHeaderId",TestHeaderId, value, PocoInstance.TestHeaderId, SetPocoTestHeaderId, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoTestHeaderId(int newValue)
        {
            PocoInstance.TestHeaderId = newValue;
        }
    
        /// <summary>
        /// There are no comments for The_x0020_hydrostatic_x0020_pressure_x0020_at_x0020_the_x0020_top_x0020_of_x0020_the_x0020_test_x0020_zone_x0020_before_x0020_the_x0020_test_x0020_began in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("Initial hydrostatic pressure")]
		[DataMember]
        public System.Nullable<double> InitialHydrostaticPressure
        {
            get
            {
                    return GetPropertyValue("InitialHydrostaticPressure",PocoInstance.InitialHydrostaticPressure);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "InitialHydrostaticPressure",InitialHydrostaticPressure, value, PocoInstance.InitialHydrostaticPressure, SetPocoInitialHydrostaticPressure, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoInitialHydrostaticPressure(System.Nullable<double> newValue)
        {
            PocoInstance.InitialHydrostaticPressure = newValue;
        }
    
        /// <summary>
        /// There are no comments for The_x0020_hydrostatic_x0020_pressure_x0020_at_x0020_the_x0020_top_x0020_of_x0020_the_x0020_test_x0020_zone_x0020_after_x0020_the_x0020_test_x0020_has_x0020_ended in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("Final hydrostatic pressure")]
		[DataMember]
        public System.Nullable<double> FinalHydrostaticPressure
        {
            get
            {
                    return GetPropertyValue("FinalHydrostaticPressure",PocoInstance.FinalHydrostaticPressure);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "FinalHydrostaticPressure",FinalHydrostaticPressure, value, PocoInstance.FinalHydrostaticPressure, SetPocoFinalHydrostaticPressure, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoFinalHydrostaticPressure(System.Nullable<double> newValue)
        {
            PocoInstance.FinalHydrostaticPressure = newValue;
        }
    
        /// <summary>
        /// There are no comments for The_x0020_size_x0020_of_x0020_the_x0020_flow_x0020_restricting_x0020_device_x0020_at_x0020_the_x0020_surface_x0020_of_x0020_the_x0020_well in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("Top choke size")]
		[DataMember]
        public System.Nullable<double> TopChokeSize
        {
            get
            {
                    return GetPropertyValue("TopChokeSize",PocoInstance.TopChokeSize);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "TopChokeSize",TopChokeSize, value, PocoInstance.TopChokeSize, SetPocoTopChokeSize, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoTopChokeSize(System.Nullable<double> newValue)
        {
            PocoInstance.TopChokeSize = newValue;
        }
    
        /// <summary>
        /// There are no comments for The_x0020_temperature_x0020_of_x0020_the_x0020_formation_x0020_at_x0020_the_x0020_bottom_x0020_of_x0020_the_x0020_test_x0020_zone in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("Temperature of bottom hole")]
		[DataMember]
        public System.Nullable<double> BottomHoleTemperature
        {
            get
            {
                    return GetPropertyValue("BottomHoleTemperature",PocoInstance.BottomHoleTemperature);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "BottomHoleTemperature",BottomHoleTemperature, value, PocoInstance.BottomHoleTemperature, SetPocoBottomHoleTemperature, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoBottomHoleTemperature(System.Nullable<double> newValue)
        {
            PocoInstance.BottomHoleTemperature = newValue;
        }
    
        /// <summary>
        /// There are no comments for The_x0020_amount_x0020_of_x0020_cushion_x0020_placed_x0020_in_x0020_the_x0020_tool_x0020_cushion in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("Amount of cushion")]
		[DataMember]
        public System.Nullable<double> CushionAmount
        {
            get
            {
                    return GetPropertyValue("CushionAmount",PocoInstance.CushionAmount);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "CushionAmount",CushionAmount, value, PocoInstance.CushionAmount, SetPocoCushionAmount, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoCushionAmount(System.Nullable<double> newValue)
        {
            PocoInstance.CushionAmount = newValue;
        }
    
        /// <summary>
        /// There are no comments for The_x0020_type_x0020_of_x0020_liquid_x0020_placed_x0020_in_x0020_the_x0020_tool_x0020_below_x0020_the_x0020_surface_x0020_valve_x0020_before_x0020_the_x0020_test_x0020_began in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("Type of cushion")]
		[DataMember]
        public string CushionType
        {
            get
            {
                    return GetPropertyValue("CushionType",PocoInstance.CushionType);
            }
            set
            {
                ValidateStringProperty("CushionType",CushionType, value, PocoInstance.CushionType, true, 255, false, SetPocoCushionType, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoCushionType(string newValue)
        {
            PocoInstance.CushionType = newValue;
        }
    
        /// <summary>
        /// There are no comments for The_x0020_API_x0020_gravity_x0020_of_x0020_the_x00201985_x0020_model_x0020_dead-oil_x0020_correlation_x0020_used_x0020_in_x0020_preparing_x0020_the_x0020_tool in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("Oil gravity")]
		[DataMember]
        public System.Nullable<double> OilGravity
        {
            get
            {
                    return GetPropertyValue("OilGravity",PocoInstance.OilGravity);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "OilGravity",OilGravity, value, PocoInstance.OilGravity, SetPocoOilGravity, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoOilGravity(System.Nullable<double> newValue)
        {
            PocoInstance.OilGravity = newValue;
        }
    
        /// <summary>
        /// There are no comments for InitialFlowingPress in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("Initial flowing pressure")]
		[DataMember]
        public System.Nullable<double> InitialFlowingPressure
        {
            get
            {
                    return GetPropertyValue("InitialFlowingPressure",PocoInstance.InitialFlowingPressure);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "InitialFlowingPressure",InitialFlowingPressure, value, PocoInstance.InitialFlowingPressure, SetPocoInitialFlowingPressure, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoInitialFlowingPressure(System.Nullable<double> newValue)
        {
            PocoInstance.InitialFlowingPressure = newValue;
        }
    
        /// <summary>
        /// There are no comments for FinalFlowingPressur in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("Final flowing pressure")]
		[DataMember]
        public System.Nullable<double> FinalFlowingPressure
        {
            get
            {
                    return GetPropertyValue("FinalFlowingPressure",PocoInstance.FinalFlowingPressure);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "FinalFlowingPressure",FinalFlowingPressure, value, PocoInstance.FinalFlowingPressure, SetPocoFinalFlowingPressure, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoFinalFlowingPressure(System.Nullable<double> newValue)
        {
            PocoInstance.FinalFlowingPressure = newValue;
        }
    
        /// <summary>
        /// There are no comments for The_x0020_stabilized_x0020_shut-in_x0020_pressure_x0020_which_x0020_was_x0020_measured_x0020_before_x0020_the_x0020_well_x0020_was_x0020_flowed_x0020_at_x0020_a_x0020_stabilized_x0020_rate in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("Inital shutIn pressure")]
		[DataMember]
        public System.Nullable<double> InitalShutInPressure
        {
            get
            {
                    return GetPropertyValue("InitalShutInPressure",PocoInstance.InitalShutInPressure);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "InitalShutInPressure",InitalShutInPressure, value, PocoInstance.InitalShutInPressure, SetPocoInitalShutInPressure, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoInitalShutInPressure(System.Nullable<double> newValue)
        {
            PocoInstance.InitalShutInPressure = newValue;
        }
    
        /// <summary>
        /// There are no comments for The_x0020_stabilized_x0020_shut-in_x0020_pressure_x0020_which_x0020_was_x0020_measured_x0020_after_x0020_the_x0020_well_x0020_was_x0020_flowed_x0020_at_x0020_a_x0020_stabilized_x0020_rate in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("Final shut in pressure")]
		[DataMember]
        public System.Nullable<double> FinalShutInPressure
        {
            get
            {
                    return GetPropertyValue("FinalShutInPressure",PocoInstance.FinalShutInPressure);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "FinalShutInPressure",FinalShutInPressure, value, PocoInstance.FinalShutInPressure, SetPocoFinalShutInPressure, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoFinalShutInPressure(System.Nullable<double> newValue)
        {
            PocoInstance.FinalShutInPressure = newValue;
        }
    
        /// <summary>
        /// There are no comments for The_x0020_flow_x0020_time_x0020_which_x0020_occurred_x0020_after_x0020_the_x0020_stabilized_x0020_flow_x0020_rate_x0020_was_x0020_established in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("Final open time")]
		[DataMember]
        public System.Nullable<double> FinalOpenTime
        {
            get
            {
                    return GetPropertyValue("FinalOpenTime",PocoInstance.FinalOpenTime);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "FinalOpenTime",FinalOpenTime, value, PocoInstance.FinalOpenTime, SetPocoFinalOpenTime, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoFinalOpenTime(System.Nullable<double> newValue)
        {
            PocoInstance.FinalOpenTime = newValue;
        }
    
        /// <summary>
        /// There are no comments for The_x0020_shut-in_x0020_time_x0020_of_x0020_the_x0020_final_x0020_shut-in_x0020_period_x0020_of_x0020_the_x0020_multipe_x0020_shut-in_x0020_test in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("Final shut in time")]
		[DataMember]
        public System.Nullable<double> FinalShutInTime
        {
            get
            {
                    return GetPropertyValue("FinalShutInTime",PocoInstance.FinalShutInTime);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "FinalShutInTime",FinalShutInTime, value, PocoInstance.FinalShutInTime, SetPocoFinalShutInTime, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoFinalShutInTime(System.Nullable<double> newValue)
        {
            PocoInstance.FinalShutInTime = newValue;
        }
    
        /// <summary>
        /// There are no comments for TextBody in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("Comment")]
		[DataMember]
        public string Comment
        {
            get
            {
                    return GetPropertyValue("Comment",PocoInstance.Comment);
            }
            set
            {
                ValidateStringProperty("Comment",Comment, value, PocoInstance.Comment, true, 255, false, SetPocoComment, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoComment(string newValue)
        {
            PocoInstance.Comment = newValue;
        }
    
        /// <summary>
        /// There are no comments for EventDateBegin in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("Start date")]
		[DataMember]
        public System.Nullable<System.DateTime> StartDate
        {
            get
            {
                    return GetPropertyValue("StartDate",PocoInstance.StartDate);
            }
            set
            {
                ValidateDateTimeProperty("StartDate",StartDate, value, PocoInstance.StartDate, SetPocoStartDate, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoStartDate(System.Nullable<System.DateTime> newValue)
        {
            PocoInstance.StartDate = newValue;
        }
    
        /// <summary>
        /// There are no comments for EventDateEnd in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("End date")]
		[DataMember]
        public System.Nullable<System.DateTime> EndDate
        {
            get
            {
                    return GetPropertyValue("EndDate",PocoInstance.EndDate);
            }
            set
            {
                ValidateDateTimeProperty("EndDate",EndDate, value, PocoInstance.EndDate, SetPocoEndDate, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoEndDate(System.Nullable<System.DateTime> newValue)
        {
            PocoInstance.EndDate = newValue;
        }
    
        /// <summary>
        /// There are no comments for Summary in the schema.
        /// </summary>
		[global::System.ComponentModel.DisplayNameAttribute("Summary")]
		[DataMember]
        public string Summary
        {
            get
            {
                    return GetPropertyValue("Summary",PocoInstance.Summary);
            }
            set
            {
                ValidateStringProperty("Summary",Summary, value, PocoInstance.Summary, true, 255, false, SetPocoSummary, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoSummary(string newValue)
        {
            PocoInstance.Summary = newValue;
        }

        /// <summary>
        /// Gets the author id of the entity that was created.
        /// </summary>
        [DataMember]
        public System.Nullable<int> CreateById
        {
            get
            {
                return GetNullableIdValue("CreateById", PocoInstance.CreateById);
            }
        
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, SetPocoCreateById, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoCreateById(System.Nullable<int> newValue)
        {
            PocoInstance.CreateById = newValue;
        }

        /// <summary>
        /// Gets the date the entity was created.
        /// </summary>
        [DataMember]
        public System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                return GetPropertyValue("CreateDate", PocoInstance.CreateDate);
            }
        
            internal set
            {
                ValidateDateTimeProperty("CreateDate",CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoCreateDate(System.Nullable<System.DateTime> newValue)
        {
            PocoInstance.CreateDate = newValue;
        }

        /// <summary>
        /// Gets the autor id of the author who last modified the entity.
        /// </summary>
        [DataMember]
        public System.Nullable<int> LastModifyById
        {
            get
            {
                return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
            }
        
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoLastModifyById(System.Nullable<int> newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }

        /// <summary>
        /// Gets the date and time when the entity was last modified.
        /// </summary>
        [DataMember]
        public System.Nullable<System.DateTime> LastModifyDate
        {
            get
            {
                return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
            }
        
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate",LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, (newValue) => { }, () => { });
            }
        }
        
        void SetPocoLastModifyDate(System.Nullable<System.DateTime> newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
        #endregion        

      
          
         #region Complex Properties
         #endregion // End complex properties

        #region Navigation Properties
        /// <summary>
        /// EntitySet getter.
        /// 
        /// </summary>
        public override string EntitySetName { get { return "TTestFormationSet"; } }
        
        /// <summary>
        /// Gets all this entity's child entities.
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                return new List<ICallemexEntity>();
            }
        }
        
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string message = String.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }
        }
        #endregion // End of navigation properties  

        #region Initialization

        /// <summary>
        /// Clears the value of all navigation properties by setting it to the default (null). The method can then be overrode to null out the backing fields for adding or removing a child entity.
        /// 
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            //No Nav properties
            
            
        }
        #endregion
    
        #region Change tracking
        /// <summary>
        /// Inspector for all natural key components
        ///
        /// </summary>
        internal override bool IsNaturalKeyModified()
        {
            return this.ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }


        /// <summary>
        /// Tests that all natural keys are valid
        /// </summary>
        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";

            if(!ValidateNaturalKey("TTestFormation.TestHeaderId", TestHeaderId))	
                return false;


            return true;
        }
        
        static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>{
        {"TestHeaderId",true},};
        
        /// <summary>
        /// Checks if the property for a given property name is a key and is required
        /// </summary>
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
                throw new InvalidOperationException("It is not valid property Name");

            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }
        
        /// <summary>
        /// Gets composite keys as a single string. 
        /// 
        /// </summary>    
        internal override string GetCompositekeysString()
        {
            StringBuilder dbkeysStringBuilder = new StringBuilder();
            string dbCompositeKeysDelimiter = "";
            dbkeysStringBuilder.Append(dbCompositeKeysDelimiter);

            if (TestHeaderId.IsNotNull())
                dbkeysStringBuilder.Append(TestHeaderId.ToString(System.Globalization.CultureInfo.InvariantCulture));

            dbCompositeKeysDelimiter = ":";

            return dbkeysStringBuilder.ToString();
        }


        /// <summary>
        /// The list of properties that consists of the natural keys for this entity. If the entity has a single primary key then it will be returned as a collection of single item. Otherwise it returns all the keys that comprises of the natural keys for this entity
        /// </summary>
        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string>{"TestHeaderId"});
            }
        }
       
        #endregion



        #region DataBinding

        #region Database Metadata
        /// <summary>
		/// Table name for this entity.
		/// 
        /// </summary>
        internal override string EntityQueryTableName { get { return "T_BHETestFormation"; } }

        /// <summary>
		/// Oracle Table name for this entity.
		/// 
        /// </summary>               
        internal override string EntityQueryOracleTableName { get { return "T_BHETESTFORMATION"; } }

        static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>{            
   {"EndDate", "EventDateEnd"},
   {"StartDate", "EventDateBegin"},
   {"Comment", "TextBody"},
   {"FinalShutInPressure", "FinalShutInPress"},
   {"InitalShutInPressure", "InitialShutInPress"},
   {"FinalFlowingPressure", "FinalFlowingPress"},
   {"FinalHydrostaticPressure", "FinalHydrostaticPress"},
   {"InitialHydrostaticPressure", "InitialHydrostaticPress"},
   {"InitialFlowingPressure", "InitialFlowingPress"},
   {"BottomHoleTemperature", "BottomHoleTemp"},
   {"TestHeaderId", "BHETestHeaderID"},
   {"Id", "ID"},
   {"Summary", "Summary"},
   {"FinalShutInTime", "FinalShutInTime"},
   {"FinalOpenTime", "FinalOpenTime"},
   {"OilGravity", "OilGravity"},
   {"CushionType", "CushionType"},
   {"CushionAmount", "CushionAmount"},
   {"TopChokeSize", "TopChokeSize"},
   {"EndDepth", "EndDepth"},
   {"StartDepth", "StartDepth"},
   {"LoadFormat", "LoadFormat"},
   {"CreateById", "CreateByID"},
   {"CreateDate", "CreateDate"},
   {"LastModifyById", "LastModifyByID"},
   {"LastModifyDate", "LastModifyDate"}};


        /// <summary>
		/// Database attribute and entity datamember pair.
		/// 
        /// </summary>
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }
        
        #endregion
        
        #region Data Retrieval
        #endregion
        #region Database persistancy


        /// <summary>
        /// Creates a IDbReader for this entity type that contains all the data in the specified enttities. The implementation must be provided in the generated subclasses of this object.
        /// 
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as TTestFormation).ToList().AsDataReader();
        }

        /// <summary>
        /// Updates the specified entities from the database.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="pocoContext"></param>
        /// <param name="entities"></param>
        /// <param name="currentAuthorId"></param>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;

            var ids = entities.Select(e => e.Id).ToList();
            var dbEntities = pocoContext.TTestFormationSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var dbEntitiesAsDictionary = dbEntities.ToDictionary(e => e.Id);
            var dbIds = dbEntities.Select(e => e.Id).ToList();

            foreach (TTestFormation entity in entities)
            {
                if (!IdDoesNotExistsInDatabase(dbIds, entity))
                {
                    var dbEntity = dbEntitiesAsDictionary[entity.Id];
                    entity.StopTracking();
                    entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbEntity);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
        }
        #endregion
        #endregion

        #region Validation

         #region Property validation

         #region Complex Properties

         #endregion
        #endregion
        #region Class validation

        /// <summary>
        /// Validates the values of the entity and throw exception if something is wrong.
        /// </summary>
        internal void ValidateEntity()
        {
        }

        #endregion
        #endregion

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        #region Property names

        /// <summary>
        /// The names of the properties of this entity.
        /// </summary>
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string LoadFormat = "LoadFormat";
            public const string StartDepth = "StartDepth";
            public const string EndDepth = "EndDepth";
            public const string TestHeaderId = "TestHeaderId";
            public const string InitialHydrostaticPressure = "InitialHydrostaticPressure";
            public const string FinalHydrostaticPressure = "FinalHydrostaticPressure";
            public const string TopChokeSize = "TopChokeSize";
            public const string BottomHoleTemperature = "BottomHoleTemperature";
            public const string CushionAmount = "CushionAmount";
            public const string CushionType = "CushionType";
            public const string OilGravity = "OilGravity";
            public const string InitialFlowingPressure = "InitialFlowingPressure";
            public const string FinalFlowingPressure = "FinalFlowingPressure";
            public const string InitalShutInPressure = "InitalShutInPressure";
            public const string FinalShutInPressure = "FinalShutInPressure";
            public const string FinalOpenTime = "FinalOpenTime";
            public const string FinalShutInTime = "FinalShutInTime";
            public const string Comment = "Comment";
            public const string StartDate = "StartDate";
            public const string EndDate = "EndDate";
            public const string Summary = "Summary";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";

            /// <summary>
            /// The names of the properties that make up the natural key.
            /// </summary>
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>(new string[] { "TestHeaderId" }));
        }

        #endregion
    }
}
