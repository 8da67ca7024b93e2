namespace Callemex.Entities
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Data.Objects.DataClasses;
    using System.Data.Objects;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Xml.Serialization;
    using Callemex.Data.Objects;
    
    
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(PointSetHeader))]
    [KnownType(typeof(PointSetAttributeCalculationParameters))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    internal partial class PointSetAttribute : CallemexEntity
    {
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return _pocoEntity;
            }
        }
        #region Primitive Properties
    
        [DebuggerNonUserCode()]
        [DataMember()]
        public string Name
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("Name"))
                {
                    return ((string)(ChangeTracker.AttemptedValues["Name"]));
                }
                return _name;
            }
            set
            {
                if ((Name != value) || EntityErrors.HasError("Name"))
                {
                    EntityErrors.ClearErrors("Name");
                    try
                    {
                        if (((value != null) 
                                    && (value.Length > 255)))
                        {
                            throw new System.ArgumentException(string.Format(Callemex.Entities.Properties.Resources.EntityFrameworkStringMaxLengthError, "Name", "255"));
                        }
                        ChangeTracker.RecordOriginalValue("Name", _name);
                        ChangeTracker.ClearAttemptedValue("Name");
                        _name = value;
                        OnPropertyChanged("Name");
                    }
                    catch (Exception exc)
                    {
                        ChangeTracker.RecordAttemptedValue("Name", value);
                        AddEntityError("Name", exc);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private string _name;
    
        [DebuggerNonUserCode()]
        [DataMember()]
        public int PointSetHeaderId
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("PointSetHeaderId"))
                {
                    return ((int)(ChangeTracker.AttemptedValues["PointSetHeaderId"]));
                }
                return _pointSetHeaderId;
            }
            set
            {
                if ((PointSetHeaderId != value) || EntityErrors.HasError("PointSetHeaderId"))
                {
                    EntityErrors.ClearErrors("PointSetHeaderId");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("PointSetHeaderId", _pointSetHeaderId);
                        ChangeTracker.ClearAttemptedValue("PointSetHeaderId");
                        if ((!IsDeserializing
                                    && (this.PointSetHeader != null)))
                        {
                            if ((this.PointSetHeader.Id != value))
                            {
                                this.PointSetHeader = null;
                            }
                        }
                        _pointSetHeaderId = value;
                        OnPropertyChanged("PointSetHeaderId");
                    }
                    catch (Exception exc)
                    {
                        ChangeTracker.RecordAttemptedValue("PointSetHeaderId", value);
                        AddEntityError("PointSetHeaderId", exc);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private int _pointSetHeaderId;
    
        [DebuggerNonUserCode()]
        [DataMember()]
        public Nullable<bool> IsVisible
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("IsVisible"))
                {
                    return ((Nullable<bool>)(ChangeTracker.AttemptedValues["IsVisible"]));
                }
                return _isVisible;
            }
            set
            {
                if ((IsVisible != value) || EntityErrors.HasError("IsVisible"))
                {
                    EntityErrors.ClearErrors("IsVisible");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("IsVisible", _isVisible);
                        ChangeTracker.ClearAttemptedValue("IsVisible");
                        _isVisible = value;
                        OnPropertyChanged("IsVisible");
                    }
                    catch (Exception exc)
                    {
                        ChangeTracker.RecordAttemptedValue("IsVisible", value);
                        AddEntityError("IsVisible", exc);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<bool> _isVisible;
    
        [DebuggerNonUserCode()]
        [DataMember()]
        public byte[] PACKEDDATA
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("PACKEDDATA"))
                {
                    return ((byte[])(ChangeTracker.AttemptedValues["PACKEDDATA"]));
                }
                return _pACKEDDATA;
            }
            set
            {
                if ((PACKEDDATA != value) || EntityErrors.HasError("PACKEDDATA"))
                {
                    EntityErrors.ClearErrors("PACKEDDATA");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("PACKEDDATA", _pACKEDDATA);
                        ChangeTracker.ClearAttemptedValue("PACKEDDATA");
                        _pACKEDDATA = value;
                        OnPropertyChanged("PACKEDDATA");
                    }
                    catch (Exception exc)
                    {
                        ChangeTracker.RecordAttemptedValue("PACKEDDATA", value);
                        AddEntityError("PACKEDDATA", exc);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private byte[] _pACKEDDATA;
    
        #endregion
        #region Navigation Properties
    
        [DebuggerNonUserCode()]
        [DataMember()]
        public PointSetHeader PointSetHeader
        {
            get
            {
                return _pointSetHeader;
            }
            set
            {
                if ((ReferenceEquals(_pointSetHeader, value) == false))
                {
                    var previousValue = _pointSetHeader;
                    _pointSetHeader = value;
                    FixupPointSetHeader(previousValue);
                    OnNavigationPropertyChanged("PointSetHeader");
                }
            }
        }
        private PointSetHeader _pointSetHeader;
    
        [DebuggerNonUserCode()]
        [DataMember()]
        public PointSetAttributeCalculationParameters PointSetAttributeCalculationParameters
        {
            get
            {
                return _pointSetAttributeCalculationParameters;
            }
            set
            {
                if ((ReferenceEquals(_pointSetAttributeCalculationParameters, value) == false))
                {
                    var previousValue = _pointSetAttributeCalculationParameters;
                    _pointSetAttributeCalculationParameters = value;
                    FixupPointSetAttributeCalculationParameters(previousValue);
                    OnNavigationPropertyChanged("PointSetAttributeCalculationParameters");
                }
            }
        }
        private PointSetAttributeCalculationParameters _pointSetAttributeCalculationParameters;

        #endregion
        #region ChangeTracking
    
        [DebuggerNonUserCode()]
        protected override void ClearNavigationProperties()
        {
            PointSetHeader = null;
            PointSetAttributeCalculationParameters = null;
        }

        #endregion
        #region Association Fixup
    
        [DebuggerNonUserCode()]
        private void FixupPointSetHeader(PointSetHeader previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if ((previousValue != null))
            {
                if (previousValue.PointSetAttributes.Contains(this))
                {
                    previousValue.PointSetAttributes.Remove(this);
                }
            }
            if ((this.PointSetHeader != null))
            {
                if ((this.PointSetHeader.PointSetAttributes.Contains(this) == false))
                {
                    this.PointSetHeader.PointSetAttributes.Add(this);
                }
                PointSetHeaderId = this.PointSetHeader.Id;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("PointSetHeader")
                            && ReferenceEquals(ChangeTracker.OriginalValues["PointSetHeader"], this.PointSetHeader))
                {
                    ChangeTracker.OriginalValues.Remove("PointSetHeader");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("PointSetHeader", previousValue);
                }
                if (((this.PointSetHeader != null) 
                            && !this.PointSetHeader.ChangeTracker.ChangeTrackingEnabled))
                {
                    this.PointSetHeader.StartTracking();
                }
            }
        }
    
        [DebuggerNonUserCode()]
        private void FixupPointSetAttributeCalculationParameters(PointSetAttributeCalculationParameters previousValue)
        {
            if ((previousValue != null))
            {
                ChangeTracker.ObjectStateChanging -= previousValue.HandleCascadeDelete;
            }
            if ((this.PointSetAttributeCalculationParameters != null))
            {
                ChangeTracker.ObjectStateChanging += this.PointSetAttributeCalculationParameters.HandleCascadeDelete;
            }
            if (IsDeserializing)
            {
                return;
            }
            if (((previousValue != null) 
                        && (previousValue.PointSetAttribute == this)))
            {
                previousValue.PointSetAttribute = null;
            }
            if ((this.PointSetAttributeCalculationParameters != null))
            {
                this.PointSetAttributeCalculationParameters.PointSetAttribute = this;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("PointSetAttributeCalculationParameters")
                            && ReferenceEquals(ChangeTracker.OriginalValues["PointSetAttributeCalculationParameters"], this.PointSetAttributeCalculationParameters))
                {
                    ChangeTracker.OriginalValues.Remove("PointSetAttributeCalculationParameters");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("PointSetAttributeCalculationParameters", previousValue);
                    if (((previousValue != null) 
                                && (previousValue.ChangeTracker.State != ObjectState.Deleted)))
                    {
                        previousValue.MarkAsDeleted();
                    }
                }
                if (((this.PointSetAttributeCalculationParameters != null) 
                            && !this.PointSetAttributeCalculationParameters.ChangeTracker.ChangeTrackingEnabled))
                {
                    this.PointSetAttributeCalculationParameters.StartTracking();
                }
            }
        }

        #endregion
    
    	/// <summary>
    	/// Constants for Entity and Navigation Property names.
    	/// </summary>
    	[global::System.Diagnostics.DebuggerNonUserCode()]
    	public static class PropertyName
    	{
    		/// <summary>
    		/// Property Name: Id
    		/// </summary>
    		public const string Id = @"Id";
    
    		/// <summary>
    		/// Property Name: Name
    		/// </summary>
    		public const string Name = @"Name";
    
    		/// <summary>
    		/// Property Name: PointSetHeaderId
    		/// </summary>
    		public const string PointSetHeaderId = @"PointSetHeaderId";
    
    		/// <summary>
    		/// Property Name: IsVisible
    		/// </summary>
    		public const string IsVisible = @"IsVisible";
    
    		/// <summary>
    		/// Property Name: PACKEDDATA
    		/// </summary>
    		public const string PACKEDDATA = @"PACKEDDATA";

            public static System.Collections.ObjectModel.Collection<string> AllPropertyNames = new System.Collections.ObjectModel.Collection<string>(new List<string>()
            { 
                PropertyName.Id,
                PropertyName.Name,
                PropertyName.PointSetHeaderId,
                PropertyName.IsVisible,
                PropertyName.PACKEDDATA,
            });
    	}

        #region Entity SET name

        public override string EntitySetName
        {
            get { return "PointSetAttributes"; }
        }
        
        #endregion
    }
}
