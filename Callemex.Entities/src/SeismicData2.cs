namespace Callemex.Entities
{
    using System; 
    using System.Collections.Generic; 
    using System.Linq; 
    using System.Text; 
    using System.Data;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Data.Objects;
    using System.Globalization;
    
    using System.Collections.ObjectModel;
    using System.Linq.Expressions;
    using System.Data.Entity;
    using System.CodeDom.Compiler;
    using Callemex;
    using Callemex.Data.Objects;
    using Callemex.Entities.Properties;


    /// <summary>
	/// <p>The entity relates to SQL Server's table/view [T_SeismicData2]</p> 
	/// </summary>
	
	[GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
	[DataContract(IsReference=true)]
	[KnownType(typeof(SeismicType))]
	[KnownType(typeof(SeismicData1))]
    [TableGuid("{70A00070-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00070-1D5F-11D1-8BD2-006008A4FABF}")]
	internal class SeismicData2 : CallemexEntity, Callemex.Data.Objects.IEntityWithAuditUserInfo
	{
        #region Custom code goes here. 

        internal GARRALIN.Kingdom.POCO.SeismicData2 PocoInstance;

        #endregion

        #region Factory Method


        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SeismicData2, GARRALIN.Kingdom.POCO.SeismicData2, TResult>(kingdomQueryable as IKingdomQueryable<SeismicData2>, originalExpression as Expression<Func<SeismicData2, TResult>>, currentAuthorId);
        }  

		public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
			Expression<Func<SeismicData2,TEntity>> originalExpression = null;
			return new SelectedKingdomQueryable<SeismicData2, GARRALIN.Kingdom.POCO.SeismicData2,TEntity>(kingdomQueryable as IKingdomQueryable<SeismicData2>, originalExpression, currentAuthorId);
        }  

		private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SeismicData2();
			base.BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
                        
		}

        public SeismicData2()
        {
            InitializeNewEntity();
        }

        internal SeismicData2(GARRALIN.Kingdom.POCO.SeismicData2 poco)
        {
            this.PocoInstance = poco;
            
            base.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.Update);
            
        }
        
         

        public SeismicData2(CRUDOption option)
        {
            InitializeNewEntity();
            base.EntityCRUDOption = option;
        }
         

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity 
        {
            get { return this.PocoInstance; }
        }
		
		#endregion
		
		
		#region Columns
		        

        [DisplayName("The number of traces")]
        [DataMember] 
        public  int NumTraces
        {
            get { return GetPropertyValue("NumTraces", PocoInstance.NumTraces);  }
            set
            {

                ValidateIntNonReferenceIdProperty("NumTraces", NumTraces, value, PocoInstance.NumTraces, SetPocoNumTraces);
            }
        }
        
        private void SetPocoNumTraces(int newValue)
        {
            PocoInstance.NumTraces = newValue;
        }

        [DisplayName("The number of lines")]
        [DataMember] 
        public  int NumLines
        {
            get { return GetPropertyValue("NumLines", PocoInstance.NumLines);  }
            set
            {

                ValidateIntNonReferenceIdProperty("NumLines", NumLines, value, PocoInstance.NumLines, SetPocoNumLines);
            }
        }
        
        private void SetPocoNumLines(int newValue)
        {
            PocoInstance.NumLines = newValue;
        }

        [DisplayName("The number of samples per trace")]
        [DataMember] 
        public  int NumSamplesPerTrace
        {
            get { return GetPropertyValue("NumSamplesPerTrace", PocoInstance.NumSamplesPerTrace);  }
            set
            {

                ValidateIntNonReferenceIdProperty("NumSamplesPerTrace", NumSamplesPerTrace, value, PocoInstance.NumSamplesPerTrace, SetPocoNumSamplesPerTrace);
            }
        }
        
        private void SetPocoNumSamplesPerTrace(int newValue)
        {
            PocoInstance.NumSamplesPerTrace = newValue;
        }

        [DisplayName("Sample interval")]
        [DataMember] 
        public  double SampleInterval
        {
            get { return GetPropertyValue("SampleInterval", PocoInstance.SampleInterval);  }
            set
            {

                ValidateDoubleProperty("SampleInterval", SampleInterval, value, PocoInstance.SampleInterval, SetPocoSampleInterval);
            }
        }
        
        private void SetPocoSampleInterval(double newValue)
        {
            PocoInstance.SampleInterval = newValue;
        }

        [DisplayName("The start time of the traces")]
        [DataMember] 
        public  double StartTime
        {
            get { return GetPropertyValue("StartTime", PocoInstance.StartTime);  }
            set
            {

                ValidateDoubleProperty("StartTime", StartTime, value, PocoInstance.StartTime, SetPocoStartTime);
            }
        }
        
        private void SetPocoStartTime(double newValue)
        {
            PocoInstance.StartTime = newValue;
        }

        [DisplayName("Data storage format")]
        [DataMember] 
        public  int StorageFormat
        {
            get { return GetPropertyValue("StorageFormat", PocoInstance.StorageFormat);  }
            set
            {

                ValidateIntNonReferenceIdProperty("StorageFormat", StorageFormat, value, PocoInstance.StorageFormat, SetPocoStorageFormat);
            }
        }
        
        private void SetPocoStorageFormat(int newValue)
        {
            PocoInstance.StorageFormat = newValue;
        }

        [DisplayName("Minimum displacement of a seismic wave")]
        [DataMember] 
        public  double? MinSeismicAmp
        {
            get { return GetPropertyValue("MinSeismicAmp", PocoInstance.MinSeismicAmp);  }
            set
            {

                ValidateNullableDoubleProperty(false, "MinSeismicAmp", MinSeismicAmp, value, PocoInstance.MinSeismicAmp, SetPocoMinSeismicAmp);
            }
        }
        
        private void SetPocoMinSeismicAmp(double? newValue)
        {
            PocoInstance.MinSeismicAmp = newValue;
        }

        [DisplayName("Maximum displacement of a seismic wave")]
        [DataMember] 
        public  double? MaxSeismicAmp
        {
            get { return GetPropertyValue("MaxSeismicAmp", PocoInstance.MaxSeismicAmp);  }
            set
            {

                ValidateNullableDoubleProperty(false, "MaxSeismicAmp", MaxSeismicAmp, value, PocoInstance.MaxSeismicAmp, SetPocoMaxSeismicAmp);
            }
        }
        
        private void SetPocoMaxSeismicAmp(double? newValue)
        {
            PocoInstance.MaxSeismicAmp = newValue;
        }

        [DisplayName("Mean absolute displacement of a seismic wave")]
        [DataMember] 
        public  double? MeanAbsoluteAmp
        {
            get { return GetPropertyValue("MeanAbsoluteAmp", PocoInstance.MeanAbsoluteAmp);  }
            set
            {

                ValidateNullableDoubleProperty(false, "MeanAbsoluteAmp", MeanAbsoluteAmp, value, PocoInstance.MeanAbsoluteAmp, SetPocoMeanAbsoluteAmp);
            }
        }
        
        private void SetPocoMeanAbsoluteAmp(double? newValue)
        {
            PocoInstance.MeanAbsoluteAmp = newValue;
        }

        [DisplayName("Seismic datum elevation")]
        [DataMember] 
        public  double? SeismicDatumElevation
        {
            get { return GetPropertyValue("SeismicDatumElevation", PocoInstance.SeismicDatumElevation);  }
            internal set
            {

                ValidateNullableDoubleProperty(false, "SeismicDatumElevation", SeismicDatumElevation, value, PocoInstance.SeismicDatumElevation, SetPocoSeismicDatumElevation);
            }
        }
        
        private void SetPocoSeismicDatumElevation(double? newValue)
        {
            PocoInstance.SeismicDatumElevation = newValue;
        }

        [DataMember] 
        public  double? SeismicDatumVelocity
        {
            get { return GetPropertyValue("SeismicDatumVelocity", PocoInstance.SeismicDatumVelocity);  }
            internal set
            {

                ValidateNullableDoubleProperty(false, "SeismicDatumVelocity", SeismicDatumVelocity, value, PocoInstance.SeismicDatumVelocity, SetPocoSeismicDatumVelocity);
            }
        }
        
        private void SetPocoSeismicDatumVelocity(double? newValue)
        {
            PocoInstance.SeismicDatumVelocity = newValue;
        }

        [DataMember] 
        public  int LoadFormat
        {
            get { return GetPropertyValue("LoadFormat", PocoInstance.LoadFormat);  }
            set
            {

                ValidateIntNonReferenceIdProperty("LoadFormat", LoadFormat, value, PocoInstance.LoadFormat, SetPocoLoadFormat);
            }
        }
        
        private void SetPocoLoadFormat(int newValue)
        {
            PocoInstance.LoadFormat = newValue;
        }

        [DisplayName("Line number offset in SEG-Y trace header")]
        [DataMember] 
        public  int? LineByteOffset
        {
            get { return GetPropertyValue("LineByteOffset", PocoInstance.LineByteOffset);  }
            set
            {

                ValidateIntNonReferenceIdProperty("LineByteOffset", LineByteOffset, value, PocoInstance.LineByteOffset, SetPocoLineByteOffset);
            }
        }
        
        private void SetPocoLineByteOffset(int? newValue)
        {
            PocoInstance.LineByteOffset = newValue;
        }

        [DisplayName("Trace number offset in SEG-Y trace header")]
        [DataMember] 
        public  int? TraceByteOffset
        {
            get { return GetPropertyValue("TraceByteOffset", PocoInstance.TraceByteOffset);  }
            set
            {

                ValidateIntNonReferenceIdProperty("TraceByteOffset", TraceByteOffset, value, PocoInstance.TraceByteOffset, SetPocoTraceByteOffset);
            }
        }
        
        private void SetPocoTraceByteOffset(int? newValue)
        {
            PocoInstance.TraceByteOffset = newValue;
        }

        [DataMember] 
        public  int? SGIStartOffset
        {
            get { return GetPropertyValue("SGIStartOffset", PocoInstance.SGIStartOffset);  }
            set
            {

                ValidateIntNonReferenceIdProperty("SGIStartOffset", SGIStartOffset, value, PocoInstance.SGIStartOffset, SetPocoSGIStartOffset);
            }
        }
        
        private void SetPocoSGIStartOffset(int? newValue)
        {
            PocoInstance.SGIStartOffset = newValue;
        }

        [DataMember] 
        public  int? SGITraceOffset
        {
            get { return GetPropertyValue("SGITraceOffset", PocoInstance.SGITraceOffset);  }
            set
            {

                ValidateIntNonReferenceIdProperty("SGITraceOffset", SGITraceOffset, value, PocoInstance.SGITraceOffset, SetPocoSGITraceOffset);
            }
        }
        
        private void SetPocoSGITraceOffset(int? newValue)
        {
            PocoInstance.SGITraceOffset = newValue;
        }

        [DisplayName("Line number format in SEG-Y trace header")]
        [DataMember] 
        public  int? LineFormat
        {
            get { return GetPropertyValue("LineFormat", PocoInstance.LineFormat);  }
            set
            {

                ValidateIntNonReferenceIdProperty("LineFormat", LineFormat, value, PocoInstance.LineFormat, SetPocoLineFormat);
            }
        }
        
        private void SetPocoLineFormat(int? newValue)
        {
            PocoInstance.LineFormat = newValue;
        }

        [DisplayName("Trace number format in SEG-Y trace header")]
        [DataMember] 
        public  int? TraceFormat
        {
            get { return GetPropertyValue("TraceFormat", PocoInstance.TraceFormat);  }
            set
            {

                ValidateIntNonReferenceIdProperty("TraceFormat", TraceFormat, value, PocoInstance.TraceFormat, SetPocoTraceFormat);
            }
        }
        
        private void SetPocoTraceFormat(int? newValue)
        {
            PocoInstance.TraceFormat = newValue;
        }

        [DisplayName("Specify range")]
        [DataMember] 
        public  string SpecifyRange
        {
            get { return GetPropertyValue("SpecifyRange", PocoInstance.SpecifyRange);  }
            set
            {

                ValidateStringProperty("SpecifyRange", SpecifyRange, value, PocoInstance.SpecifyRange, true, 1, false, SetPocoSpecifyRange);
            }
        }
        
        private void SetPocoSpecifyRange(string newValue)
        {
            PocoInstance.SpecifyRange = newValue;
        }

        [DisplayName("Range start")]
        [DataMember] 
        public  int? RangeStart
        {
            get { return GetPropertyValue("RangeStart", PocoInstance.RangeStart);  }
            set
            {

                ValidateIntNonReferenceIdProperty("RangeStart", RangeStart, value, PocoInstance.RangeStart, SetPocoRangeStart);
            }
        }
        
        private void SetPocoRangeStart(int? newValue)
        {
            PocoInstance.RangeStart = newValue;
        }

        [DisplayName("Range end")]
        [DataMember] 
        public  int? RangeEnd
        {
            get { return GetPropertyValue("RangeEnd", PocoInstance.RangeEnd);  }
            set
            {

                ValidateIntNonReferenceIdProperty("RangeEnd", RangeEnd, value, PocoInstance.RangeEnd, SetPocoRangeEnd);
            }
        }
        
        private void SetPocoRangeEnd(int? newValue)
        {
            PocoInstance.RangeEnd = newValue;
        }

        [DisplayName("Starting trace number")]
        [DataMember] 
        public  double? StartingTrace
        {
            get { return GetPropertyValue("StartingTrace", PocoInstance.StartingTrace);  }
            set
            {

                ValidateNullableDoubleProperty(false, "StartingTrace", StartingTrace, value, PocoInstance.StartingTrace, SetPocoStartingTrace);
            }
        }
        
        private void SetPocoStartingTrace(double? newValue)
        {
            PocoInstance.StartingTrace = newValue;
        }

        [DisplayName("Trace increment")]
        [DataMember] 
        public  double? TraceIncrement
        {
            get { return GetPropertyValue("TraceIncrement", PocoInstance.TraceIncrement);  }
            set
            {

                ValidateNullableDoubleProperty(false, "TraceIncrement", TraceIncrement, value, PocoInstance.TraceIncrement, SetPocoTraceIncrement);
            }
        }
        
        private void SetPocoTraceIncrement(double? newValue)
        {
            PocoInstance.TraceIncrement = newValue;
        }

        [DisplayName("Line Multiplier")]
        [DataMember] 
        public  double? LineMultiplier
        {
            get { return GetPropertyValue("LineMultiplier", PocoInstance.LineMultiplier);  }
            set
            {

                ValidateNullableDoubleProperty(false, "LineMultiplier", LineMultiplier, value, PocoInstance.LineMultiplier, SetPocoLineMultiplier);
            }
        }
        
        private void SetPocoLineMultiplier(double? newValue)
        {
            PocoInstance.LineMultiplier = newValue;
        }

        [DisplayName("Line offset")]
        [DataMember] 
        public  int? LineOffset
        {
            get { return GetPropertyValue("LineOffset", PocoInstance.LineOffset);  }
            set
            {

                ValidateIntNonReferenceIdProperty("LineOffset", LineOffset, value, PocoInstance.LineOffset, SetPocoLineOffset);
            }
        }
        
        private void SetPocoLineOffset(int? newValue)
        {
            PocoInstance.LineOffset = newValue;
        }

        [DisplayName("Trace multiplier")]
        [DataMember] 
        public  double? TraceMultiplier
        {
            get { return GetPropertyValue("TraceMultiplier", PocoInstance.TraceMultiplier);  }
            set
            {

                ValidateNullableDoubleProperty(false, "TraceMultiplier", TraceMultiplier, value, PocoInstance.TraceMultiplier, SetPocoTraceMultiplier);
            }
        }
        
        private void SetPocoTraceMultiplier(double? newValue)
        {
            PocoInstance.TraceMultiplier = newValue;
        }

        [DisplayName("Trace offset")]
        [DataMember] 
        public  int? TraceOffset
        {
            get { return GetPropertyValue("TraceOffset", PocoInstance.TraceOffset);  }
            set
            {

                ValidateIntNonReferenceIdProperty("TraceOffset", TraceOffset, value, PocoInstance.TraceOffset, SetPocoTraceOffset);
            }
        }
        
        private void SetPocoTraceOffset(int? newValue)
        {
            PocoInstance.TraceOffset = newValue;
        }

        [DisplayName("Number of traces loaded")]
        [DataMember] 
        public  int? NumOfSamplesLoaded
        {
            get { return GetPropertyValue("NumOfSamplesLoaded", PocoInstance.NumOfSamplesLoaded);  }
            set
            {

                ValidateIntNonReferenceIdProperty("NumOfSamplesLoaded", NumOfSamplesLoaded, value, PocoInstance.NumOfSamplesLoaded, SetPocoNumOfSamplesLoaded);
            }
        }
        
        private void SetPocoNumOfSamplesLoaded(int? newValue)
        {
            PocoInstance.NumOfSamplesLoaded = newValue;
        }

        [DisplayName("Whether advanced loading was chosen when data was loaded")]
        [DataMember] 
        public  string AdvanceLoading
        {
            get { return GetPropertyValue("AdvanceLoading", PocoInstance.AdvanceLoading);  }
            set
            {

                ValidateStringProperty("AdvanceLoading", AdvanceLoading, value, PocoInstance.AdvanceLoading, true, 1, false, SetPocoAdvanceLoading);
            }
        }
        
        private void SetPocoAdvanceLoading(string newValue)
        {
            PocoInstance.AdvanceLoading = newValue;
        }

        [DisplayName("Load number samples")]
        [DataMember] 
        public  int? LoadNumSamples
        {
            get { return GetPropertyValue("LoadNumSamples", PocoInstance.LoadNumSamples);  }
            set
            {

                ValidateIntNonReferenceIdProperty("LoadNumSamples", LoadNumSamples, value, PocoInstance.LoadNumSamples, SetPocoLoadNumSamples);
            }
        }
        
        private void SetPocoLoadNumSamples(int? newValue)
        {
            PocoInstance.LoadNumSamples = newValue;
        }

        [DisplayName("Load sample interval")]
        [DataMember] 
        public  double? LoadSampleInterval
        {
            get { return GetPropertyValue("LoadSampleInterval", PocoInstance.LoadSampleInterval);  }
            set
            {

                ValidateNullableDoubleProperty(false, "LoadSampleInterval", LoadSampleInterval, value, PocoInstance.LoadSampleInterval, SetPocoLoadSampleInterval);
            }
        }
        
        private void SetPocoLoadSampleInterval(double? newValue)
        {
            PocoInstance.LoadSampleInterval = newValue;
        }

        [DisplayName("Load start time")]
        [DataMember] 
        public  double? LoadStartTime
        {
            get { return GetPropertyValue("LoadStartTime", PocoInstance.LoadStartTime);  }
            set
            {

                ValidateNullableDoubleProperty(false, "LoadStartTime", LoadStartTime, value, PocoInstance.LoadStartTime, SetPocoLoadStartTime);
            }
        }
        
        private void SetPocoLoadStartTime(double? newValue)
        {
            PocoInstance.LoadStartTime = newValue;
        }

        [DisplayName("Whether seismic data format is IEEE floating")]
        [DataMember] 
        public  string IEEEFloating
        {
            get { return GetPropertyValue("IEEEFloating", PocoInstance.IEEEFloating);  }
            set
            {

                ValidateStringProperty("IEEEFloating", IEEEFloating, value, PocoInstance.IEEEFloating, true, 1, false, SetPocoIEEEFloating);
            }
        }
        
        private void SetPocoIEEEFloating(string newValue)
        {
            PocoInstance.IEEEFloating = newValue;
        }

        [DisplayName("Variable start time")]
        [DataMember] 
        public  string VariableStartTime
        {
            get { return GetPropertyValue("VariableStartTime", PocoInstance.VariableStartTime);  }
            set
            {

                ValidateStringProperty("VariableStartTime", VariableStartTime, value, PocoInstance.VariableStartTime, true, 1, false, SetPocoVariableStartTime);
            }
        }
        
        private void SetPocoVariableStartTime(string newValue)
        {
            PocoInstance.VariableStartTime = newValue;
        }

        [DisplayName("Variable trace length")]
        [DataMember] 
        public  string VariableTraceLength
        {
            get { return GetPropertyValue("VariableTraceLength", PocoInstance.VariableTraceLength);  }
            set
            {

                ValidateStringProperty("VariableTraceLength", VariableTraceLength, value, PocoInstance.VariableTraceLength, true, 1, false, SetPocoVariableTraceLength);
            }
        }
        
        private void SetPocoVariableTraceLength(string newValue)
        {
            PocoInstance.VariableTraceLength = newValue;
        }

        [DisplayName("Original start time")]
        [DataMember] 
        public  double? OriginalStartTime
        {
            get { return GetPropertyValue("OriginalStartTime", PocoInstance.OriginalStartTime);  }
            set
            {

                ValidateNullableDoubleProperty(false, "OriginalStartTime", OriginalStartTime, value, PocoInstance.OriginalStartTime, SetPocoOriginalStartTime);
            }
        }
        
        private void SetPocoOriginalStartTime(double? newValue)
        {
            PocoInstance.OriginalStartTime = newValue;
        }

        [DisplayName("Mistie time shift")]
        [DataMember] 
        public  double? MistieTimeShift
        {
            get { return GetPropertyValue("MistieTimeShift", PocoInstance.MistieTimeShift);  }
            set
            {

                ValidateNullableDoubleProperty(false, "MistieTimeShift", MistieTimeShift, value, PocoInstance.MistieTimeShift, SetPocoMistieTimeShift);
            }
        }
        
        private void SetPocoMistieTimeShift(double? newValue)
        {
            PocoInstance.MistieTimeShift = newValue;
        }

        [DisplayName("Mistie phase rotation")]
        [DataMember] 
        public  double? MistiePhaseRotation
        {
            get { return GetPropertyValue("MistiePhaseRotation", PocoInstance.MistiePhaseRotation);  }
            set
            {

                ValidateNullableDoubleProperty(false, "MistiePhaseRotation", MistiePhaseRotation, value, PocoInstance.MistiePhaseRotation, SetPocoMistiePhaseRotation);
            }
        }
        
        private void SetPocoMistiePhaseRotation(double? newValue)
        {
            PocoInstance.MistiePhaseRotation = newValue;
        }

        [DisplayName("The committed mistie phase")]
        [DataMember] 
        public  double? MistieCommittedPhase
        {
            get { return GetPropertyValue("MistieCommittedPhase", PocoInstance.MistieCommittedPhase);  }
            set
            {

                ValidateNullableDoubleProperty(false, "MistieCommittedPhase", MistieCommittedPhase, value, PocoInstance.MistieCommittedPhase, SetPocoMistieCommittedPhase);
            }
        }
        
        private void SetPocoMistieCommittedPhase(double? newValue)
        {
            PocoInstance.MistieCommittedPhase = newValue;
        }

        [DisplayName("the uncommitted mistie phase")]
        [DataMember] 
        public  double? MistieUncommittedPhase
        {
            get { return GetPropertyValue("MistieUncommittedPhase", PocoInstance.MistieUncommittedPhase);  }
            set
            {

                ValidateNullableDoubleProperty(false, "MistieUncommittedPhase", MistieUncommittedPhase, value, PocoInstance.MistieUncommittedPhase, SetPocoMistieUncommittedPhase);
            }
        }
        
        private void SetPocoMistieUncommittedPhase(double? newValue)
        {
            PocoInstance.MistieUncommittedPhase = newValue;
        }

        [DisplayName("The mistie amplitude scale factor")]
        [DataMember] 
        public  double? MistieAmpScale
        {
            get { return GetPropertyValue("MistieAmpScale", PocoInstance.MistieAmpScale);  }
            set
            {

                ValidateNullableDoubleProperty(false, "MistieAmpScale", MistieAmpScale, value, PocoInstance.MistieAmpScale, SetPocoMistieAmpScale);
            }
        }
        
        private void SetPocoMistieAmpScale(double? newValue)
        {
            PocoInstance.MistieAmpScale = newValue;
        }

        [DisplayName("Committed mistie scale factor")]
        [DataMember] 
        public  double? MistieCommittedScale
        {
            get { return GetPropertyValue("MistieCommittedScale", PocoInstance.MistieCommittedScale);  }
            set
            {

                ValidateNullableDoubleProperty(false, "MistieCommittedScale", MistieCommittedScale, value, PocoInstance.MistieCommittedScale, SetPocoMistieCommittedScale);
            }
        }
        
        private void SetPocoMistieCommittedScale(double? newValue)
        {
            PocoInstance.MistieCommittedScale = newValue;
        }

        [DisplayName("The uncommitted mistie scale factor")]
        [DataMember] 
        public  double? MistieUncommittedScale
        {
            get { return GetPropertyValue("MistieUncommittedScale", PocoInstance.MistieUncommittedScale);  }
            set
            {

                ValidateNullableDoubleProperty(false, "MistieUncommittedScale", MistieUncommittedScale, value, PocoInstance.MistieUncommittedScale, SetPocoMistieUncommittedScale);
            }
        }
        
        private void SetPocoMistieUncommittedScale(double? newValue)
        {
            PocoInstance.MistieUncommittedScale = newValue;
        }

        [DisplayName("Searching key words")]
        [DataMember] 
        public  string KeyWords
        {
            get { return GetPropertyValue("KeyWords", PocoInstance.KeyWords);  }
            set
            {

                ValidateStringProperty("KeyWords", KeyWords, value, PocoInstance.KeyWords, true, 255, false, SetPocoKeyWords);
            }
        }
        
        private void SetPocoKeyWords(string newValue)
        {
            PocoInstance.KeyWords = newValue;
        }

        [DisplayName("Whether the seismic data is structure")]
        [DataMember] 
        public  string IsStructure
        {
            get { return GetPropertyValue("IsStructure", PocoInstance.IsStructure);  }
            set
            {

                ValidateStringProperty("IsStructure", IsStructure, value, PocoInstance.IsStructure, true, 1, false, SetPocoIsStructure);
            }
        }
        
        private void SetPocoIsStructure(string newValue)
        {
            PocoInstance.IsStructure = newValue;
        }

        [DisplayName("Whether the seismic data is stratigraphy")]
        [DataMember] 
        public  string IsStratigraphy
        {
            get { return GetPropertyValue("IsStratigraphy", PocoInstance.IsStratigraphy);  }
            set
            {

                ValidateStringProperty("IsStratigraphy", IsStratigraphy, value, PocoInstance.IsStratigraphy, true, 1, false, SetPocoIsStratigraphy);
            }
        }
        
        private void SetPocoIsStratigraphy(string newValue)
        {
            PocoInstance.IsStratigraphy = newValue;
        }

        [DataMember] 
        public  double? RMS
        {
            get { return GetPropertyValue("RMS", PocoInstance.RMS);  }
            set
            {

                ValidateNullableDoubleProperty(false, "RMS", RMS, value, PocoInstance.RMS, SetPocoRMS);
            }
        }
        
        private void SetPocoRMS(double? newValue)
        {
            PocoInstance.RMS = newValue;
        }

        [DisplayName("The phase of interest")]
        [DataMember] 
        public  double? PhaseOfInterest
        {
            get { return GetPropertyValue("PhaseOfInterest", PocoInstance.PhaseOfInterest);  }
            set
            {

                ValidateNullableDoubleProperty(false, "PhaseOfInterest", PhaseOfInterest, value, PocoInstance.PhaseOfInterest, SetPocoPhaseOfInterest);
            }
        }
        
        private void SetPocoPhaseOfInterest(double? newValue)
        {
            PocoInstance.PhaseOfInterest = newValue;
        }

        [DisplayName("The average frequency of the seismic data")]
        [DataMember] 
        public  double? AverageFrequency
        {
            get { return GetPropertyValue("AverageFrequency", PocoInstance.AverageFrequency);  }
            set
            {

                ValidateNullableDoubleProperty(false, "AverageFrequency", AverageFrequency, value, PocoInstance.AverageFrequency, SetPocoAverageFrequency);
            }
        }
        
        private void SetPocoAverageFrequency(double? newValue)
        {
            PocoInstance.AverageFrequency = newValue;
        }

        [DisplayName("The band width of the seismic data")]
        [DataMember] 
        public  double? BandWidth
        {
            get { return GetPropertyValue("BandWidth", PocoInstance.BandWidth);  }
            set
            {

                ValidateNullableDoubleProperty(false, "BandWidth", BandWidth, value, PocoInstance.BandWidth, SetPocoBandWidth);
            }
        }
        
        private void SetPocoBandWidth(double? newValue)
        {
            PocoInstance.BandWidth = newValue;
        }

        [DisplayName("The seismic data length")]
        [DataMember] 
        public  int? SeismicDataLength
        {
            get { return GetPropertyValue("SeismicDataLength", PocoInstance.SeismicDataLength);  }
            set
            {

                ValidateIntNonReferenceIdProperty("SeismicDataLength", SeismicDataLength, value, PocoInstance.SeismicDataLength, SetPocoSeismicDataLength);
            }
        }
        
        private void SetPocoSeismicDataLength(int? newValue)
        {
            PocoInstance.SeismicDataLength = newValue;
        }

        [DisplayName("Seismic data description")]
        [DataMember] 
        public  string Description
        {
            get { return GetPropertyValue("Description", PocoInstance.Description);  }
            set
            {

                ValidateStringProperty("Description", Description, value, PocoInstance.Description, true, 255, false, SetPocoDescription);
            }
        }
        
        private void SetPocoDescription(string newValue)
        {
            PocoInstance.Description = newValue;
        }

        [DisplayName("The Id of the seismic data type")]
        [DataMember] 
        public  int SeismicTypeId
        {
            get { return GetPropertyValue("SeismicTypeId", PocoInstance.SeismicTypeId);  }
            set
            {

                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty("SeismicTypeId",  SeismicTypeId, value, PocoInstance.SeismicTypeId,  SetPocoSeismicTypeId, ResetSeismicType);
            }
        }
        
        private void SetPocoSeismicTypeId(int newValue)
        {
            PocoInstance.SeismicTypeId = newValue;
        }
        
        private void ResetSeismicType(int newValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (this.SeismicType != null && this.SeismicType.Id != newValue)
            {
                if (this.SeismicType.Id > 0 || !newValue.IsNull())
                {
                    this.SeismicType = null;
                }
            }
        }

        [DisplayName("Primary key of parent SeismicData1 entity")]
        [DataMember] 
        public  int SeismicData1Id
        {
            get { return GetPropertyValue("SeismicData1Id", PocoInstance.SeismicData1Id);  }
            set
            {

                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty("SeismicData1Id",  SeismicData1Id, value, PocoInstance.SeismicData1Id,  SetPocoSeismicData1Id, ResetSeismicData1);
            }
        }
        
        private void SetPocoSeismicData1Id(int newValue)
        {
            PocoInstance.SeismicData1Id = newValue;
        }
        
        private void ResetSeismicData1(int newValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (this.SeismicData1 != null && this.SeismicData1.Id != newValue)
            {
                if (this.SeismicData1.Id > 0 || !newValue.IsNull())
                {
                    this.SeismicData1 = null;
                }
            }
        }

        [DataMember] 
        public  int? SeismicOffset
        {
            get { return GetPropertyValue("SeismicOffset", PocoInstance.SeismicOffset);  }
            set
            {

                ValidateIntNonReferenceIdProperty("SeismicOffset", SeismicOffset, value, PocoInstance.SeismicOffset, SetPocoSeismicOffset);
            }
        }
        
        private void SetPocoSeismicOffset(int? newValue)
        {
            PocoInstance.SeismicOffset = newValue;
        }

        [DataMember]
        public int? CreateById
        {
            get { return GetNullableIdValue("CreateById", PocoInstance.CreateById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, SetPocoCreateById);
            }
        }

        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }

        [DataMember]
        public DateTime? CreateDate
        {
            get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate);
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }

        [DataMember]
        public int? LastModifyById
        {
            get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById);
            }
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }

        [DataMember]
        public DateTime? LastModifyDate
        {
            get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate);
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
		#endregion
		
        #region Navigation Properties

        private SeismicType _seismicType;

		[DataMember]
        internal  SeismicType SeismicType
        {
            get 
            { 
                if (this._seismicType == null && PocoInstance.SeismicType != null)
                {
                    this._seismicType = PocoInstance.SeismicType.GetOrCreateEntity<SeismicType>();
                }

                return this._seismicType;
            }
            set
            {
                if (!ReferenceEquals(this.SeismicType, value) || value == null)
                {
                    var previousValue = this._seismicType;
                    this._seismicType = value;
                    PocoInstance.SeismicType = value == null ? null : value.PocoInstance;
                    FixupSeismicType(previousValue);
                    OnNavigationPropertyChanged("SeismicType");
                }
            }
        }

        private SeismicData1 _seismicData1;

		[DataMember]
        internal  SeismicData1 SeismicData1
        {
            get 
            { 
                if (this._seismicData1 == null && PocoInstance.SeismicData1 != null)
                {
                    this._seismicData1 = PocoInstance.SeismicData1.GetOrCreateEntity<SeismicData1>();
                }

                return this._seismicData1;
            }
            set
            {
                if (!ReferenceEquals(this.SeismicData1, value) || value == null)
                {
                    var previousValue = this._seismicData1;
                    this._seismicData1 = value;
                    PocoInstance.SeismicData1 = value == null ? null : value.PocoInstance;
                    FixupSeismicData1(previousValue);
                    OnNavigationPropertyChanged("SeismicData1");
                }
            }
        }
		
		#endregion
		
		internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
                return new Collection<CallemexEntity>();
            }
            
            var entitys  = new Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                entitys.Add((SeismicData2)CreateEntityAsDeleted(id));
            }
            return entitys;
            
        }

        internal static SeismicData2 CreateEntityAsDeleted(int id)
        {
            var entity = new SeismicData2 {Id = id};
            entity.MarkAsDeleted();
            return entity;
        }

        #region Methods

        public override string EntitySetName
        {
            get
            {
                return "SeismicData2Set";
            }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var navigationEntities = new List<ICallemexEntity>();

                if (this.SeismicType.IsNotNull())
                {
                    navigationEntities.Add(this.SeismicType);
                }

                if (this.SeismicData1.IsNotNull())
                {
                    navigationEntities.Add(this.SeismicData1);
                }

                return navigationEntities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                var message = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }
        }
		
		
		protected override void ClearNavigationProperties()
        {
            this.SeismicType = null;
            this.SeismicData1 = null;
        }

		private void FixupSeismicType(SeismicType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.SeismicData2.Remove(this);
            }

            if (this.SeismicType != null)
            {
                this.SeismicType.SeismicData2.Add(this);
                
                this.SeismicTypeId = this.SeismicType.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SeismicType")
                    && (ChangeTracker.OriginalValues["SeismicType"] == this.SeismicType))
                {
                    ChangeTracker.OriginalValues.Remove("SeismicType");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SeismicType", previousValue);
                }
                if (this.SeismicType != null && !this.SeismicType.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.SeismicType.StartTracking();
                }
            }
            
            
        }
        
        private void FixupSeismicData1(SeismicData1 previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.SeismicData2.Remove(this);
            }

            if (this.SeismicData1 != null)
            {
                this.SeismicData1.SeismicData2.Add(this);
                
                this.SeismicData1Id = this.SeismicData1.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SeismicData1")
                    && (ChangeTracker.OriginalValues["SeismicData1"] == this.SeismicData1))
                {
                    ChangeTracker.OriginalValues.Remove("SeismicData1");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SeismicData1", previousValue);
                }
                if (this.SeismicData1 != null && !this.SeismicData1.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.SeismicData1.StartTracking();
                }
            }
            
            
        }

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string NumTraces = "NumTraces";
            public const string NumLines = "NumLines";
            public const string NumSamplesPerTrace = "NumSamplesPerTrace";
            public const string SampleInterval = "SampleInterval";
            public const string StartTime = "StartTime";
            public const string StorageFormat = "StorageFormat";
            public const string MinSeismicAmp = "MinSeismicAmp";
            public const string MaxSeismicAmp = "MaxSeismicAmp";
            public const string MeanAbsoluteAmp = "MeanAbsoluteAmp";
            public const string SeismicDatumElevation = "SeismicDatumElevation";
            public const string SeismicDatumVelocity = "SeismicDatumVelocity";
            public const string LoadFormat = "LoadFormat";
            public const string LineByteOffset = "LineByteOffset";
            public const string TraceByteOffset = "TraceByteOffset";
            public const string SGIStartOffset = "SGIStartOffset";
            public const string SGITraceOffset = "SGITraceOffset";
            public const string LineFormat = "LineFormat";
            public const string TraceFormat = "TraceFormat";
            public const string SpecifyRange = "SpecifyRange";
            public const string RangeStart = "RangeStart";
            public const string RangeEnd = "RangeEnd";
            public const string StartingTrace = "StartingTrace";
            public const string TraceIncrement = "TraceIncrement";
            public const string LineMultiplier = "LineMultiplier";
            public const string LineOffset = "LineOffset";
            public const string TraceMultiplier = "TraceMultiplier";
            public const string TraceOffset = "TraceOffset";
            public const string NumOfSamplesLoaded = "NumOfSamplesLoaded";
            public const string AdvanceLoading = "AdvanceLoading";
            public const string LoadNumSamples = "LoadNumSamples";
            public const string LoadSampleInterval = "LoadSampleInterval";
            public const string LoadStartTime = "LoadStartTime";
            public const string IEEEFloating = "IEEEFloating";
            public const string VariableStartTime = "VariableStartTime";
            public const string VariableTraceLength = "VariableTraceLength";
            public const string OriginalStartTime = "OriginalStartTime";
            public const string MistieTimeShift = "MistieTimeShift";
            public const string MistiePhaseRotation = "MistiePhaseRotation";
            public const string MistieCommittedPhase = "MistieCommittedPhase";
            public const string MistieUncommittedPhase = "MistieUncommittedPhase";
            public const string MistieAmpScale = "MistieAmpScale";
            public const string MistieCommittedScale = "MistieCommittedScale";
            public const string MistieUncommittedScale = "MistieUncommittedScale";
            public const string KeyWords = "KeyWords";
            public const string IsStructure = "IsStructure";
            public const string IsStratigraphy = "IsStratigraphy";
            public const string RMS = "RMS";
            public const string PhaseOfInterest = "PhaseOfInterest";
            public const string AverageFrequency = "AverageFrequency";
            public const string BandWidth = "BandWidth";
            public const string SeismicDataLength = "SeismicDataLength";
            public const string Description = "Description";
            public const string SeismicTypeId = "SeismicTypeId";
            public const string SeismicData1Id = "SeismicData1Id";
            public const string SeismicOffset = "SeismicOffset";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";

            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>{SeismicTypeId,SeismicData1Id});
        }

        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e =>PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = string.Empty;

            if (!ValidateNaturalKey("SeismicData2.SeismicTypeId", SeismicTypeId)) return false;
            
            if (!ValidateNaturalKey("SeismicData2.SeismicData1Id", SeismicData1Id)) return false;
            
            
            return true;
        }

        private static Dictionary<string,bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string,bool>
        {
            {"SeismicTypeId",  true},
            {"SeismicData1Id",  true},
        
        };

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        internal override string GetCompositekeysString()
        {
            var sb = new System.Text.StringBuilder();
            var separator = "";
            
            sb.Append(separator);
            if (SeismicTypeId.IsNotNull()) sb.Append(SeismicTypeId.ToString(CultureInfo.InvariantCulture));
            separator = ":";
            
            sb.Append(separator);
            if (SeismicData1Id.IsNotNull()) sb.Append(SeismicData1Id.ToString(CultureInfo.InvariantCulture));
            separator = ":";
            
            return sb.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string>{"SeismicTypeId","SeismicData1Id"});
            }
        }

        #endregion

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        #region Query

        internal override string EntityQueryTableName
        {
            get
            {
                return "T_SeismicData2";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_SEISMICDATA2";
            }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get 
            {
                return _dBAttributeColumnPairs;
            }
        }
               
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
            {"SeismicOffset","SeismicOffset"},
            {"SeismicTypeId","SeismicTypeID"},
            {"SeismicData1Id","SeismicDataID"},
            {"Id","ID"},
            {"Description","Description"},
            {"SeismicDataLength","SeismicDataLength"},
            {"BandWidth","BandWidth"},
            {"AverageFrequency","AverageFrequency"},
            {"PhaseOfInterest","PhaseOfInterest"},
            {"RMS","RMS"},
            {"IsStratigraphy","IsStratigraphy"},
            {"IsStructure","IsStructure"},
            {"KeyWords","KeyWords"},
            {"MistieUncommittedScale","MistieUncommittedScale"},
            {"MistieCommittedScale","MistieCommittedScale"},
            {"MistieAmpScale","MistieAmpScale"},
            {"MistieUncommittedPhase","MistieUncommittedPhase"},
            {"MistieCommittedPhase","MistieCommittedPhase"},
            {"MistiePhaseRotation","MistiePhaseRotation"},
            {"MistieTimeShift","MistieTimeShift"},
            {"OriginalStartTime","OriginalStartTime"},
            {"VariableTraceLength","VariableTraceLength"},
            {"VariableStartTime","VariableStartTime"},
            {"IEEEFloating","IEEEFloating"},
            {"LoadStartTime","LoadStartTime"},
            {"LoadSampleInterval","LoadSampleInterval"},
            {"LoadNumSamples","LoadNumSamples"},
            {"AdvanceLoading","AdvanceLoading"},
            {"NumOfSamplesLoaded","NumOfSamplesLoaded"},
            {"TraceOffset","TraceOffset"},
            {"TraceMultiplier","TraceMultiplier"},
            {"LineOffset","LineOffset"},
            {"LineMultiplier","LineMultiplier"},
            {"TraceIncrement","TraceIncrement"},
            {"StartingTrace","StartingTrace"},
            {"RangeEnd","RangeEnd"},
            {"RangeStart","RangeStart"},
            {"SpecifyRange","SpecifyRange"},
            {"TraceFormat","TraceFormat"},
            {"LineFormat","LineFormat"},
            {"SGITraceOffset","SGITraceOffset"},
            {"SGIStartOffset","SGIStartOffset"},
            {"TraceByteOffset","TraceByteOffset"},
            {"LineByteOffset","LineByteOffset"},
            {"LoadFormat","LoadFormat"},
            {"SeismicDatumVelocity","SeismicDatumVelocity"},
            {"SeismicDatumElevation","SeismicDatumElevation"},
            {"MeanAbsoluteAmp","MeanAbsoluteAmp"},
            {"MaxSeismicAmp","MaxSeismicAmp"},
            {"MinSeismicAmp","MinSeismicAmp"},
            {"StorageFormat","StorageFormat"},
            {"StartTime","StartTime"},
            {"SampleInterval","SampleInterval"},
            {"NumSamplesPerTrace","NumSamplesPerTrace"},
            {"NumLines","NumLines"},
            {"NumTraces","NumTraces"},
            {"CreateById","CreateByID"},
            {"CreateDate","CreateDate"},
            {"LastModifyById","LastModifyByID"},
            {"LastModifyDate","LastModifyDate"}
        };

        internal override System.Data.IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e=>e as SeismicData2).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
		  
            if (ChangeTracker.OriginalValues.ContainsKey("SeismicType"))
            {
                ChangeTracker.OriginalValues.Remove("SeismicType");
            }
            if (ChangeTracker.OriginalValues.ContainsKey("SeismicData1"))
            {
                ChangeTracker.OriginalValues.Remove("SeismicData1");
            }
        }
        

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if ( entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            
            var entityIds = entities.Select(e=>e.Id).ToList();
            
            var pocoEntities = pocoContext.SeismicData2Set.AsNoTracking().WhereIn(e=>e.Id, entityIds);
            
            var pocoDictionary = pocoEntities.ToDictionary(e=>e.Id);
            
            var allExistIDs = pocoEntities.Select(e=>e.Id).ToList();
            
            foreach(SeismicData2 entity in entities)
            {
                if(IdDoesNotExistsInDatabase(allExistIDs, entity))
                {
                    continue;
                }
                
                var pocoEntity = pocoDictionary[entity.Id];
                
                entity.StopTracking();
                
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();

                entity.StartTracking();
                
            }
        }
        #endregion

        #region IEntityWithAuditUserInfo Members

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }
        #endregion
          
		internal void ValidateEntity()
        {
        }
	}
}
