/*
 * Describes an entity with an optional date range; ValidateStartAndEndDate reports a start after
 * the end only when both dates are set.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;

namespace Callemex.Data.Objects
{
    public interface ICallemexEntityWithNullableStartEndDate : ICallemexEntity, IObjectWithChangeTracker, IEntityValidate,
        IEntityWithKey, INotifyPropertyChanged, IDataErrorInfo, IEntityWithCallemexId, IEntityAudit
    {
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
    }
}
