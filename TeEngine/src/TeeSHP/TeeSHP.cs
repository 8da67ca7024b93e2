/*
 * Declares two internal value structs. One groups a stream, a data set, two fields and a counter;
 * the other pairs a polygon with an index.
 */
using System.Runtime.InteropServices;


using Borland.Delphi;
using Borland.Vcl;

namespace TeeSHP
{
    [StructLayout(LayoutKind.Auto)]
    internal struct ShapeLoadState
    {
      public TStream ShpStream;
      public TField tmpNameField;
      public TField tmpValueField;
      public TDataSet Table;
      public int ShapeType;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ShapePolygonState
    {
      public TeeMapSeries.TTeePolygon tmpShape;
      public int PolygonIndex;
    }
}
