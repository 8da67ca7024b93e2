/*
 * Static helpers behind a VCL/GDI charting canvas: integer point and rectangle geometry,
 * per-channel color arithmetic, Win32 pen and clip-region creation, bitmap blending and smooth
 * stretching, and a color-picker dialog. The static constructor fills the shared defaults and
 * lookup tables, forces the class constructors of the units it relies on to run, registers
 * Finalization as an exit procedure, and only then calls InitializePlatform. InitializePlatform
 * detects the platform, decides whether AlphaBlend may be used, creates the shared empty region in
 * OldRegion and reads the default font settings. Clip state is shared through WasOldRegion and
 * OldRegion, which UnClipCanvas reads and then resets.
 */
using System;
using System.Linq;

using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

using System.ComponentModel;

namespace TeCanvas.Units
{
	public sealed partial class TeCanvas
	{
		/// <summary>
		/// Degrees-to-radians factor (pi / 180), assigned in the static constructor.
		/// </summary>
		public static readonly double TeePiStep;
		public const byte TeeDefaultPerspective = 15;
		public const ushort TeeMinAngle = 270;
		public const byte NumCirclePoints = 64;
		public static TRect TeeZeroRect;
		public static int TeeDefaultConePercent;
		public static bool TeeCheckPenWidth;
		public const char TeeCharForHeight = 'W';
		public static readonly byte DarkerColorQuantity;
		public static readonly byte DarkColorQuantity;
		/// <summary>
		/// Set by InitializePlatform from SysUtils.Win32Platform; together with CheckWinAlphaBlend
		/// it decides CanUseWinAlphaBlend.
		/// </summary>
		public static bool IsWindowsNT;
		public static int GetDefaultFontSize;
		public static string GetDefaultFontName;
		public const TPixelFormat TeePixelFormat = TPixelFormat.pf24bit;
		/// <summary>
		/// Custom color list shared by every EditColor call; it is created lazily on the first call
		/// and freed in Finalization.
		/// </summary>
		public static TStrings TeeCustomEditColors;
		public static byte TeeFontAntiAlias;
		public static CanvasColorFunction TeeSetDCBrushColor;
		public static CanvasColorCallback TeeSetDCPenColor;
		public static int TeeNumCylinderSides;

		/// <summary>
		/// When true, UnClipCanvas reselects OldRegion on the canvas instead of removing clipping;
		/// UnClipCanvas clears it afterwards.
		/// </summary>
		internal static bool WasOldRegion;
		/// <summary>
		/// Starts as the empty rectangle region made by CreateEmptyRegion during
		/// InitializePlatform.
		/// </summary>
		internal static System.IntPtr OldRegion;
		/// <summary>
		/// Win32 AlphaBlend: destination DC and rectangle (x, y, width, height), source DC and
		/// rectangle, and the blend settings.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("msimg32.dll", EntryPoint = "AlphaBlend", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		internal static extern Borland.Delphi.LongBool AlphaBlendProc([Borland.Vcl.THandle] System.IntPtr DC, int p2, int p3, int p4, int p5, [Borland.Vcl.THandle] System.IntPtr DC6, int p7, int p8, int p9, int p10, Borland.Vcl._BLENDFUNCTION p11);
		/// <summary>
		/// Indexed by the ordinal of a TPenStyle to give the GDI style bits that TeeSetTeePen ORs
		/// into ExtCreatePen; every index maps to itself.
		/// </summary>
		internal static readonly ushort[] PenStyleMap;
		/// <summary>
		/// Indexed by the ordinal of the pen mode to get the raster-op value passed to SetROP2; it
		/// must keep 16 entries for the mode range.
		/// </summary>
		internal static readonly ushort[] RopModeMap;
		/// <summary>
		/// Scales Balance in TeeSigmoid, so each unit of Balance moves the exponent by 0.015.
		/// </summary>
		internal static readonly double BalanceFactor;
		internal static bool CanUseWinAlphaBlend;
		static TeCanvas()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas).TypeHandle);
			TeePiStep = 0.017453292519943295;
			TRect a = new TRect();
			a.Left = 0;
			a.Top = 0;
			a.Right = 0;
			a.Bottom = 0;
			TeeZeroRect = a;
			TeeDefaultConePercent = 0;
			TeeCheckPenWidth = false;
			DarkerColorQuantity = 128;
			DarkColorQuantity = 64;
			IsWindowsNT = false;
			GetDefaultFontSize = 0;
			GetDefaultFontName = "";
			TeeCustomEditColors = null;
			TeeFontAntiAlias = 4;
			TeeNumCylinderSides = 16;
			TeeGradientRotate = null;
			WasOldRegion = false;
			OldRegion = System.IntPtr.Zero;
			PenStyleMap = new ushort[]{ 0, 1, 2, 3, 4, 5, 6, 7, 8};
			RopModeMap = new ushort[]{ 1, 16, 11, 6, 13, 4, 14, 5, 12, 3, 15, 2, 9, 8, 7, 10};
			BalanceFactor = 0.015;
			CanUseWinAlphaBlend = false;
			// The units forced to initialise here are read by InitializePlatform
			// (SysUtils.Win32Platform, TeeConst font messages), so they must be initialised before
			// that call at the end.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeHtml.Units.TeeHtml).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
			Borland.Delphi.Units.System._AddExitProc(new Borland.Delphi._FinalizeHandler(TeCanvas.Finalization));
			TeCanvas.InitializePlatform();
		}
		/// <summary>
		/// Sign test on the 2D cross product of (P0 - P1) and (P2 - P1). For example, P0 (0,0), P1
		/// (1,0), P2 (0,1) gives (-1)(1) - (-1)(0) = -1, so the result is true. Collinear points
		/// give 0 and return false.
		/// </summary>
		public static bool TeeCull(TPoint P0, TPoint P1, TPoint P2)
		{
			return (P0.X - P1.X) * (P2.Y - P1.Y) - (P2.X - P1.X) * (P0.Y - P1.Y) < 0;
		}

		/// <summary>
		/// Only the first three points are used; P needs at least three elements.
		/// </summary>
		public static bool TeeCull(TPoint[] P)
		{
			return TeeCull(P[0], P[1], P[2]);
		}

		public static TPoint TeePoint(int aX, int aY)
		{
			TPoint result = new TPoint();
			result.X = aX;
			result.Y = aY;
			return result;
		}

		/// <summary>
		/// Bounds are inclusive on all four sides, so a point on Right or Bottom counts as inside.
		/// </summary>
		public static bool PointInRect(TRect Rect, int x, int y)
		{
			return !(x < Rect.Left || y < Rect.Top || x > Rect.Right || y > Rect.Bottom);
		}

		public static bool PointInRect(TRect Rect, TPoint P)
		{
			int x, y;
			bool result;
			{
				TRect with_2 = Rect;
				x = P.X;
				y = P.Y;
				result = !(x < with_2.Left || y < with_2.Top || x > with_2.Right || y > with_2.Bottom);
				return result;
			}
		}

		public static TRect TeeRect(int Left, int Top, int Right, int Bottom)
		{
			TRect result = new TRect();
			result.Left = Left;
			result.Top = Top;
			result.Bottom = Bottom;
			result.Right = Right;
			return result;
		}

		/// <summary>
		/// Swaps coordinates so that Left &lt;= Right and Top &lt;= Bottom. For example, (10,5,2,8)
		/// becomes (2,5,10,8).
		/// </summary>
		public static TRect OrientRectangle(TRect R)
		{
			TRect result;
			{
				TRect with_1 = result = R;
				int tmp;
				if (with_1.Left > with_1.Right)
				{
					tmp = with_1.Left;
					with_1.Left = with_1.Right;
					with_1.Right = tmp;
				}
				if (with_1.Top > with_1.Bottom)
				{
					tmp = with_1.Top;
					with_1.Top = with_1.Bottom;
					with_1.Bottom = tmp;
				}
				result = with_1;
			}
			return result;
		}

		public static TPoint3D Point3D(int x, int y, int z)
		{
			TPoint3D result = new TPoint3D();
			result.x = x;
			result.y = y;
			result.z = z;
			return result;
		}

		public static void RectSize(TRect R, ref int RectWidth, ref int RectHeight)
		{
			RectWidth = R.Right - R.Left;
			RectHeight = R.Bottom - R.Top;
		}

		/// <summary>
		/// Integer division truncates, so Left 0 and Right 5 give X = 2.
		/// </summary>
		public static void RectCenter(TRect R, ref int X, ref int Y)
		{
			X = (R.Left + R.Right) / 2;
			Y = (R.Top + R.Bottom) / 2;
		}

		public static void TeeSetBitmapSize(TBitmap Bitmap, int Width, int Height)
		{
			Bitmap.SetSize(Width, Height);
		}

		/// <summary>
		/// Even-odd ray casting: c trails b as the previous vertex (starting at the last one), and
		/// each edge that straddles P.Y with P to its left flips the result. The half-open test
		/// (&lt;= on one end, &lt; on the other) counts a shared vertex only once and skips
		/// horizontal edges, so the division never has a zero denominator. An empty or null buffer
		/// skips the loop and returns false. For the square (0,0),(10,0),(10,10),(0,10) and P
		/// (5,5), only edge (10,0)-(10,10) passes the X test, so the result is true.
		/// </summary>
		internal static bool IsPointInPolygon(ref PointBuffer a, TPoint P)
		{
			int b, c, d;
			bool result = false;
			TPoint[] with_1 = a.B;
			c = (with_1 != null ? with_1.Length : 0) - 1;
			{
				TPoint[] with_2 = a.B;
				d = (with_2 != null ? with_2.Length : 0) - 1;
				b = 0;
				if (d >= b)
				{
					do
					{
						{
							TPoint[] with_3 = a.B;
							if (with_3[b].Y <= P.Y && P.Y < with_3[c].Y || with_3[c].Y <= P.Y && P.Y < with_3[b].Y)
							{
								if (P.X <= 1.0 * ((with_3[c].X - with_3[b].X) * (P.Y - with_3[b].Y)) / (1.0 * (with_3[c].Y - with_3[b].Y)) + with_3[b].X)
								{
									result = !result;
								}
							}
							c = b;
						}
						b = b + 1;
					}
					while (!(b == d + 1));
				}
			}
			return result;
		}

		/// <summary>
		/// Only A's vertices are tested against B, each one through IsPointInPolygon. The first
		/// vertex outside returns false, and an empty or null A returns true.
		/// </summary>
		public static bool PolygonInPolygon(TPoint[] A, TPoint[] B)
		{
			PointBuffer buffer = new PointBuffer();
			buffer.B = B;
			int with_1 = (A != null ? A.Length : 0) - 1;
			int c = 0;
			if (with_1 >= c)
			{
				do
				{
					if (!IsPointInPolygon(ref buffer, A[c]))
					{
						return false;
					}
					c = c + 1;
				}
				while (!(c == with_1 + 1));
			}
			return true;
		}

		/// <summary>
		/// TColor keeps red in the low byte, green in bits 8-15 and blue in bits 16-23; any higher
		/// byte is dropped.
		/// </summary>
		public static TRGB RGBValue(TColor Color)
		{
			TRGB result = new TRGB();
			result.Red = ((byte) ((uint) (Color & (TColor) 255)));
			result.Green = ((byte) ((uint) (((uint) Color & 65280U) >> 8)));
			result.Blue = ((byte) ((uint) (((uint) Color & 16711680U) >> 16)));
			return result;
		}

		/// <summary>
		/// Builds a one-pixel cosmetic pen with the alternating-pixel style in AColor; the caller
		/// owns the returned pen handle.
		/// </summary>
		public static System.IntPtr TeeCreatePenSmallDots(TColor AColor, int Space = 0)
		{
			System.IntPtr result;
			tagLOGBRUSH logb;
			logb.lbStyle = (uint) Borland.Vcl.Units.Windows.BS_SOLID;
			logb.lbColor = (uint) Borland.Vcl.Units.Graphics.ColorToRGB(AColor);
			logb.lbHatch = System.IntPtr.Zero;
			result = Borland.Vcl.Units.Windows.ExtCreatePen((uint) Borland.Vcl.Units.Windows.PS_ALTERNATE, 1, ref logb, 0, System.IntPtr.Zero);
			return result;
		}

		/// <summary>
		/// Three cases. SmallDots uses the alternating-dot pen. Width above 1 needs a geometric pen
		/// from ExtCreatePen so that end caps and joins take effect, with the raster op set
		/// directly on the DC through SetROP2. Otherwise a plain Assign is used, and when
		/// TeeCheckPenWidth is on a styled width-1 pen is reduced to width 0.
		/// </summary>
		public static void TeeSetTeePen(TPen FPen, TChartPen APen, TColor AColor, System.IntPtr Handle)
		{
			if (APen.SmallDots)
			{
				FPen.Handle = TeeCreatePenSmallDots(AColor, APen.SmallSpace);
				FPen.Mode = APen.Mode;
			}
			else
			{
				if (APen.Width > 1)
				{
					FPen.Assign(APen);
					FPen.Color = AColor;
					{
						tagLOGBRUSH logb;
						logb.lbStyle = (uint) Borland.Vcl.Units.Windows.BS_SOLID;
						logb.lbColor = (uint) Borland.Vcl.Units.Graphics.ColorToRGB(AColor);
						logb.lbHatch = System.IntPtr.Zero;
						int end_style;
						{
							switch (APen.EndStyle)
							{
								case TPenEndStyle.esRound:
									end_style = Borland.Vcl.Units.Windows.PS_ENDCAP_ROUND;
									break;
								case TPenEndStyle.esSquare:
									end_style = Borland.Vcl.Units.Windows.PS_ENDCAP_SQUARE | Borland.Vcl.Units.Windows.PS_JOIN_BEVEL;
									break;
								default:
									end_style = Borland.Vcl.Units.Windows.PS_ENDCAP_FLAT | Borland.Vcl.Units.Windows.PS_JOIN_MITER;
									break;
							}
						}
						FPen.Handle = Borland.Vcl.Units.Windows.ExtCreatePen((uint) (Borland.Vcl.Units.Windows.PS_GEOMETRIC | PenStyleMap[(int) APen.Style] | end_style), (uint) APen.Width, ref logb, 0, System.IntPtr.Zero);
					}
					Borland.Vcl.Units.Windows.SetROP2(Handle, RopModeMap[(int) APen.Mode]);
				}
				else
				{
					FPen.Assign(APen);
					if (FPen.Color != AColor)
					{
						FPen.Color = AColor;
					}
					if (TeeCheckPenWidth && FPen.Style != TPenStyle.psSolid && FPen.Width == 1)
					{
						FPen.Width = 0;
					}
				}
			}
		}

		/// <summary>
		/// GDI regions use device coordinates, so both corners go through LPtoDP first; the region
		/// is then handed to SetCanvasRegion.
		/// </summary>
		public static void ClipCanvas(TCanvas ACanvas, TRect Rect)
		{
			System.IntPtr P0;
			TPoint[] P = new TPoint[2];
			P[0] = Rect.TopLeft;
			P[1] = Rect.BottomRight;
			P0 = ACanvas.Handle;
			Borland.Vcl.Units.Windows.LPtoDP(P0, P, 2);
			System.IntPtr r;
			{
				r = Borland.Vcl.Units.Windows.CreateRectRgn(P[0].X, P[0].Y, P[1].X, P[1].Y);
				SetCanvasRegion(P0, r, 1);
			}
		}

		/// <summary>
		/// LPtoDP rewrites the caller's Points in place into device coordinates. The polygon region
		/// uses alternate filling, and the caller owns the returned region handle.
		/// </summary>
		internal static System.IntPtr InternalCreateRegion(System.IntPtr tmpDC, ref TPoint[] Points, int NumPoints)
		{
			System.IntPtr result;
			Borland.Vcl.Units.Windows.LPtoDP(tmpDC, Points, NumPoints);
			System.IntPtr r;
			{
				r = Borland.Vcl.Units.Windows.CreatePolygonRgn(Points, NumPoints, Borland.Vcl.Units.Windows.ALTERNATE);
				result = r;
			}
			return result;
		}

		public static void ClipEllipse(TTeeCanvas ACanvas, TRect Rect)
		{
			ACanvas.ClipEllipse(Rect, false);
		}

		public static void ClipRoundRectangle(TTeeCanvas ACanvas, TRect Rect, int RoundSize)
		{
			ACanvas.ClipRectangle(Rect, RoundSize);
		}

		public static void ClipPolygon(TTeeCanvas ACanvas, TPoint[] Points, int NumPoints)
		{
			ACanvas.ClipPolygon(Points, NumPoints, false);
		}

		/// <summary>
		/// Points must hold at least three entries; only the first three are used.
		/// </summary>
		public static TRect RectFromTriangle(TPoint[] Points)
		{
			TRect result;
			result = RectFromPolygon(Points, 3);
			return result;
		}

		/// <summary>
		/// True only when both the top-left and bottom-right corners of Small lie inside Big, with
		/// inclusive edges.
		/// </summary>
		public static bool RectangleInRectangle(TRect Small, TRect Big)
		{
			bool result;
			int x, y;
			bool tmp;
			{
				TPoint with_2 = Small.TopLeft;
				TRect with_3 = Big;
				x = with_2.X;
				y = with_2.Y;
				tmp = !(x < with_3.Left || y < with_3.Top || x > with_3.Right || y > with_3.Bottom);
			}
			if (tmp)
			{
				int x0, y0;
				TPoint with_7 = Small.BottomRight;
				TRect with_8 = Big;
				x0 = with_7.X;
				y0 = with_7.Y;
				result = !(x0 < with_8.Left || y0 < with_8.Top || x0 > with_8.Right || y0 > with_8.Bottom);
			}
			else
			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Selecting a null region removes all clipping from the DC.
		/// </summary>
		public static void UnClipCanvas(TCanvas ACanvas)
		{
			if (WasOldRegion)
			{
				Borland.Vcl.Units.Windows.SelectClipRgn(ACanvas.Handle, OldRegion);
			}
			else
			{
				Borland.Vcl.Units.Windows.SelectClipRgn(ACanvas.Handle, System.IntPtr.Zero);
			}
			WasOldRegion = false;
		}

		/// <summary>
		/// Equals ((1 + Index) / (1 + Total)) raised to (0.5 + Balance * 0.015). With Balance 0,
		/// Index 3 and Total 15, this is sqrt(4/16) = 0.5; when Index equals Total it returns 1.
		/// </summary>
		internal static double TeeSigmoid(double Index, double Balance, double Total)
		{
			return System.Math.Exp((0.5 + Balance * BalanceFactor) * System.Math.Log((1 + Index) / (1 + Total)));
		}

		/// <summary>
		/// Each channel is lowered by HowMuch and clamped at 0. For example, red 50, green 100 and
		/// blue 200 darkened by 64 give 0, 36 and 136.
		/// </summary>
		public static TColor ApplyDark(TColor Color, byte HowMuch)
		{
			byte ar, br, sr;
			// ColorToRGB turns the color into a plain RGB value before the channels are split.
			Color = (TColor) Borland.Vcl.Units.Graphics.ColorToRGB(Color);
			ar = ((byte) ((uint) (Color & (TColor) 255)));
			br = ((byte) ((uint) (((uint) Color & 65280U) >> 8)));
			sr = ((byte) ((uint) (((uint) Color & 16711680U) >> 16)));
			if ((uint) ar > HowMuch)
			{
				ar -= HowMuch;
			}
			else
			{
				ar = 0;
			}
			if ((uint) br > HowMuch)
			{
				br -= HowMuch;
			}
			else
			{
				br = 0;
			}
			if ((uint) sr > HowMuch)
			{
				sr -= HowMuch;
			}
			else
			{
				sr = 0;
			}
			TColor result = (TColor) (ar | (br << 8) | (sr << 16));
			return result;
		}

		/// <summary>
		/// Each channel is raised by HowMuch and clamped at 255; the byte sums are computed as int,
		/// so 200 + 64 = 264 fails the &lt; 256 test and gives 255.
		/// </summary>
		public static TColor ApplyBright(TColor Color, byte HowMuch)
		{
			byte ar, br, sr;
			Color = (TColor) Borland.Vcl.Units.Graphics.ColorToRGB(Color);
			ar = ((byte) ((uint) (Color & (TColor) 255)));
			br = ((byte) ((uint) (((uint) Color & 65280U) >> 8)));
			sr = ((byte) ((uint) (((uint) Color & 16711680U) >> 16)));
			if ((uint) (ar + HowMuch) < 256)
			{
				ar += HowMuch;
			}
			else
			{
				ar = 255;
			}
			if ((uint) (br + HowMuch) < 256)
			{
				br += HowMuch;
			}
			else
			{
				br = 255;
			}
			if ((uint) (sr + HowMuch) < 256)
			{
				sr += HowMuch;
			}
			else
			{
				sr = 255;
			}
			TColor result = (TColor) (ar | (br << 8) | (sr << 16));
			return result;
		}

		/// <summary>
		/// Returns a new array holding the first Count points of A.
		/// </summary>
		internal static TPoint[] Slice(TPoint[] A, int Count)
		{
			TPoint[] result = null;
			TPoint[] a = result;
			int newLength = Count;
			if (Count < 0)
			{
				newLength = 0;
			}
			result = new TPoint[newLength];
			TPoint[] b = result;
			if (Count > 0 && a != null)
			{
				int n = a.Length;
				if (n > Count)
				{
					n = Count;
				}
				if (n > 0)
				{
					System.Array.Copy(a, b, n);
				}
			}
			result = b;
			System.Array.Copy(A, result, Count);
			return result;
		}

		/// <summary>
		/// Forces 24-bit pixels so that each scan line is a run of TRGB triples, resizes Lines to
		/// one entry per row (zero for a negative height), and stores each row's ScanLine pointer.
		/// </summary>
		public static unsafe void TeeCalcLines(ref TRGB*[] Lines, TBitmap Bitmap)
		{
			int Y2, Y;
			Bitmap.PixelFormat = TPixelFormat.pf24bit;
			int a;
			{
				a = Bitmap.Height;
				TRGB*[] local_0 = Lines;
				int newLength13 = a;
				if (a < 0)
				{
					newLength13 = 0;
				}
				Lines = new TRGB*[newLength13];
				TRGB*[] arrayTmp13 = Lines;
				if (a > 0 && local_0 != null)
				{
					int n5 = local_0.Length;
					if (n5 > a)
					{
						n5 = a;
					}
					if (n5 > 0)
					{
						System.Array.Copy(local_0, arrayTmp13, n5);
					}
				}
				Lines = arrayTmp13;
			}
			if (a > 0)
			{
				Y2 = a - 1;
				for (Y = 0; Y <= Y2; Y++)
				{
					Lines[Y] = (TRGB*) Bitmap.get_ScanLine(Y).ToPointer();
				}
			}
		}

		/// <summary>
		/// Returns Smoothness ^ (-(middle - x)^2 / width), scaled by 100000 and rounded. At x =
		/// middle, or when width is 0, the weight is 100000. With Smoothness 2, width 4 and a
		/// distance of 2, the value is 2^-1, giving 50000.
		/// </summary>
		internal static int GaussianWeight(ref SmoothingState a, int x, int middle, int width)
		{
			if (width == 0)
			{
				return 100000;
			}
			else
			{
				return (int) (long) System.Math.Round(Borland.Vcl.Units.Math.Power(a.Smoothness, -(1.0 / width) * ((middle - x) * (middle - x))) * 100000);
			}

		}

		public static void SwapDouble(ref double a, ref double b)
		{
			double t;
			t = a;
			a = b;
			b = t;
		}

		public static void SwapInteger(ref int a, ref int b)
		{
			int t;
			t = a;
			a = b;
			b = t;
		}

		/// <summary>
		/// StrToInt raises an exception if the size message is not an integer.
		/// </summary>
		internal static void TeeDefaultFont()
		{
			GetDefaultFontSize = Borland.Vcl.Units.SysUtils.StrToInt(TeeConst.Units.TeeConst.TeeMsg_DefaultFontSize);
			GetDefaultFontName = TeeConst.Units.TeeConst.TeeMsg_DefaultFontName;
		}

		/// <summary>
		/// Negative origins are clamped to 0, and w and h are limited to the overlap of A with B
		/// from BOrigin, so nothing is drawn when there is no overlap. Constant alpha is 255 -
		/// round(Percent * 2.55): Percent 0 draws A fully opaque onto B, and Percent 40 gives 255 -
		/// 102 = 153.
		/// </summary>
		public static void TeeBlendBitmaps(double Percent, TBitmap ABitmap, TBitmap BBitmap, TPoint BOrigin)
		{
			int w, h;
			ABitmap.PixelFormat = TPixelFormat.pf24bit;
			BBitmap.PixelFormat = TPixelFormat.pf24bit;
			if (BOrigin.Y < 0)
			{
				BOrigin.Y = 0;
			}
			if (BOrigin.X < 0)
			{
				BOrigin.X = 0;
			}
			w = Borland.Vcl.Units.Math.Min(ABitmap.Width, BBitmap.Width - BOrigin.X);
			h = Borland.Vcl.Units.Math.Min(ABitmap.Height, BBitmap.Height - BOrigin.Y);
			if (((w > 0 && h > 0)))
			{
				if (CanUseWinAlphaBlend)
				{
					_BLENDFUNCTION AB;
					AB.BlendOp = 0;
					AB.BlendFlags = 0;
					AB.SourceConstantAlpha = (byte) (255 - (long) System.Math.Round(Percent * 2.55));
					AB.AlphaFormat = 0;
					AlphaBlendProc(BBitmap.Canvas.Handle, BOrigin.X, BOrigin.Y, w, h, ABitmap.Canvas.Handle, 0, 0, w, h, AB);
				}
			}
		}

		/// <summary>
		/// On the first call the shared list is only created, so the dialog opens with its default
		/// custom colors. Later calls pass the saved list in. The custom colors are stored back
		/// only when the user confirms, and a cancel returns AColor unchanged.
		/// </summary>
		public static TColor EditColor(System.ComponentModel.Component AOwner, TColor AColor)
		{
			TColor a;
			TColorDialog CD = new TColorDialog(AOwner);
			try
			{
				TColorDialog with_1 = CD;
				with_1.Color = AColor;
				if (TeeCustomEditColors == null)
				{
					TeeCustomEditColors = new TStringList();
				}
				else
				{
					with_1.CustomColors = TeeCustomEditColors;
				}
				if (with_1.Execute())
				{
					TeeCustomEditColors.Assign(with_1.CustomColors);
					a = with_1.Color;
					return a;
				}
				else
				{
					a = AColor;
					return a;
				}
			}
			finally
			{
				CD.Free();
			}

		}

		/// <summary>
		/// Returns true, and updates AColor, only when the chosen color differs from the one passed
		/// in; picking the same color counts as no change.
		/// </summary>
		public static bool EditColorDialog(System.ComponentModel.Component AOwner, ref TColor AColor)
		{
			TColor C;
			bool Result;
			C = EditColor(AOwner, AColor);
			if (C != AColor)
			{
				AColor = C;
				Result = true;
			}
			else
			{
				Result = false;
			}

			return Result;
		}

		/// <summary>
		/// Steps back from ATo toward AFrom by ADist along the line between them. For AFrom (0,0),
		/// ATo (10,0) and ADist 3, the angle is 0 and the result is (7,0). A vertical line skips
		/// the trigonometry: AFrom (5,10), ATo (5,0) and ADist 3 give (5,3).
		/// </summary>
		public static TPoint PointAtDistance(TPoint AFrom, TPoint ATo, int ADist)
		{
			TPoint result;
			double Sinus = 0, Cosinus = 0;
			{
				result = result = ATo;
				if (ATo.X != AFrom.X)
				{
					Borland.Vcl.Units.Math.SinCos(Borland.Vcl.Units.Math.ArcTan2(ATo.Y - AFrom.Y, ATo.X - AFrom.X), ref Sinus, ref Cosinus);
					result.X = result.X - (int) (long) System.Math.Round(ADist * Cosinus);
					result.Y = result.Y - (int) (long) System.Math.Round(ADist * Sinus);
				}
				else
				{
					if (ATo.Y < AFrom.Y)
					{
						result.Y = result.Y + ADist;
					}
					else
					{
						result.Y = result.Y - ADist;
					}
				}
			}
			return result;
		}

		public static double TeeDistance(double x, double y)
		{
			return System.Math.Sqrt(x * x + y * y);
		}

		public static void SmoothStretch(TBitmap Src, TBitmap Dst)
		{
			SmoothStretch(Src, Dst, TSmoothStretchOption.Default);
		}

		/// <summary>
		/// Draws the whole of Src scaled to Dst's full bounds through GDI+ with high-quality
		/// interpolation; an empty Src leaves Dst untouched.
		/// </summary>
		public static void SmoothStretch(TBitmap Src, TBitmap Dst, TSmoothStretchOption Option)
		{
			if (!Src.Empty)
			{
				System.Drawing.Graphics g;
				int tmp54, tmp55;
				tmp54 = (int) (System.IntPtr) Src.Handle;
				System.Drawing.Image bitmap = System.Drawing.Image.FromHbitmap((System.IntPtr) tmp54);
				tmp55 = (int) (System.IntPtr) Dst.Canvas.Handle;
				g = System.Drawing.Graphics.FromHdc((System.IntPtr) tmp55);
				System.Drawing.Rectangle rectDest = System.Drawing.Rectangle.FromLTRB(0, 0, Dst.Width, Dst.Height);
				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
				g.DrawImage(bitmap, rectDest);
				TObjectHelper.Free(g);
				TObjectHelper.Free(bitmap);
			}
		}

		internal static bool CheckWinAlphaBlend()
		{
			return true;
		}

		/// <summary>
		/// SEM_NOOPENFILEERRORBOX suppresses the system error box when the file cannot be opened.
		/// </summary>
		public static System.IntPtr TeeLoadLibrary(string FileName)
		{
			return Borland.Vcl.Units.SysUtils.SafeLoadLibrary(FileName, Borland.Vcl.Units.Windows.SEM_NOOPENFILEERRORBOX);
		}

		public static void TeeFreeLibrary(System.IntPtr hLibModule)
		{
			if ((Borland.Vcl.Units.SysUtils.Win32Platform != 1) || (Borland.Vcl.Units.SysUtils.Win32MinorVersion != 0))
			{
				Borland.Vcl.Units.Windows.FreeLibrary(hLibModule);
			}
		}

		internal static void CreateEmptyRegion()
		{
			OldRegion = Borland.Vcl.Units.Windows.CreateRectRgn(0, 0, 0, 0);
		}

		/// <summary>
		/// Runs as the exit procedure registered by the static constructor and frees the shared
		/// custom color list.
		/// </summary>
		public static void Finalization()
		{
			DeleteEmptyRegion();
			TeeCustomEditColors.Free();
		}

		/// <summary>
		/// AlphaBlend is enabled only on the NT platform; when it is off, TeeBlendBitmaps draws
		/// nothing.
		/// </summary>
		public static void InitializePlatform()
		{
			IsWindowsNT = Borland.Vcl.Units.SysUtils.Win32Platform == Borland.Vcl.Units.Windows.VER_PLATFORM_WIN32_NT;
			if (IsWindowsNT && CheckWinAlphaBlend())
			{
				CanUseWinAlphaBlend = true;
			}
			else
			{
				CanUseWinAlphaBlend = false;
			}
			CreateEmptyRegion();
			TeeDefaultFont();
		}
	}
} // namespace TeCanvas.Units
