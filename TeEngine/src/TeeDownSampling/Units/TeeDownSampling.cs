/*
 * Simplifies a polyline given as parallel X/Y arrays using Douglas–Peucker, and registers the
 * down-sampling function in the extended gallery, with an exit procedure that unregisters it.
 * PolySimplify2D marks both end points, lets Simplify2D recursively mark each point lying farther
 * than the tolerance from its current chord, then copies the marked points into RX/RY.
 */
namespace TeeDownSampling.Units
{
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using TeeProcs.Units;

	public sealed class TeeDownSampling
	{
		static TeeDownSampling()
		{
			Borland.Delphi.Units.System.AddExitProc(new Borland.Delphi._FinalizeHandler(Finalization));
			RegisterDownSamplingFunction();
		}
		internal static TPointFloat2D VecMin2D([System.Runtime.InteropServices.In] double x1, [System.Runtime.InteropServices.In] double y1, [System.Runtime.InteropServices.In] double x2, [System.Runtime.InteropServices.In] double y2)
		{
			TPointFloat2D result;
			result.X = (x1 - x2);
			result.Y = (y1 - y2);
			return result;
		}
		internal static double DotProd2D([System.Runtime.InteropServices.In] double x1, [System.Runtime.InteropServices.In] double y1, [System.Runtime.InteropServices.In] double x2, [System.Runtime.InteropServices.In] double y2)
		{
			double result = (x1 * x2 + y1 * y2);
			return result;
		}
		/// <summary>
		/// Squared distance avoids a square root; callers compare it against the squared tolerance.
		/// </summary>
		internal static double DistSquared2D([System.Runtime.InteropServices.In] double x1, [System.Runtime.InteropServices.In] double y1, [System.Runtime.InteropServices.In] double x2, [System.Runtime.InteropServices.In] double y2)
		{
			double result;
			TPointFloat2D diff = VecMin2D(x1, y1, x2, y2);
			result = diff.X * diff.X + diff.Y * diff.Y;
			return result;
		}
		/// <summary>
		/// Endpoints j and k must already be marked by the caller; this marks the interior point
		/// farthest from segment j–k when its squared distance exceeds Tol2, then recurses on both
		/// halves. A range with no interior point (k &lt;= j + 1) returns at once.
		/// </summary>
		internal static void Simplify2D([System.Runtime.InteropServices.In] double Tol2, [System.Runtime.InteropServices.In] double[] X, [System.Runtime.InteropServices.In] double[] Y, ref bool[] Marker, int j, int k)
		{
			if (k > j + 1)
			{
				int i;
				double LenSq, MaxDist;
				int MaxIndex;
				double t, DistSq;
				TPointFloat2D rkjVec;
				rkjVec.X = X[j];
				rkjVec.Y = Y[j];
				TPointFloat2D lnVec;
				lnVec.X = X[k];
				lnVec.Y = Y[k];
				TPointFloat2D PB;
				TPointFloat2D segVec = VecMin2D(lnVec.X, lnVec.Y, rkjVec.X, rkjVec.Y);
				LenSq = DotProd2D(segVec.X, segVec.Y, segVec.X, segVec.Y);
				MaxDist = 0f;
				MaxIndex = 0;
				// t is point i's projection onto the segment scaled by LenSq: t <= 0 measures to
				// j, t > LenSq measures to k, and otherwise it measures to the foot of the
				// perpendicular. When j and k coincide, LenSq and t are 0, so the first branch is
				// taken.
				for (i = j + 1; i <= k - 1; i++)
				{
					TPointFloat2D pPointsVec = VecMin2D(X[i], Y[i], rkjVec.X, rkjVec.Y);
					t = DotProd2D(pPointsVec.X, pPointsVec.Y, segVec.X, segVec.Y);
					if (t <= 0f)
					{
						DistSq = DistSquared2D(X[i], Y[i], rkjVec.X, rkjVec.Y);
					}
					else
						if (t > LenSq)
					{
						DistSq = DistSquared2D(X[i], Y[i], lnVec.X, lnVec.Y);
					}
					else
					{
						try
						{
							// Example: j=(0,0), k=(4,0), point (2,3) gives t=8 and LenSq=16, so t
							// becomes 0.5, PB=(2,0) and DistSq=9.
							t = t / LenSq;
						}
						catch (System.Exception)
						{
							t = 0;
						}
						PB.X = rkjVec.X + t * segVec.X;
						PB.Y = rkjVec.Y + t * segVec.Y;
						DistSq = DistSquared2D(X[i], Y[i], PB.X, PB.Y);
					}
					if (DistSq > MaxDist)
					{
						MaxIndex = i;
						MaxDist = DistSq;
					}
				}
				// Both sides are squared: Tol=2 gives Tol2=4, so a point at distance 3 (DistSq 9)
				// is kept and splits the range.
				if (MaxDist > Tol2)
				{
					Marker[MaxIndex] = true;
					Simplify2D(Tol2, X, Y, ref Marker, j, MaxIndex);
					Simplify2D(Tol2, X, Y, ref Marker, MaxIndex, k);
				}
			}
		}
		/// <summary>
		/// Returns how many points were written to RX/RY, which need room for up to N entries; N is
		/// the count of points read from X and Y. Returns 0 without touching RX/RY when X is null
		/// or has fewer than two elements.
		/// </summary>
		internal static int PolySimplify2D([System.Runtime.InteropServices.In] double Tol, [System.Runtime.InteropServices.In] double[] X, [System.Runtime.InteropServices.In] double[] Y, int N, ref double[] RX, ref double[] RY)
		{
			int result;
			int i;
			double tol2;
			result = 0;
			if ((X != null ? X.Length : 0) >= 2)
			{
				tol2 = Tol * Tol;
				bool[] Marker = new bool[N < 0 ? 0 : N];
				Marker[0] = true;
				Marker[N - 1] = true;
				for (i = 1; i <= N - 2; i++)
					Marker[i] = false;
				Simplify2D(tol2, X, Y, ref Marker, 0, N - 1);
				// Scanning in index order keeps the surviving points in their original order.
				for (i = 0; i <= N - 1; i++)
				{
					if (Marker[i])
					{
						RX[result] = X[i];
						RY[result] = Y[i];
						result++;
					}
				}
			}
			return result;
		}
		public static void Finalization()
		{
			Chart.Units.Chart.UnRegisterTeeFunctions(new TeEngine.TTeeFunction.FunctionClass[] { TDownSamplingFunction.DownSamplingFunctionFactory.Instance });
		}
		public static void RegisterDownSamplingFunction()
		{
			Chart.Units.Chart.RegisterTeeFunction(TDownSamplingFunction.DownSamplingFunctionFactory.Instance, TeeProCo.Units.TeeProCo.TeeMsg_FunctionDownSampling, TeeConst.Units.TeeConst.TeeMsg_GalleryExtended, 1);
		}
	}
}
