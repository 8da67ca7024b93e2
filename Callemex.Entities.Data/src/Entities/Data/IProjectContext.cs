namespace Callemex.Entities.Data
{
    using System;
    using System.CodeDom.Compiler;
    
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    internal interface IProjectContext : Callemex.Data.Objects.IObjectContext, IDisposable
    {
        void DeleteObject(object entity);
        System.Data.Objects.IObjectSet<ProjectTable> ProjectTableSet { get; }
        bool IsDisposed { get; }
        void SetNextID(object entry);
    }
}
