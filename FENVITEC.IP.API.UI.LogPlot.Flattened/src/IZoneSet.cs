/*
 * Lets callers that hold only Int64 handles drive a zone set: adding, finding, splitting, sorting
 * and deleting zones, running calculations, opening log plots and reading its properties. Each
 * public method resolves the instance handle, calls the matching member on the zone set, and wraps
 * any object result in a new handle. Enum results and colors are flattened to ints. Zone,
 * parameter and collection arguments arrive as handles and are unwrapped and cast before the call.
 * Numbered suffixes such as AddZone1 to AddZone6 each map to a distinct overload of the zone set
 * member.
 */
using FENVITEC.IP.API.UI.LogPlot;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{	
	/// <summary>
	/// Flattened wrapper over FENVITEC.IP.API.IZoneSet for native callers. Every object crosses the
	/// boundary as a 64-bit GCHandle value, and zero stands for null in both directions.
	/// </summary>
	public class IZoneSet
	{
		/// <summary>
		/// The cast is to the interface, so any object implementing FENVITEC.IP.API.IZoneSet is
		/// accepted. Zero returns null, and the caller's member access then throws
		/// NullReferenceException.
		/// </summary>
		static FENVITEC.IP.API.IZoneSet InternalGetInstance(Int64 instance)
		{
			if(instance == 0) return null;
			return (FENVITEC.IP.API.IZoneSet)InternalGetObjectFromHandle(instance);
		}
		/// <summary>
		/// Allocates one Normal handle per call. Repeated reads of Well or Zones give different
		/// numbers for the same object, and each stays allocated until freed with GCHandle.Free.
		/// </summary>
		static Int64 InternalGetHandle(object obj)
		{
			if(obj == null) return 0;
			return (Int64)(IntPtr)GCHandle.Alloc(obj);
		}
		static object InternalGetObjectFromHandle(Int64 handle)
		{
			IntPtr ptr = (IntPtr)handle;
			if(ptr == IntPtr.Zero) return null;
			return GCHandle.FromIntPtr(ptr).Target;
		}
		/// <summary>
		/// AddAttribute1 and AddAttribute2 pick the one- and two-argument overloads; the strings
		/// pass through unchanged.
		/// </summary>
		public static void IZoneSet_AddAttribute1(ref Int64 instance, ref string name)
		{
			InternalGetInstance(instance).AddAttribute(name);
		}
		public static void IZoneSet_AddAttribute2(ref Int64 instance, ref string name, ref string value)
		{
			InternalGetInstance(instance).AddAttribute(name, value);
		}
		public static void IZoneSet_SortZones(ref Int64 instance)
		{
			InternalGetInstance(instance).SortZones();
		}
		public static void IZoneSet_DeleteZone1(ref Int64 instance, ref string name)
		{
			InternalGetInstance(instance).DeleteZone(name);
		}
		/// <summary>
		/// The zone handle is cast to IZone before the zone set is called, so a handle to any other
		/// type throws InvalidCastException and nothing is deleted.
		/// </summary>
		public static void IZoneSet_DeleteZone2(ref Int64 instance, ref Int64 zone)
		{
			InternalGetInstance(instance).DeleteZone((FENVITEC.IP.API.IZone)InternalGetObjectFromHandle(zone));
		}
		public static void IZoneSet_DeleteAllZones(ref Int64 instance)
		{
			InternalGetInstance(instance).DeleteAllZones();
		}
		/// <summary>
		/// FindZone's result is wrapped, so when FindZone returns null for a name, the caller gets
		/// 0.
		/// </summary>
		public static Int64 IZoneSet_FindZone(ref Int64 instance, ref string name)
		{
			return InternalGetHandle(InternalGetInstance(instance).FindZone(name));
		}
		public static Int64 IZoneSet_AddZone1(ref Int64 instance, ref double topDepth, ref double bottomDepth, ref string name)
		{
			return InternalGetHandle(InternalGetInstance(instance).AddZone(topDepth, bottomDepth, name));
		}
		public static Int64 IZoneSet_AddZone2(ref Int64 instance, ref double topDepth, ref double bottomDepth, ref string name, ref bool locked)
		{
			return InternalGetHandle(InternalGetInstance(instance).AddZone(topDepth, bottomDepth, name, locked));
		}
		/// <summary>
		/// color is a Win32 COLORREF with red in the low byte: 0x0000FF gives red and 0xFF0000
		/// gives blue. Alpha is not carried in this int.
		/// </summary>
		public static Int64 IZoneSet_AddZone3(ref Int64 instance, ref double topDepth, ref double bottomDepth, ref string name, ref bool locked, ref int color)
		{
			return InternalGetHandle(InternalGetInstance(instance).AddZone(topDepth, bottomDepth, name, locked, System.Drawing.ColorTranslator.FromWin32(color)));
		}
		public static Int64 IZoneSet_AddZone4(ref Int64 instance, ref double topDepth, ref double bottomDepth, ref string name, ref bool locked, ref bool colorAuto)
		{
			return InternalGetHandle(InternalGetInstance(instance).AddZone(topDepth, bottomDepth, name, locked, colorAuto));
		}
		public static Int64 IZoneSet_AddZone5(ref Int64 instance, ref double topDepth, ref double bottomDepth, ref string name, ref bool locked, ref int color, ref Guid bedID)
		{
			return InternalGetHandle(InternalGetInstance(instance).AddZone(topDepth, bottomDepth, name, locked, System.Drawing.ColorTranslator.FromWin32(color), bedID));
		}
		public static Int64 IZoneSet_AddZone6(ref Int64 instance, ref double topDepth, ref double bottomDepth, ref string name, ref bool locked, ref int color, ref Guid bedID, ref bool colorAuto)
		{
			return InternalGetHandle(InternalGetInstance(instance).AddZone(topDepth, bottomDepth, name, locked, System.Drawing.ColorTranslator.FromWin32(color), bedID, colorAuto));
		}
		public static Int64 IZoneSet_GetZoneAtDepth(ref Int64 instance, ref double depth)
		{
			return InternalGetHandle(InternalGetInstance(instance).GetZoneAtDepth(depth));
		}
		/// <summary>
		/// GetZoneAtDepth wraps a single zone, while GetZonesAtDepth wraps whatever collection the
		/// zone set returns for that depth as one handle.
		/// </summary>
		public static Int64 IZoneSet_GetZonesAtDepth(ref Int64 instance, ref double depth)
		{
			return InternalGetHandle(InternalGetInstance(instance).GetZonesAtDepth(depth));
		}
		/// <summary>
		/// SplitZone's result is cast to int, so the caller receives its numeric value.
		/// </summary>
		public static int IZoneSet_SplitZone(ref Int64 instance, ref Int64 zone, ref double depth)
		{
			return (int)InternalGetInstance(instance).SplitZone((FENVITEC.IP.API.IZone)InternalGetObjectFromHandle(zone), depth);
		}
		public static Int64 IZoneSet_GetLogPlotNames(ref Int64 instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).GetLogPlotNames());
		}
		/// <summary>
		/// plotsToDisplay must be a handle to an object implementing IEnumerable&lt;string&gt;,
		/// such as a string array or list; zero passes null.
		/// </summary>
		public static Int64 IZoneSet_CreateLogPlots(ref Int64 instance, ref Int64 plotsToDisplay)
		{
			return InternalGetHandle(InternalGetInstance(instance).CreateLogPlots((IEnumerable<string>)InternalGetObjectFromHandle(plotsToDisplay)));
		}
		public static Int64 IZoneSet_DisplayLogPlots1(ref Int64 instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).DisplayLogPlots());
		}
		public static Int64 IZoneSet_DisplayLogPlots2(ref Int64 instance, ref Int64 plotsToDisplay)
		{
			return InternalGetHandle(InternalGetInstance(instance).DisplayLogPlots((IEnumerable<string>)InternalGetObjectFromHandle(plotsToDisplay)));
		}
		public static bool IZoneSet_Calculate(ref Int64 instance, ref Int64 zone)
		{
			return InternalGetInstance(instance).Calculate((FENVITEC.IP.API.IZone)InternalGetObjectFromHandle(zone));
		}
		public static bool IZoneSet_CalculateZone(ref Int64 instance, ref Int64 zone, ref Int64 parameter)
		{
			return InternalGetInstance(instance).CalculateZone((FENVITEC.IP.API.IZone)InternalGetObjectFromHandle(zone), (FENVITEC.IP.API.IParameter)InternalGetObjectFromHandle(parameter));
		}
		/// <summary>
		/// zones must be a handle to an IEnumerable&lt;IZone&gt;. Through generic covariance, a
		/// List of a concrete class that implements IZone also passes the cast.
		/// </summary>
		public static bool IZoneSet_Calculate2(ref Int64 instance, ref Int64 zones)
		{
			return InternalGetInstance(instance).Calculate((IEnumerable<FENVITEC.IP.API.IZone>)InternalGetObjectFromHandle(zones));
		}
		public static bool IZoneSet_CalculateAllZones(ref Int64 instance)
		{
			return InternalGetInstance(instance).CalculateAllZones();
		}
		public static bool IZoneSet_ExportToFile(ref Int64 instance, ref bool showMessages)
		{
			return InternalGetInstance(instance).ExportToFile(showMessages);
		}
		public static Int64 IZoneSet_get_Well(ref Int64 instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).Well);
		}
		public static Int64 IZoneSet_get_ZoneSetManager(ref Int64 instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).ZoneSetManager);
		}
		public static int IZoneSet_get_IndexNumber(ref Int64 instance)
		{
			return InternalGetInstance(instance).IndexNumber;
		}
		public static int IZoneSet_get_ZoneCount(ref Int64 instance)
		{
			return InternalGetInstance(instance).ZoneCount;
		}
		public static string IZoneSet_get_DisplayName(ref Int64 instance)
		{
			return InternalGetInstance(instance).DisplayName;
		}
		public static bool IZoneSet_get_IsStatic(ref Int64 instance)
		{
			return InternalGetInstance(instance).IsStatic;
		}
		public static void IZoneSet_set_IsStatic(ref Int64 instance, ref bool value)
		{
			InternalGetInstance(instance).IsStatic = value;
		}
		public static bool IZoneSet_get_IsReadOnly(ref Int64 instance)
		{
			return InternalGetInstance(instance).IsReadOnly;
		}
		public static void IZoneSet_set_IsReadOnly(ref Int64 instance, ref bool value)
		{
			InternalGetInstance(instance).IsReadOnly = value;
		}
		public static bool IZoneSet_get_IsRunnable(ref Int64 instance)
		{
			return InternalGetInstance(instance).IsRunnable;
		}
		public static bool IZoneSet_get_IsBackupSet(ref Int64 instance)
		{
			return InternalGetInstance(instance).IsBackupSet;
		}
		/// <summary>
		/// The enum is flattened to its int value; the IZoneSetManager wrapper takes the same int
		/// back as zoneSetType.
		/// </summary>
		public static int IZoneSet_get_ZoneSetType(ref Int64 instance)
		{
			return (int)InternalGetInstance(instance).ZoneSetType;
		}
		public static Int64 IZoneSet_get_InputCurves(ref Int64 instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).InputCurves);
		}
		public static Int64 IZoneSet_get_OutputCurves(ref Int64 instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).OutputCurves);
		}
		public static Int64 IZoneSet_get_Zones(ref Int64 instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).Zones);
		}
		/// <summary>
		/// Fetches one zone by position. ElementAtOrDefault returns null for a negative index or
		/// one at or past the end, which becomes 0; for example, index 5 on a set with 5 zones
		/// gives 0. Unless Zones is an IList, each call walks the sequence from the start, so
		/// looping index 0 to n-1 costs quadratic time.
		/// </summary>
		public static Int64 IZoneSet_get_Zones1(ref Int64 instance, ref int index)
		{
			var __ret = InternalGetInstance(instance).Zones.ElementAtOrDefault(index);
			if (__ret == null) return 0;
			return InternalGetHandle(__ret);
		}
		public static Int64 IZoneSet_get_Errors(ref Int64 instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).Errors);
		}
		/// <summary>
		/// Same as get_Zones1 but over Errors; a result of 0 means there is no entry at that index.
		/// </summary>
		public static Int64 IZoneSet_get_Errors1(ref Int64 instance, ref int index)
		{
			var __ret = InternalGetInstance(instance).Errors.ElementAtOrDefault(index);
			if (__ret == null) return 0;
			return InternalGetHandle(__ret);
		}
	}
}
