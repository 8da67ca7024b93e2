/*
 * Mutable settings made of column indexes paired with DataColumnType values, and format fields
 * typed as DateTimeFormatType. DateFormatType, DateTimeFormatType and TimeFormatType share one
 * enum, and nothing here limits which member each may hold. IsProjectXY holds a
 * LocationFormatType, not a bool.
 */
namespace Callemex.ServiceModel.Dto;

using System;
using System.Collections.ObjectModel;

public interface ILoadSettings
{
    int DateColumnIndex { get; set; }
    DateTimeFormatType DateFormatType { get; set; }
    DateTimeFormatType DateTimeFormatType { get; set; }
    LocationFormatType IsProjectXY { get; set; }
    string Name { get; set; }
    bool IsDepthTypeSubsea { get; set; }
    int StageColumnIndex { get; set; }
    DataColumnType StageColumnType { get; set; }
    int StageNumber { get; set; }
    DateTime StartDateTime { get; set; }
    int TimeColumnIndex { get; set; }
    DataColumnType TimeColumnType { get; set; }
    DateTimeFormatType TimeFormatType { get; set; }
    int TimeIncrement { get; set; }
    int TimeIncrementColumnIndex { get; set; }
    DataColumnType TimeIncrementColumnType { get; set; }
    TimeIncrementType TimeIncrementType { get; set; }
    int XIndex { get; set; }
    int YIndex { get; set; }
    int ZIndex { get; set; }
    int TimeIndex { get; set; }
    /// <summary>
    /// Get-only, so callers change the collection's contents rather than replace it.
    /// </summary>
    Collection<NameHistory> AttributeNameRecords { get; }
}
