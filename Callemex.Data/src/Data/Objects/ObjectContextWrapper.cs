/*
 * Wraps an IObjectContext given to the constructor and forwards state lookups, metadata, key
 * creation, saving and disposal to it. The constructor refuses a null context, so the forwarding
 * members read Context without checking it again. Object state entries are returned as Callemex
 * entities, either alone or paired with their EntityState. When the wrapped context exposes an SDK
 * context, GetObjectStateEntries reads from that instead of the ObjectStateManager.
 */
namespace Callemex.Data.Objects {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.Metadata.Edm;
    using System.Data.Objects;
    using System.Linq;
    using Callemex.Properties;

    public class ObjectContextWrapper : IDisposable, IObjectContext {
        private bool _silentErrorHandling;

        public ObjectContextWrapper(IObjectContext context) {
            if (context.IsNotNull()) {
                Context = context;
            }
            else {
                // The resource string is passed as the parameter name of the exception.
                throw new ArgumentNullException(Resources.Context);
            }
        }

        #region IObjectContext Members
        /// <summary>
        /// A null value here makes GetObjectStateEntries fall back to the ObjectStateManager.
        /// </summary>
        public ISdkContext SdkContext {
            get {
                return Context.SdkContext;
            }
        }

        public IEnumerable<Callemex.Entities.CallemexEntity> GetObjectStateEntries(EntityState state) {
            // When an SDK context exists, entries come from it and are copied into a list at once.
            // Items that are not CallemexEntity become null elements.
            if (SdkContext.IsNotNull()) {
                // The EntityState is converted by the GetObjectState extension into the form the
                // SDK context expects.
                var objectState = state.GetObjectState();
                return SdkContext.GetObjectStateEntries(objectState).Select(a => a as Callemex.Entities.CallemexEntity).ToList();
            }
            // This path is lazy and reflects the state when it is enumerated. A tracked object
            // that is not a CallemexEntity throws InvalidCastException.
            return (ObjectStateManager.GetObjectStateEntries(state).Select((ObjectStateEntry item) => (Callemex.Entities.CallemexEntity)item.Entity).AsEnumerable<Callemex.Entities.CallemexEntity>());
        }

        /// <summary>
        /// Unlike GetObjectStateEntries, this never consults the SDK context. Each entry pairs the
        /// entity with its own State, so entries of several states keep them apart.
        /// </summary>
        public IEnumerable<GARRALINObjectStateEntry> GetGARRALINObjectStateEntries(EntityState state) {
            // The query is lazy, so states are read when it is enumerated. A tracked object that
            // is not a CallemexEntity throws InvalidCastException.
            return (ObjectStateManager.GetObjectStateEntries(state).Select((ObjectStateEntry item) => new GARRALINObjectStateEntry() {
                CallemexEntity = (Callemex.Entities.CallemexEntity)item.Entity,
                EntityState = item.State
            }).AsEnumerable<GARRALINObjectStateEntry>());
        }
        #endregion

        #region IDisposable Methods
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The wrapper owns the context it was given: disposing the wrapper disposes that context
        /// too.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing && Context.IsNotNull()) {
                Context.Dispose();
            }
        }
        #endregion

        internal IObjectContext Context {
            get;
            set;
        }

        public virtual ObjectStateManager ObjectStateManager {
            get {
                return Context.ObjectStateManager;
            }
        }

        public virtual ObjectContextOptions ContextOptions {
            get {
                return Context.ContextOptions;
            }
        }

        public virtual MetadataWorkspace MetadataWorkspace {
            get {
                return Context.MetadataWorkspace;
            }
        }

        public virtual string DefaultContainerName {
            get {
                return Context.DefaultContainerName;
            }
        }


        internal virtual bool SilentErrorHandling {
            get {
                return _silentErrorHandling;
            }

            set {
                _silentErrorHandling = value;
            }
        }

        public virtual EntityKey CreateEntityKey(string entitySetName, object entity) {
            return Context.CreateEntityKey(entitySetName, entity);
        }

        public virtual int SaveChanges() {
            return Context.SaveChanges();
        }
        /// <summary>
        /// Returns null, not an empty collection, so callers must check for null before
        /// enumerating.
        /// </summary>
        public virtual Collection<object> GetObjectSetList()
        {
            return null;
        }
    }
}
