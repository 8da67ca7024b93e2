/*
 * Raw-pointer helpers for the engine's scene-graph node kits, plus bridges from native structs to
 * managed objects. Most node types get three helpers. One allocates a fixed-size block and runs a
 * constructor on it. One returns a static field-data or catalog pointer shared by every instance.
 * One destroys the shared catalog and nulls the static slots, so it belongs after the last kit
 * that reads the catalog. Managed objects are reached through a GCHandle kept as a 64-bit integer
 * in a struct's first field, and paired free routines release that handle and zero the slot. Array
 * allocators reject overflowing element counts before sizing, and two polling loops retry work
 * until a completion check passes.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Returns null right away when dom already reports true. Otherwise each pass calls don with
    /// true and, only when that returns true, follows with dor. It then calls Sleep(100) before
    /// asking dom again, so the loop keeps going for as long as dom stays false.
    /// </summary>
    internal static unsafe void* doq(void* adaptor)
    {
        if (!dom((FENVITEC.Engine3D.ImageAdaptor*) adaptor))
        {
            do
            {
                if (don((FENVITEC.Engine3D.ImageAdaptor*) adaptor, true))
                {
                    dor((FENVITEC.Engine3D.ImageAdaptor*) adaptor);
                }
                Sleep(100);
            }
            while ((dom((FENVITEC.Engine3D.ImageAdaptor*) adaptor) == false));
        }
        return null;
    }

    [SecuritySafeCritical]
    internal static unsafe FENVITEC.FieldModel.Model.IImageModel dpm(gd* e)
    {
        // The struct's first 8 bytes hold a GCHandle as an integer. FromIntPtr turns it back into
        // the handle, and Target yields the managed object cast to IImageModel. After dpn has
        // zeroed the slot, FromIntPtr receives zero and throws, so lookups must come before the
        // free.
        IntPtr ptr = new IntPtr(*(long*) e);
        GCHandle handle = GCHandle.FromIntPtr(ptr);
        return (FENVITEC.FieldModel.Model.IImageModel) handle.Target;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void dpn(gd* e)
    {
        // Reads the handle from the first 8 bytes and frees it, which lets the garbage collector
        // reclaim the target once nothing else holds it.
        IntPtr ptr = new IntPtr(*(long*) e);
        GCHandle handle = GCHandle.FromIntPtr(ptr);
        // The slot is written to 0 right after Free, so the struct no longer carries the released
        // handle value; a later dpm or dpn on it sees zero instead.
        handle.Free();
        *(long*) e = 0L;
    }

    internal static unsafe void dqb(std.gp* e)
    {
        // Relays the pointer unchanged to dqk; dqd, dqe, dqg, dqh and dqj likewise forward to dqm,
        // dqn, dqp, dqq and dqs.
        dqk(e);
    }

    internal static unsafe void dqd(std.gr* e)
    {
        dqm(e);
    }

    internal static unsafe void dqe(std.gs* e)
    {
        dqn(e);
    }

    internal static unsafe void dqg(std.gu* e)
    {
        dqp(e);
    }

    internal static unsafe void dqh(std.gv* e)
    {
        dqq(e);
    }

    internal static unsafe void dqj(std.gx* e)
    {
        dqs(e);
    }

    internal static unsafe void dqm(std.gr* e)
    {
        // The first field of e is a pointer. drp receives the struct, viewed as std.hf, together
        // with that pointer, and the pointed block is freed with size 24 only afterward. The order
        // matters because drp still needs that memory.
        drp((std.hf*) e, *(long*) e);
        delete(*(void**) e, 24L);
    }

    internal static unsafe std.fw* dqt(std.he* e, ulong _Count)
    {
        // 0x1fffffffffffffff is the largest count whose size at 8 bytes per element fits in 64
        // bits. Larger counts are sent to det before the shift could overflow.
        if (_Count > 0x1fffffffffffffff)
        {
            det();
        }
        // Sizes under 4096 bytes come from @new, and size zero returns null with no allocation;
        // 4096 and above come from dfw. For example, _Count 3 gives 24 bytes from @new, while
        // _Count 512 gives exactly 4096 and takes the dfw path.
        ulong size = _Count << 3;
        return (std.fw*) ((size < 0x1000L) ? ((size != 0UL) ? @new(size) : null) : dfw(size));
    }

    internal static unsafe std.fx* dqv(std.hg* e, ulong _Count)
    {
        // Same 8-byte element scheme, limit and size split as dqt.
        if (_Count > 0x1fffffffffffffff)
        {
            det();
        }
        ulong size = _Count << 3;
        return (std.fx*) ((size < 0x1000L) ? ((size != 0UL) ? @new(size) : null) : dfw(size));
    }

    internal static unsafe std.fy* dqx(std.hi* e, ulong _Count)
    {
        // Same 8-byte element scheme as dqt and dqv, differing only in the pointer type returned.
        if (_Count > 0x1fffffffffffffff)
        {
            det();
        }
        ulong size = _Count << 3;
        return (std.fy*) ((size < 0x1000L) ? ((size != 0UL) ? @new(size) : null) : dfw(size));
    }

    internal static unsafe std.hc* dqz(std.hf* e, ulong _Count)
    {
        // 0xaaaaaaaaaaaaaaa is the largest count that, times 24, stays within 64 bits. _Count 200
        // gives 4800 bytes, which is at least 4096 and so comes from dfw.
        if (_Count > 0xaaaaaaaaaaaaaaa)
        {
            det();
        }
        ulong size = _Count * (ulong) 0x18L;
        return (std.hc*) ((size < 0x1000L) ? ((size != 0UL) ? @new(size) : null) : dfw(size));
    }

    internal static unsafe std.gy* dra(std.hh* e, ulong _Count)
    {
        // 0x666666666666666 is the largest count whose 40-byte size fits in 64 bits. _Count 100
        // gives 4000 bytes, still under 4096, so @new serves it; _Count 103 gives 4120 and goes to
        // dfw.
        if (_Count > 0x666666666666666L)
        {
            det();
        }
        ulong size = _Count * (ulong) 40L;
        return (std.gy*) ((size < 0x1000L) ? ((size != 0UL) ? @new(size) : null) : dfw(size));
    }

    internal static unsafe std.gz* drb(std.hj* e, ulong _Count)
    {
        // Uses the same 40-byte element size, count limit and size split as dra.
        if (_Count > 0x666666666666666L)
        {
            det();
        }
        ulong size = _Count * (ulong) 40L;
        return (std.gz*) ((size < 0x1000L) ? ((size != 0UL) ? @new(size) : null) : dfw(size));
    }

    /// <summary>
    /// The body is empty, so calling it leaves e untouched; drt, dru and the other empty routines
    /// below behave the same.
    /// </summary>
    internal static unsafe void drs(std.hn* e)
    {
    }

    internal static unsafe void drt(std.ho* e)
    {
    }

    internal static unsafe void dru(std.hp* e)
    {
    }

    internal static unsafe void drx(std.hu* e)
    {
        // Reinterprets e as std.hv and hands it to dto.
        dto((std.hv*) e);
    }

    internal static unsafe void dsa(std.hx* e)
    {
        // The first field is an owning pointer. When it is null there is nothing to tear down, so
        // both djs and the 24-byte delete are skipped.
        std.eb* pointer = *(std.eb**) e;
        if (pointer != null)
        {
            // djs runs on the object while its memory is still valid; only then is the 24-byte
            // block released.
            djs(pointer);
            delete(pointer, 24L);
        }
    }

    internal static unsafe void dsd(std.hz* e)
    {
        // Same null-checked teardown as dsa, with dfm as the cleanup call before the 24-byte
        // delete.
        std.bt* pointer = *(std.bt**) e;
        if (pointer != null)
        {
            dfm(pointer);
            delete(pointer, 24L);
        }
    }

    internal static unsafe void dsg(std.ib* e)
    {
        // The first field points to an 8-byte mutex holder whose own first 64-bit value is the
        // handle passed to cc_mutex_destruct. The handle is destroyed before its holder is freed,
        // and a null holder causes no call at all.
        SbMutex* mutex = *(SbMutex**) e;
        if (mutex != null)
        {
            cc_mutex_destruct(*(long*) mutex);
            delete(mutex, 8L);
        }
    }

    internal static unsafe void dtb(std.hw* e)
    {
    }

    internal static unsafe void dtd(std.hy* e)
    {
    }

    internal static unsafe void dtf(std.ia* e)
    {
    }

    internal static unsafe void dth(std.ic* e)
    {
    }

    internal static unsafe void dtj(std.ie* e)
    {
    }

    internal static unsafe void dtl(std.ih* e)
    {
    }

    internal static unsafe void dtv(std.gm._Clear_guard* e)
    {
        // A zero in the guard's first 64-bit field skips the call; any other value is passed to
        // dua.
        if (*(ulong*) e != 0UL)
        {
            dua(*(ulong*) e);
        }
    }

    internal static unsafe void dtw(std.gj._Clear_guard* e)
    {
        // Same zero check as dtv, handing a nonzero value to dtz.
        if (*(ulong*) e != 0UL)
        {
            dtz(*(ulong*) e);
        }
    }

    internal static unsafe void dtx(std.go._Clear_guard* e)
    {
        // Same zero check again, with dty as the callee.
        if (*(ulong*) e != 0UL)
        {
            dty(*(ulong*) e);
        }
    }

    internal static unsafe SoFieldData* duz(FENVITEC.Engine3D.ImageEngine* e)
    {
        // Returns the static ayp without reading e, so every ImageEngine reports the same field
        // data.
        return ayp;
    }

    internal static unsafe SoEngineOutputData* dva(FENVITEC.Engine3D.ImageEngine* e)
    {
        // Likewise returns the shared static ayt, ignoring e.
        return ayt;
    }

    internal static unsafe void* dvc()
    {
        void* result;
        // Allocates 0x32e0 bytes and runs dve on them. If @new yields null, null is returned and
        // dve is never called.
        FENVITEC.Engine3D.ImageEngine* instance = (FENVITEC.Engine3D.ImageEngine*) @new(0x32e0L);
        bool flag = false;
        try
        {
            if (instance != null)
            {
                result = dve(instance);
                flag = true;
            }
            else
            {
                result = null;
                flag = true;
            }
        }
        finally
        {
            // flag is set on both normal paths, so this frees the block only when dve throws. A
            // failed construction therefore does not leak the raw allocation, while a successful
            // one stays with the caller.
            if (!flag)
            {
                delete(instance, 0x32e0L);
            }
        }
        return result;
    }

    internal static unsafe void dvk(void* data, SoSensor* sensor)
    {
        // Sensor callback: data is cast back to an ImageAdaptor and passed to dop, and the sensor
        // argument is not read.
        dop((FENVITEC.Engine3D.ImageAdaptor*) data);
    }

    [SecuritySafeCritical]
    internal static unsafe FENVITEC.FieldModel.Model.IImageModel dvo(gd* e)
    {
        // Same handle lookup as dpm: it converts the first 8 bytes back into a GCHandle and
        // returns its target as IImageModel.
        IntPtr ptr = new IntPtr(*(long*) e);
        GCHandle handle = GCHandle.FromIntPtr(ptr);
        return (FENVITEC.FieldModel.Model.IImageModel) handle.Target;
    }

    internal static unsafe void dwc(std.iz* e)
    {
    }

    internal static unsafe void dwe(std.jb* e)
    {
    }

    internal static unsafe SoFieldData* dwh(FENVITEC.Engine3D.ImageStripKit* e)
    {
        // Shared static field data for ImageStripKit; the kit pointer is ignored.
        return bbh;
    }

    internal static unsafe void* dwj()
    {
        void* result;
        // Construct-or-free pattern as in dvc, with 0x430 bytes and dwn as the constructor; a dwn
        // exception releases the block before propagating.
        FENVITEC.Engine3D.ImageStripKit* instance = (FENVITEC.Engine3D.ImageStripKit*) @new(0x430L);
        bool flag = false;
        try
        {
            if (instance != null)
            {
                result = dwn(instance);
                flag = true;
            }
            else
            {
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(instance, 0x430L);
            }
        }
        return result;
    }

    internal static unsafe SoNodekitCatalog* dwk(FENVITEC.Engine3D.ImageStripKit* e)
    {
        // Returns the shared static catalog bbi, which stays null after dwl has run.
        return bbi;
    }

    internal static unsafe void dwl()
    {
        // erd runs on the shared catalog before its 0x60-byte block is freed, and then bbi and bbj
        // are both nulled. Because of the null check and the reset, a second call does nothing.
        SoNodekitCatalog* catalog = bbi;
        if (bbi != null)
        {
            erd(bbi);
            delete(catalog, 0x60L);
        }
        bbi = null;
        bbj = null;
    }

    internal static unsafe void dwp(FENVITEC.Engine3D.ImageStripKit* e)
    {
        // Treats the kit as an SoShapeKit and passes it to exz.
        exz((SoShapeKit*) e);
    }

    internal static unsafe SoFieldData* dwt(FENVITEC.Engine3D.IntervalMarkerKit* e)
    {
        // Shared static field data for IntervalMarkerKit.
        return bdl;
    }

    internal static unsafe void* dwv()
    {
        void* result;
        // Allocates 0x2c0 bytes for an IntervalMarkerKit and runs dwz. The block is freed only if
        // dwz throws, and null is returned when allocation yields null.
        FENVITEC.Engine3D.IntervalMarkerKit* instance = (FENVITEC.Engine3D.IntervalMarkerKit*) @new(0x2c0L);
        bool flag = false;
        try
        {
            if (instance != null)
            {
                result = dwz(instance);
                flag = true;
            }
            else
            {
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(instance, 0x2c0L);
            }
        }
        return result;
    }

    internal static unsafe SoNodekitCatalog* dww(FENVITEC.Engine3D.IntervalMarkerKit* e)
    {
        // Returns the shared catalog bdj, which is null once dwx has run.
        return bdj;
    }

    internal static unsafe void dwx()
    {
        // Destroys the IntervalMarkerKit catalog with erd, frees its 0x60 bytes, then clears bdj
        // and bdh so a repeated call is a no-op.
        SoNodekitCatalog* catalog = bdj;
        if (bdj != null)
        {
            erd(bdj);
            delete(catalog, 0x60L);
        }
        bdj = null;
        bdh = null;
    }

    internal static unsafe void dxb(FENVITEC.Engine3D.IntervalMarkerKit* e)
    {
        // Runs dda on the kit viewed as BaseModelNodeKit; eho, ekc and ekr do the same for their
        // kits.
        dda((FENVITEC.Engine3D.BaseModelNodeKit*) e);
    }

    internal static unsafe void dxj(float xAdjustment, float yAdjustment, float zAdjustment, float dipAngle, float dipAzimuth, ulong startIndex, std.bt* result)
    {
        // Negates the dip azimuth and scales it by pi/180 to radians. Its cosine and sine become
        // the first two of three values for dxl, the third being 0. For dipAzimuth 90 the angle is
        // -pi/2, giving about (0, -1, 0); dipAngle, startIndex and result pass through unchanged.
        double radians = -dipAzimuth * 0.01745329238474369;
        dxl(xAdjustment, yAdjustment, zAdjustment, (float) Math.Cos(radians), (float) Math.Sin(radians), 0f, dipAngle, startIndex, result);
    }

    internal static unsafe void dxk(float xAdjustment, float yAdjustment, float zAdjustment, float angle, ulong startIndex, std.bt* result)
    {
        // Calls dxl with the fixed triple (0, 0, 1) where dxj passes azimuth-derived values, and
        // passes angle in dxj's dipAngle position.
        dxl(xAdjustment, yAdjustment, zAdjustment, 0f, 0f, 1f, angle, startIndex, result);
    }

    internal static unsafe SoFieldData* dxs(FENVITEC.Engine3D.ModelKit* e)
    {
        // Shared static field data for ModelKit.
        return bew;
    }

    internal static unsafe void* dxu()
    {
        void* result;
        // Allocates 0x2d0 bytes and runs dxy. The finally block releases the memory only on an
        // exception from dxy.
        FENVITEC.Engine3D.ModelKit* instance = (FENVITEC.Engine3D.ModelKit*) @new(0x2d0L);
        bool flag = false;
        try
        {
            if (instance != null)
            {
                result = dxy(instance);
                flag = true;
            }
            else
            {
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(instance, 0x2d0L);
            }
        }
        return result;
    }

    internal static unsafe SoNodekitCatalog* dxv(FENVITEC.Engine3D.ModelKit* e)
    {
        // Returns the shared ModelKit catalog beu.
        return beu;
    }

    internal static unsafe void dxw()
    {
        // Tears down beu with erd, frees its 0x60-byte block, and nulls beu and bev so a later
        // call finds nothing to free.
        SoNodekitCatalog* catalog = beu;
        if (beu != null)
        {
            erd(beu);
            delete(catalog, 0x60L);
        }
        beu = null;
        bev = null;
    }

    internal static unsafe void dye(void* data, SoSensor* sensor)
    {
        // Sensor callback: data is cast back to a ModelKit for dyf, and sensor is ignored.
        dyf((FENVITEC.Engine3D.ModelKit*) data);
    }

    [SecuritySafeCritical]
    internal static unsafe FENVITEC.Engine3D.ModelNodeUpdateHelper dyg(ag* e)
    {
        // Converts the first 8 bytes of e back into a GCHandle and returns its target as a
        // ModelNodeUpdateHelper.
        IntPtr ptr = new IntPtr(*(long*) e);
        GCHandle handle = GCHandle.FromIntPtr(ptr);
        return (FENVITEC.Engine3D.ModelNodeUpdateHelper) handle.Target;
    }

    internal static unsafe SoFieldData* dyl(FENVITEC.Engine3D.ImageKit* e)
    {
        // Shared static field data for ImageKit.
        return bgs;
    }

    internal static unsafe void* dyn()
    {
        void* result;
        // Allocates 0x2f0 bytes and runs dyr, freeing them only if dyr throws; a null allocation
        // returns null.
        FENVITEC.Engine3D.ImageKit* instance = (FENVITEC.Engine3D.ImageKit*) @new(0x2f0L);
        bool flag = false;
        try
        {
            if (instance != null)
            {
                result = dyr(instance);
                flag = true;
            }
            else
            {
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(instance, 0x2f0L);
            }
        }
        return result;
    }

    internal static unsafe SoNodekitCatalog* dyo(FENVITEC.Engine3D.ImageKit* e)
    {
        // Returns the shared ImageKit catalog bgo.
        return bgo;
    }

    internal static unsafe void dyp()
    {
        // erd runs on bgo, its 0x60 bytes are freed, and bgo and bgp are nulled, which makes
        // repeat calls harmless.
        SoNodekitCatalog* catalog = bgo;
        if (bgo != null)
        {
            erd(bgo);
            delete(catalog, 0x60L);
        }
        bgo = null;
        bgp = null;
    }

    [SecuritySafeCritical]
    internal static unsafe FENVITEC.Engine3D.ImageViewerSettingsUpdateHelper dzc(ji* e)
    {
        // Recovers the ImageViewerSettingsUpdateHelper from the GCHandle kept in the first 8 bytes
        // of e; this fails once dzd has zeroed that slot.
        IntPtr ptr = new IntPtr(*(long*) e);
        GCHandle handle = GCHandle.FromIntPtr(ptr);
        return (FENVITEC.Engine3D.ImageViewerSettingsUpdateHelper) handle.Target;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void dzd(ji* e)
    {
        // Frees the handle in the first 8 bytes and then zeroes that slot, so dzc can no longer
        // reach the released handle.
        IntPtr ptr = new IntPtr(*(long*) e);
        GCHandle handle = GCHandle.FromIntPtr(ptr);
        handle.Free();
        *(long*) e = 0L;
    }

    internal static void dzj()
    {
        // Sets the static flag bip; nothing in these routines clears it again.
        bip = true;
    }

    internal static void dzm()
    {
        // Runs 24 parameterless routines in this fixed order with no checks between them. Each
        // call starts only after all earlier ones have returned, so any reordering or new step
        // changes that sequence.
        dnx();
        dfc();
        dcx();
        dxx();
        eng();
        elg();
        ejz();
        dyq();
        dvd();
        dwm();
        edz();
        efe();
        eca();
        efu();
        ecv();
        eko();
        ehl();
        eie();
        dwy();
        elv();
        egk();
        dmr();
        ejm();
        dhp();
    }

    [SecuritySafeCritical]
    internal static unsafe FENVITEC.Engine3D.CommandHandler dzo(jl* e)
    {
        // Recovers the CommandHandler referenced by the GCHandle in the first 8 bytes of e.
        IntPtr ptr = new IntPtr(*(long*) e);
        GCHandle handle = GCHandle.FromIntPtr(ptr);
        return (FENVITEC.Engine3D.CommandHandler) handle.Target;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void dzp(jl* e)
    {
        // Releases the CommandHandler's GCHandle and writes 0 over the slot right after, so the
        // stale value is not reused.
        IntPtr ptr = new IntPtr(*(long*) e);
        GCHandle handle = GCHandle.FromIntPtr(ptr);
        handle.Free();
        *(long*) e = 0L;
    }

    internal static unsafe void eak(void* data, SoSensor* sensor)
    {
        // Sensor callback: data is cast to a MultiSetKitBase and passed to eao, and the sensor is
        // unused.
        eao((FENVITEC.Engine3D.MultiSetKitBase*) data);
    }

    internal static unsafe void eal(void* data, SoSensor* sensor)
    {
        // Sensor callback: data is cast to a MultiSetKitBase and passed to eam, and the sensor is
        // unused.
        eam((FENVITEC.Engine3D.MultiSetKitBase*) data);
    }

    internal static unsafe void* ean(void* kit)
    {
        // Same polling shape as doq, with eat as the exit test. Each pass calls eav with (true,
        // false) and runs eap only when eav returns true, then waits with Sleep(300) before
        // testing eat again.
        if (!eat((FENVITEC.Engine3D.MultiSetKitBase*) kit))
        {
            do
            {
                if (eav((FENVITEC.Engine3D.MultiSetKitBase*) kit, true, false))
                {
                    eap((FENVITEC.Engine3D.MultiSetKitBase*) kit);
                }
                Sleep(300);
            }
            while ((eat((FENVITEC.Engine3D.MultiSetKitBase*) kit) == false));
        }
        return null;
    }

    internal static unsafe void eau(FENVITEC.Engine3D.MultiSetKitBase* e, SoNodeKitListPart* childList, FENVITEC.Engine3D.BaseModelNodeKit* child)
    {
        // The insertion through erp is bracketed by eav calls with (true, true) before and (false,
        // false) after. Both go to the same eav that ean polls, and their return values are
        // discarded.
        eav(e, true, true);
        erp(childList, (SoNode*) child);
        eav(e, false, false);
    }

    internal static unsafe void eax(FENVITEC.Engine3D.MultiSetKitBase* e)
    {
    }

    internal static unsafe void eba(std.jq* e)
    {
        // Relays the pointer unchanged to ebc.
        ebc(e);
    }

    internal static unsafe void ebb(std.jr* e)
    {
        ebe(e);
    }

    internal static unsafe void ebe(std.jr* e)
    {
        // Like dqm but for 32-byte blocks: ebj gets the struct and its first-field pointer before
        // that block is freed with size 0x20.
        ebj((std.jw*) e, *(long*) e);
        delete(*(void**) e, 0x20L);
    }

    internal static unsafe std.jn* ebg(std.jv* e, ulong _Count)
    {
        // Same 8-byte element limit and size split as dqt.
        if (_Count > 0x1fffffffffffffff)
        {
            det();
        }
        ulong size = _Count << 3;
        return (std.jn*) ((size < 0x1000L) ? ((size != 0UL) ? @new(size) : null) : dfw(size));
    }

    internal static unsafe std.jt* ebi(std.jw* e, ulong _Count)
    {
        // 0x7ffffffffffffff is the largest count whose 32-byte size, from the shift by 5, fits in
        // 64 bits. _Count 127 gives 4064 bytes from @new, while 128 gives exactly 4096 and goes to
        // dfw.
        if (_Count > 0x7ffffffffffffffL)
        {
            det();
        }
        ulong size = _Count << 5;
        return (std.jt*) ((size < 0x1000L) ? ((size != 0UL) ? @new(size) : null) : dfw(size));
    }

    internal static unsafe void ebl(std.jx* e)
    {
    }

    internal static unsafe void ebs(FENVITEC.Engine3D.PickKitBase* e, FENVITEC.FieldModel.Settings.PickDisplaySettings settings, FENVITEC.FieldModel.Events.SettingsChangedEventArgs<double> args)
    {
        // Any pick display settings change calls eaa with true on the kit viewed as MultiKitBase;
        // settings and args are never read.
        eaa((FENVITEC.Engine3D.MultiKitBase*) e, true);
    }

    internal static unsafe SoFieldData* ebv(FENVITEC.Engine3D.PickBedKit* e)
    {
        return bmo;
    }

    internal static unsafe void* ebx()
    {
        void* result;
        // Allocates 0x2d8 bytes for a PickBedKit and constructs it with ecb, releasing the block
        // only if ecb throws.
        FENVITEC.Engine3D.PickBedKit* instance = (FENVITEC.Engine3D.PickBedKit*) @new(0x2d8L);
        bool flag = false;
        try
        {
            if (instance != null)
            {
                result = ecb(instance);
                flag = true;
            }
            else
            {
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(instance, 0x2d8L);
            }
        }
        return result;
    }

    internal static unsafe SoNodekitCatalog* eby(FENVITEC.Engine3D.PickBedKit* e)
    {
        // Returns the shared PickBedKit catalog bmq.
        return bmq;
    }

    internal static unsafe void ebz()
    {
        // Destroys bmq with erd, frees its 0x60 bytes, and nulls bmq and bms so the routine is
        // safe to repeat.
        SoNodekitCatalog* catalog = bmq;
        if (bmq != null)
        {
            erd(bmq);
            delete(catalog, 0x60L);
        }
        bmq = null;
        bms = null;
    }

    internal static unsafe void ecd(FENVITEC.Engine3D.PickBedKit* e)
    {
        // Hands the kit to dzw as a MultiKitBase; ece, eec, efh, efx and egn do the same for their
        // kits.
        dzw((FENVITEC.Engine3D.MultiKitBase*) e);
    }

    internal static unsafe void ece(FENVITEC.Engine3D.PickKitBase* e)
    {
        dzw((FENVITEC.Engine3D.MultiKitBase*) e);
    }

    internal static unsafe SoFieldData* ecq(FENVITEC.Engine3D.PickSetKit* e)
    {
        return brx;
    }

    internal static unsafe void* ecs()
    {
        void* result;
        // Allocates 0x358 bytes and runs ecw; the finally block frees them only when ecw throws.
        FENVITEC.Engine3D.PickSetKit* instance = (FENVITEC.Engine3D.PickSetKit*) @new(0x358L);
        bool flag = false;
        try
        {
            if (instance != null)
            {
                result = ecw(instance);
                flag = true;
            }
            else
            {
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(instance, 0x358L);
            }
        }
        return result;
    }

    internal static unsafe SoNodekitCatalog* ect(FENVITEC.Engine3D.PickSetKit* e)
    {
        // Returns the shared PickSetKit catalog bsb.
        return bsb;
    }

    internal static unsafe void ecu()
    {
        // erd runs on bsb before its 0x60-byte block is released, then bsb and bry are cleared.
        SoNodekitCatalog* catalog = bsb;
        if (bsb != null)
        {
            erd(bsb);
            delete(catalog, 0x60L);
        }
        bsb = null;
        bry = null;
    }

    [SecuritySafeCritical]
    internal static unsafe FENVITEC.Engine3D.PickViewerSettingsUpdateHelper edm(kb* e)
    {
        // Converts the first 8 bytes back into a GCHandle and returns its target as a
        // PickViewerSettingsUpdateHelper.
        IntPtr ptr = new IntPtr(*(long*) e);
        GCHandle handle = GCHandle.FromIntPtr(ptr);
        return (FENVITEC.Engine3D.PickViewerSettingsUpdateHelper) handle.Target;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void edn(kb* e)
    {
        // Frees the PickViewerSettingsUpdateHelper handle, then zeroes the slot so edm cannot be
        // reached through the released value.
        IntPtr ptr = new IntPtr(*(long*) e);
        GCHandle handle = GCHandle.FromIntPtr(ptr);
        handle.Free();
        *(long*) e = 0L;
    }

    internal static unsafe SoFieldData* edu(FENVITEC.Engine3D.PickSurfaceKit* e)
    {
        return buc;
    }

    internal static unsafe void* edw()
    {
        void* result;
        // Allocates 0x2d8 bytes, the same size as PickBedKit, and constructs a PickSurfaceKit with
        // eea, freeing the block if eea throws.
        FENVITEC.Engine3D.PickSurfaceKit* instance = (FENVITEC.Engine3D.PickSurfaceKit*) @new(0x2d8L);
        bool flag = false;
        try
        {
            if (instance != null)
            {
                result = eea(instance);
                flag = true;
            }
            else
            {
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(instance, 0x2d8L);
            }
        }
        return result;
    }

    internal static unsafe SoNodekitCatalog* edx(FENVITEC.Engine3D.PickSurfaceKit* e)
    {
        // Returns the shared PickSurfaceKit catalog bud.
        return bud;
    }

    internal static unsafe void edy()
    {
        // Tears down bud with erd, frees it, and nulls bud and bui, leaving later calls with
        // nothing to do.
        SoNodekitCatalog* catalog = bud;
        if (bud != null)
        {
            erd(bud);
            delete(catalog, 0x60L);
        }
        bud = null;
        bui = null;
    }

    internal static unsafe void eec(FENVITEC.Engine3D.PickSurfaceKit* e)
    {
        dzw((FENVITEC.Engine3D.MultiKitBase*) e);
    }

    internal static unsafe void eeg(std.ke* e)
    {
        // Reinterprets e as std.kf and passes it to eek.
        eek((std.kf*) e);
    }

    internal static unsafe void een(std.jo._Clear_guard* e)
    {
        // A zero in the guard's first field skips eeo; any other value is handed to it.
        if (*(ulong*) e != 0UL)
        {
            eeo(*(ulong*) e);
        }
    }

    internal static unsafe SoFieldData* eez(FENVITEC.Engine3D.PickParallelSurfaceTraceKit* e)
    {
        return byr;
    }

    internal static unsafe void* efb()
    {
        void* result;
        // Allocates 0x2d8 bytes and runs eff, freeing the block only if eff throws.
        FENVITEC.Engine3D.PickParallelSurfaceTraceKit* instance = (FENVITEC.Engine3D.PickParallelSurfaceTraceKit*) @new(0x2d8L);
        bool flag = false;
        try
        {
            if (instance != null)
            {
                result = eff(instance);
                flag = true;
            }
            else
            {
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(instance, 0x2d8L);
            }
        }
        return result;
    }

    internal static unsafe SoNodekitCatalog* efc(FENVITEC.Engine3D.PickParallelSurfaceTraceKit* e)
    {
        // Returns the shared catalog bys.
        return bys;
    }

    internal static unsafe void efd()
    {
        // erd runs on bys, its 0x60 bytes are freed, and bys and byu are reset to null.
        SoNodekitCatalog* catalog = bys;
        if (bys != null)
        {
            erd(bys);
            delete(catalog, 0x60L);
        }
        bys = null;
        byu = null;
    }

    internal static unsafe void efh(FENVITEC.Engine3D.PickParallelSurfaceTraceKit* e)
    {
        dzw((FENVITEC.Engine3D.MultiKitBase*) e);
    }

    internal static unsafe SoFieldData* efp(FENVITEC.Engine3D.PickZoneKit* e)
    {
        return cdy;
    }

    internal static unsafe void* efr()
    {
        void* result;
        // Allocates 0x2d8 bytes for a PickZoneKit and runs efv, with the same free-on-exception
        // rule.
        FENVITEC.Engine3D.PickZoneKit* instance = (FENVITEC.Engine3D.PickZoneKit*) @new(0x2d8L);
        bool flag = false;
        try
        {
            if (instance != null)
            {
                result = efv(instance);
                flag = true;
            }
            else
            {
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(instance, 0x2d8L);
            }
        }
        return result;
    }

    internal static unsafe SoNodekitCatalog* efs(FENVITEC.Engine3D.PickZoneKit* e)
    {
        // Returns the shared PickZoneKit catalog cdx.
        return cdx;
    }

    internal static unsafe void eft()
    {
        // Destroys cdx, frees it, and nulls cdx and cdz so the routine can run twice.
        SoNodekitCatalog* catalog = cdx;
        if (cdx != null)
        {
            erd(cdx);
            delete(catalog, 0x60L);
        }
        cdx = null;
        cdz = null;
    }

    internal static unsafe void efx(FENVITEC.Engine3D.PickZoneKit* e)
    {
        dzw((FENVITEC.Engine3D.MultiKitBase*) e);
    }

    internal static unsafe SoFieldData* egf(FENVITEC.Engine3D.PipeKit* e)
    {
        return cib;
    }

    internal static unsafe void* egh()
    {
        void* result;
        // Allocates 0x2e8 bytes and constructs a PipeKit with egl, releasing the block if egl
        // throws.
        FENVITEC.Engine3D.PipeKit* instance = (FENVITEC.Engine3D.PipeKit*) @new(0x2e8L);
        bool flag = false;
        try
        {
            if (instance != null)
            {
                result = egl(instance);
                flag = true;
            }
            else
            {
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(instance, 0x2e8L);
            }
        }
        return result;
    }

    internal static unsafe SoNodekitCatalog* egi(FENVITEC.Engine3D.PipeKit* e)
    {
        // Returns the shared PipeKit catalog cia.
        return cia;
    }

    internal static unsafe void egj()
    {
        // erd runs on cia before its 0x60-byte block is freed, then cia and chz are nulled.
        SoNodekitCatalog* catalog = cia;
        if (cia != null)
        {
            erd(cia);
            delete(catalog, 0x60L);
        }
        cia = null;
        chz = null;
    }

    internal static unsafe void egn(FENVITEC.Engine3D.PipeKit* e)
    {
        dzw((FENVITEC.Engine3D.MultiKitBase*) e);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ego(FENVITEC.Engine3D.PipeKit* e, [MarshalAs(UnmanagedType.U1)] bool visible)
    {
        bool flag;
        // The value passed to ddv is true only when visible, dig and dif are all true.
        // Short-circuiting skips dig when visible is false and skips dif when dig returns false.
        // ddv's result is returned.
        if (visible && (dig((FENVITEC.Engine3D.AnnularKitBase*) e) && dif((FENVITEC.Engine3D.AnnularKitBase*) e)))
        {
            flag = true;
        }
        else
        {
            flag = false;
        }
        return ddv((FENVITEC.Engine3D.BaseModelNodeKit*) e, flag);
    }

    internal static unsafe void egv(FENVITEC.Engine3D.PipeKit* i, FENVITEC.FieldModel.Settings.WellDiagramDisplaySettings displaySettings, FENVITEC.FieldModel.Events.SettingsChangedEventArgs<FENVITEC.FieldModel.Settings.WellDiagramSliceSettings> e)
    {
        // Any change to the slice settings calls eaa with true; the event value and settings
        // object are not examined.
        eaa((FENVITEC.Engine3D.MultiKitBase*) i, true);
    }

    internal static unsafe void egw(FENVITEC.Engine3D.PipeKit* i, FENVITEC.FieldModel.Settings.WellDiagramDisplaySettings settings, FENVITEC.FieldModel.Events.SettingsChangedEventArgs<FENVITEC.FieldModel.Settings.WellDiagramElementType> e)
    {
        // Only changes whose value is Pipe have any effect. The pipe's current visibility is then
        // read from settings and passed to eha, and other element types are ignored.
        if (e.Value == FENVITEC.FieldModel.Settings.WellDiagramElementType.Pipe)
        {
            eha(i, settings.GetElementTypeVisibleValue(FENVITEC.FieldModel.Settings.WellDiagramElementType.Pipe));
        }
    }

    internal static unsafe SoFieldData* ehg(FENVITEC.Engine3D.ScaleKit* e)
    {
        return cml;
    }

    internal static unsafe void* ehi()
    {
        void* result;
        // Allocates 0x2c8 bytes and runs ehm; the block is released only when ehm throws.
        FENVITEC.Engine3D.ScaleKit* instance = (FENVITEC.Engine3D.ScaleKit*) @new(0x2c8L);
        bool flag = false;
        try
        {
            if (instance != null)
            {
                result = ehm(instance);
                flag = true;
            }
            else
            {
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(instance, 0x2c8L);
            }
        }
        return result;
    }

    internal static unsafe SoNodekitCatalog* ehj(FENVITEC.Engine3D.ScaleKit* e)
    {
        // Returns the shared ScaleKit catalog cmj.
        return cmj;
    }

    internal static unsafe void ehk()
    {
        // erd runs on cmj, its 0x60 bytes are freed, and cmj and cmk are set to null.
        SoNodekitCatalog* catalog = cmj;
        if (cmj != null)
        {
            erd(cmj);
            delete(catalog, 0x60L);
        }
        cmj = null;
        cmk = null;
    }

    internal static unsafe void eho(FENVITEC.Engine3D.ScaleKit* e)
    {
        dda((FENVITEC.Engine3D.BaseModelNodeKit*) e);
    }

    internal static unsafe SoFieldData* ehz(FENVITEC.Engine3D.ScaleSegmentKit* e)
    {
        return cpa;
    }

    internal static unsafe void* eib()
    {
        void* result;
        // Allocates 0x2a0 bytes for a ScaleSegmentKit and runs eif, freeing the block if eif
        // throws.
        FENVITEC.Engine3D.ScaleSegmentKit* instance = (FENVITEC.Engine3D.ScaleSegmentKit*) @new(0x2a0L);
        bool flag = false;
        try
        {
            if (instance != null)
            {
                result = eif(instance);
                flag = true;
            }
            else
            {
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(instance, 0x2a0L);
            }
        }
        return result;
    }

    internal static unsafe SoNodekitCatalog* eic(FENVITEC.Engine3D.ScaleSegmentKit* e)
    {
        // Returns the shared ScaleSegmentKit catalog coz.
        return coz;
    }

    internal static unsafe void eid()
    {
        // Tears down coz with erd, frees it, and nulls coz and cpb so a second call is a no-op.
        SoNodekitCatalog* catalog = coz;
        if (coz != null)
        {
            erd(coz);
            delete(catalog, 0x60L);
        }
        coz = null;
        cpb = null;
    }

    internal static int eiz(int _Mode)
    {
        // Builds a new bit set from _Mode. A clear bit 1 adds 4 and a clear bit 2 adds 2, while
        // bit 8 maps to 8 and bit 4 maps to 0x10. For example, _Mode 0 gives 6, _Mode 11 gives 8,
        // and _Mode 4 gives 0x16.
        int num = 0;
        if ((_Mode & 1) == 0)
        {
            num |= 4;
        }
        if ((_Mode & 2) == 0)
        {
            num |= 2;
        }
        if ((_Mode & 8) != 0)
        {
            num |= 8;
        }
        if ((_Mode & 4) != 0)
        {
            num |= 0x10;
        }
        return num;
    }

    internal static unsafe void ejf(FENVITEC.Engine3D.GradientBg* e, SoAction* action, SbBox3f* box, SbVec3f* center)
    {
    }

    internal static unsafe void ejg(FENVITEC.Engine3D.GradientBg* e, SoAction* action)
    {
    }

    internal static unsafe SoFieldData* ejj(FENVITEC.Engine3D.GradientBg* e)
    {
        // Shared static field data for GradientBg; no catalog helper exists for this node.
        return crt;
    }

    internal static unsafe void* ejl()
    {
        void* result;
        // Allocates 0xd0 bytes and runs ejn; the finally block frees them only if ejn throws.
        FENVITEC.Engine3D.GradientBg* instance = (FENVITEC.Engine3D.GradientBg*) @new(0xd0L);
        bool flag = false;
        try
        {
            if (instance != null)
            {
                result = ejn(instance);
                flag = true;
            }
            else
            {
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(instance, 0xd0L);
            }
        }
        return result;
    }

    internal static unsafe SoFieldData* eju(FENVITEC.Engine3D.ToolKit* e)
    {
        return ctb;
    }

    internal static unsafe void* ejw()
    {
        void* result;
        // Allocates 0x2c0 bytes for a ToolKit and runs eka, releasing the block when eka throws.
        FENVITEC.Engine3D.ToolKit* instance = (FENVITEC.Engine3D.ToolKit*) @new(0x2c0L);
        bool flag = false;
        try
        {
            if (instance != null)
            {
                result = eka(instance);
                flag = true;
            }
            else
            {
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(instance, 0x2c0L);
            }
        }
        return result;
    }

    internal static unsafe SoNodekitCatalog* ejx(FENVITEC.Engine3D.ToolKit* e)
    {
        // Returns the shared ToolKit catalog cte.
        return cte;
    }

    internal static unsafe void ejy()
    {
        // erd runs on cte before its 0x60-byte block is freed, then cte and ctc are nulled.
        SoNodekitCatalog* catalog = cte;
        if (cte != null)
        {
            erd(cte);
            delete(catalog, 0x60L);
        }
        cte = null;
        ctc = null;
    }

    internal static unsafe void ekc(FENVITEC.Engine3D.ToolKit* e)
    {
        dda((FENVITEC.Engine3D.BaseModelNodeKit*) e);
    }

    internal static unsafe SoFieldData* ekj(FENVITEC.Engine3D.WellAnnotationKit* e)
    {
        return cuq;
    }

    internal static unsafe void* ekl()
    {
        void* result;
        // Allocates 0x2c8 bytes and runs ekp, with the same free-on-exception rule as the other
        // factories.
        FENVITEC.Engine3D.WellAnnotationKit* instance = (FENVITEC.Engine3D.WellAnnotationKit*) @new(0x2c8L);
        bool flag = false;
        try
        {
            if (instance != null)
            {
                result = ekp(instance);
                flag = true;
            }
            else
            {
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(instance, 0x2c8L);
            }
        }
        return result;
    }

    internal static unsafe SoNodekitCatalog* ekm(FENVITEC.Engine3D.WellAnnotationKit* e)
    {
        // Returns the shared WellAnnotationKit catalog cup.
        return cup;
    }

    internal static unsafe void ekn()
    {
        // Destroys cup with erd, frees its 0x60 bytes, and nulls cup and cuo so the call can be
        // repeated harmlessly.
        SoNodekitCatalog* catalog = cup;
        if (cup != null)
        {
            erd(cup);
            delete(catalog, 0x60L);
        }
        cup = null;
        cuo = null;
    }

    internal static unsafe void ekr(FENVITEC.Engine3D.WellAnnotationKit* e)
    {
        // Runs dda on the WellAnnotationKit viewed as a BaseModelNodeKit.
        dda((FENVITEC.Engine3D.BaseModelNodeKit*) e);
    }
}
