using ALVITIA.Atlas.XStreamConnect.Common.Adapter;

namespace Core
{
    /// <summary>
    /// A data source that the adapter registry offers; the version is this assembly's.
    /// </summary>
    internal abstract class SourceInfo : ISourceInfo
    {
        public abstract string SourceId { get; }

        public abstract string SourceName { get; }

        public abstract string SourceDescription { get; }

        public virtual string SourceVersion
        {
            get { return typeof(SourceInfo).Assembly.GetName().Version.ToString(); }
        }
    }
}
