/*
 * Mutable integer point; the constructor zeroes both backing fields before using the property
 * setters, as a struct constructor must assign every field first, and Offset shifts the point in
 * place.
 */
using FENVITEC.IP.Services.Interfaces.GraphicalWorkflow;

namespace FENVITEC.IP.GraphicalWorkflow
{
  public struct IpPoint : IIpPoint
  {
    public IpPoint(int x, int y)
    {
      _x = 0;
      _y = 0;
      X = x;
      Y = y;
    }

    private int _x;

    public int X
    {
      get { return _x; }
      set { _x = value; }
    }

    private int _y;

    public int Y
    {
      get { return _y; }
      set { _y = value; }
    }

    public void Offset(int dx, int dy)
    {
      X += dx;
      Y += dy;
    }
  }
}
