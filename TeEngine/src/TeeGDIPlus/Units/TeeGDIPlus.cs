/*
 * Converts VCL TPoint arrays to System.Drawing.Point arrays. The static constructor initializes
 * the runtime, Windows, Classes, Types, Graphics, canvas, Math and SysUtils units before calling
 * RegisterUnit.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace TeeGDIPlus.Units
{
	public sealed class TeeGDIPlus
	{
		static TeeGDIPlus()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeGDIPlus.Units.TeeGDIPlus).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			RegisterUnit();
		}

		/// <summary>
		/// Builds a new array of the same length and copies X and Y of each point in order, and a
		/// null argument gives an empty array. For example, (1,2) and (3,4) become a two-element
		/// Point array holding (1,2) and (3,4).
		/// </summary>
		internal static Point[] MakePoints([In] params TPoint[] Points)
		{
			int count = (Points != null) ? Points.Length : 0;
			Point[] Result = new Point[count];
			for (int i = 0; i < count; i++)
			{
				Result[i] = new Point(Points[i].X, Points[i].Y);
			}
			return Result;
		}

		public static void RegisterUnit()
		{
		}
	}
}
