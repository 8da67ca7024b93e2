/*
 * Gives the survey entity its construction paths and its query factory overrides, and declares the
 * private fields that hold its per-row arrays, tag arrays and survey settings. A new entity gets a
 * fresh POCO marked Added with the Create option and defaults to the Actual survey type. An entity
 * built from an existing POCO is marked Unchanged with no CRUD action. The option constructor runs
 * the new-entity setup and then replaces the CRUD option.
 */
using Callemex.Data.Objects;

namespace Callemex.Entities
{
    using Callemex.Data;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq.Expressions;
    using Properties;
    using Callemex.Geometry;

    public partial class DeviationSurvey
    {
        #region Static methods

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The `as` casts give null when TEntity is not DeviationSurvey or the expression has a
            // different source type.
            return new SelectedKingdomQueryable<DeviationSurvey, GARRALIN.Kingdom.POCO.DeviationSurvey, TResult>(kingdomQueryable as IKingdomQueryable<DeviationSurvey>, originalExpression as Expression<Func<DeviationSurvey, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // No projection is passed. The typed null variable gives the call an expression of the
            // type the constructor expects.
            Expression<Func<DeviationSurvey, TEntity>> x = null;
            return new SelectedKingdomQueryable<DeviationSurvey, GARRALIN.Kingdom.POCO.DeviationSurvey, TEntity>(kingdomQueryable as IKingdomQueryable<DeviationSurvey>, x, currentAuthorId);
        }
        #endregion

        #region Variables

        private double[] _dxArray;
        private double[] _dyArray;
        private float[] _tvdSeismicArray;
        private float[] _subseaArray;
        private double[] _origDXArray;
        private double[] _origDYArray;
        private float[] _origAzimuthArray;
        private byte[] _xTagsArray;
        private byte[] _yTagsArray;
        private byte[] _dxTagsArray;
        private byte[] _dyTagsArray;
        private byte[] _mdTagsArray;
        private byte[] _tvdTagsArray;
        private byte[] _tvdSeismicTagsArray;
        private byte[] _subseaTagsArray;
        private byte[] _inclinationTagsArray;
        private byte[] _azimuthTagsArray;

        private List<DeviationSurveyPoint> _surveyPointList = new List<DeviationSurveyPoint>();
        /// <summary>
        /// Zero-length arrays, allocated once per instance.
        /// </summary>
        private double[] _CallemexNullDoubleArray = new double[0];
        private float[] _CallemexNullFloatArray = new float[0];
        private byte[] _zeroesByteArray = new byte[0];
        /// <summary>
        /// Starts true, so a new instance begins with this flag set.
        /// </summary>
        private bool _needToComputeErrorDistances = true;

        /// <summary>
        /// Holds five calculation-method slots, all starting at the enum's zero value.
        /// </summary>
        private DirectionalSurveyCalculationMethod[] _surveyCalculationMethods = new DirectionalSurveyCalculationMethod[5];
        #endregion
        #region constructors
        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.DeviationSurvey();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
            // Runs after BaseInitialize, so every new survey starts as the Actual type.
            DeviationSurveyPrimaryType = (int)Callemex.DeviationSurveyType.Actual;
        }

        /// <summary>
        /// Creates a DeviationSurvey with the CRUD option set to Create
        /// </summary>
        public DeviationSurvey()
        {
            InitializeNewEntity();
        }
        /// <summary>
        /// Creates a DeviationSurvey object with the proper Poco instance and
        /// sets the Persistance to UnChanged
        /// </summary>
        /// <param name="poco"></param>
        internal DeviationSurvey(GARRALIN.Kingdom.POCO.DeviationSurvey poco)
        {
            this.PocoInstance = poco;
            // A loaded record starts Unchanged rather than Added.
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public DeviationSurvey(CRUDOption option)
        {
            this.InitializeNewEntity();
            // Must follow InitializeNewEntity, which sets Create; this line overwrites that option
            // with the caller's.
            this.EntityCRUDOption = option;
        }

        #endregion

        #region base
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            // Hands the base class the same POCO instance the properties read and write.
            get { return PocoInstance; }
        }
        #endregion
    }
}
