/*
 * Flattens a zone set manager into handle-based static calls that create, find and delete zone
 * sets and convert zone set types between enum values and strings. Each method turns the Int64
 * instance back into the manager and converts int arguments to the ZoneSet or ZoneSetFilter enums
 * and long timestamps to DateTime. It then calls the manager and wraps object results in new
 * GCHandles. Handles returned here can be passed to the IZoneSet wrapper, whose get_ZoneSetManager
 * yields a handle usable here.
 */
using FENVITEC.IP.API.UI.LogPlot;
using System;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{	
	public class IZoneSetManager
	{
		/// <summary>
		/// Zero gives null, so every wrapper below throws NullReferenceException when the instance
		/// is 0.
		/// </summary>
		static FENVITEC.IP.API.IZoneSetManager InternalGetInstance(Int64 instance)
		{
			if(instance == 0) return null;
			return (FENVITEC.IP.API.IZoneSetManager)InternalGetObjectFromHandle(instance);
		}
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
		/// DeleteZoneSet1 deletes by index, and DeleteZoneSet2 deletes by a zone set handle cast to
		/// IZoneSet.
		/// </summary>
		public static void IZoneSetManager_DeleteZoneSet1(ref Int64 instance, ref int zoneSetIndex)
		{
			InternalGetInstance(instance).DeleteZoneSet(zoneSetIndex);
		}
		public static void IZoneSetManager_DeleteZoneSet2(ref Int64 instance, ref Int64 zoneSet)
		{
			InternalGetInstance(instance).DeleteZoneSet((FENVITEC.IP.API.IZoneSet)InternalGetObjectFromHandle(zoneSet));
		}
		/// <summary>
		/// zoneSetType is cast to the ZoneSet enum without a range check, so an int that matches no
		/// member still reaches CreateZoneSet as that raw value.
		/// </summary>
		public static Int64 IZoneSetManager_CreateZoneSet1(ref Int64 instance, ref string name, ref int zoneSetType)
		{
			return InternalGetHandle(InternalGetInstance(instance).CreateZoneSet(name, (FENVITEC.IP.API.ZoneSet)zoneSetType));
		}
		/// <summary>
		/// createDate uses the DateTime.ToBinary layout: ticks in the low 62 bits and the
		/// DateTimeKind in the top two. For example, 0 gives DateTime.MinValue with Unspecified
		/// kind, and a Local-kind value is adjusted to this machine's current time zone.
		/// </summary>
		public static Int64 IZoneSetManager_CreateZoneSet2(ref Int64 instance, ref string zoneSetTypeIdentifier, ref string name, ref int zoneSetIndex, ref long createDate)
		{
			return InternalGetHandle(InternalGetInstance(instance).CreateZoneSet(zoneSetTypeIdentifier, name, zoneSetIndex, System.DateTime.FromBinary(createDate)));
		}
		public static Int64 IZoneSetManager_CreateZoneSet3(ref Int64 instance, ref int zoneSetType, ref string zoneSetTypeIdentifier, ref string name, ref int zoneSetIndex)
		{
			return InternalGetHandle(InternalGetInstance(instance).CreateZoneSet((FENVITEC.IP.API.ZoneSet)zoneSetType, zoneSetTypeIdentifier, name, zoneSetIndex));
		}
		public static Int64 IZoneSetManager_CreateZoneSet4(ref Int64 instance, ref int zoneSetType, ref string zoneSetTypeIdentifier, ref string name, ref int zoneSetIndex, ref long createDate)
		{
			return InternalGetHandle(InternalGetInstance(instance).CreateZoneSet((FENVITEC.IP.API.ZoneSet)zoneSetType, zoneSetTypeIdentifier, name, zoneSetIndex, System.DateTime.FromBinary(createDate)));
		}
		public static Int64 IZoneSetManager_FindZoneSet1(ref Int64 instance, ref string zoneSetName)
		{
			return InternalGetHandle(InternalGetInstance(instance).FindZoneSet(zoneSetName));
		}
		public static Int64 IZoneSetManager_FindZoneSet2(ref Int64 instance, ref string zoneSetName, ref int zoneSetType)
		{
			return InternalGetHandle(InternalGetInstance(instance).FindZoneSet(zoneSetName, (FENVITEC.IP.API.ZoneSet)zoneSetType));
		}
		/// <summary>
		/// Despite its name, this calls FindZoneSets with a ZoneSetFilter, so the handle refers to
		/// whatever collection that returns rather than a single zone set.
		/// </summary>
		public static Int64 IZoneSetManager_FindZoneSet3(ref Int64 instance, ref int filterType, ref bool includeFixedZoneSets)
		{
			return InternalGetHandle(InternalGetInstance(instance).FindZoneSets((FENVITEC.IP.API.ZoneSetFilter)filterType, includeFixedZoneSets));
		}
		public static Int64 IZoneSetManager_FindZoneSet4(ref Int64 instance, ref int zoneSetIndex)
		{
			return InternalGetHandle(InternalGetInstance(instance).FindZoneSet(zoneSetIndex));
		}
		public static Int64 IZoneSetManager_FindZoneSets(ref Int64 instance, ref int zoneSetType)
		{
			return InternalGetHandle(InternalGetInstance(instance).FindZoneSets((FENVITEC.IP.API.ZoneSet)zoneSetType));
		}
		/// <summary>
		/// zoneSetType is a string here, passed straight through, unlike the int enum used by the
		/// other methods.
		/// </summary>
		public static Int64 IZoneSetManager_GetExecutableZoneSet(ref Int64 instance, ref string zoneSetType)
		{
			return InternalGetHandle(InternalGetInstance(instance).GetExecutableZoneSet(zoneSetType));
		}
		/// <summary>
		/// GetZoneSetFromString and GetStringFromZoneSet convert between the string form and the
		/// enum's int value.
		/// </summary>
		public static int IZoneSetManager_GetZoneSetFromString(ref Int64 instance, ref string zoneSetType)
		{
			return (int)InternalGetInstance(instance).GetZoneSetFromString(zoneSetType);
		}
		public static string IZoneSetManager_GetStringFromZoneSet(ref Int64 instance, ref int zoneSetType)
		{
			return InternalGetInstance(instance).GetStringFromZoneSet((FENVITEC.IP.API.ZoneSet)zoneSetType);
		}
		public static string IZoneSetManager_GetZoneSetDefaultName(ref Int64 instance, ref int zoneSetType)
		{
			return InternalGetInstance(instance).GetZoneSetDefaultName((FENVITEC.IP.API.ZoneSet)zoneSetType);
		}
		public static string IZoneSetManager_RemoveNumbersFromZoneSetType(ref Int64 instance, ref string zoneSetType)
		{
			return InternalGetInstance(instance).RemoveNumbersFromZoneSetType(zoneSetType);
		}
		public static bool IZoneSetManager_IsReservedZoneSetName(ref Int64 instance, ref string name)
		{
			return InternalGetInstance(instance).IsReservedZoneSetName(name);
		}
		public static string IZoneSetManager_FindSimilarSet(ref Int64 instance, ref string zoneSetTypeAndIndex)
		{
			return InternalGetInstance(instance).FindSimilarSet(zoneSetTypeAndIndex);
		}
		public static string IZoneSetManager_TryFindExactOrSimilarZoneSet(ref Int64 instance, ref string zoneSetTypeAndIndex)
		{
			return InternalGetInstance(instance).TryFindExactOrSimilarZoneSet(zoneSetTypeAndIndex);
		}
		public static Int64 IZoneSetManager_get_Well(ref Int64 instance)
		{
			return InternalGetHandle(InternalGetInstance(instance).Well);
		}
	}
}
