using System;
using System.Drawing;

namespace FENVITEC.IP.MontageBuilder.Units
{
    /// <summary>
    /// Summary description for TRectangleUtils.
    /// </summary>
	[Borland.Delphi.TUnitName("FENVITEC.IP.MontageBuilder.RectangleUtils")]
	public class TRectangleUtils
    {
    //---------------------------------------------------------------------
    //                        Public Method
    //---------------------------------------------------------------------

        /// Summary
        ///   Returns the positive Rectangle equivalent to the
        ///   specified RECT structure with a negative width or height value.
        /// Parameter
        ///   rect: A Rectangle to be converted to the positive Rectangle.
        public static Rectangle PositiveRectangle(Rectangle rect)
        {
            Rectangle retVal;
            retVal = rect;
            // A negative width means Right lies left of X; for X=10, Width=-4 the result is X=6,
            // Width=4.
            if (rect.Width < 0)
            {
                retVal.X = rect.Right;
                retVal.Width = Math.Abs(rect.Width);
            }
            // Height is handled apart from width, so each axis is flipped on its own.
            if (rect.Height < 0)
            {
                retVal.Y = rect.Bottom;
                retVal.Height = Math.Abs(rect.Height);
            }
            return retVal;
        }
        /// Summary
        ///   Returns the positive RectangleF equivalent to the
        ///   specified RectangleF structure with a negative width or height value.
        /// Parameter
        ///   rect: A RectangleF to be converted to the positive RectangleF.
        public static RectangleF PositiveRectangle(RectangleF rect)
        {
            RectangleF retVal;
            retVal = rect;
            if (rect.Width < 0)
            {
                // For X=5.5, Width=-2 this gives X=3.5, Width=2.
                retVal.X = rect.Right;
                retVal.Width = Math.Abs(rect.Width);
            }
            if (rect.Height < 0)
            {
                retVal.Y = rect.Bottom;
                retVal.Height = Math.Abs(rect.Height);
            }
            return retVal;
        }


        /// Summary
        ///   Returns a Rectangle of the size of rectToCenter, centered on rectCenterOn.
        /// Parameter
        ///   rectToCenter: The Rectangle whose size is used.
        ///   rectCenterOn: The Rectangle to center on.
    public static Rectangle CenterRectangles(Rectangle rectToCenter, Rectangle rectCenterOn)
        {
      Rectangle retVal = new Rectangle();
            // Integer halves round down; centring width 3 on X=0, Width=10 gives X=0+5-1=4.
            retVal.X = rectCenterOn.X + rectCenterOn.Width / 2 - rectToCenter.Width / 2;
            retVal.Y = rectCenterOn.Y + rectCenterOn.Height / 2 - rectToCenter.Height / 2;
            retVal.Width = rectToCenter.Width;
            retVal.Height = rectToCenter.Height;
            return retVal;
        }

        /// Summary
        ///   Returns a RectangleF of the size of rectToCenter, centered on rectCenterOn.
        /// Parameter
        ///   rectToCenter: The RectangleF whose size is used.
        ///   rectCenterOn: The RectangleF to center on.
        public static RectangleF CenterRectangles(RectangleF rectToCenter, RectangleF rectCenterOn)
        {
          RectangleF retVal = new RectangleF();
          // Halves in double keep fractions; width 3 centred on 0..10 gives X=3.5.
          retVal.X = (float)(rectCenterOn.X + rectCenterOn.Width / 2.0 - rectToCenter.Width / 2.0);
          retVal.Y = (float)(rectCenterOn.Y + rectCenterOn.Height / 2.0 - rectToCenter.Height / 2.0);
          retVal.Width = rectToCenter.Width;
          retVal.Height = rectToCenter.Height;
          return retVal;
        }
    }
}
