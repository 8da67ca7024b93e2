/*
 * Maps well-diagram plot data types to the labels shown for them.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Drawing.Design;
using FENVITEC.FieldModel.Model;
using System.ComponentModel.Design.Serialization;
using System.Xml.Serialization;

namespace FENVITEC.FieldModel.Diagram
{
  public static class WellDiagramPlotUtils
  {
    /// <summary>
    /// Return desired description based on passed enumeration member.
    /// </summary>
    public static string GetPlotDataTypeDescription(WellDiagramPlotDataType plotDataType)
    {
      switch (plotDataType)
      {
        case WellDiagramPlotDataType.Thickness: return "Thickness";
        case WellDiagramPlotDataType.MetalPercentageLoss: return "Metal loss %";
        // Any plot data type without a case here yields an empty string instead of an error.
        default: return String.Empty;
      }
    }
  }
}
