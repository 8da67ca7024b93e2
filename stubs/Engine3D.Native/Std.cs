// Stand-in for the C++ standard library types that the 3D engine's native part instantiates; opaque here.
namespace std
{
    public struct _Container_base0 { }
    public struct _Ref_count_base { }
    public struct ad { }
    public struct ai { }
    public struct bt { }
    public struct bu { }
    public struct cl { }
    public struct cn { }
    public struct cp { }
    public struct cq { }
    public struct cr { }
    public struct dt { }
    public struct dz { }
    public struct ea { }
    public struct eb { }
    public struct ec { }
    public struct ee { }
    public struct ej { }
    public struct em { }
    public struct eo { }
    public struct ep { }
    public struct eq { }
    public struct es { }
    public struct et { }
    public struct eu { }
    public struct ev { }
    public struct fw { }
    public struct fx { }
    public struct fy { }
    public struct gp { }
    public struct gr { }
    public struct gs { }
    public struct gu { }
    public struct gv { }
    public struct gx { }
    public struct gy { }
    public struct gz { }
    public struct hc { }
    public struct he { }
    public struct hf { }
    public struct hg { }
    public struct hh { }
    public struct hi { }
    public struct hj { }
    public struct hn { }
    public struct ho { }
    public struct hp { }
    public struct hu { }
    public struct hv { }
    public struct hw { }
    public struct hx { }
    public struct hy { }
    public struct hz { }
    public struct ia { }
    public struct ib { }
    public struct ic { }
    public struct ie { }
    public struct ih { }
    public struct iz { }
    public struct jb { }
    public struct jn { }
    public struct jq { }
    public struct jr { }
    public struct jt { }
    public struct jv { }
    public struct jw { }
    public struct jx { }
    public struct ke { }
    public struct kf { }
    /// <summary>
    /// A growable array of pointers.
    /// </summary>
    public unsafe struct vector
    {
        /// <summary>
        /// Unlike std::vector, a template over any element type that tracks first, last and
        /// end-of-storage pointers, this stub holds only pointers, with a count and capacity that
        /// NativeModule.vector_push_back doubles from 4.
        /// </summary>
        public void** items;
        public ulong count;
        public ulong capacity;
    }
    public struct aj { public struct _Bxty { } }
    public struct gj { public struct _Clear_guard { } }
    public struct gm { public struct _Clear_guard { } }
    public struct go { public struct _Clear_guard { } }
    public struct jo { public struct _Clear_guard { } }
}
