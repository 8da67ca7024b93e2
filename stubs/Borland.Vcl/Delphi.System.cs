// Stand-in for the Delphi for .NET runtime (unit Borland.Delphi.System): the compiler's attributes,
// class references (metaclasses), the TObject helper and the unit's globals that the parts use.
// No code names the runtime's own assembly, so it is built into this stand-in with the VCL.
using System;
using System.Reflection;

namespace Borland.Delphi
{
    /// <summary>Names the Delphi unit a class was declared in.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class TUnitNameAttribute : Attribute
    {
        public TUnitNameAttribute(string unitName)
        {
            UnitName = unitName;
        }

        public string UnitName { get; private set; }
    }

    /// <summary>Marks a method by its Delphi kind (class method, constructor ...).</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class TMethodAttribute : Attribute
    {
        public TMethodAttribute(int kind)
        {
            Kind = kind;
        }

        public int Kind { get; private set; }
    }

    /// <summary>Names the Delphi type an alias stands for.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class TAliasTypeAttribute : Attribute
    {
        public TAliasTypeAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; private set; }
    }

    /// <summary>Names the enumeration whose elements a set type (a [Flags] enum) holds.</summary>
    [AttributeUsage(AttributeTargets.Enum, AllowMultiple = false)]
    public sealed class TSetElementTypeAttribute : Attribute
    {
        public TSetElementTypeAttribute(Type elementType)
        {
            ElementType = elementType;
        }

        public Type ElementType { get; private set; }
    }

    /// <summary>A unit's finalization routine.</summary>
    public delegate void _FinalizeHandler();

    /// <summary>A class reference (metaclass): the class whose instances it describes, and its parent.</summary>
    public class ClassReference
    {
        protected RuntimeTypeHandle FInstanceTypeHandle;
        protected ClassReference FClassParent;

        /// <summary>The class this reference describes.</summary>
        public Type InstanceType
        {
            get { return Type.GetTypeFromHandle(FInstanceTypeHandle); }
        }
    }

    /// <summary>The class reference of any class (Delphi's TClass).</summary>
    public class __na21253d601aa31a4612b438b : ClassReference
    {
        protected __na21253d601aa31a4612b438b()
        {
        }

        public __na21253d601aa31a4612b438b(Type instanceType)
        {
            FInstanceTypeHandle = instanceType.TypeHandle;
        }
    }

    /// <summary>TObject's methods, for any object or class reference.</summary>
    public static class TObjectHelper
    {
        private const BindingFlags AnyMember = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static void Free(object self)
        {
            var disposable = self as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }

        public static __na21253d601aa31a4612b438b ClassType(object self)
        {
            return new __na21253d601aa31a4612b438b(self.GetType());
        }

        public static string ClassName(ClassReference self)
        {
            return self.InstanceType.Name;
        }

        /// <summary>Class names compare without regard to case, as Delphi identifiers do.</summary>
        public static bool ClassNameIs(ClassReference self, string name)
        {
            return string.Equals(self.InstanceType.Name, name, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The parent class; null for a class whose parent is System.Object.</summary>
        public static __na21253d601aa31a4612b438b ClassParent(ClassReference self)
        {
            Type parent = self.InstanceType.BaseType;
            return parent == null || parent == typeof(object) ? null : new __na21253d601aa31a4612b438b(parent);
        }

        public static Type ClassInfo(ClassReference self)
        {
            return self.InstanceType;
        }

        public static bool InheritsFrom(ClassReference self, ClassReference aClass)
        {
            return aClass != null && aClass.InstanceType.IsAssignableFrom(self.InstanceType);
        }

        public static MemberInfo MethodAddress(ClassReference self, string name)
        {
            return self.InstanceType.GetMethod(name, AnyMember | BindingFlags.IgnoreCase);
        }

        public static string MethodName(ClassReference self, MemberInfo code)
        {
            return code == null ? string.Empty : code.Name;
        }

        /// <summary>The field of that name, or null.</summary>
        public static object FieldAddress(object self, string name)
        {
            return self.GetType().GetField(name, AnyMember | BindingFlags.IgnoreCase);
        }

        /// <summary>Messages are not dispatched to message methods here: the message is left as it is.</summary>
        public static void Dispatch(object self, ref object message)
        {
        }
    }
}

namespace Borland.Delphi.Units
{
    /// <summary>The unit's globals.</summary>
    public static class System
    {
        /// <summary>The exception being handled in the current except block.</summary>
        [global::System.ThreadStatic]
        public static global::System.Exception __n27183e02080b4dd4d85181a9;

        private static readonly global::System.Collections.Generic.List<Borland.Delphi._FinalizeHandler> finalizers =
            new global::System.Collections.Generic.List<Borland.Delphi._FinalizeHandler>();

        private static bool finalizersHooked;

        /// <summary>
        /// Registers a unit's finalization. The finalizations run when the process ends, the last
        /// registered first, as Delphi finalizes its units in the reverse order of their
        /// initialization.
        /// </summary>
        public static void __na72c6c8fc57917a5275fac75(Borland.Delphi._FinalizeHandler handler)
        {
            lock (finalizers)
            {
                if (!finalizersHooked)
                    global::System.AppDomain.CurrentDomain.ProcessExit += (sender, e) => RunFinalizers();
                finalizersHooked = true;
                finalizers.Add(handler);
            }
        }

        private static void RunFinalizers()
        {
            Borland.Delphi._FinalizeHandler[] handlers;
            lock (finalizers)
            {
                handlers = finalizers.ToArray();
                finalizers.Clear();
            }
            for (int i = handlers.Length - 1; i >= 0; i--)
                handlers[i]();
        }
    }
}
