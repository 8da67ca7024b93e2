namespace Callemex.Entities
{
    using System;
    using Callemex.Segy;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The seismic line2 d entity over the stored SeismicLine2D, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class SeismicLine2D : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.SeismicLine2D PocoInstance;

        public SeismicLine2D()
        {
            InitializeNewEntity();
        }

        internal SeismicLine2D(GARRALIN.Kingdom.POCO.SeismicLine2D poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SeismicLine2D();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SeismicLine2D, GARRALIN.Kingdom.POCO.SeismicLine2D, TResult>(kingdomQueryable as IKingdomQueryable<SeismicLine2D>, originalExpression as Expression<Func<SeismicLine2D, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SeismicLine2D, GARRALIN.Kingdom.POCO.SeismicLine2D, TEntity>(kingdomQueryable as IKingdomQueryable<SeismicLine2D>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "SeismicLine2DSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public int? ShotTraceOptionInt
        {
            get { return GetPropertyValue("ShotTraceOptionInt", PocoInstance.ShotTraceOptionInt); }
            set { ValidateIntNonReferenceIdProperty("ShotTraceOptionInt", ShotTraceOptionInt, value, PocoInstance.ShotTraceOptionInt, p => PocoInstance.ShotTraceOptionInt = p); }
        }

        [DataMember]
        public double? StartAnnot
        {
            get { return GetPropertyValue("StartAnnot", PocoInstance.StartAnnot); }
            set { ValidateNullableDoubleProperty(false, "StartAnnot", StartAnnot, value, PocoInstance.StartAnnot, p => PocoInstance.StartAnnot = p); }
        }

        [DataMember]
        public double? TraceAnnotInc
        {
            get { return GetPropertyValue("TraceAnnotInc", PocoInstance.TraceAnnotInc); }
            set { ValidateNullableDoubleProperty(false, "TraceAnnotInc", TraceAnnotInc, value, PocoInstance.TraceAnnotInc, p => PocoInstance.TraceAnnotInc = p); }
        }

        internal void ValidateEntity()
        {
        }

        /// <summary>
        /// The unit of the line's CDP interval.
        /// </summary>
        internal int? CDPIntervalUnit { get; set; }

        /// <summary>
        /// The SEG-Y version the line was loaded from, if any.
        /// </summary>
        internal SegyVersion SegyVersion { get; set; }

        /// <summary>
        /// The shot point locations of the line. The line geometry is kept in the line's packed
        /// data, which no part of the suite reads yet.
        /// </summary>
        internal IEnumerable<SeismicLine2DGeometry> ShotpointXyArray
        {
            get { throw new NotSupportedException(Properties.Resources.SeismicLineGeometryNotAvailable); }
        }

        /// <summary>
        /// The shot point to trace runs of the line, kept in the same packed data.
        /// </summary>
        internal IEnumerable<ShotTraceSegment> ShotTraceSegments
        {
            get { throw new NotSupportedException(Properties.Resources.SeismicLineGeometryNotAvailable); }
        }

        /// <summary>
        /// Converts trace indexes of the line to map locations, from the same line geometry.
        /// </summary>
        internal dynamic SurveyConverter
        {
            get { throw new NotSupportedException(Properties.Resources.SeismicLineGeometryNotAvailable); }
        }
    }
}
