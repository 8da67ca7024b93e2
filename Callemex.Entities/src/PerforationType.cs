using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Xml.Serialization;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using System.CodeDom.Compiler;
using System.Web.Script.Serialization;
using Callemex;
using Callemex.Data.Objects;

namespace Callemex.Entities
{
    [GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class PerforationType : SharedNameBase
    {
        #region easy initialization
        internal override void CustomInitialization()
        {
            if ( PocoInstance.Id <= 0 )
            {
                PocoInstance.NameSpaceName = _NameSpaceCondition;
            }
        }
        
        internal GARRALIN.Kingdom.POCO.PerforationType PocoInstancePerforationType
        {
            get { return PocoInstance as GARRALIN.Kingdom.POCO.PerforationType; }
        }

        public override Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<PerforationType, GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(kingdomQueryable as Callemex.IKingdomQueryable<PerforationType>, originalExpression as  System.Linq.Expressions.Expression<Func<PerforationType, TResult>>, currentAuthorId);
        }

        public override Callemex.ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<PerforationType, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(kingdomQueryable as Callemex.IKingdomQueryable<PerforationType>, null, currentAuthorId);
        }

        private void InitializeNewEntity() 
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.PerforationType();
            this.BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }
        public PerforationType() 
        {
            InitializeNewEntity();
        }

         internal PerforationType(GARRALIN.Kingdom.POCO.SharedNameBase poco)
        {
            this.PocoInstance = poco as GARRALIN.Kingdom.POCO.PerforationType;
            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
        public PerforationType(CRUDOption option) 
        {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }
        
        
        #endregion
        
        #region ICallemexEntity implementation
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity  ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }
        
        #endregion


        #region Abstract Methods implementation
        
        /// <summary>
        /// The name of the EntitySet that contains the specific CallemexEntityObject
        /// </summary>
        public override string EntitySetName
        {
            get { return "SharedNameBaseSet"; }
        }


        /// <summary>
        /// AllNavigationEntities
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> relatedEnities = new List<ICallemexEntity>();
                relatedEnities.AddRange(base.AllNavigationEntities);
                return relatedEnities;
            }
        }


        // pointer Parent
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity,Exception> errorHandler)
        {
            // mark self
            if (IsEntityValid) // only need to mark if not already invalid to avoid infinite recursion
            {
                string errorMsg = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(errorMsg));
            }
        }

        /// <summary>
        /// Clear the value of all the navigation properties while indicating that this entity is in a read only state
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Refresh all the entities</summary>
        /// <param name="context">The object context wrapper</param>
        /// <param name="pocoContext">The POCO context.</param>
        /// <param name="entities">The entities to refresh</param>
        /// <param name="currentAuthorId">The current author id</param>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;
            var ids = entities.Select(e => e.Id).ToList();
            var existingEntities = pocoContext.SharedNameBaseSet.AsNoTracking().WhereIn(e => e.Id, ids);
        
            var idToEntityDictionary = existingEntities.ToDictionary(e => e.Id);
            var existingIds = existingEntities.Select(e => e.Id).ToList();
        
        
            foreach (PerforationType entity in entities)
            {
                if (IdDoesNotExistsInDatabase(existingIds, entity)) continue;

                var source = (GARRALIN.Kingdom.POCO.PerforationType)idToEntityDictionary[entity.Id];
                
                entity.StopTracking();

                entity.BulkActions |= BulkActionFlags.BulkLoad;
                
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(source);

                entity.RemoveModifiedNavigationPropertyFromModifiedList();

                entity.StartTracking();                    
            }
        }
        #endregion

        internal static string _NameSpaceCondition = "PerfType";
    }
}
