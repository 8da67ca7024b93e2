/*
 * Describes an entity with display settings (an optional display-info id, a visibility value and a
 * color) plus an author id alongside its owning author.
 */
using System.ComponentModel;
using System.Data.Objects.DataClasses;

namespace Callemex.Data.Objects
{
    public interface ICallemexEntityWithDisplayInfo : ICallemexEntity, IObjectWithChangeTracker, IEntityValidate, IEntityWithKey,
        INotifyPropertyChanged, IDataErrorInfo, IEntityWithCallemexId, IEntityAudit, ICallemexEntityWithOwningAuthor
    {
        int? DisplayInfoId { get; }
        int? Visibility { get; }
        ColorName ColorIndex { get; }
        int AuthorId { get; }
    }
}
