/*
 * Declares shared static storage for the program and holds no methods, so every read, write and
 * order of use happens in code elsewhere in the class. Every field is marked
 * [FixedAddressValueType], which keeps a value-type static at one address for the whole
 * application domain, so pointers taken to it stay valid. Most fields use short-named types; the
 * rest are ints, a bool, Progress values and raw unmanaged pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using a;
using b;

internal partial class Module1
{
	/// <summary>
	/// For a value-type field, this attribute stops the garbage collector from moving its storage,
	/// so an address taken once stays usable until the application domain unloads.
	/// </summary>
	[FixedAddressValueType]
	internal static ao lu;

	[FixedAddressValueType]
	internal static aq ly;

	[FixedAddressValueType]
	internal static aq mi;

	[FixedAddressValueType]
	internal static ao nt;

	[FixedAddressValueType]
	internal static de wc;

	[FixedAddressValueType]
	internal static ao wj;

	[FixedAddressValueType]
	internal static ao wm;

	[FixedAddressValueType]
	internal static aq wo;

	[FixedAddressValueType]
	internal static aq wt;

	[FixedAddressValueType]
	internal static de wz;

	[FixedAddressValueType]
	internal static aq afo;

	[FixedAddressValueType]
	internal static de afs;

	[FixedAddressValueType]
	internal static ao afu;

	[FixedAddressValueType]
	internal static ao bdc;

	[FixedAddressValueType]
	internal static aq bde;

	[FixedAddressValueType]
	internal static aq beq;

	[FixedAddressValueType]
	internal static ao bfb;

	[FixedAddressValueType]
	internal static cu bgh;

	[FixedAddressValueType]
	internal static ao bgm;

	[FixedAddressValueType]
	internal static aq bgw;

	[FixedAddressValueType]
	internal static cu bhh;

	[FixedAddressValueType]
	internal static ao bka;

	[FixedAddressValueType]
	internal static aq bkh;

	[FixedAddressValueType]
	internal static ao bku;

	[FixedAddressValueType]
	internal static aq bkw;

	[FixedAddressValueType]
	internal static jz bmg;

	[FixedAddressValueType]
	internal static aq bmi;

	[FixedAddressValueType]
	internal static ao bmk;

	[FixedAddressValueType]
	internal static jz bml;

	[FixedAddressValueType]
	internal static ao bmt;

	[FixedAddressValueType]
	internal static aq bmz;

	[FixedAddressValueType]
	internal static ao brs;

	[FixedAddressValueType]
	internal static ao bru;

	[FixedAddressValueType]
	internal static ao brv;

	[FixedAddressValueType]
	internal static aq bse;

	[FixedAddressValueType]
	internal static ao bua;

	[FixedAddressValueType]
	internal static jz but;

	[FixedAddressValueType]
	internal static aq buu;

	[FixedAddressValueType]
	internal static aq byx;

	[FixedAddressValueType]
	internal static ao bzb;

	[FixedAddressValueType]
	internal static jz bzh;

	[FixedAddressValueType]
	internal static ao cds;

	[FixedAddressValueType]
	internal static aq cdu;

	[FixedAddressValueType]
	internal static jz cee;

	[FixedAddressValueType]
	internal static ao chq;

	[FixedAddressValueType]
	internal static de cih;

	[FixedAddressValueType]
	internal static aq cil;

	[FixedAddressValueType]
	internal static ao cme;

	[FixedAddressValueType]
	internal static aq cmh;

	[FixedAddressValueType]
	internal static aq ctj;

	[FixedAddressValueType]
	internal static ao ctl;

	[FixedAddressValueType]
	internal static aq cui;

	[FixedAddressValueType]
	internal static ao cuu;

	[FixedAddressValueType]
	internal static ao cvs;

	[FixedAddressValueType]
	internal static aq cwb;

	[FixedAddressValueType]
	internal static ao cxy;

	[FixedAddressValueType]
	internal static aq cyc;

	[FixedAddressValueType]
	internal static aq cyf;

	[FixedAddressValueType]
	internal static aq cyh;

	[FixedAddressValueType]
	internal static aq czo;

	[FixedAddressValueType]
	internal static ao dab;

	/// <summary>
	/// Static int fields start at zero, so code that reads this before any write sees 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int das;

	[FixedAddressValueType]
	internal static Progress dau;

	[FixedAddressValueType]
	internal static Progress daw;

	[FixedAddressValueType]
	internal static int dbb;

	/// <summary>
	/// Starts as false until some code sets it.
	/// </summary>
	[FixedAddressValueType]
	internal static bool dbd;

	[FixedAddressValueType]
	internal static Progress dbe;

	[FixedAddressValueType]
	internal static Progress dbg;

	/// <summary>
	/// Points to a slot of unmanaged function pointers that take no arguments and return nothing;
	/// the pointer-to-pointer type allows arithmetic over a run of such slots. Reading through it
	/// needs an unsafe context.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Untyped pointer that starts as null; it must be cast to a concrete pointer type before
	/// anything can be read through it.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* dbt;

	[FixedAddressValueType]
	internal static int dbu;

	/// <summary>
	/// Unsigned 64-bit count, so it can never hold a negative value.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Same pointer type as the field above that ends in "end", so the two can be compared or
	/// subtracted directly.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;
}
