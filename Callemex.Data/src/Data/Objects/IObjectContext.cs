/*
 * Wraps an Entity Framework object context: its state manager, metadata, options, entity-key
 * creation and SaveChanges. It adds an ISdkContext and returns tracked CallemexEntity objects
 * filtered by EntityState, and it is disposable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using Callemex.Entities;

namespace Callemex.Data.Objects
{
    public interface IObjectContext : IDisposable
    {
        ObjectStateManager ObjectStateManager { get; }
        ISdkContext SdkContext { get; }

        IEnumerable<CallemexEntity> GetObjectStateEntries(EntityState state);

        ObjectContextOptions ContextOptions { get; }

        EntityKey CreateEntityKey(string entitySetName, object entity);

        MetadataWorkspace MetadataWorkspace { get; }

        string DefaultContainerName { get; }

        int SaveChanges();
    }
}
