using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.Serialization;
using Callemex.Entities.Properties;
using Callemex.Data.Objects;
using System.Diagnostics;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
namespace Callemex.Entities
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(Callemex.Entities.PointSetHeader))]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    internal class PointSetLoadingParameters : CallemexEntity
    {
        [DebuggerNonUserCode()]
        public static class PropertyName
        
        {
            public const string Id = "Id";
            public const string Name = "Name";
            public const string SkipLines = "SkipLines";
            public const string SkipCharacters = "SkipCharacters";
            public const string StageColumnTypeInt = "StageColumnTypeInt";
            public const string StageColumnIndex = "StageColumnIndex";
            public const string StageNumber = "StageNumber";
            public const string StartDateTime = "StartDateTime";
            public const string DateTimeFormatTypeInt = "DateTimeFormatTypeInt";
            public const string DateFormatTypeInt = "DateFormatTypeInt";
            public const string DateColumnIndex = "DateColumnIndex";
            public const string TimeIncrementColumnIndex = "TimeIncrementColumnIndex";
            public const string TimeIncrementColumnTypeInt = "TimeIncrementColumnTypeInt";
            public const string TimeColumnIndex = "TimeColumnIndex";
            public const string TimeColumnTypeInt = "TimeColumnTypeInt";
            public const string TimeFormatTypeInt = "TimeFormatTypeInt";
            public const string TimeIncrement = "TimeIncrement";
            public const string TimeIncrementTypeInt = "TimeIncrementTypeInt";
            public const string IsProjectXYInt = "IsProjectXYInt";
            public const string IsDepthTypeSubsea = "IsDepthTypeSubsea";
            public const string Decimate = "Decimate";

            public static System.Collections.ObjectModel.Collection<string> AllPropertyNames = new System.Collections.ObjectModel.Collection<string>(new System.Collections.Generic.List<string>()
            {
                Id,
				Name,
				SkipLines,
				SkipCharacters,
				StageColumnTypeInt,
				StageColumnIndex,
				StageNumber,
				StartDateTime,
				DateTimeFormatTypeInt,
				DateFormatTypeInt,
				DateColumnIndex,
				TimeIncrementColumnIndex,
				TimeIncrementColumnTypeInt,
				TimeColumnIndex,
				TimeColumnTypeInt,
				TimeFormatTypeInt,
				TimeIncrement,
				TimeIncrementTypeInt,
				IsProjectXYInt,
				IsDepthTypeSubsea,
				Decimate,
			});
        }

        #region refactored
        private IKingdomPocoEntity _pocoEntity = new KingdomPocoEntityBase();
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return _pocoEntity; }
        }

        public override string EntitySetName
        {
            get { return "PointSetLoadingParametersSet"; }
        }
        #endregion

        #region Primitive Properties

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string Name
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("Name"))
                        return (string)ChangeTracker.AttemptedValues["Name"];
                    else
                        return _name;
            }
            set
            {
                if (this.Name != value || EntityErrors.HasError("Name"))
                {
					EntityErrors.ClearErrors("Name");
                    try
                    {
					    if (value != null && value.Length > 255)
						{ throw new System.ArgumentException(string.Format(Resources.EntityFrameworkStringMaxLengthError, "Name", "255")); }
                        ChangeTracker.RecordOriginalValue("Name", _name);
                        ChangeTracker.ClearAttemptedValue("Name");

                        _name = value;

                        OnPropertyChanged("Name");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("Name", value);
                        AddEntityError("Name", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private string _name;

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Nullable<int> SkipLines
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("SkipLines"))
                        return (Nullable<int>)ChangeTracker.AttemptedValues["SkipLines"];
                    else
                        return _skipLines;
            }
            set
            {
                if (this.SkipLines != value || EntityErrors.HasError("SkipLines"))
                {
					EntityErrors.ClearErrors("SkipLines");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("SkipLines", _skipLines);
                        ChangeTracker.ClearAttemptedValue("SkipLines");

                        _skipLines = value;

                        OnPropertyChanged("SkipLines");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("SkipLines", value);
                        AddEntityError("SkipLines", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<int> _skipLines;

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Nullable<int> SkipCharacters
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("SkipCharacters"))
                        return (Nullable<int>)ChangeTracker.AttemptedValues["SkipCharacters"];
                    else
                        return _skipCharacters;
            }
            set
            {
                if (this.SkipCharacters != value || EntityErrors.HasError("SkipCharacters"))
                {
					EntityErrors.ClearErrors("SkipCharacters");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("SkipCharacters", _skipCharacters);
                        ChangeTracker.ClearAttemptedValue("SkipCharacters");

                        _skipCharacters = value;

                        OnPropertyChanged("SkipCharacters");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("SkipCharacters", value);
                        AddEntityError("SkipCharacters", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<int> _skipCharacters;

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Nullable<int> StageColumnTypeInt
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("StageColumnTypeInt"))
                        return (Nullable<int>)ChangeTracker.AttemptedValues["StageColumnTypeInt"];
                    else
                        return _stageColumnTypeInt;
            }
            set
            {
                if (this.StageColumnTypeInt != value || EntityErrors.HasError("StageColumnTypeInt"))
                {
					EntityErrors.ClearErrors("StageColumnTypeInt");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("StageColumnTypeInt", _stageColumnTypeInt);
                        ChangeTracker.ClearAttemptedValue("StageColumnTypeInt");

                        _stageColumnTypeInt = value;

                        OnPropertyChanged("StageColumnTypeInt");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("StageColumnTypeInt", value);
                        AddEntityError("StageColumnTypeInt", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<int> _stageColumnTypeInt;

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Nullable<int> StageColumnIndex
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("StageColumnIndex"))
                        return (Nullable<int>)ChangeTracker.AttemptedValues["StageColumnIndex"];
                    else
                        return _stageColumnIndex;
            }
            set
            {
                if (this.StageColumnIndex != value || EntityErrors.HasError("StageColumnIndex"))
                {
					EntityErrors.ClearErrors("StageColumnIndex");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("StageColumnIndex", _stageColumnIndex);
                        ChangeTracker.ClearAttemptedValue("StageColumnIndex");

                        _stageColumnIndex = value;

                        OnPropertyChanged("StageColumnIndex");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("StageColumnIndex", value);
                        AddEntityError("StageColumnIndex", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<int> _stageColumnIndex;

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Nullable<int> StageNumber
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("StageNumber"))
                        return (Nullable<int>)ChangeTracker.AttemptedValues["StageNumber"];
                    else
                        return _stageNumber;
            }
            set
            {
                if (this.StageNumber != value || EntityErrors.HasError("StageNumber"))
                {
					EntityErrors.ClearErrors("StageNumber");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("StageNumber", _stageNumber);
                        ChangeTracker.ClearAttemptedValue("StageNumber");

                        _stageNumber = value;

                        OnPropertyChanged("StageNumber");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("StageNumber", value);
                        AddEntityError("StageNumber", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<int> _stageNumber;

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Nullable<System.DateTime> StartDateTime
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("StartDateTime"))
                        return (Nullable<System.DateTime>)ChangeTracker.AttemptedValues["StartDateTime"];
                    else
                        return _startDateTime;
            }
            set
            {
                if (this.StartDateTime != value || EntityErrors.HasError("StartDateTime"))
                {
					EntityErrors.ClearErrors("StartDateTime");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("StartDateTime", _startDateTime);
                        ChangeTracker.ClearAttemptedValue("StartDateTime");

                        _startDateTime = value;

                        OnPropertyChanged("StartDateTime");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("StartDateTime", value);
                        AddEntityError("StartDateTime", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<System.DateTime> _startDateTime;

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Nullable<int> DateTimeFormatTypeInt
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("DateTimeFormatTypeInt"))
                        return (Nullable<int>)ChangeTracker.AttemptedValues["DateTimeFormatTypeInt"];
                    else
                        return _dateTimeFormatTypeInt;
            }
            set
            {
                if (this.DateTimeFormatTypeInt != value || EntityErrors.HasError("DateTimeFormatTypeInt"))
                {
					EntityErrors.ClearErrors("DateTimeFormatTypeInt");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("DateTimeFormatTypeInt", _dateTimeFormatTypeInt);
                        ChangeTracker.ClearAttemptedValue("DateTimeFormatTypeInt");

                        _dateTimeFormatTypeInt = value;

                        OnPropertyChanged("DateTimeFormatTypeInt");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("DateTimeFormatTypeInt", value);
                        AddEntityError("DateTimeFormatTypeInt", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<int> _dateTimeFormatTypeInt;

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Nullable<int> DateFormatTypeInt
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("DateFormatTypeInt"))
                        return (Nullable<int>)ChangeTracker.AttemptedValues["DateFormatTypeInt"];
                    else
                        return _dateFormatTypeInt;
            }
            set
            {
                if (this.DateFormatTypeInt != value || EntityErrors.HasError("DateFormatTypeInt"))
                {
					EntityErrors.ClearErrors("DateFormatTypeInt");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("DateFormatTypeInt", _dateFormatTypeInt);
                        ChangeTracker.ClearAttemptedValue("DateFormatTypeInt");

                        _dateFormatTypeInt = value;

                        OnPropertyChanged("DateFormatTypeInt");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("DateFormatTypeInt", value);
                        AddEntityError("DateFormatTypeInt", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<int> _dateFormatTypeInt;

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Nullable<int> DateColumnIndex
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("DateColumnIndex"))
                        return (Nullable<int>)ChangeTracker.AttemptedValues["DateColumnIndex"];
                    else
                        return _dateColumnIndex;
            }
            set
            {
                if (this.DateColumnIndex != value || EntityErrors.HasError("DateColumnIndex"))
                {
					EntityErrors.ClearErrors("DateColumnIndex");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("DateColumnIndex", _dateColumnIndex);
                        ChangeTracker.ClearAttemptedValue("DateColumnIndex");

                        _dateColumnIndex = value;

                        OnPropertyChanged("DateColumnIndex");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("DateColumnIndex", value);
                        AddEntityError("DateColumnIndex", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<int> _dateColumnIndex;

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Nullable<int> TimeIncrementColumnIndex
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("TimeIncrementColumnIndex"))
                        return (Nullable<int>)ChangeTracker.AttemptedValues["TimeIncrementColumnIndex"];
                    else
                        return _timeIncrementColumnIndex;
            }
            set
            {
                if (this.TimeIncrementColumnIndex != value || EntityErrors.HasError("TimeIncrementColumnIndex"))
                {
					EntityErrors.ClearErrors("TimeIncrementColumnIndex");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("TimeIncrementColumnIndex", _timeIncrementColumnIndex);
                        ChangeTracker.ClearAttemptedValue("TimeIncrementColumnIndex");

                        _timeIncrementColumnIndex = value;

                        OnPropertyChanged("TimeIncrementColumnIndex");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("TimeIncrementColumnIndex", value);
                        AddEntityError("TimeIncrementColumnIndex", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<int> _timeIncrementColumnIndex;

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Nullable<int> TimeIncrementColumnTypeInt
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("TimeIncrementColumnTypeInt"))
                        return (Nullable<int>)ChangeTracker.AttemptedValues["TimeIncrementColumnTypeInt"];
                    else
                        return _timeIncrementColumnTypeInt;
            }
            set
            {
                if (this.TimeIncrementColumnTypeInt != value || EntityErrors.HasError("TimeIncrementColumnTypeInt"))
                {
					EntityErrors.ClearErrors("TimeIncrementColumnTypeInt");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("TimeIncrementColumnTypeInt", _timeIncrementColumnTypeInt);
                        ChangeTracker.ClearAttemptedValue("TimeIncrementColumnTypeInt");

                        _timeIncrementColumnTypeInt = value;

                        OnPropertyChanged("TimeIncrementColumnTypeInt");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("TimeIncrementColumnTypeInt", value);
                        AddEntityError("TimeIncrementColumnTypeInt", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<int> _timeIncrementColumnTypeInt;

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Nullable<int> TimeColumnIndex
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("TimeColumnIndex"))
                        return (Nullable<int>)ChangeTracker.AttemptedValues["TimeColumnIndex"];
                    else
                        return _timeColumnIndex;
            }
            set
            {
                if (this.TimeColumnIndex != value || EntityErrors.HasError("TimeColumnIndex"))
                {
					EntityErrors.ClearErrors("TimeColumnIndex");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("TimeColumnIndex", _timeColumnIndex);
                        ChangeTracker.ClearAttemptedValue("TimeColumnIndex");

                        _timeColumnIndex = value;

                        OnPropertyChanged("TimeColumnIndex");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("TimeColumnIndex", value);
                        AddEntityError("TimeColumnIndex", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<int> _timeColumnIndex;

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Nullable<int> TimeColumnTypeInt
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("TimeColumnTypeInt"))
                        return (Nullable<int>)ChangeTracker.AttemptedValues["TimeColumnTypeInt"];
                    else
                        return _timeColumnTypeInt;
            }
            set
            {
                if (this.TimeColumnTypeInt != value || EntityErrors.HasError("TimeColumnTypeInt"))
                {
					EntityErrors.ClearErrors("TimeColumnTypeInt");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("TimeColumnTypeInt", _timeColumnTypeInt);
                        ChangeTracker.ClearAttemptedValue("TimeColumnTypeInt");

                        _timeColumnTypeInt = value;

                        OnPropertyChanged("TimeColumnTypeInt");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("TimeColumnTypeInt", value);
                        AddEntityError("TimeColumnTypeInt", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<int> _timeColumnTypeInt;

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Nullable<int> TimeFormatTypeInt
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("TimeFormatTypeInt"))
                        return (Nullable<int>)ChangeTracker.AttemptedValues["TimeFormatTypeInt"];
                    else
                        return _timeFormatTypeInt;
            }
            set
            {
                if (this.TimeFormatTypeInt != value || EntityErrors.HasError("TimeFormatTypeInt"))
                {
					EntityErrors.ClearErrors("TimeFormatTypeInt");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("TimeFormatTypeInt", _timeFormatTypeInt);
                        ChangeTracker.ClearAttemptedValue("TimeFormatTypeInt");

                        _timeFormatTypeInt = value;

                        OnPropertyChanged("TimeFormatTypeInt");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("TimeFormatTypeInt", value);
                        AddEntityError("TimeFormatTypeInt", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<int> _timeFormatTypeInt;

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Nullable<int> TimeIncrement
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("TimeIncrement"))
                        return (Nullable<int>)ChangeTracker.AttemptedValues["TimeIncrement"];
                    else
                        return _timeIncrement;
            }
            set
            {
                if (this.TimeIncrement != value || EntityErrors.HasError("TimeIncrement"))
                {
					EntityErrors.ClearErrors("TimeIncrement");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("TimeIncrement", _timeIncrement);
                        ChangeTracker.ClearAttemptedValue("TimeIncrement");

                        _timeIncrement = value;

                        OnPropertyChanged("TimeIncrement");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("TimeIncrement", value);
                        AddEntityError("TimeIncrement", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<int> _timeIncrement;

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Nullable<int> TimeIncrementTypeInt
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("TimeIncrementTypeInt"))
                        return (Nullable<int>)ChangeTracker.AttemptedValues["TimeIncrementTypeInt"];
                    else
                        return _timeIncrementTypeInt;
            }
            set
            {
                if (this.TimeIncrementTypeInt != value || EntityErrors.HasError("TimeIncrementTypeInt"))
                {
					EntityErrors.ClearErrors("TimeIncrementTypeInt");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("TimeIncrementTypeInt", _timeIncrementTypeInt);
                        ChangeTracker.ClearAttemptedValue("TimeIncrementTypeInt");

                        _timeIncrementTypeInt = value;

                        OnPropertyChanged("TimeIncrementTypeInt");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("TimeIncrementTypeInt", value);
                        AddEntityError("TimeIncrementTypeInt", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<int> _timeIncrementTypeInt;

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Nullable<int> IsProjectXYInt
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("IsProjectXYInt"))
                        return (Nullable<int>)ChangeTracker.AttemptedValues["IsProjectXYInt"];
                    else
                        return _isProjectXYInt;
            }
            set
            {
                if (this.IsProjectXYInt != value || EntityErrors.HasError("IsProjectXYInt"))
                {
					EntityErrors.ClearErrors("IsProjectXYInt");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("IsProjectXYInt", _isProjectXYInt);
                        ChangeTracker.ClearAttemptedValue("IsProjectXYInt");

                        _isProjectXYInt = value;
                        OnPropertyChanged("IsProjectXYInt");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("IsProjectXYInt", value);
                        AddEntityError("IsProjectXYInt", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<int> _isProjectXYInt;

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Nullable<bool> IsDepthTypeSubsea
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("IsDepthTypeSubsea"))
                        return (Nullable<bool>)ChangeTracker.AttemptedValues["IsDepthTypeSubsea"];
                    else
                        return _isDepthTypeSubsea;
            }
            set
            {
                if (this.IsDepthTypeSubsea != value || EntityErrors.HasError("IsDepthTypeSubsea"))
                {
					EntityErrors.ClearErrors("IsDepthTypeSubsea");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("IsDepthTypeSubsea", _isDepthTypeSubsea);
                        ChangeTracker.ClearAttemptedValue("IsDepthTypeSubsea");

                        _isDepthTypeSubsea = value;

                        OnPropertyChanged("IsDepthTypeSubsea");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("IsDepthTypeSubsea", value);
                        AddEntityError("IsDepthTypeSubsea", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<bool> _isDepthTypeSubsea;

		[DataMemberAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Nullable<int> Decimate
        {
            get
            {
                    if (ChangeTracker.AttemptedValues.ContainsKey("Decimate"))
                        return (Nullable<int>)ChangeTracker.AttemptedValues["Decimate"];
                    else
                        return _decimate;
            }
            set
            {
                if (this.Decimate != value || EntityErrors.HasError("Decimate"))
                {
					EntityErrors.ClearErrors("Decimate");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("Decimate", _decimate);
                        ChangeTracker.ClearAttemptedValue("Decimate");

                        _decimate = value;

                        OnPropertyChanged("Decimate");
                    }
                    catch (Exception ex)
                    {
                        ChangeTracker.RecordAttemptedValue("Decimate", value);
                        AddEntityError("Decimate", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        private Nullable<int> _decimate;

        #endregion
	
    #region Navigation Properties
	
		[DataMemberAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public TrackableCollection<PointSetHeader> PointSetHeaders
		{
			get
			{
				if (_pointSetHeaders == null)
				{
				    _pointSetHeaders = new TrackableCollection<PointSetHeader>();
				    _pointSetHeaders.CollectionChanged += FixupPointSetHeaders;
				}
				return _pointSetHeaders;
			}
			set
			{
				if (!ReferenceEquals(_pointSetHeaders, value))
				{
				    if (ChangeTracker.ChangeTrackingEnabled)
				    {
				        throw new InvalidOperationException(global::Callemex.Entities.Properties.Resources.EntityFrameworkFixupNotAllowedWithChangeTracking);
				    }
				    if (_pointSetHeaders != null)
				    {
				        _pointSetHeaders.CollectionChanged -= FixupPointSetHeaders;
				    }
					_pointSetHeaders = value;
				    if (_pointSetHeaders != null)
				    {
				        _pointSetHeaders.CollectionChanged += FixupPointSetHeaders;
				    }
				    OnNavigationPropertyChanged("PointSetHeaders");
				}
			}
		}
		private TrackableCollection<PointSetHeader> _pointSetHeaders;

        #endregion
        #region ChangeTracking
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void ClearNavigationProperties()
        {
    		PointSetHeaders.Clear();
    }

		[global::System.Diagnostics.DebuggerNonUserCode()]
		private void FixupPointSetHeaders(object sender, NotifyCollectionChangedEventArgs e)
		{
		    if (IsDeserializing)
		    {
		        return;
		    }
		    if (e.NewItems != null)
		    {
				foreach (PointSetHeader item in e.NewItems)
				{
					item.PointSetLoadingParameter = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
					    if (!item.ChangeTracker.ChangeTrackingEnabled)
					    {
						    item.StartTracking();
					    }
						ChangeTracker.RecordAdditionToCollectionProperties("PointSetHeaders", item);
					}
				}
		    }
		    if (e.OldItems != null)
		    {
				foreach (PointSetHeader item in e.OldItems)
				{
					if (ReferenceEquals(item.PointSetLoadingParameter, this))
					{
						item.PointSetLoadingParameter = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("PointSetHeaders", item);
					}
				}
			}
		}
		#endregion

    }
}
