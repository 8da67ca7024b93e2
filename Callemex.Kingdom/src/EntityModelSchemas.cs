using System;
using System.Reflection;

namespace Callemex
{
    /// <summary>
    /// The object contexts of a project run on the Entity Framework of .NET 4 (System.Data.Entity),
    /// which reads its models against the schemas embedded in it. Mono ships that assembly
    /// without them; Entity Framework 6 embeds the same schemas under the same names, so they are
    /// handed on from there when System.Data.Entity asks for one it lacks. Where the assembly
    /// holds its schemas (.NET Framework), it never asks.
    /// </summary>
    internal static class EntityModelSchemas
    {
        private const string SchemaResourcePrefix = "System.Data.Resources.";

        internal static void Register()
        {
            AppDomain.CurrentDomain.ResourceResolve += (sender, args) =>
                args.Name.StartsWith(SchemaResourcePrefix, StringComparison.Ordinal) ? typeof(System.Data.Entity.DbContext).Assembly : null;
        }
    }
}
