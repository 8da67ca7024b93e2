/*
 * Holds native-interop helpers for node-kit types and for module startup and shutdown. The kit
 * factories allocate raw memory, run a constructor, and release the memory if that constructor
 * throws. The catalog teardown methods free a static catalog and null its statics, so the matching
 * getters return null afterwards. Several methods keep a managed object in a GCHandle whose value
 * sits in the first eight bytes of a native structure; this is used to carry the message for load
 * failures. eow increments dba, and the unload and failure paths decrement it, running eor only
 * when the count reaches zero.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using FENVITEC.Engine3D;

internal partial class Module1
{
	internal unsafe static void ekv(WellAnnotationKit* e)
	{
		dea((BaseModelNodeKit*)e);
	}

	internal unsafe static SoFieldData* elb(WellboreKit* e)
	{
		return cvt;
	}

	internal unsafe static void* eld()
	{
		// The size passed to @new must match the one passed to delete below. flag becomes true
		// once elh returns, so if elh throws, the finally block frees the raw block and the
		// exception continues. A null allocation returns null instead of throwing.
		WellboreKit* ptr = (WellboreKit*)@new(704uL);
		bool flag = false;
		WellboreKit* result;
		try
		{
			if (ptr != null)
			{
				result = elh(ptr);
				flag = true;
			}
			else
			{
				flag = true;
				result = null;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, 704uL);
			}
		}
		return result;
	}

	internal unsafe static SoNodekitCatalog* ele(WellboreKit* e)
	{
		return cvw;
	}

	internal unsafe static void elf()
	{
		// ptr keeps the address so delete can free the catalog after erd has run. Nulling cvw
		// afterwards makes ele return null from then on.
		SoNodekitCatalog* ptr = cvw;
		if (cvw != null)
		{
			erd(cvw);
			delete(ptr, 96uL);
		}
		cvw = null;
		cvx = null;
	}

	internal unsafe static void elj(WellboreKit* e)
	{
		dda((BaseModelNodeKit*)e);
	}

	internal unsafe static SoFieldData* elq(WellDiagramSetKit* e)
	{
		return cxu;
	}

	internal unsafe static void* els()
	{
		WellDiagramSetKit* ptr = (WellDiagramSetKit*)@new(856uL);
		bool flag = false;
		WellDiagramSetKit* result;
		try
		{
			if (ptr != null)
			{
				result = elw(ptr);
				flag = true;
			}
			else
			{
				flag = true;
				result = null;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, 856uL);
			}
		}
		return result;
	}

	internal unsafe static SoNodekitCatalog* elt(WellDiagramSetKit* e)
	{
		return cxr;
	}

	internal unsafe static void elu()
	{
		SoNodekitCatalog* ptr = cxr;
		if (cxr != null)
		{
			erd(cxr);
			delete(ptr, 96uL);
		}
		cxr = null;
		cxw = null;
	}

	[SecuritySafeCritical]
	internal unsafe static WellDiagramViewerSettingsUpdateHelper ems(kt* e)
	{
		// The first eight bytes at e hold a GCHandle value. The cast throws InvalidCastException
		// if the handle's target is of another type.
		IntPtr wrApObJ = new IntPtr(*(long*)e);
		GCHandle gCHandle = GCHandle.FromIntPtr(wrApObJ);
		return (WellDiagramViewerSettingsUpdateHelper)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void emt(kt* e)
	{
		IntPtr wrApObJ = new IntPtr(*(long*)e);
		GCHandle gCHandle = GCHandle.FromIntPtr(wrApObJ);
		gCHandle.Free();
		*(long*)e = 0L;
	}

	internal unsafe static SoFieldData* ena(WellKit* e)
	{
		return czq;
	}

	internal unsafe static void* enc()
	{
		WellKit* ptr = (WellKit*)@new(704uL);
		bool flag = false;
		WellKit* result;
		try
		{
			if (ptr != null)
			{
				result = enh(ptr);
				flag = true;
			}
			else
			{
				flag = true;
				result = null;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, 704uL);
			}
		}
		return result;
	}

	internal unsafe static SoNodekitCatalog* ene(WellKit* e)
	{
		return czr;
	}

	internal unsafe static void enf()
	{
		SoNodekitCatalog* ptr = czr;
		if (czr != null)
		{
			erd(czr);
			delete(ptr, 96uL);
		}
		czr = null;
		czu = null;
	}

	internal unsafe static void enj(WellKit* e)
	{
		dda((BaseModelNodeKit*)e);
	}

	internal static void enp(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void enq(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void enq(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	internal static void enr(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		if (__scrt_native_dllmain_reason > 1)
		{
			return true;
		}
		return false;
	}

	[SecuritySafeCritical]
	internal unsafe static int env(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool eny()
	{
		// eoq clears daz and dbf. Once it has run, this returns true whenever enw() holds, or
		// whenever enx() holds while the native startup state is uninitialized.
		if ((enw() && !daz) || (enx() && !dbf && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized))
		{
			return true;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool enz()
	{
		return dax;
	}

	internal static void eob()
	{
		dbb = 0;
	}

	internal static void eoc()
	{
		das = 0;
	}

	internal static void eod()
	{
		dbd = false;
	}

	internal static void eoe()
	{
		dbe = Progress.NotStarted;
	}

	internal static void eof()
	{
		dau = Progress.NotStarted;
	}

	internal static void eog()
	{
		dbg = Progress.NotStarted;
	}

	internal static void eoh()
	{
		daw = Progress.NotStarted;
	}

	[SecuritySafeCritical]
	internal unsafe static void eoj(LanguageSupport* e)
	{
		// eoy overwrites the text in e's handle, so any later eox read on e returns this message
		// until another eoy call replaces it.
		eoy((kv*)e, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		eoa();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void eon(LanguageSupport* e)
	{
		eoy((kv*)e, "The C++ module failed to load during registration for the unload events.\n");
		enr(eos);
	}

	[SecurityCritical]
	internal static void eop()
	{
		_app_exit_callback();
	}

	[SecurityCritical]
	internal unsafe static int eoq(void* cookie)
	{
		// The native exit callbacks run first. _cexit runs only when dbc is set, and the startup
		// state and dbc are then reset so that a repeated call skips it.
		_exit_callback();
		daz = false;
		if (dbc)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			dbc = false;
		}
		dbf = false;
		return 0;
	}

	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal static void eos(object sender, EventArgs e)
	{
		// Interlocked.Exchange lets only the first caller through. If eos is called twice, the
		// first call swaps das from 0 to 1 and proceeds, while the second reads 1 and returns. eob
		// and eoc reset dbb and das to 0.
		if (dbb != 0 && Interlocked.Exchange(ref das, 1) == 0)
		{
			// The decrement result is taken before eop runs, so eop runs for every caller but eor
			// only for the one that brings dba to zero. For example, with dba at 2 the first call
			// leaves 1 and skips eor.
			bool flag = Interlocked.Decrement(ref dba) == 0;
			eop();
			if (flag)
			{
				eor();
			}
		}
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void eot(LanguageSupport* e, Exception innerException)
	{
		try
		{
			bool flag = Interlocked.Decrement(ref dba) == 0;
			eop();
			if (flag)
			{
				eor();
			}
		}
		catch (Exception ex)
		{
			// enp always throws, wrapping both the original failure and the one raised during this
			// cleanup.
			enp(innerException, ex);
		}
		catch
		{
			enp(innerException, null);
		}
	}

	[SecurityCritical]
	internal unsafe static LanguageSupport* eou(LanguageSupport* e)
	{
		epa((kv*)e);
		return e;
	}

	[SecurityCritical]
	internal unsafe static void eov(LanguageSupport* e)
	{
		eoz((kv*)e);
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void eow(LanguageSupport* e)
	{
		bool flag = false;
		// The increment and the flag sit in a finally block inside a constrained region, so both
		// happen together or not at all. flag then tells the catch whether dba must be undone
		// through eot.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			eoy((kv*)e, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref dba);
				flag = true;
			}
			eoo(e);
		}
		catch (Exception ex)
		{
			if (flag)
			{
				eot(e, ex);
			}
			// The ModuleLoadException carries whichever message eoy stored last. If eot throws
			// first, this line is not reached.
			enq(eox((kv*)e), ex);
		}
		catch
		{
			if (flag)
			{
				eot(e, null);
			}
			enq(eox((kv*)e), null);
		}
	}

	[SecuritySafeCritical]
	internal unsafe static string eox(kv* e)
	{
		IntPtr wrApObJ = new IntPtr(*(long*)e);
		GCHandle gCHandle = GCHandle.FromIntPtr(wrApObJ);
		return (string)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static kv* eoy(kv* e, string t)
	{
		IntPtr wrApObJ = new IntPtr(*(long*)e);
		GCHandle gCHandle = GCHandle.FromIntPtr(wrApObJ);
		gCHandle.Target = t;
		return e;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void eoz(kv* e)
	{
		IntPtr wrApObJ = new IntPtr(*(long*)e);
		GCHandle gCHandle = GCHandle.FromIntPtr(wrApObJ);
		gCHandle.Free();
		*(long*)e = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static kv* epa(kv* e)
	{
		// The handle starts with a null target; eoy fills it and eoz frees it, so epa must run
		// first on a given structure.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)e = (long)intPtr.ToPointer();
		return e;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ValueType epc()
	{
		if (dbt != null)
		{
			IntPtr wrApObJ = new IntPtr(dbt);
			return (ValueType)GCHandle.FromIntPtr(wrApObJ);
		}
		return null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void epd(object value)
	{
		dbt = null;
		epe(value);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool eph()
	{
		if (epf() != null)
		{
			return true;
		}
		return false;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void epi()
	{
		// Reference count: the first call (eph false) creates a fresh object and resets dbu to 0,
		// then every call increments. Two calls therefore leave dbu at 2. epj decrements and calls
		// epg when the count reaches 0.
		if (!eph())
		{
			epd(new object());
			dbu = 0;
		}
		dbu++;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void epj()
	{
		int num = dbu + -1;
		dbu = num;
		if (num == 0)
		{
			epg();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool epk()
	{
		epi();
		return eph();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void epl()
	{
		epj();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		bool flag = true;
		int result = 0;
		// Start and end are set to the same encoded address, so the list begins empty. This
		// returns 0 when epk is false, unlike _initatexit_app_domain, which returns 1 either way.
		if (epk() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			dbr = (delegate *<void>*)EncodePointer(intPtr.ToPointer());
			dbv = dbr;
			dbs = 32uL;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_app_domain()
	{
		bool flag = true;
		if (epk() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate *<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle epm()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate *<void*> epn(delegate *<void*> methodToken)
	{
		ModuleHandle moduleHandle = epm();
		// The pointer value is treated as a metadata token in ThisModule's module and resolved to
		// that method's native entry point.
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate *<void*>)functionPointer.ToPointer();
	}
}
