/*
 * Defines the same empty CppInlineNamespace attribute for namespaces g and j, keeping the name
 * argument only in metadata.
 */
using System;

namespace vc.cppcli.attributes.g
{
   [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
   internal class CppInlineNamespaceAttribute : Attribute
   {
      public CppInlineNamespaceAttribute(string name)
      {
      }
   }
}

namespace vc.cppcli.attributes.j
{
   [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
   internal class CppInlineNamespaceAttribute : Attribute
   {
      public CppInlineNamespaceAttribute(string name)
      {
      }
   }
}
