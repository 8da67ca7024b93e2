using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace TeeProcs.Units {
	/// <summary>
	/// This class contains several constants, variables and routines used internally by all the TeeChart family
	///components. You probably will never need to use this unit.
	/// </summary>
	public sealed class TeeProcs
	{
    /// <summary>
    /// Internally used for 3D panel (EditMargin dialog).
    /// </summary>
		public const byte TeeDefVerticalMargin = 4;
    /// <summary>
    /// Internally used for 3D panel (EditMargin dialog).
    /// </summary>
    public const byte TeeDefHorizMargin = 3;

    /// <summary>
    /// Values for Cursor property.
    /// </summary>
    public const Borland.Vcl.TCursor crTeeHand = (Borland.Vcl.TCursor)2020;
		public const string TeeMsg_TeeHand="crTeeHand";

    /// <summary>
    /// TTeeBlock.PrintDetail constants.
    /// </summary>
    public const byte TeeNormalPrintDetail = 0;
    public const sbyte TeeHighPrintDetail = -100;

    /// <summary>
    /// Default margin in pixels for Editor Print Preview. Internally used.
    /// </summary>
    public const byte TeeDefault_PrintMargin = 15;

    public const byte MaxDefaultColors = 19;

    /// <summary>
    /// A default separator character used for tab-delimited files. Internally used.
    /// </summary>
    public const char TeeTabDelimiter = '\x9';

    /// <summary>
    /// Boolean variable that controls if the Print and Printpreview routines will use the current clipping. This is useful to
    /// 'cut' the black border thick line that appears in printouts.
    /// TeeClipWhenPrinting must be True when going to print the TCustomTeePanel.
    /// </summary>
		public static bool TeeClipWhenPrinting=true;  // Default True

    /// <summary>
    /// Boolean variable that controls if the Panel.CopyToClipboardxxx routines will use the current clipping. This is useful to
    /// 'cut' the black border thick line that appears in printouts.
    /// TeeClipWhenMetafiling must be True when going to print the TCustomTeePanel.
    /// </summary>
    public static bool TeeClipWhenMetafiling=true;   // Default True

    /// <summary>
    /// Flag to tell if the TChart background should be erased with its Color or not.
    /// By default it is False.
    /// Note: CopyToClipboardMetafile doesn't erase the background with its Color, leaving a transparent Metafile image.
    /// </summary>
    public static bool TeeEraseBack=false;

    /// <summary>
    /// Flag to tell if the TCustomTeePanel should print or copy to Metafile its 3D Panel area.
    /// By default it is False.
    /// </summary>
    public static bool PrintTeePanel=false;

    /// <summary>
    /// TeeChart internal use.
    /// </summary>
    public static readonly double[] DateTimeStep=new double[] {
						1.1574074074074074e-11,     // One microsecond
            1.1574074074074074e-08,     // One millisecond
						1.1574074074074073e-05,     // One second
						5.787037037037037e-05,  // 5 seconds
            1.1574074074074075e-04,     // 10 seconds
						1.7361111111111112e-04,     // 15 seconds
            3.4722222222222224e-04,     // 30 seconds
            6.9444444444444445e-04,     // One minute
						3.472222222222222e-03,  // 5 minutes
            6.944444444444444e-03,  // 10 minutes
            1.0416666666666666e-02,  // 15 minutes
						2.0833333333333332e-02, // 30 minutes
						4.1666666666666664e-02, // One hour
            8.3333333333333329e-02, // 2 hours
            2.5000000000000000E-01, // 6 hours
            5.0000000000000000E-01, // 12 hours
            1.0000000000000000E+00, // One day
            2.0000000000000000E+00, // 2 days
            3,                      // 3 days
            7,                      // One week
            15,                     // Half month
            30,                     // One month
            60,                     // 2 months
						90,                     // 3 months
						120,                    // 4 months
            182,                    // 6 months
            365,                    // One year
            1                       // None
    };

    /// <summary>
    /// String used to delimit single string values with several fields. Internal use only.
    /// </summary>
    public static string TeeFieldsSeparator=";";

    /// <summary>
    /// Internal use.
    /// </summary>
    public static Borland.Vcl.TColor[] ColorPalette;

    public const TFormBorderStyle TeeBorderStyle = TFormBorderStyle.bsDialog;

    public const byte TeeKey_Escape = 27;
    public const byte TeeKey_Up = 38;
    public const byte TeeKey_Down = 40;
    public const byte TeeKey_Insert = 45;
    public const byte TeeKey_Delete = 46;
    public const byte TeeKey_Left = 37;
    public const byte TeeKey_Right = 39;
    public const byte TeeKey_Return = 13;
    public const byte TeeKey_Space = 32;
    public const byte TeeKey_Back = 8;
    public const byte TeeKey_F1 = 112;
    public const byte TeeKey_F2 = 113;
    public const byte TeeKey_F3 = 114;
    public const byte TeeKey_F4 = 115;
    public const byte TeeKey_F5 = 116;
    public const byte TeeKey_F6 = 117;
    public const byte TeeKey_F7 = 118;
    public const byte TeeKey_F8 = 119;
    public const byte TeeKey_F9 = 120;
    public const byte TeeKey_F10 = 121;
    public const byte TeeKey_F11 = 122;
    public const byte TeeKey_F12 = 123;

    public static TTeeTranslateHook TeeTranslateHook;
    public static TTeeTranslateStringHook TeeTranslateStringHook;

    public static IntPtr HInstance;

    internal static TDateTime Tee19000101;

    internal static readonly TColor[] DefaultPalette=new TColor[]{
      TColor.clRed, TColor.clGreen, TColor.clYellow, TColor.clBlue, TColor.clWhite,
      TColor.clGray, TColor.clFuchsia, TColor.clTeal, TColor.clNavy, TColor.clMaroon,
      TColor.clLime, TColor.clOlive, TColor.clPurple, TColor.clSilver, TColor.clAqua,
      TColor.clBlack, TColor.clMoneyGreen, TColor.clSkyBlue, TColor.clCream, TColor.clMedGray
    };

    static TeeProcs()
    {
      InitializeDefaults();
    }

    /// <summary>
    /// Returns the given integer as text.
    /// </summary>
    public static string TeeStr([In] int Num)
    { return Num.ToString(System.Globalization.CultureInfo.InvariantCulture); }

    /// <summary>
    /// Internal use.
    /// </summary>
    public static Borland.Vcl.TColor GetDefaultColor(int Index)
    { return ColorPalette[Index % ((ColorPalette.Length)-1+1)]; }

    /// <summary>
    /// Internal use.
    /// </summary>
		public static ushort DaysInMonth(ushort Year, ushort Month)
    { return Borland.Vcl.Units.SysUtils.MonthDays[Borland.Vcl.Units.SysUtils.IsLeapYear(Year) ? 1 : 0][Month-1]; }

    /// <summary>
    /// Internal use.
    /// </summary>
   	public static string DateTimeDefaultFormat(double AStep)
    { if (AStep<=1f)
      	return Borland.Vcl.Units.SysUtils.ShortTimeFormat;
    	else
	    	return Borland.Vcl.Units.SysUtils.ShortDateFormat;
    }

    /// <summary>
    /// Calculates the next TDateTimeStep greater than the given Value.
    /// </summary>
		public static double NextDateTimeStep(double AStep)
    {
		  int Temp;

   		// Searches down from six months; the first step not exceeding AStep gives the next larger
   		// table entry. For AStep 0.5 (12 hours) it returns 1.0 (one day).
   		for (Temp=(int)TDateTimeStep.dtSixMonths;Temp>=0;Temp--)
   			if (AStep>=DateTimeStep[Temp])
					return DateTimeStep[Temp+1];

    	// Values below the smallest entry fall through and get the last entry, 1.
    	return DateTimeStep[DateTimeStep.Length-1];
    }

    /// <summary>
    /// Looks for the nearest TDateTimeStep for the given number of days.
    /// Returns dtNone when no TDateTimeStep is near the given StepValue.
    /// </summary>

    public static TDateTimeStep FindDateTimeStep(double StepValue)
    {
		  int tmpEach;
		  double tmpValue;

      // The tolerance for a match is the first table entry, so StepValue must be within it of a
      // step to count as that step.
      tmpValue=DateTimeStep[0];
   		// The search starts at one year, so the final "None" entry is never matched.
   		for (tmpEach=(int)TDateTimeStep.dtOneYear; tmpEach>=0; tmpEach--)
        if (Math.Abs(DateTimeStep[tmpEach]-StepValue) < tmpValue)
          return (TDateTimeStep)tmpEach;

      return TDateTimeStep.dtNone;
    }

    /// <summary>
    /// Draws a CheckBox on the Canvas at the given position.
    /// </summary>
    public const byte TeeCheckBoxSize=11;
    public static void TeeDrawCheckBox(int x, int y,
                                     TCanvas Canvas,
                                     bool Checked,
                                     TColor ABackColor,
                                     [DefaultParameterValue(true)] bool CheckBox)
{
 int tmpFlags;
 TRect tmpR=new TRect();

 // Flag 4 draws a radio button instead of a check box; 0x0400 marks it checked.
 if (CheckBox) tmpFlags=0; else tmpFlags=4;
 if (Checked) tmpFlags|=0x0400;

 tmpR=Borland.Vcl.Units.Types.Bounds(x,y,TeeCheckBoxSize+2,TeeCheckBoxSize+2);

		Borland.Vcl.Units.Windows.DrawFrameControl(Canvas.Handle, ref tmpR,
		  Borland.Vcl.Units.Windows.DFC_BUTTON, (uint)tmpFlags);
}

    internal static int TeeGetDeviceCaps([Borland.Vcl.THandle] IntPtr Handle, int Cap)
    { return Borland.Vcl.Units.Windows.GetDeviceCaps(Handle, Cap); }

    /// <summary>
    /// Returns the relationship between the horizontal and vertical physical size of the device.
    /// </summary>
    public static double ScreenRatio(TeCanvas.TCanvas3D ACanvas)
{
 int tmpSize=TeeGetDeviceCaps(ACanvas.Handle,Borland.Vcl.Units.Windows.VERTSIZE);
 // A device reporting zero vertical size gives a ratio of 0 instead of dividing by zero.
 if (tmpSize!=0)
   return (1.0*TeeGetDeviceCaps(ACanvas.Handle,Borland.Vcl.Units.Windows.HORZSIZE))/tmpSize;
 else
   return 0;
}

    /// <summary>
    /// Draw a beveled rectangle on the Canvas. Internal.
    /// </summary>
    
    internal static readonly TColor[] BevelColors=new TColor[]{TColor.clBtnHighlight, TColor.clBtnShadow};
public static void DrawBevel(TeCanvas.TTeeCanvas Canvas,
	 TBevelCut Bevel, ref Borland.Vcl.TRect R, int Width, [DefaultParameterValue(0)] int Round)
{
	if (Bevel!= TBevelCut.bvNone) 
		if (Round >0) 
		{
			// Lowered bevels draw with the shadow color, raised with the highlight.
			Canvas.Pen.Color=BevelColors[(Bevel==TBevelCut.bvLowered)?1:0];
			Borland.Vcl.Units.Windows.InflateRect(ref R, -1, -1);
			Canvas.RoundRect(R, Round, Round);
			// R is shrunk by the bevel width so callers draw inside the border.
			Borland.Vcl.Units.Windows.InflateRect(ref R, -Width, -Width);
		} else 
			Canvas.Frame3D(ref R, BevelColors[(Bevel==TBevelCut.bvLowered)?1:0],
				BevelColors[(Bevel==TBevelCut.bvRaised)?1:0], Width);
}

    

    /// <summary>
    /// Returns the top-left, top-right, bottom-right and bottom-left X,Y coordinates in P array,
    /// given a Rect and an Angle clockwise in degrees.
    /// </summary>
	internal static void RotatePoint(ref RotationCenterState rotation, ref TPoint P, int AX, int AY)
	{
		// Rotates the corner offset around the center and rounds to whole pixels; positive Angle
		// turns clockwise on screen where Y grows downward.
		P.X=(int)((rotation.tmpCenter.X)+Math.Round((AX*rotation.tmpCos+AY*rotation.tmpSin)));
		P.Y=(int)((rotation.tmpCenter.Y)+Math.Round((-AX*rotation.tmpSin+AY*rotation.tmpCos)));
	}
	
	public static void RectToFourPoints([In] TRect ARect, [In] double Angle, 
			ref TPoint[] P)
	{
		RotationCenterState rotation = default(RotationCenterState);
		double Radians;
		TRect tmp=new TRect();
		
		
		tmp=ARect;
			rotation.tmpCenter.X=(tmp.Left+tmp.Right)/2;
    		rotation.tmpCenter.Y=(tmp.Top+tmp.Bottom)/2;
    		Radians=Angle*TeCanvas.Units.TeCanvas.TeePiStep;
    		Borland.Vcl.Units.Math.SinCos(Radians, ref rotation.tmpSin, ref rotation.tmpCos);
    		tmp=ARect;
    		// Corners are made relative to the center so they rotate about it.
    		tmp.Left-=rotation.tmpCenter.X;
    		tmp.Right-=rotation.tmpCenter.X;
    		tmp.Top-=rotation.tmpCenter.Y;
    		tmp.Bottom-=rotation.tmpCenter.Y;
    		RotatePoint(ref rotation,ref P[0],tmp.Left,tmp.Top);
    		RotatePoint(ref rotation,ref P[1],tmp.Right,tmp.Top);
    		RotatePoint(ref rotation,ref P[2],tmp.Right,tmp.Bottom);
    		RotatePoint(ref rotation,ref P[3],tmp.Left,tmp.Bottom);

		}

		/// <summary>
		/// Returns True if the point P is on the line defined by the FromPoint and ToPoint. This routine allows a
		///TolerancePixels number of pixels tolerance. It is useful to check if the user has clicked on a line. For example, from the
		///TChart.OnClickSeries event.
		/// </summary>
    public static bool PointInLine([In] TPoint P, 
                      [In] TPoint FromPoint, [In] TPoint ToPoint,
                      [In] int TolerancePixels)
	{
	  bool result;
	  
	  result = PointInLine(P,FromPoint.X, FromPoint.Y, ToPoint.X, ToPoint.Y, TolerancePixels);
	  return result;
	}

		internal static double DistanceToSegment(ref PerspectivePointState t)
		{
		double Result = default(double);
		double l;
		double dp;
		double dq;
		
		{
			// A zero-length segment has no direction, so the distance is measured to its single
			// point.
			if ((t.qx == t.px) && (t.qy == t.py))
			{
				dp=(t.P.X - t.px);
				dq=(t.P.Y - t.py);
				Result = Math.Sqrt((dp*dp+dq*dq));
			}else{
				 dp=t.qx - t.px;
				 dq=t.qy - t.py;
				 // l is the projection of P on the segment as a fraction of its length; below 0 or
				 // above 1 the nearest point is an end point.
				 l=((t.P.X - t.px) * dp + (t.P.Y - t.py) * dq) / (dp*dp+dq*dq);
				 if (l < 0.0)
				 {
					dp=t.P.X - t.px;
					dq=t.P.Y - t.py;
				 }else if (l > 1.0)
				 {
					 dp=t.P.X - t.qx;
					 dq=t.P.Y - t.qy;
				 }else{
					 dp=t.P.X - t.px - l*dp;
					 dq=t.P.Y - t.py - l*dq;
				 }
				 Result = Math.Sqrt((dp*dp+dq*dq));
			}
		}

		return Result;
		}

    public static bool PointInLine([In] TPoint P, 
                      [In] int px, [In] int py,
                      [In] int qx, [In] int qy,
                      [In] int TolerancePixels)
	{
	    PerspectivePointState t = new PerspectivePointState();
	    bool result;
	  
	    t.qy=qy;
	    t.qx=qx;
	    t.py=py;
	    t.px=px;
	    t.P=P;
	    // Clicks exactly on an end point always hit, without computing a distance.
	    if (((t.P.X == t.px) && (t.P.Y == t.py))||((t.P.X == t.qx) && (t.P.Y == t.qy))) result = true;
	    else 
			result = Math.Abs(DistanceToSegment(ref t)) <= TolerancePixels+1;
	
	  return result;
	}
	
public static bool PointInLineTolerance([In] TPoint P, 
                      [In] int px, [In] int py,
                      [In] int qx, [In] int qy,
                      [In] int TolerancePixels)
{
 return PointInLine(P,px,py,qx,qy,TolerancePixels);
}


/// <summary>
/// Same as PointInLine, but without a Tolerance value. (Internally calls with Tolerance = zero).
/// </summary>
    public static bool PointInLine([In] TPoint P, 
                      [In] int px, [In] int py,
                      [In] int qx, [In] int qy)
{
 return PointInLine(P,px,py,qx,qy,0);
}

    /// <summary>
    /// Same as PointInLine, but without a Tolerance value. (Internally calls with Tolerance = zero).
    /// </summary>
    public static bool PointInLine([In] TPoint P, 
                      [In] TPoint FromPoint, [In] TPoint ToPoint)
{
	 bool result;
	  
	  result=PointInLine(P,FromPoint.X, FromPoint.Y, ToPoint.X, ToPoint.Y, 0);
	  return result;
}

    /// <summary>
    /// Returns True if a point is inside a polygon formed by an array of TPoints. The first and last points
    /// must be identical.
    /// Internally used for Pie shapes.
    /// </summary>
    public static bool PointInPolygon([In] TPoint P, [In] params TPoint[] Poly)
{
  int tmp;
  bool result=false;

  // tmp starts at the last vertex so the first edge tested is the closing edge from the last point
  // to the first.
  tmp=((Poly!=null)?Poly.Length:0)-1;
  for (int i=0; i<=((Poly!=null)?Poly.Length:0)-1; i++)
  	{
		// Even-odd rule: each edge that straddles P's row and lies right of P flips the result.
		// The half-open test on Y keeps a vertex on the row from being counted twice.
		if ((((Poly[i].Y<=P.Y) && (P.Y<Poly[tmp].Y))) ||
			(((Poly[tmp].Y<=P.Y) && (P.Y<Poly[i].Y))))
   		if (P.X<1.0*((Poly[tmp].X-Poly[i].X)*(P.Y-Poly[i].Y))
                /(1.0*(Poly[tmp].Y-Poly[i].Y))+Poly[i].X)
     		result= !result;
		// The current vertex becomes the start of the next edge.
		tmp=i;
  }
  return result;
}


    /// <summary>
    /// Returns True if a point is inside a triangle formed by the 3 TPoints given.
    ///</summary>
    public static bool PointInTriangle([In] TPoint P, 
                 [In] TPoint P0, [In] TPoint P1, [In] TPoint P2)
{
  bool result;
  
  result=PointInPolygon(P,new TPoint[]{ P0,  P1,  P2 });
  return result;
}

    /// <summary>
    /// Returns True if a point is inside a triangle formed by the 3 points built with the X0,X1,Y0,Y1 coordinates.
    /// </summary>
    public static bool PointInTriangle([In] TPoint P, 
                                    int X0, int X1,int Y0, int Y1)
{
	  TPoint t0=new TPoint(), t1 = new TPoint(), t2 = new TPoint();
	  bool result;

	  t0.X=X0; t0.Y=Y0;
	  t1.X=(X0+X1)/2; t1.Y=Y1;
	  t2.X=X1; t2.Y=Y0;
	  result=PointInPolygon(P,new TPoint[]{t0, t1, t2});
	  return result;
}

/// <summary>
/// Returns True if a point is inside a horizontal triangle formed by the 3 points built with the X0,X1,Y0,Y1 coordinates.
/// </summary>
    public static bool PointInHorizTriangle([In] TPoint P, 
                                    int Y0, int Y1,int X0, int X1)
{
	  TPoint t0 = new TPoint(), t1 = new TPoint(), t2 = new TPoint();
	  bool result;

	  t0.X=X0; t0.Y=Y0;
	  t1.X=X1; t1.Y=(Y0+Y1)/2;
	  t2.X=X0; t2.Y=Y1;
	  result=PointInPolygon(P, new TPoint[]{ t0,  t1,  t2});
	  return result;
    }


    /// <summary>
    /// Returns True if a point is inside an ellipse formed by the given Left,Top,Right,Bottom coordinates.
    /// </summary>
    public static bool PointInEllipse([In] TPoint P, int Left,int Top,int Right,int Bottom)
{
 int a,b;
 double dx;
 int CenterX,CenterY;
 bool result;

  CenterX=(Left+Right)/2;
  CenterY=(Top+Bottom)/2;
  // a and b are the squared semi-axes; P is inside when (dx²/a)+(dy²/b) does not exceed 1.
  a=(CenterX-Left)*(CenterX-Left);
  b=(CenterY-Top)*(CenterY-Top);

  // A flat ellipse (zero width or height) holds no points, which also avoids division by zero.
  if ((a!=0)&&(b!=0))
	  {
  dx=1.0*(P.X-CenterX);
  if (((dx*dx)/a+(1.0*P.Y-CenterY)*(1.0*P.Y-CenterY)/b)<=1.0)
    result= true;
  else result= false;
	  }
  else result= false;
  return result;
}


/// <summary>
/// Returns True if a point is inside an ellipse formed by the given TRect
/// </summary>
    public static bool PointInEllipse([In] TPoint P, [In] TRect Rect)
{
	bool result;
	result= PointInEllipse(P, Rect.Left, Rect.Top, Rect.Right, Rect.Bottom);
	return result;
}


/// <summary>
/// Converts a Delphi format string (#,##0.00) to the local thousand and decimal separators.
/// </summary>
public static string DelphiToLocalFormat([In] string Format)
{
 string result;
 int t;
 
  result = Format;
	if (!SameStr(Borland.Vcl.Units.SysUtils.ThousandSeparator, 
		Borland.Vcl.Units.SysUtils.DecimalSeparator))
 		for (t=1; t<=((result!=null)?result.Length:0); t++)
			{
   			// String positions here are 1-based, hence t-1 when indexing.
   			if (result[t-1]==',')
   				SetChar(ref result, t-1, Borland.Vcl.Units.SysUtils.ThousandSeparator[0]);
   			else
      			if (result[t-1]=='.')
        			SetChar(ref result, t-1, Borland.Vcl.Units.SysUtils.DecimalSeparator[0]);
 			}
 return result;
}

/// <summary>
/// Converts a format string using the local separators to a Delphi format string (#,##0.00).
/// </summary>
public static string LocalToDelphiFormat([In] string Format)
{
 string result;
 int t;
 
  result = Format;
	if (!SameStr(Borland.Vcl.Units.SysUtils.ThousandSeparator, 
	       		Borland.Vcl.Units.SysUtils.DecimalSeparator))
		for (t=1; t<=((result!=null)?result.Length:0); t++)
		   {
   			if (result[t-1]==Borland.Vcl.Units.SysUtils.ThousandSeparator[0])
   				SetChar(ref result, t-1, ',');
   			else
      			if (SameStr(result[t-1].ToString(), 
      					Borland.Vcl.Units.SysUtils.DecimalSeparator))
        			SetChar(ref result, t-1, '.');
 				}
 return result;
}

/// <summary>
/// Enables/Disables the list of TControls.
/// </summary>
public static void EnableControls(bool Enable, [In] params TControl[] ControlArray)
{
  int t;
  for (t=0; t<=(((ControlArray!=null)?ControlArray.Length:0)-1); t++)
      if (ControlArray[t]!=null)
         ControlArray[t].Enabled=Enable;
}

/// <summary>
/// Returns a new date/time rounded to the given TDateTimeStep.
/// </summary>
     public static TDateTime TeeRoundDate([In] TDateTime ADate, TDateTimeStep AStep)
{
  TDateTime result;
  ushort Y=0;
  ushort MM=0;
  ushort D=0;

  // A zero date is returned unchanged.
  if ((double)ADate==0.0) result = ADate;
  else
  if (AStep<TDateTimeStep.dtHalfMonth)
  switch(AStep) 
  {
    case TDateTimeStep.dtOneDay:    
    	result=(TDateTime)Math.Round((double)ADate);
    	break;
    case TDateTimeStep.dtTwoDays:   
      result=(TDateTime)(Math.Round((double)ADate/2)*2);
      break;
    case TDateTimeStep.dtThreeDays: 
      result=(TDateTime)(Math.Round((double)ADate/3)*3);
      break;
    case TDateTimeStep.dtOneWeek:   
      // Weeks are aligned on date serial 2 plus multiples of 7, so rounding keeps the same weekday
      // for every week boundary.
      result=(TDateTime)(2+Math.Round(((double)ADate-2)/7)*7);
      break;
    // Steps shorter than one day are not rounded.
    default:result=ADate;
      break;
  }
  else
  {
    Borland.Vcl.Units.SysUtils.DecodeDate(ADate, ref Y, ref MM, ref D);
    switch(AStep)
    {
      case TDateTimeStep.dtHalfMonth:
      	// Half months snap to the 1st or the 15th; day 20 becomes 15, day 9 becomes 1.
      	if (D>=15) D=15; else D=1;
      	break;
      case TDateTimeStep.dtOneMonth:    
      case TDateTimeStep.dtTwoMonths:   
      case TDateTimeStep.dtThreeMonths: 
      case TDateTimeStep.dtFourMonths:  
      case TDateTimeStep.dtSixMonths:
        D=1;
        break;
      case TDateTimeStep.dtOneYear:   
        D=1;
        MM=1;
        break;
    }
    result=Borland.Vcl.Units.SysUtils.EncodeDate(Y,MM,D);
  }
  return result;
}
    
	internal static void SubtractMonths(ref DateState t, ushort HowMany)
	{
		t.Day=1;
		if (t.Month > HowMany) t.Month-=HowMany;
		else
		{ 
			t.Year=(ushort)(t.Year-1);
			// Wraps back across January; month 2 minus 3 months gives month 11 of the previous
			// year. It assumes HowMany is at most 12.
			t.Month=(ushort)(12-(HowMany-t.Month));
		}
	}

	internal static void AddMonths(ref DateState t, ushort HowMany)
	{
		t.Day=1;
		t.Month=(ushort)(t.Month+HowMany);
		// Only one year is carried, so HowMany plus the month must stay at or below 24.
		if (t.Month>12)
		{
			t.Year=(ushort)(t.Year+1);
			t.Month-=12;
		}
	}

	internal static void ApplyMonths(ref DateState t, ushort HowMany)
	{
		if (t.Increment) AddMonths(ref t,HowMany);
		else SubtractMonths(ref t,HowMany);
	}

public static void TeeDateTimeIncrement(bool IsDateTime, bool Increment, 
	ref double Value, [In] double AnIncrement,TDateTimeStep tmpWhichDateTime)
	{
  	DateState t = new DateState();

	  t.Increment=Increment;
	  if (IsDateTime)
	  {
    		Borland.Vcl.Units.SysUtils.DecodeDate((TDateTime)Value, ref t.Year, ref t.Month, ref t.Day);
		    double tmpD;
    		if (t.Increment)
    			tmpD=Value + AnIncrement;
    		else
    			tmpD=Value - AnIncrement;

        do
        {
         switch (tmpWhichDateTime)
         {
           case TDateTimeStep.dtHalfMonth:
           			// Stepping half months backward moves 20th to 15th, 15th to 1st, and from the 1st to
           			// the 15th of the previous month; forward moves to the next 15th or 1st.
           			if (t.Increment)
           			{
           			 if (t.Day<15) t.Day=15;
           			 else ApplyMonths(ref t,1);
           			}
           			else
           			if (t.Day>15) t.Day=15;
           			else 
					 if (t.Day>1) t.Day=1;
					 else
					 { 
						ApplyMonths(ref t,1);
						t.Day=15;
					 }

          		 	break;  

           case TDateTimeStep.dtOneMonth:    
						ApplyMonths(ref t,1);
                        break;  

           case TDateTimeStep.dtTwoMonths:   
						ApplyMonths(ref t,2);
                        break;  

           case TDateTimeStep.dtThreeMonths: 
						ApplyMonths(ref t,3);
                        break;  

           case TDateTimeStep.dtFourMonths:  
						ApplyMonths(ref t,4);
                        break;  

           case TDateTimeStep.dtSixMonths:   
						ApplyMonths(ref t,6);
                        break;  

           case TDateTimeStep.dtOneYear:     if (t.Increment) t.Year+=1;
      			                             else t.Year-=1;
                                             break;  

           default: 
              // Steps without calendar handling just add or subtract the increment.
              if (t.Increment) Value=Value + AnIncrement;
              else Value=Value - AnIncrement;
              return;

         }
         Value=(double)Borland.Vcl.Units.SysUtils.EncodeDate(t.Year, t.Month, t.Day);
         // Only year steps repeat; they loop until the encoded date has reached the plain numeric
         // target Value plus or minus AnIncrement.
         if ((tmpWhichDateTime<TDateTimeStep.dtOneYear)||(t.Increment && (Value>=tmpD))||
              (!t.Increment && (Value<=tmpD))) break;
		} while(true);
	  } else
      	if (t.Increment)
        	Value+=AnIncrement;
         else
         	Value-=AnIncrement;
}



	internal static void QuickSortRange(ref SortFunctions t, int l, int r)
	{
		int i;
		int j;
		int x;

		i=l;
		j=r;
        // The pivot is an index, not a value, so when a swap moves the pivot element x must follow
        // it to its new index.
        x=(i+j) >> 1;
        if (i < j)
        {
            do
            {
                while (t.CompareFunc(i,x)<0)  { i++; }
                while (t.CompareFunc(x,j)<0) { j--; }
                if (i < j)
                {
                	t.SwapFunc(i,j);
                   	// Without tracking the pivot, later comparisons would use whatever element now
                   	// sits at the old index.
                   	if (i==x) x=j;
                    else if (j==x) x=i;
                }
                if (i <= j) { i++; j--; }
            } while (i<j);
        }
        if (l < j) QuickSortRange(ref t,l,j);
        if (i < r) QuickSortRange(ref t,i,r);

	}

/// <summary>
/// Call this routine to sort a list of items, using a custom override from a TTeeSortCompare function and a TTeeSortSwap procedure.
/// </summary>
/// <param name="StartIndex"></param>
/// <param name="EndIndex"></param>
/// <param name="CompareFunc"></param>
/// <param name="SwapFunc"></param>
public static void TeeSort(int StartIndex, int EndIndex, TTeeSortCompare CompareFunc,
  TTeeSortSwap SwapFunc)
  
  {
   SortFunctions t=new SortFunctions();
  t.SwapFunc=SwapFunc;
  t.CompareFunc=CompareFunc;
  
   QuickSortRange(ref t,StartIndex, EndIndex); 
  } 



	internal static string BuildUniqueName(ref NamedComponentState t)
	{
		int i;
		string result;

	    if (t.AOwner != null)
			{
			  i=1;
			  // Tries Name1, Name2 and so on until a name the owner does not hold is found;
			  // without an owner it always gives Name1.
			  while (TComponentHelper.FindComponent(t.AOwner, t.AStartName+TeeStr(i))!=null)
			  	i++;
			  result=t.AStartName+TeeStr(i);
			}
			else
				result = t.AStartName+"1";
			return result;
  	}

/// <summary>
/// Returns a name not used for an internal component of the given owner.
/// </summary>
[return: Borland.Vcl.TComponentName] public static string TeeGetUniqueName(System.ComponentModel.Component AOwner, [In] string AStartName)
{
  NamedComponentState t = new NamedComponentState();
  string result;
  
  t.AStartName=AStartName;
  t.AOwner=AOwner;
  result=BuildUniqueName(ref t);
  return result;
}

/// <summary>
/// Returns the number of "fields" in the given string, separated by TeeFieldsSeparator.
/// </summary>
public static int TeeNumFields(string St)                                            
{
  int i;
  int Result;
  
  // An empty string has zero fields; any other string has one more field than separators.
  if (SameStr(St, "")) 
  	Result=0; 
  else
  {
    Result=1;
    i=Borland.Delphi.Units.System.Pos(TeeFieldsSeparator,St);
    if (i > 0)
    do
    {
    	Result++;
    	DeleteStr(ref St, 1, i);
    	i=Borland.Delphi.Units.System.Pos(TeeFieldsSeparator, St);
    } 
    while (i > 0);
  }
  return Result;
}
                                                            
                                                            
/// <summary>
/// Returns the number of "fields" in the given string, separated by the specified separator
/// </summary>
public static int TeeNumFields([In] string St, [In] string Separator)
{
  string tmp;
  int Result;
  // The shared separator is swapped in and restored in finally, so an exception still restores it;
  // concurrent callers would see each other's separator.
  tmp=TeeFieldsSeparator;
  TeeFieldsSeparator=Separator;
  try
  {
    Result=TeeNumFields(St);
  }
  finally
  {
    TeeFieldsSeparator=tmp;
  }
  return Result;
}
                                                            
/// <summary>
/// Returns the field string in position Index. The default separator is the TeeFieldsSeparator variable.
/// </summary>
public static string TeeExtractField(string St, int Index)                                            
{
  int i;
  string RetStr;
  RetStr="";
  // Index is 1-based; an empty string or Index below 1 gives an empty result.
  if (!SameStr(St, "") && (Index>0)) {
    i=Borland.Delphi.Units.System.Pos(TeeFieldsSeparator,St);
    if (i>0)
    do
    {
       Index-=1;
       if (Index==0) 
       	  return CopyStr(St, 1, i-1);
       DeleteStr(ref St, 1, i);
       i=Borland.Delphi.Units.System.Pos(TeeFieldsSeparator, St);
    } 
    while (i>0);
    // When Index is past the last separator the remaining text, the last field, is returned.
    RetStr=St;
  }
 return RetStr;
  
}
	
	
/// <summary>
/// Returns the field string in the position Index, using the specified separator instead on TeeFieldsSeparator.
/// </summary>
public static string TeeExtractField(string St, int Index, [In] string Separator)
{
  string tmp;
  string result;
  
  tmp=TeeFieldsSeparator;
  TeeFieldsSeparator=Separator;
  try
  {
    result = TeeExtractField(St, Index);
  }
  finally
  {
    TeeFieldsSeparator=tmp;
  }
  return result;
}

/// <summary>
/// Loads a bitmap from the assembly resources, trying Name1 first and then Name2.
/// </summary>
public static void TeeLoadBitmap(TBitmap Bitmap, [In] string Name1, [In] string Name2)
{
	System.IO.Stream tmp;
	tmp = System.Reflection.Assembly.GetExecutingAssembly().
		GetManifestResourceStream(Name1+ ".bmp");
	
	if (tmp!=null)
		Bitmap.Assign(new System.Drawing.Bitmap(tmp));
	else
	{
		tmp = System.Reflection.Assembly.GetExecutingAssembly().
			GetManifestResourceStream(Name2+ ".bmp");
		if (tmp!=null)
			Bitmap.Assign(new System.Drawing.Bitmap(tmp));
	}
		
}

/// <summary>
/// Loads an editor bitmap from resources, named after the object class or its parent class.
/// </summary>
public static void TeeGetBitmapEditor(object AObject, ref TBitmap Bitmap)
{
  TeeLoadBitmap(Bitmap, AObject.GetType().Name, AObject.GetType().BaseType.Name);
}

/// <summary>
/// Tests if two lines are "crossing" eachothers.
/// </summary>
public static bool CrossingLines(double X1, double Y1, double X2, double Y2, 
                      double X3, double Y3, double X4, double Y4,
                      out double x, out double y)
{
 double A1,A2;
 double B1,B2;
 bool result;
 double M1,M2;
 double Q1,Q2;
 double D1;
 double gap1,gap2;

  A1=Y2-Y1;
  B1=X2-X1;
  A2=Y4-Y3;
  B2=X4-X3;
  // Vertical lines give an infinite slope here; the crossing test below uses only the side-of-line
  // signs, not the slopes.
  M1=A1/B1;
  M2=A2/B2;
  Q1=Y1-M1*X1;
  Q2=Y3-M2*X3;
  D1=M2-M1;
  // Nearly parallel lines have no usable intersection, so X2 is reported instead.
  if (Math.Abs(D1)>1E-15)
     x=(Q1-Q2)/D1;
  else
   x=X2;
  y=M1*x+Q1;
  gap1=X1*Y2-X2*Y1;
  gap2=X3*Y4-X4*Y3;
  // Each segment's end points must lie on opposite sides of the other line for the segments to
  // cross.
  result =  (((A1*X3-B1*Y3-gap1>0)^(A1*X4-B1*Y4-gap1>0))&&
   ((A2*X1-B2*Y1-gap2>0)^(A2*X2-B2*Y2-gap2>0)))
   ||(((A1*X3-B1*Y3-gap1!=0)^(A1*X4-B1*Y4-gap1!=0))
	&&((A2*X1-B2*Y1-gap2!=0)^(A2*X2-B2*Y2-gap2!=0)));
   return result;
}


/// <summary>
/// Call this routine when you change your controls inheriting from TCustomTeePanelExtended culture
///language. (But usually you use the TChart only, not its aggregated standard legend, tools and title controls).
/// </summary>
public static void TeeTranslateControl(TControl AControl,
	                                   [In] params TControl[] ExcludeChilds)
{
  if (TeeTranslateHook!=null)
     TeeTranslateHook(AControl,ExcludeChilds);
}

public static void TeeTranslateControl(TControl AControl)
{
  TeeTranslateControl(AControl, new TControl[0]);
}

    public static string TeeTranslateString([In] string Text)
{
  string result = Text;
 
  // Without a hook the original text is returned.
  if (TeeTranslateStringHook!=null) result = TeeTranslateStringHook(Text);
  return result;

}


	/// <summary>
	/// Parses the string and replaces the "Search" character with Replace char.
	/// When Replace is #0, the Search characters are removed.
	/// </summary>
public static string ReplaceChar([In] string AString, [In] char Search,
		[In][DefaultParameterValue('\x0')] char Replace)
{
int i;
string result = AString;

   do {
    // Each pass restarts from the string start; it ends when no Search character remains.
    i=Borland.Delphi.Units.System.Pos(Search.ToString(),result);
    if (i>0)
       if (Replace == '\x0')
          DeleteStr(ref result, i, 1);
       else
          SetChar(ref result, i-1, Replace);
   } while (i != 0);
   return result;

}
    
    /// <summary>
    /// Internal use only. Returns a new Bitmap containing an Antialiased image.
    ///</summary>
public static TBitmap TeeAntiAlias(TCustomTeePanel Panel,
                                   [DefaultParameterValue(false)] bool ChartRect)
    {
        TBitmap result;
	result = Panel.TeeCreateBitmap(Panel.Color, ((TControl)Panel).ClientRect,
                                         TPixelFormat.pf24bit);
 	TeCanvas.TTeeFilter.ApplyTo(TeeFilters.TSoftenFilter.SoftenFilterFactory.cam, result);
 	return result;
	}

public static void SetDefaultColorPalette()
{
 SetDefaultColorPalette(DefaultPalette);
}

/// <summary>
/// Internal use only. Changes TeeChart "Color" palette.
/// </summary>
public static void SetDefaultColorPalette([In] params TColor[] Palette)
{
  // A palette of exactly one color falls back to the default palette; an empty one leaves
  // ColorPalette empty.
  if (((Palette!=null)?Palette.Length:0) - 1 == 0)
    SetDefaultColorPalette();
  else
  {
  // The palette is copied so later changes to the caller's array do not affect it.
  ColorPalette = new TColor[(Palette!=null)?Palette.Length:0];
  for (int i=0; i<ColorPalette.Length; i++)
    ColorPalette[i]=Palette[i];
  }
}

/// <summary>
/// Internal use only. Returns a "Boolean" value from a Registry folder and value given.
/// </summary>
    public static bool TeeReadBoolOption([In] string AKey,
                                          bool DefaultValue)
{
 Borland.Vcl.TRegistry R;
 bool result;

  result=DefaultValue;
  R=new Borland.Vcl.TRegistry();
  try
  {
    // Options are read only if the key and value exist; otherwise DefaultValue is returned.
    if (R.OpenKeyReadOnly("SOFTWARE\\Steema Software\\TeeChart Pro\\Editor")
     && R.ValueExists(AKey)) result=R.ReadBool(AKey);
  }
  finally
  {
   R.Free();
  }
  return result;
}

/// <summary>
/// Internal use only. Writes a "Boolean" value to a Registry folder and value given.
/// </summary>
public static void TeeSaveBoolOption([In] string AKey, bool Value)
{
 TRegistry R;
  
  R=new TRegistry();
 try
 {
    // The key is created when missing before writing.
    if (R.OpenKey("SOFTWARE\\Steema Software\\TeeChart Pro\\Editor",true))
      R.WriteBool(AKey,Value);
 }
 finally
 {
   R.Free();
 }
}

/// <summary>
/// Internal use only. Returns an "integer" value from a Registry folder and value given.
/// </summary>
public static int TeeReadIntegerOption([In] string AKey, int DefaultValue)
{
 TRegistry R;
 int result;
 
  result=DefaultValue;
  R=new TRegistry();
  try
  {
    if (R.OpenKeyReadOnly("SOFTWARE\\Steema Software\\TeeChart Pro\\Editor")
     && R.ValueExists(AKey)) result=R.ReadInteger(AKey);
  }
  finally
  {
   R.Free();
  }
  return result;
}

/// <summary>
/// Internal use only. Writes an "integer" value to a Registry folder and value given.
/// </summary>
public static void TeeSaveIntegerOption([In] string AKey, int Value)
{
 TRegistry R;
 
  R=new TRegistry();
 try
 {
    if (R.OpenKey("SOFTWARE\\Steema Software\\TeeChart Pro\\Editor",true))
      R.WriteInteger(AKey,Value);
 }
 finally
 {
   R.Free();
 }
}

/// <summary>
/// Internal use only. Returns a "string" value from a Registry folder and value given.
/// </summary>
public static string TeeReadStringOption([In] string AKey, [In] string DefaultValue)
{
 TRegistry R;
 string result;
  result=DefaultValue;
  R=new TRegistry();
  try
  {
    if (R.OpenKeyReadOnly("SOFTWARE\\Steema Software\\TeeChart Pro\\Editor")
     && R.ValueExists(AKey)) result=R.ReadString(AKey);
  }
  finally
  {
   R.Free();
  }
  return result;
}

/// <summary>
/// Internal use only. Writes a "string" value to a Registry folder and value given.
/// </summary>
public static void TeeSaveStringOption([In] string AKey, [In] string Value)
{
 TRegistry R;
  
  R=new TRegistry();
 try
 {
    if (R.OpenKey("SOFTWARE\\Steema Software\\TeeChart Pro\\Editor",true))
      R.WriteString(AKey,Value);
 }
 finally
 {
   R.Free();
 }
}

/// <summary>
/// Returns the default encoding for XML generation based on User's region.
/// </summary>
public static string TeeDefaultXMLEncoding()
{
  string result;
    if (Borland.Vcl.Units.SysUtils.SysLocale.PriLangID == 0x11)
    {
        result = "shift_jis";
    }
    else
    {
        result = "UTF-16";
    }

  return result;
}

    /// <summary>
    /// Internal use only. Used when exporting files into XML format.
    ///</summary>    
    internal static string IndentSpaces(int Count)
{
  return new string(' ', Count);
}

	internal static void ProcessObjectLine(ref StringsStackState tmpxml, string s, Borland.Vcl.TStrings Source, ref int t)
	{
		int tmp;
		string AnotherValue;
		string tmp2;
		
		tmp= Borland.Delphi.Units.System.Pos(":",s);
		if (tmp>0) 
		{
			AnotherValue= Borland.Vcl.Units.SysUtils.Trim(CopyStr(s,tmp+1, (s)!=null?s.Length:0));
			// The text after the colon becomes the element name and the text between "object" (6
			// characters) and the colon becomes the Name attribute; "object Series1: TLineSeries"
			// gives <TLineSeries Name="Series1">.
			tmp2=AnotherValue+" Name=\""+ Borland.Vcl.Units.SysUtils.Trim(CopyStr(s,7, tmp-1-6))+"\"";
		}else { 
			tmp2 = Borland.Vcl.Units.SysUtils.Trim(CopyStr(s,7, (s)!=null?s.Length:0));
			AnotherValue = tmp2;
		}
		// When the next line is END the object has no properties, so a self-closed element is
		// written and the END line is consumed.
		if (SameStr(Borland.Vcl.Units.SysUtils.UpperCase(
			Borland.Vcl.Units.SysUtils.Trim(Source.get_Strings(t+1))),"END"))
		{ 
			tmpxml.Dest.Add(IndentSpaces(tmpxml.Count)+"<"+tmp2+"/>");
			t+=1;
		}else { 
			tmpxml.Dest.Add(IndentSpaces(tmpxml.Count)+"<"+tmp2+">");
			tmpxml.Objects.Push(AnotherValue);
			tmpxml.Count+=2;
		}
	}
	
	internal static void CloseTag(ref StringsStackState tmpxml, string Tag)
	{
		// The indent never goes below zero even if closes outnumber opens.
		if (tmpxml.Count>=2) tmpxml.Count= tmpxml.Count-2;
    	else tmpxml.Count=0;
    	tmpxml.Dest.Add(IndentSpaces(tmpxml.Count)+"</"+Tag+">");
	}
	
	internal static void CloseTagsTo(ref StringsStackState tmpxml, int TagStart)
	{
		while (tmpxml.Tags.Count>TagStart) 
				CloseTag(ref tmpxml,tmpxml.Tags.Pop());
	}

	// close any unclosed tag name, and remove from stack.
	internal static void CloseAllTags(ref StringsStackState tmpxml)
	{
		CloseTagsTo(ref tmpxml,0);
	}

	internal static void ReadStringValues(ref StringsStackState tmpxml, Borland.Vcl.TStrings Source, 
		ref int t)
	{
		string AnotherValue;
		string tmp2;

		tmpxml.Count= tmpxml.Count+2;

		do
		{
			++t;
			AnotherValue = Borland.Vcl.Units.SysUtils.Trim(Source.get_Strings(t));
      		// The last character of each line is kept apart to see whether it ends the list with
      		// ')' or '}'; the remaining text is the item.
      		tmp2 = CopyStr(AnotherValue, (AnotherValue)!=null?AnotherValue.Length:0, 1);
      		AnotherValue=CopyStr(AnotherValue, 1, ((AnotherValue)!=null?AnotherValue.Length:0)-1);
       		AnotherValue="String value=\""+AnotherValue+"\"";
       		tmpxml.Dest.Add(IndentSpaces(tmpxml.Count)+"<"+AnotherValue+"/>");
		} while (!SameStr(tmp2, ")") && !SameStr(tmp2, "}"));
		
		// Steps past the closing line so the caller's loop resumes after the list.
		t+=1;
	}
	
	internal static void ReadRecordValues(ref StringsStackState tmpxml, Borland.Vcl.TStrings Source, 
		ref int t)
	{
		int tmp;
		TStringsStack St;
		string AnotherValue;
		string tmp2;

		St=new TStringsStack();
		try{
		tmpxml.Count= tmpxml.Count+2;
		do
		{
			++t;
			AnotherValue = Borland.Vcl.Units.SysUtils.Trim(Source.get_Strings(t));
			tmp=Borland.Delphi.Units.System.Pos("=",AnotherValue);
			tmp2 = Borland.Vcl.Units.SysUtils.UpperCase(AnotherValue);
			// A line with no '=' either opens a nested record or, when it reads END or END>,
			// closes the most recent one.
			if (tmp==0) 
				if (SameStr(tmp2,"END") || SameStr(tmp2,"END>"))
				{
					tmpxml.Count= tmpxml.Count-2;
					tmpxml.Dest.Add(IndentSpaces(tmpxml.Count)+
						"</"+St.Pop()+">");
				} else
				{ 
					tmpxml.Dest.Add(IndentSpaces(tmpxml.Count)+"<"+AnotherValue+">");
					St.Push(AnotherValue);
					tmpxml.Count= tmpxml.Count+2;
				} 
			else 
				tmpxml.Dest.Add(IndentSpaces(tmpxml.Count)+
					"<"+Borland.Vcl.Units.SysUtils.Trim(CopyStr(AnotherValue,1,tmp-1))+
					" value=\""+Borland.Vcl.Units.SysUtils.Trim(CopyStr(AnotherValue,tmp+1,
						(AnotherValue)!=null?AnotherValue.Length:0))+"\"/>");
		} while (!SameStr(tmp2,"END>"));
			t+=1;
		} finally{St.Free();}
	
	}

	/// <summary>Converts the given Text stream (TStream) into XML TeeFormat. If XMLHeader parameter is ommited or 
    /// is True, then the Result is suited to be proper XML language (an XML header is inserted).
    /// If it is False, the XML header is omited.
    ///</summary>    
    public static void ConvertTextToXML(Borland.Vcl.TStream Stream, [DefaultParameterValue(true)] bool XMLHeader)
{
 StringsStackState tmpxml = new StringsStackState();
 int n,t;
 int Level;
 string AnotherValue;
 TStrings Source;

  tmpxml.Dest=new TStringList();
  tmpxml.Tags=new TStringsStack();
  tmpxml.Objects=new TStringsStack();
  Source=new TStringList();
  try{
  if (XMLHeader) tmpxml.Dest.Add("<?xml version=\"1.0\" encoding=\""+TeeDefaultXMLEncoding()+"\"?>");
  Source.LoadFromStream(Stream);
  tmpxml.Count=0;
  t=0;
  while (t<Source.Count)
  {
      string tmp = Borland.Vcl.Units.SysUtils.Trim(Source.get_Strings(t));
      if (!SameStr(tmp, ""))
      {
        // Lines starting with OBJECT open an element; other lines are either dotted property
        // paths, plain properties or END, which closes the current object.
        if (SameStr(Borland.Vcl.Units.SysUtils.UpperCase(
        	CopyStr(tmp,1, 6)),"OBJECT"))
        	ProcessObjectLine(ref tmpxml,tmp,Source,ref t);
        else
        {
	        // A property with no dot ends any open nested path, so every open tag is closed before
	        // it is written.
	        if (Borland.Delphi.Units.System.Pos(".",tmp)==0) CloseAllTags(ref tmpxml);
    	    else
       		{
       			Level=-1;
		        AnotherValue=tmp;
       			do
        		{
          		// A dot after the first '=' belongs to the value, not the property path, so it
          		// must not start a nested tag; "Font.Name = Arial.ttf" splits only at "Font.".
          		int tmp2 = Borland.Delphi.Units.System.Pos("=",tmp);
          		n=Borland.Delphi.Units.System.Pos(".",AnotherValue);
          		if (tmp2>0 && n>tmp2) n=0;
          		if (n > 0) 
          		{
     	          	string tmp3 = CopyStr(AnotherValue,1,n-1);
                  	Level+=1;
                  	// Each dotted prefix sits at a depth given by Level; a tag is reopened only
                  	// when the stack differs at that depth, so consecutive "Pen.Color" and
                  	// "Pen.Width" share one <Pen> element.
                  	if ((tmpxml.Tags.Count<=Level) || !SameStr(tmpxml.Tags.get_Strings(Level), tmp3))
                  	{
       					    // Any deeper tags left from the previous path must be closed before a
       					    // new sibling opens, or the XML would nest wrongly.
       					    CloseTagsTo(ref tmpxml,Level);
                    		tmpxml.Tags.Add(tmp3);
                    		tmpxml.Dest.Add(IndentSpaces(tmpxml.Count)+"<"+tmp3+">");
                    		tmpxml.Count= tmpxml.Count+2;
                  	}
                  	DeleteStr(ref AnotherValue, 1, n);
                  	DeleteStr(ref tmp, 1, n);
          		}
           		} while (n != 0);
       			// Tags deeper than this line's path belong to an earlier property and are closed
       			// here.
       			if ((tmpxml.Tags.Count)>(Level+1)) CloseTagsTo(ref tmpxml,Level+1);
			}

      		n = Borland.Delphi.Units.System.Pos("=",tmp);
      		if (n > 0)
      		{
	      		AnotherValue=Borland.Vcl.Units.SysUtils.Trim(CopyStr(tmp, n+1,(tmp)!=null?tmp.Length:0));
	      		if (SameStr(AnotherValue, "{") || SameStr(AnotherValue, "("))
	      		{
      				string tmp2 = Borland.Vcl.Units.SysUtils.Trim(CopyStr(tmp,1,n-1));
            		tmpxml.Dest.Add(IndentSpaces(tmpxml.Count)+"<"+tmp2+">");
              		tmpxml.Tags.Push(tmp2);
              		ReadStringValues(ref tmpxml,Source,ref t);
              		CloseTag(ref tmpxml,tmpxml.Tags.Pop());
              		// ReadStringValues has already moved t past the list, so the loop skips its
              		// own t++.
              		continue;
	      		}
	      		// The value is taken from n+2, skipping the '=' and the one space that follows it
	      		// in the text form.
	      		AnotherValue=CopyStr(tmp, n+2,(tmp)!=null?tmp.Length:0);
    	  		if (SameStr(Borland.Vcl.Units.SysUtils.Trim(AnotherValue), "<"))
        		{
			      		string tmp2 = Borland.Vcl.Units.SysUtils.Trim(CopyStr(tmp,1,n-1));
        				tmpxml.Dest.Add(IndentSpaces(tmpxml.Count)+"<"+tmp2+">");
        				tmpxml.Tags.Push(tmp2);
        				ReadRecordValues(ref tmpxml,Source,ref t);
        				CloseTag(ref tmpxml,tmpxml.Tags.Pop());
        				continue;
        		}
				// An empty record "<>" is written as an empty value attribute rather than as a
				// nested element.
				if (SameStr(Borland.Vcl.Units.SysUtils.Trim(AnotherValue), "<>")) AnotherValue="";
        		tmp=CopyStr(tmp,1,n-1)+"value=\""+AnotherValue+"\"";
        		tmpxml.Dest.Add(IndentSpaces(tmpxml.Count)+"<"+tmp+"/>");
      		} else
       			if (SameStr(Borland.Vcl.Units.SysUtils.UpperCase(tmp), "END"))
       			{
       				CloseAllTags(ref tmpxml);
       				// END closes the object opened by ProcessObjectLine, whose name was pushed on
       				// Objects; the indent drops by the same 2 it gained.
       				tmpxml.Count= tmpxml.Count-2;
       				tmpxml.Dest.Add(IndentSpaces(tmpxml.Count)+"</"+tmpxml.Objects.Pop()+">");
       			}
        }
      }
      t++;
  }
  // The XML overwrites the same stream from its start.
  Stream.Position=0;
  tmpxml.Dest.SaveToStream(Stream);
  } finally{Source.Free();tmpxml.Objects.Free();tmpxml.Tags.Free();tmpxml.Dest.Free();}
}



/// <summary>
/// Internal use only. Opens a browser and executes an URL.
///</summary>
public static void TeeGotoURL(int Handle, [In] string URL)
{
  Borland.Vcl.Units.ShellAPI.ShellExecute(new IntPtr(Handle), "open", URL, IntPtr.Zero, "", 5);
}

public static void Finalization()
{
  ColorPalette=null;
}

public static void InitializeDefaults()
{
  SetDefaultColorPalette();
  // The hand cursor is registered under crTeeHand using the cursor at slot -21.
  Borland.Vcl.Units.Forms.Screen.set_Cursors((int)crTeeHand, Borland.Vcl.Units.Forms.Screen.get_Cursors(-21));
  Tee19000101=Borland.Vcl.Units.SysUtils.EncodeDate((ushort)1900, (ushort)1, (ushort)1);
}

// Returns Count characters of S starting at the 1-based Index, like the Delphi Copy routine.
static string CopyStr(string S, int Index, int Count)
{
  int tmpLength=(S!=null)?S.Length:0;
  if (Index<1) Index=1;
  if ((Index>tmpLength) || (Count<=0)) return "";
  // Count is clipped so the copy never runs past the end of S.
  if (Count>tmpLength-Index+1) Count=tmpLength-Index+1;
  return S.Substring(Index-1, Count);
}

// Removes Count characters of S starting at the 1-based Index, like the Delphi Delete routine.
static void DeleteStr(ref string S, int Index, int Count)
{
  int tmpLength=(S!=null)?S.Length:0;
  if ((Index<1) || (Index>tmpLength) || (Count<=0)) return;
  if (Count>tmpLength-Index+1) Count=tmpLength-Index+1;
  S=S.Remove(Index-1, Count);
}

// Replaces the character at the 0-based Index of S.
static void SetChar(ref string S, int Index, char C)
{
  S=S.Substring(0, Index)+C+S.Substring(Index+1);
}

// Compares two strings ordinally, treating null as empty.
static bool SameStr(string A, string B)
{
  return string.CompareOrdinal(A ?? "", B ?? "")==0;
}
}
}
