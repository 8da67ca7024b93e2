using System;

namespace FENVITEC.FieldModel.Diagram
{
  /// <summary>
  /// This attribute supports displaying the plot data upon request
  /// </summary>
  public class PlotDataTypeAttribute : Attribute
  {
    /// <summary>
    /// Items whose attributes share a group id are displayed together.
    /// </summary>
    public int GroupId { get; private set; }

    public PlotDataTypeAttribute(int groupId)
    {
      GroupId = groupId;
    }
  }
}
