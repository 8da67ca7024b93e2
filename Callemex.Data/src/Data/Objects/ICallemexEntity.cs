using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using Callemex.Entities;

namespace Callemex.Data.Objects
{
    /// <summary>
    /// Common contract for stored entities: identity, audit, change tracking and validity.
    /// </summary>
    public interface ICallemexEntity : IObjectWithChangeTracker, IEntityValidate, IEntityWithKey, INotifyPropertyChanged,
        IDataErrorInfo, IEntityWithCallemexId, IEntityAudit
    {
        CRUDOption EntityCRUDOption { get; set; }
        string NaturalKeyValues { get; }
        string NaturalKeyNames { get; }
        IEnumerable<ICallemexEntity> AllNavigationEntities { get; }
        /// <summary>
        /// Redeclared with new; IEntityValidate.IsEntityValid is a separate member under explicit
        /// implementation.
        /// </summary>
        new bool IsEntityValid { get; }
        bool IsView { get; }

        /// <summary>
        /// The author of the entity: its display author, else its owning author, else 0.
        /// </summary>
        int AuthorId { get; }
    }
}
