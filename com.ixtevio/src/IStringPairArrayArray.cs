/*
 * Declares a jagged, two-level array of StringPair values. Elements are addressed by an outer
 * index i and an inner index j, and the type offers whole-row get and set, size queries and
 * resize.
 */
namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	[Description("Interface for array of StringPair arrays.")]
	public interface IStringPairArrayArray
	{

		#region Methods

		[Description("Returns the StringPair array at the given index.\n@returns The StringPair array at the given index.")]
		StringPair[] getArray(Int32 i);
		/// <summary>
		/// The row is passed as a SafeArray, so the whole inner array crosses the interop boundary
		/// in one call and may differ in length from other rows.
		/// </summary>
		[Description("Sets the StringPair array at the given index to the given array.\n@param i The index for the StringPair array.\n@param StringPairArray The StringPair array to be set.")]
		void setArray(Int32 i, [MarshalAs(UnmanagedType.SafeArray)] StringPair[] stringPairArray);
		[Description("Returns the value of element j in the array at index i.\n@param i The outer index.\n@param j The inner index.\n@returns The StringPair value at the given indices.")]
		StringPair get(Int32 i, Int32 j);
		[Description("Sets the value of element j in the array at index i.\n@param i The outer index.\n@param j The inner index.\n@param value The StringPair value to be set.")]
		void set(Int32 i, Int32 j, StringPair value);
		[Description("Returns the size (number of StringPair arrays).\n@returns the size (number of StringPair arrays).")]
		Int32 size();
		[Description("Returns the size of the StringPair array at the given index.\n@param i The outer index.\n@returns the size of the StringPair array at the given index.")]
		Int32 innerSize(Int32 i);
		/// <summary>
		/// Takes one inner size for all rows, so all rows share that length until setArray replaces
		/// one. For example, resize(3, 2) leaves size() at 3 and innerSize(i) at 2 for i from 0 to
		/// 2.
		/// </summary>
		[Description("Resizes the object elements.\n@param newOuterSize The new number of StringPair arrays.\n@param newInnerSize The new number of element in each StringPair array.")]
		void resize(Int32 newOuterSize, Int32 newInnerSize);

		#endregion
	}
}
