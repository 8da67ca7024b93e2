/*
 * Defines four identical attribute types in namespaces c, e, i and d, so each assembly-level
 * CppInlineNamespace attribute resolves to a distinct type. The constructors ignore their name
 * argument, so the string exists only in the attribute metadata.
 */
using System;

namespace vc.cppcli.attributes.c
{
   [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
   internal class CppInlineNamespaceAttribute : Attribute
   {
      public CppInlineNamespaceAttribute(string name)
      {
      }
   }
}

namespace vc.cppcli.attributes.e
{
   [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
   internal class CppInlineNamespaceAttribute : Attribute
   {
      public CppInlineNamespaceAttribute(string name)
      {
      }
   }
}

namespace vc.cppcli.attributes.i
{
   [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
   internal class CppInlineNamespaceAttribute : Attribute
   {
      public CppInlineNamespaceAttribute(string name)
      {
      }
   }
}

namespace vc.cppcli.attributes.d
{
   [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
   internal class CppInlineNamespaceAttribute : Attribute
   {
      public CppInlineNamespaceAttribute(string name)
      {
      }
   }
}
