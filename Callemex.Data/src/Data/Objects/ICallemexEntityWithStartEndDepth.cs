using System.ComponentModel;
using System.Data.Objects.DataClasses;
using Callemex.Entities;

namespace Callemex.Data.Objects
{
    /// <summary>
    /// Entity with an optional depth interval checked by CallemexEntityExtension.
    /// </summary>
    public interface ICallemexEntityWithStartEndDepth : ICallemexEntity, IObjectWithChangeTracker, IEntityValidate, IEntityWithKey,
        INotifyPropertyChanged, IDataErrorInfo, IEntityWithCallemexId, IEntityAudit
    {
        double? StartDepth { get; set; }
        double? EndDepth { get; set; }
    }
}
