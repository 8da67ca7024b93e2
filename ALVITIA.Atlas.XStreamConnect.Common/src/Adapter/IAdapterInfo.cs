/*
 * Read-only identity of an adapter: name, description, release date and version.
 */
using System;

namespace ALVITIA.Atlas.XStreamConnect.Common.Adapter
{
    public interface IAdapterInfo
    {
        string Name { get; }
        string Description { get; }
        DateTime ReleaseDate { get; }
        Version Version { get; }
    }
}
