/*
 * Wraps a pointer to a native galrinia_Date, read only through the virtual @unmanaged(). It
 * exposes the null-date test and each date and time field through a Module1 call that takes that
 * pointer. date(), @unmanaged() and op_Implicit all return the same pointer. Dispose(true) leaves
 * release to hzb, and the public Dispose then suppresses finalization.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using com.ixtevio;

namespace com.ixtevio
{
	[Description("Represents a specific instant in time.")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class Date : IDate, IDisposable
	{
		/// <summary>
		/// The bool from gdf is returned unchanged, and the U1 return marshaling passes it as a
		/// single byte.
		/// </summary>
		[Description("Returns true if the Date object represents a null date (i.e. '0000-00-00 00:00:00').")]
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual unsafe bool isNullDate()
		{
			galrinia_Date* ptr = @unmanaged();
			return Module1.gdf(ptr);
		}

		/// <summary>
		/// The year is offset by 1900, as the Description states. For 2024 this returns 124, so add
		/// 1900 to get the calendar year.
		/// </summary>
		[Description("Returns this Date object's year part which is represented by an integer - 1900.")]
		public virtual unsafe int getYear()
		{
			galrinia_Date* ptr = @unmanaged();
			return (int)Module1.gdg(ptr);
		}

		/// <summary>
		/// The month is zero-based, so March returns 2 and you add 1 for the calendar month number.
		/// getDay, by contrast, starts at 1.
		/// </summary>
		[Description("Returns this Date object's month part which is represented by an integer with range 0 - 11. 0 is January, 11 is December.")]
		public virtual unsafe int getMonth()
		{
			galrinia_Date* ptr = @unmanaged();
			return (int)Module1.gdh(ptr);
		}

		[Description("Returns this Date object's day part which is represented by an integer with range 1 -31.")]
		public virtual unsafe int getDay()
		{
			galrinia_Date* ptr = @unmanaged();
			return (int)Module1.gdi(ptr);
		}

		/// <summary>
		/// Uses a 24-hour clock, so 3 pm returns 15.
		/// </summary>
		[Description("Returns this Date object's hour part which is represented by an integer with range 0 -23.\nThe hour from midnight to 1 am is hour 0, and the hour from noon to 1 pm is 12")]
		public virtual unsafe int getHour()
		{
			galrinia_Date* ptr = @unmanaged();
			return (int)Module1.gdj(ptr);
		}

		[Description("Returns this Date object's minute part which is represented by an integer with range 0 - 59.")]
		public virtual unsafe int getMinute()
		{
			galrinia_Date* ptr = @unmanaged();
			return (int)Module1.gdk(ptr);
		}

		[Description("Returns this Date object's second part which is represented by an integer with range 0 - 59.")]
		public virtual unsafe int getSecond()
		{
			galrinia_Date* ptr = @unmanaged();
			return (int)Module1.gdl(ptr);
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_Date object.")]
		public unsafe galrinia_Date* date()
		{
			return @unmanaged();
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_Date object.")]
		public virtual unsafe galrinia_Date* @unmanaged()
		{
			return _unmanaged;
		}

		[SpecialName]
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_Date object.")]
		public unsafe galrinia_Date* op_Implicit()
		{
			return @unmanaged();
		}

		/// <summary>
		/// A false flag does nothing, so only a call with true reaches hzb.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
		{
			if (flag)
			{
				hzb();
			}
		}

		public void Dispose()
		{
			Dispose(flag: true);
			GC.SuppressFinalize(this);
		}

		private unsafe galrinia_Date* _unmanaged;
	}
}
