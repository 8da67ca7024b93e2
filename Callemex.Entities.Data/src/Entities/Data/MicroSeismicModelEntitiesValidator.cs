namespace Callemex.Entities.Data
{
    using System;
    using System.Collections.Generic;
    using System.Data.Objects;
    using System.Diagnostics;
    using System.Linq;
    using Callemex;
    using Callemex.Entities;
    using Callemex.Entities.Data;
    using Callemex.Entities.Data.Properties;
    using Callemex.Entities.Files;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    internal
      class MicroSeismicModelEntitiesValidator
    {
        #region constructors
        [System.Diagnostics.DebuggerNonUserCode()]
        public MicroSeismicModelEntitiesValidator()
        {
        }
        #endregion constructors
        
        #region save methods
        internal void ValidateEntries(MicroSeismicModelEntitiesWrapped context, IEnumerable<CallemexEntity> entitiesToValidate)
        {
            foreach (var item in entitiesToValidate)
            {
                if (item.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && item.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added && !item.IsIdSet)
                {
                    context.SetNextID(item);
                }
            }
            this.ValidateSet(context, entitiesToValidate.Where(entity => entity.GetType() == typeof(MicroSeismicPointSet)).Select(item => (MicroSeismicPointSet)item));
            this.ValidateSet(context, entitiesToValidate.Where(entity => entity.GetType() == typeof(EntityTableInfo)).Select(item => (EntityTableInfo)item));
            this.ValidateSet(context, entitiesToValidate.Where(entity => entity.GetType() == typeof(PointSetHeader)).Select(item => (PointSetHeader)item));
            this.ValidateSet(context, entitiesToValidate.Where(entity => entity.GetType() == typeof(PointSetLoadingParameters)).Select(item => (PointSetLoadingParameters)item));
            this.ValidateSet(context, entitiesToValidate.Where(entity => entity.GetType() == typeof(PointSetNameHistory)).Select(item => (PointSetNameHistory)item));
            this.ValidateSet(context, entitiesToValidate.Where(entity => entity.GetType() == typeof(PointSetSubset)).Select(item => (PointSetSubset)item));
            this.ValidateSet(context, entitiesToValidate.Where(entity => entity.GetType() == typeof(PointSetAttribute)).Select(item => (PointSetAttribute)item));
            this.ValidateSet(context, entitiesToValidate.Where(entity => entity.GetType() == typeof(PointSetAttributeCalculationParameters)).Select(item => (PointSetAttributeCalculationParameters)item));
            
            bool isValid = true;
            foreach (var entity in entitiesToValidate)
            {
                if (!entity.IsEntityValid)
                {
                    isValid = false;
                }
            }
            
            if (!isValid)
            {
                throw new InvalidOperationException(Resources.EntityFrameworkUnableToSave);
            }
        }
        
        #region set validation methods
        
        #region set MicroSeismicPointSet
        [System.Diagnostics.DebuggerNonUserCode()]
        internal void ValidateSet(MicroSeismicModelEntitiesWrapped context, IEnumerable<MicroSeismicPointSet> entities)
        {
            foreach (MicroSeismicPointSet entity in entities)
            {
                var query = context.MicroSeismicPointSets.Where(e => e.Id == entity.Id);
                entity.GetOnSavingChangesValue(query.FirstOrDefault());
            }
        }
        #endregion

        #region verify MicroSeismicPointSet
        [System.Diagnostics.DebuggerNonUserCode()]
        internal void TestVerifyDatabaseIntegrity(MicroSeismicModelEntitiesWrapped context, MicroSeismicPointSet entity)
        {
        }
        #endregion
        #region set EntityTableInfo
        [System.Diagnostics.DebuggerNonUserCode()]
        internal void ValidateSet(MicroSeismicModelEntitiesWrapped context, IEnumerable<EntityTableInfo> entities)
        {
            foreach (EntityTableInfo entity in entities)
            {
                var query = context.EntityTableInfoSet.Where(e => e.Id == entity.Id);
                entity.GetOnSavingChangesValue(query.FirstOrDefault());
            }
        }
        #endregion

        #region verify EntityTableInfo
        [System.Diagnostics.DebuggerNonUserCode()]
        internal void TestVerifyDatabaseIntegrity(MicroSeismicModelEntitiesWrapped context, EntityTableInfo entity)
        {
        }
        #endregion
        #region set PointSetHeader
        [System.Diagnostics.DebuggerNonUserCode()]
        internal void ValidateSet(MicroSeismicModelEntitiesWrapped context, IEnumerable<PointSetHeader> entities)
        {
            foreach (PointSetHeader entity in entities)
            {
                var query = context.PointSetHeaders.Where(e => e.Id == entity.Id);
                entity.GetOnSavingChangesValue(query.FirstOrDefault());
                VerifyDatabaseIntegrity(context, entity);
            }
        }
        #endregion

        #region verify PointSetHeader
        [System.Diagnostics.DebuggerNonUserCode()]
        internal void TestVerifyDatabaseIntegrity(MicroSeismicModelEntitiesWrapped context, PointSetHeader entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }
        
        private void VerifyDatabaseIntegrity(MicroSeismicModelEntitiesWrapped context, PointSetHeader entity)
        {
            var attributeValueCounts = entity.PointSetAttributes.Select(a => a.Values.Count).ToList();
            attributeValueCounts.Add(entity.EventPointDate.Count);
            attributeValueCounts.Add(entity.StageSequenceNumber.Count);

            if (!attributeValueCounts.ToArray().ArrayOfLengthsMatch())
            {
                throw new InvalidOperationException(string.Format(Callemex.Properties.Resources.ArrayLengthsMustBeEqual, "EventPointDate, StageNumber,", "other attributes"));
            }
        }
        #endregion
        #region set PointSetLoadingParameters
        [System.Diagnostics.DebuggerNonUserCode()]
        internal void ValidateSet(MicroSeismicModelEntitiesWrapped context, IEnumerable<PointSetLoadingParameters> entities)
        {
            foreach (PointSetLoadingParameters entity in entities)
            {
                var query = context.PointSetLoadingParametersSet.Where(e => e.Id == entity.Id);
                entity.GetOnSavingChangesValue(query.FirstOrDefault());
                VerifyDatabaseIntegrity(context, entity);
            }
        }
        #endregion

        #region verify PointSetLoadingParameters
        [System.Diagnostics.DebuggerNonUserCode()]
        internal void TestVerifyDatabaseIntegrity(MicroSeismicModelEntitiesWrapped context, PointSetLoadingParameters entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }
        
        private void VerifyDatabaseIntegrity(MicroSeismicModelEntitiesWrapped context, PointSetLoadingParameters entity)
        {
            if ((entity.StartDateTime ?? DateTime.MinValue) < _minSqlCeDateTime)
            {
                entity.StartDateTime = _minSqlCeDateTime;
            }
        }
        #endregion
        #region set PointSetNameHistory
        [System.Diagnostics.DebuggerNonUserCode()]
        internal void ValidateSet(MicroSeismicModelEntitiesWrapped context, IEnumerable<PointSetNameHistory> entities)
        {
            foreach (PointSetNameHistory entity in entities)
            {
                var query = context.PointSetNameHistories.Where(e => e.Id == entity.Id);
                entity.GetOnSavingChangesValue(query.FirstOrDefault());
            }
        }
        #endregion

        #region verify PointSetNameHistory
        [System.Diagnostics.DebuggerNonUserCode()]
        internal void TestVerifyDatabaseIntegrity(MicroSeismicModelEntitiesWrapped context, PointSetNameHistory entity)
        {
        }
        #endregion
        #region set PointSetSubset
        [System.Diagnostics.DebuggerNonUserCode()]
        internal void ValidateSet(MicroSeismicModelEntitiesWrapped context, IEnumerable<PointSetSubset> entities)
        {
            foreach (PointSetSubset entity in entities)
            {
                var query = context.PointSetSubsets.Where(e => e.Id == entity.Id);
                entity.GetOnSavingChangesValue(query.FirstOrDefault());
            }
        }
        #endregion

        #region verify PointSetSubset
        [System.Diagnostics.DebuggerNonUserCode()]
        internal void TestVerifyDatabaseIntegrity(MicroSeismicModelEntitiesWrapped context, PointSetSubset entity)
        {
        }
        #endregion
        #region set PointSetAttribute
        [System.Diagnostics.DebuggerNonUserCode()]
        internal void ValidateSet(MicroSeismicModelEntitiesWrapped context, IEnumerable<PointSetAttribute> entities)
        {
            foreach (PointSetAttribute entity in entities)
            {
                var query = context.PointSetAttributes.Where(e => e.Id == entity.Id);
                entity.GetOnSavingChangesValue(query.FirstOrDefault());
            }
        }
        #endregion

        #region verify PointSetAttribute
        [System.Diagnostics.DebuggerNonUserCode()]
        internal void TestVerifyDatabaseIntegrity(MicroSeismicModelEntitiesWrapped context, PointSetAttribute entity)
        {
        }
        #endregion
        #region set PointSetAttributeCalculationParameters
        [System.Diagnostics.DebuggerNonUserCode()]
        internal void ValidateSet(MicroSeismicModelEntitiesWrapped context, IEnumerable<PointSetAttributeCalculationParameters> entities)
        {
            foreach (PointSetAttributeCalculationParameters entity in entities)
            {
                var query = context.PointSetAttributeCalculationParametersSet.Where(e => e.Id == entity.Id);
                entity.GetOnSavingChangesValue(query.FirstOrDefault());
                VerifyDatabaseIntegrity(context, entity);
            }
        }
        #endregion

        #region verify PointSetAttributeCalculationParameters
        [System.Diagnostics.DebuggerNonUserCode()]
        internal void TestVerifyDatabaseIntegrity(MicroSeismicModelEntitiesWrapped context, PointSetAttributeCalculationParameters entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }
        
        private void VerifyDatabaseIntegrity(MicroSeismicModelEntitiesWrapped context, PointSetAttributeCalculationParameters entity)
        {
            if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added && entity.PointSetAttribute != null)
            {
                entity.Id = entity.PointSetAttribute.Id;
            }
        }
        #endregion

        #endregion set validation methods
        #endregion

        private static readonly DateTime _minSqlCeDateTime = new DateTime(1753, 1, 1);
    }
}
