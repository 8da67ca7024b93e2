// Stand-in for the native functions and globals of the 3D engine's mixed assembly (Coin3D/SoWin,
// the C++ runtime and the engine's kits), which are not here. The engine's Module1 derives from
// NativeModule, so its code calls these by their names. Memory, vectors, colours and the module's
// start-up flags work; kit constructors hand the block back, class set-up and tear-down, node
// kit catalogs and worker threads have nothing to do, and the offscreen renderer paints only the
// viewer's background.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Threading;
using FENVITEC.Engine3D;

public unsafe class NativeModule
{
    private static readonly HashSet<IntPtr> s_blocks = new HashSet<IntPtr>();

    #region Memory

    /// <summary>
    /// operator new: a zeroed block, owned until delete.
    /// </summary>
    public static void* @new(ulong size)
    {
        IntPtr block = Marshal.AllocHGlobal(new IntPtr((long)Math.Max(size, 1UL)));
        byte* bytes = (byte*)block;
        for (ulong i = 0; i < size; i++)
            bytes[i] = 0;
        lock (s_blocks)
            s_blocks.Add(block);
        return (void*)block;
    }

    /// <summary>
    /// operator delete: frees a block that new gave out; null, or a pointer into memory owned
    /// elsewhere, is left alone.
    /// </summary>
    public static void delete(void* pointer, ulong size)
    {
        IntPtr block = new IntPtr(pointer);
        lock (s_blocks)
        {
            if (!s_blocks.Remove(block))
                return;
        }
        Marshal.FreeHGlobal(block);
    }

    /// <summary>
    /// The allocator for blocks of 4096 bytes or more.
    /// </summary>
    public static void* dfw(ulong size) { return @new(size); }

    /// <summary>
    /// A vector asked for more elements than it can hold.
    /// </summary>
    public static void det() { throw new OverflowException("vector too long"); }

    public static std.vector* vector_new()
    {
        return (std.vector*)@new((ulong)sizeof(std.vector));
    }

    public static void vector_push_back(std.vector* v, void* item)
    {
        if (v->count == v->capacity)
        {
            ulong capacity = v->capacity == 0 ? 4 : v->capacity * 2;
            void** items = (void**)@new(capacity * (ulong)sizeof(void*));
            for (ulong i = 0; i < v->count; i++)
                items[i] = v->items[i];
            delete(v->items, 0);
            v->items = items;
            v->capacity = capacity;
        }
        v->items[v->count++] = item;
    }

    public static void vector_free(std.vector* v)
    {
        if (v == null)
            return;
        delete(v->items, 0);
        delete(v, 0);
    }

    #endregion

    #region C runtime and module start-up

    public static bool dax, daz, dbc, dbf;
    public static int dba;
    public static int __scrt_native_dllmain_reason;
    public static __scrt_native_startup_state __scrt_current_native_startup_state;
    public static delegate*<void>* dbr;
    public static delegate*<void>* dbv;
    public static ulong dbs;
    private static object s_appDomainCookie;

    /// <summary>Whether the module runs in the default application domain.</summary>
    public static bool enw() { return AppDomain.CurrentDomain.IsDefaultAppDomain(); }

    /// <summary>Whether the native part of the module was started.</summary>
    public static bool enx() { return __scrt_current_native_startup_state != __scrt_native_startup_state.uninitialized; }

    public static void eoa() { }
    public static void eoo(LanguageSupport* e) { }
    public static void eor() { }
    public static void epe(object value) { s_appDomainCookie = value; }
    public static object epf() { return s_appDomainCookie; }
    public static void epg() { s_appDomainCookie = null; }
    public static void _app_exit_callback() { }
    public static void _exit_callback() { }
    public static void _cexit() { }
    public static void* EncodePointer(void* pointer) { return pointer; }
    public static void Sleep(int milliseconds) { Thread.Sleep(milliseconds); }
    public static float cosf(float value) { return (float)Math.Cos(value); }
    public static float sinf(float value) { return (float)Math.Sin(value); }
    public static void cc_mutex_destruct(long mutex) { }
    public static void cc_thread_destruct(long thread) { }

    #endregion

    #region Coin3D

    // The field data and node kit catalogs of each kit and engine class; none is built here.
    public static SoFieldData* afy, api, ayp, bbh, bdl, bew, bgs, bmo, brx, buc, byr, cdy, cib, cml, cpa, crt, ctb, cuq, cvt, cxu, czq, mq, rb, ve;
    public static SoEngineOutputData* ayt, qy, vd;
    public static SoNodekitCatalog* aga, aph, bbi, bdj, beu, bgo, bmq, bsb, bud, bys, cdx, cia, cmj, coz, cte, cup, cvw, cxr, czr, mp;
    public static SoNodekitCatalog** afz, apj, bbj, bdh, bev, bgp, bms, bry, bui, byu, cdz, chz, cmk, cpb, ctc, cuo, cvx, cxw, czu, mo;
    public static bool bip;

    public static void erd(SoNodekitCatalog* catalog) { }
    public static void erp(SoNodeKitListPart* list, SoNode* child) { }
    public static void exz(SoShapeKit* kit) { }

    /// <summary>SbVec3f::setValue.</summary>
    public static void etm(SbVec3f* vector, float x, float y, float z)
    {
        vector->x = x;
        vector->y = y;
        vector->z = z;
    }

    public static void soWinInit() { }

    /// <summary>
    /// The offscreen renderer: an image of the viewer's size filled with its background, ground
    /// colour at the bottom to sky colour at the top.
    /// </summary>
    public static Bitmap renderOffscreen(SoWinViewer* viewer, SoVRMLBackground* background)
    {
        var bitmap = new Bitmap(Math.Max(viewer->width, 1), Math.Max(viewer->height, 1));
        using (var graphics = Graphics.FromImage(bitmap))
        using (var brush = new LinearGradientBrush(new Rectangle(0, 0, bitmap.Width, bitmap.Height + 1),
            ToColor(background->skyColor), ToColor(background->groundColor), LinearGradientMode.Vertical))
        {
            graphics.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);
        }
        return bitmap;
    }

    private static Color ToColor(SbColor color)
    {
        return Color.FromArgb((int)(color.r * 255), (int)(color.g * 255), (int)(color.b * 255));
    }

    #endregion

    #region Kits

    // Kit constructors build the kit in the block they are given and return it.
    public static T* dcy<T>(T* e) where T : unmanaged { return e; }
    public static T* dfd<T>(T* e) where T : unmanaged { return e; }
    public static T* dhq<T>(T* e) where T : unmanaged { return e; }
    public static T* dms<T>(T* e) where T : unmanaged { return e; }
    public static T* dny<T>(T* e) where T : unmanaged { return e; }
    public static T* dve<T>(T* e) where T : unmanaged { return e; }
    public static T* dwn<T>(T* e) where T : unmanaged { return e; }
    public static T* dwz<T>(T* e) where T : unmanaged { return e; }
    public static T* dxy<T>(T* e) where T : unmanaged { return e; }
    public static T* dyr<T>(T* e) where T : unmanaged { return e; }
    public static T* ecb<T>(T* e) where T : unmanaged { return e; }
    public static T* ecw<T>(T* e) where T : unmanaged { return e; }
    public static T* eea<T>(T* e) where T : unmanaged { return e; }
    public static T* eff<T>(T* e) where T : unmanaged { return e; }
    public static T* efv<T>(T* e) where T : unmanaged { return e; }
    public static T* egl<T>(T* e) where T : unmanaged { return e; }
    public static T* ehm<T>(T* e) where T : unmanaged { return e; }
    public static T* eif<T>(T* e) where T : unmanaged { return e; }
    public static T* ejn<T>(T* e) where T : unmanaged { return e; }
    public static T* eka<T>(T* e) where T : unmanaged { return e; }
    public static T* ekp<T>(T* e) where T : unmanaged { return e; }
    public static T* elh<T>(T* e) where T : unmanaged { return e; }
    public static T* elw<T>(T* e) where T : unmanaged { return e; }
    public static T* enh<T>(T* e) where T : unmanaged { return e; }

    // Set-up and tear-down of each kit and engine class.
    public static void dcx() { }
    public static void dfc() { }
    public static void dhp() { }
    public static void dmr() { }
    public static void dnx() { }
    public static void dvd() { }
    public static void dwm() { }
    public static void dwy() { }
    public static void dxx() { }
    public static void dyq() { }
    public static void eca() { }
    public static void ecv() { }
    public static void edz() { }
    public static void efe() { }
    public static void efu() { }
    public static void egk() { }
    public static void ehl() { }
    public static void eie() { }
    public static void ejm() { }
    public static void ejz() { }
    public static void eko() { }
    public static void elg() { }
    public static void elv() { }
    public static void eng() { }

    /// <summary>
    /// Links a child kit under its parent, in front of the parent's other children.
    /// </summary>
    public static void addChildKit(BaseModelNodeKit* parent, BaseModelNodeKit* child)
    {
        child->parent = parent;
        child->nextSibling = parent->firstChild;
        parent->firstChild = child;
    }

    // Kit destructors, shape visibility and the multi-set kits' updates; nothing is drawn.
    public static void dda(BaseModelNodeKit* kit) { }
    public static void dea(BaseModelNodeKit* kit) { }
    public static bool ddv(BaseModelNodeKit* kit, bool show) { return show; }
    public static bool dif(AnnularKitBase* kit) { return true; }
    public static bool dig(AnnularKitBase* kit) { return true; }
    public static void dyf(ModelKit* kit) { }
    public static void dzw(MultiKitBase* kit) { }
    public static void eaa(MultiKitBase* kit, bool update) { }
    public static void eam(MultiSetKitBase* kit) { }
    public static void eao(MultiSetKitBase* kit) { }
    public static void eap(MultiSetKitBase* kit) { }
    public static bool eat(MultiSetKitBase* kit) { return true; }
    public static bool eav(MultiSetKitBase* kit, bool lockKit, bool wait) { return false; }
    public static void eha(PipeKit* kit, bool visible) { }
    public static void dxl(float x, float y, float z, float cosAzimuth, float sinAzimuth, float vertical, float dipAngle, ulong startIndex, std.bt* result) { }

    // The image adaptor's worker: with no image engine it is done at once.
    public static bool dom(ImageAdaptor* adaptor) { return true; }
    public static bool don(ImageAdaptor* adaptor, bool wait) { return false; }
    public static void dop(ImageAdaptor* adaptor) { }
    public static void dor(ImageAdaptor* adaptor) { }

    #endregion

    #region Standard library

    public static void djo(void* allocator) { }
    public static void djp(void* allocator) { }
    public static void djq(void* allocator) { }
    public static void djs(void* allocator) { }
    public static void dju(void* allocator) { }
    public static void dgp(std.cq* allocator) { }
    public static void dfm(std.bt* vector) { }
    public static void dkk(long iterator, float* value) { }
    public static void dqk(std.gp* e) { }
    public static void dqn(std.gs* e) { }
    public static void dqp(std.gu* e) { }
    public static void dqq(std.gv* e) { }
    public static void dqs(std.gx* e) { }
    public static void drp(std.hf* e, long first) { }
    public static void dto(std.hv* e) { }
    public static void dty(ulong e) { }
    public static void dtz(ulong e) { }
    public static void dua(ulong e) { }
    public static void ebc(std.jq* e) { }
    public static void ebj(std.jw* e, long first) { }
    public static void eek(std.kf* e) { }
    public static void eeo(ulong e) { }

    #endregion
}
