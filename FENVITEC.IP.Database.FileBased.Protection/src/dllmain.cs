/*
 * Declares assembly-level metadata for the protection library and defines opaque fixed-size value
 * types that match native C++ class layouts. Each CppInlineNamespace attribute comes from its own
 * namespace, so the same attribute name can appear several times, once per inline C++ namespace.
 * The NativeBlock structs set their exact byte size through StructLayout, and their one field sets
 * only the alignment.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

[assembly: CLSCompliant(true)]
[assembly: SecurityRules(SecurityRuleSet.Level1)]
[assembly: AssemblyDefaultAlias("FENVITEC.IP.Database.FileBased.Protection.dll")]
[assembly: AssemblyCompany("Contoso Software")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCopyright("Copyright © Contoso Software 2013")]
[assembly: AssemblyCulture("")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyFileVersion("1.0.3881.9061")]
[assembly: AssemblyInformationalVersion("1.0.3881.9061")]
[assembly: AssemblyProduct("FENVITEC.IP.Database.FileBased.Protection")]
[assembly: AssemblyTitle("FENVITEC.IP.Database.FileBased.Protection")]
[assembly: AssemblyTrademark("")]
[assembly: ComVisible(false)]
[assembly: Guid("f019e1bf-c901-49ea-8856-15378f772026")]
[assembly: vc.cppcli.attributes.g.CppInlineNamespaceAttribute("FENVITEC::IP::Database::FileBased::Protection::b")]
[assembly: vc.cppcli.attributes.e.CppInlineNamespaceAttribute("FENVITEC::IP::Database::FileBased::Protection_Primitives::b")]
[assembly: vc.cppcli.attributes.d.CppInlineNamespaceAttribute("FENVITEC::IP::Database::FileBased::Protection_PAL_Interface::b")]
[assembly: vc.cppcli.attributes.c.CppInlineNamespaceAttribute("FENVITEC::IP::Database::FileBased::Protection_PAL::b")]
[assembly: vc.cppcli.attributes.i.CppInlineNamespaceAttribute("FENVITEC::IP::Database::FileBased::Protection_PAL_Windows_Mutex::b")]
[assembly: vc.cppcli.attributes.j.CppInlineNamespaceAttribute("FENVITEC::IP::Database::FileBased::Protection_PAL_Windows_SharedMutex::b")]
[assembly: AssemblyVersion("1.0.8676.13723")]
/// <summary>
/// Size pins the struct at 36 bytes; the single long field sets 8-byte alignment, and the remaining
/// bytes have no managed fields. NativeBlock40, 43, 45 and 47 follow the same pattern with their
/// own sizes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock36
{
    private long alignment;
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock40
{
    private long alignment;
}

[StructLayout(LayoutKind.Sequential, Size = 43)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock43
{
    private long alignment;
}

[StructLayout(LayoutKind.Sequential, Size = 45)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock45
{
    private long alignment;
}

[StructLayout(LayoutKind.Sequential, Size = 47)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock47
{
    private long alignment;
}

/// <summary>
/// The int field gives this 20-byte block 4-byte alignment instead of 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct NativeBlock20
{
    private int alignment;
}
