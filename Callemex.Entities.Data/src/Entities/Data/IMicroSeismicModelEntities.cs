namespace Callemex.Entities.Data
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    internal interface IMicroSeismicModelEntities : Callemex.Data.Objects.IObjectContext, IDisposable, Callemex.Data.Objects.ICallemexSelfTrackingContext, Callemex.Entities.Files.IFileContext, Callemex.Data.ICurrentAuthor
    {
        string ConnectionString { get; }
        void SetNextID(CallemexEntity entity);
        void ApplyChanges(Callemex.Data.Objects.ICallemexEntity entity);
        void DeleteObject(Callemex.Data.Objects.ICallemexEntity entity);
        void Detach(Callemex.Data.Objects.ICallemexEntity entity);
        void SeparateViews();
        List<string> GetListOfNotificationEntityTypes();
        bool CheckEntitySupportsNotification(Callemex.Data.Objects.ICallemexEntity entity);
        Collection<object> GetObjectSetList();
    }
    internal enum ModelType
    {
        CommonModel = 0,
        ProjectModel = 1,
        KingdomModel = 2,
        MicroSeismicModel = 3,
        MicroSeismic = MicroSeismicModel,
        MicroSeismicContext = MicroSeismicModel,
    }
}
