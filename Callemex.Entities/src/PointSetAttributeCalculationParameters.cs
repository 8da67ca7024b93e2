using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using Callemex.Data.Objects;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.ComponentModel.Design;
using Callemex.Entities.Properties;

namespace Callemex.Entities
{
    #region Entity Class

    [DataContract(IsReference = true)]
    [KnownType(typeof(PointSetAttribute))]
    
    [GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    internal class PointSetAttributeCalculationParameters : CallemexEntity
    {
        #region Local variables

        private int? _calculationTypeInt;
        private string _originalName;
        private int? _operationInt;
        private bool? _nullable;
        private int? _depthTypeInt;
        private int? _referenceWell;
        private int? _boreholeId;
        private int? _timeDepthId;
        private int? _deviationSurveyId;
        private PointSetAttribute _pointSetAttribute;
        private GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity _pocoEntity = new GARRALIN.Kingdom.POCO.KingdomPocoEntityBase();

        /// Gets the GARRALIN.Kingdom.POCO instance for this entity.
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return _pocoEntity;
            }
        }

        #region PropertyMetaData

        [DebuggerNonUserCode()]
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string CalculationTypeInt = "CalculationTypeInt";
            public const string OriginalName = "OriginalName";
            public const string OperationInt = "OperationInt";
            public const string Nullable = "Nullable";
            public const string DepthTypeInt = "DepthTypeInt";
            public const string ReferenceWell = "ReferenceWell";
            public const string BoreholeId = "BoreholeId";
            public const string TimeDepthId = "TimeDepthId";
            public const string DeviationSurveyId = "DeviationSurveyId";

            public static Collection<string> AllPropertyNames = new Collection<string>(new List<string>() {
                        "Id","CalculationTypeInt","OriginalName","OperationInt","Nullable","DepthTypeInt","ReferenceWell","BoreholeId","TimeDepthId","DeviationSurveyId",});

        }

        #endregion

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DebuggerNonUserCode()]    [DataMemberAttribute()]
        public int? CalculationTypeInt
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("CalculationTypeInt"))
                    return (int?)ChangeTracker.AttemptedValues["CalculationTypeInt"];
    
                return _calculationTypeInt;
            }
            set
            {
                if (CalculationTypeInt != value || EntityErrors.HasError("CalculationTypeInt"))
                {
                    EntityErrors.ClearErrors(PropertyName.CalculationTypeInt);
                    try
                    {
                
                        ChangeTracker.RecordOriginalValue("CalculationTypeInt", _calculationTypeInt);
                        ChangeTracker.ClearAttemptedValue(PropertyName.CalculationTypeInt);
                        _calculationTypeInt = value;
                        this.OnPropertyChanged("CalculationTypeInt");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue(PropertyName.CalculationTypeInt, value);
                        AddEntityError(PropertyName.CalculationTypeInt, ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DebuggerNonUserCode()]    [DataMemberAttribute()]
        public string OriginalName
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("OriginalName"))
                    return (string)ChangeTracker.AttemptedValues["OriginalName"];
    
                return _originalName;
            }
            set
            {
                if (OriginalName != value || EntityErrors.HasError("OriginalName"))
                {
                    EntityErrors.ClearErrors(PropertyName.OriginalName);
                    try
                    {
                
                        if (value != null && value.Length > 255)
                        {
                            throw new ArgumentException(string.Format(Callemex.Entities.Properties.Resources.EntityFrameworkStringMaxLengthError,"OriginalName","255"));
                        }
                        ChangeTracker.RecordOriginalValue("OriginalName", _originalName);
                        ChangeTracker.ClearAttemptedValue(PropertyName.OriginalName);
                        _originalName = value;
                        this.OnPropertyChanged("OriginalName");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue(PropertyName.OriginalName, value);
                        AddEntityError(PropertyName.OriginalName, ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DebuggerNonUserCode()]    [DataMemberAttribute()]
        public int? OperationInt
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("OperationInt"))
                    return (int?)ChangeTracker.AttemptedValues["OperationInt"];
    
                return _operationInt;
            }
            set
            {
                if (OperationInt != value || EntityErrors.HasError("OperationInt"))
                {
                    EntityErrors.ClearErrors(PropertyName.OperationInt);
                    try
                    {
                
                        ChangeTracker.RecordOriginalValue("OperationInt", _operationInt);
                        ChangeTracker.ClearAttemptedValue(PropertyName.OperationInt);
                        _operationInt = value;
                        this.OnPropertyChanged("OperationInt");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue(PropertyName.OperationInt, value);
                        AddEntityError(PropertyName.OperationInt, ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DebuggerNonUserCode()]    [DataMemberAttribute()]
        public bool? Nullable
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("Nullable"))
                    return (bool?)ChangeTracker.AttemptedValues["Nullable"];
    
                return _nullable;
            }
            set
            {
                if (Nullable != value || EntityErrors.HasError("Nullable"))
                {
                    EntityErrors.ClearErrors(PropertyName.Nullable);
                    try
                    {
                
                        ChangeTracker.RecordOriginalValue("Nullable", _nullable);
                        ChangeTracker.ClearAttemptedValue(PropertyName.Nullable);
                        _nullable = value;
                        this.OnPropertyChanged("Nullable");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue(PropertyName.Nullable, value);
                        AddEntityError(PropertyName.Nullable, ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DebuggerNonUserCode()]    [DataMemberAttribute()]
        public int? DepthTypeInt
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("DepthTypeInt"))
                    return (int?)ChangeTracker.AttemptedValues["DepthTypeInt"];
    
                return _depthTypeInt;
            }
            set
            {
                if (DepthTypeInt != value || EntityErrors.HasError("DepthTypeInt"))
                {
                    EntityErrors.ClearErrors(PropertyName.DepthTypeInt);
                    try
                    {
                
                        ChangeTracker.RecordOriginalValue("DepthTypeInt", _depthTypeInt);
                        ChangeTracker.ClearAttemptedValue(PropertyName.DepthTypeInt);
                        _depthTypeInt = value;
                        this.OnPropertyChanged("DepthTypeInt");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue(PropertyName.DepthTypeInt, value);
                        AddEntityError(PropertyName.DepthTypeInt, ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DebuggerNonUserCode()]    [DataMemberAttribute()]
        public int? ReferenceWell
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("ReferenceWell"))
                    return (int?)ChangeTracker.AttemptedValues["ReferenceWell"];
    
                return _referenceWell;
            }
            set
            {
                if (ReferenceWell != value || EntityErrors.HasError("ReferenceWell"))
                {
                    EntityErrors.ClearErrors(PropertyName.ReferenceWell);
                    try
                    {
                
                        ChangeTracker.RecordOriginalValue("ReferenceWell", _referenceWell);
                        ChangeTracker.ClearAttemptedValue(PropertyName.ReferenceWell);
                        _referenceWell = value;
                        this.OnPropertyChanged("ReferenceWell");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue(PropertyName.ReferenceWell, value);
                        AddEntityError(PropertyName.ReferenceWell, ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DebuggerNonUserCode()]    [DataMemberAttribute()]
        public int? BoreholeId
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("BoreholeId"))
                    return (int?)ChangeTracker.AttemptedValues["BoreholeId"];
    
                return _boreholeId;
            }
            set
            {
                if (BoreholeId != value || EntityErrors.HasError("BoreholeId"))
                {
                    EntityErrors.ClearErrors(PropertyName.BoreholeId);
                    try
                    {
                
                        ChangeTracker.RecordOriginalValue("BoreholeId", _boreholeId);
                        ChangeTracker.ClearAttemptedValue(PropertyName.BoreholeId);
                        _boreholeId = value;
                        this.OnPropertyChanged("BoreholeId");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue(PropertyName.BoreholeId, value);
                        AddEntityError(PropertyName.BoreholeId, ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DebuggerNonUserCode()]    [DataMemberAttribute()]
        public int? TimeDepthId
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("TimeDepthId"))
                    return (int?)ChangeTracker.AttemptedValues["TimeDepthId"];
    
                return _timeDepthId;
            }
            set
            {
                if (TimeDepthId != value || EntityErrors.HasError("TimeDepthId"))
                {
                    EntityErrors.ClearErrors(PropertyName.TimeDepthId);
                    try
                    {
                
                        ChangeTracker.RecordOriginalValue("TimeDepthId", _timeDepthId);
                        ChangeTracker.ClearAttemptedValue(PropertyName.TimeDepthId);
                        _timeDepthId = value;
                        this.OnPropertyChanged("TimeDepthId");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue(PropertyName.TimeDepthId, value);
                        AddEntityError(PropertyName.TimeDepthId, ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DebuggerNonUserCode()]    [DataMemberAttribute()]
        public int? DeviationSurveyId
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("DeviationSurveyId"))
                    return (int?)ChangeTracker.AttemptedValues["DeviationSurveyId"];
    
                return _deviationSurveyId;
            }
            set
            {
                if (DeviationSurveyId != value || EntityErrors.HasError("DeviationSurveyId"))
                {
                    EntityErrors.ClearErrors(PropertyName.DeviationSurveyId);
                    try
                    {
                
                        ChangeTracker.RecordOriginalValue("DeviationSurveyId", _deviationSurveyId);
                        ChangeTracker.ClearAttemptedValue(PropertyName.DeviationSurveyId);
                        _deviationSurveyId = value;
                        this.OnPropertyChanged("DeviationSurveyId");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue(PropertyName.DeviationSurveyId, value);
                        AddEntityError(PropertyName.DeviationSurveyId, ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        #endregion

        #region Navigation Properties

        [DebuggerNonUserCode()]
        [DataMemberAttribute()]
        public PointSetAttribute PointSetAttribute
        {
            get
            {
                return _pointSetAttribute;
            }
            set
            {
                if (!ReferenceEquals(_pointSetAttribute, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null
                        && Id != value.Id)
                    {
                        throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    }
                    var previousValue = _pointSetAttribute;
                    _pointSetAttribute = value;
                    FixupPointSetAttribute(previousValue);
                    OnNavigationPropertyChanged("PointSetAttribute");
                }
            }
        }

        #endregion

        #region DeleteHandler

        [DebuggerNonUserCode()]
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                MarkAsDeleted();
            }
        }

        #endregion

        #region ObjectStateManagement

        /// <summary>
        /// Return the Entity set name.  This name matches the entity set name in the Entity Data Model (EDM) that contains the metadata describing this entity type.
        /// </summary>
        public override string EntitySetName
        {
            get { return "PointSetAttributeCalculationParametersSet"; }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void ClearNavigationProperties()
        {
            PointSetAttribute = null;
        }

        [DebuggerNonUserCode()]
        private void FixupPointSetAttribute(PointSetAttribute previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && ReferenceEquals(previousValue.PointSetAttributeCalculationParameters, this))
            {
                previousValue.PointSetAttributeCalculationParameters = null;
            }
    
            if (PointSetAttribute != null)
            {
                PointSetAttribute.PointSetAttributeCalculationParameters = this;
                Id = PointSetAttribute.Id;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("PointSetAttribute")
                    && ReferenceEquals(ChangeTracker.OriginalValues["PointSetAttribute"], PointSetAttribute))
                {
                    ChangeTracker.OriginalValues.Remove("PointSetAttribute");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("PointSetAttribute", previousValue);
                }
                if (PointSetAttribute != null && !PointSetAttribute.ChangeTracker.ChangeTrackingEnabled)
                {
                    PointSetAttribute.StartTracking();
                }
            }
        }

        #endregion
    }
    #endregion
}
