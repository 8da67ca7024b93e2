/*
 * Declares class-level operations for well log traces that need no existing trace: repository and
 * entity type ids, narrowing generic Entity objects, parsing a stringified trace, listing by
 * project, and two factories. The two factories take identical parameters and differ only in where
 * the trace lives: createNewWellLogTrace writes it to the data store, and
 * createStorelessWellLogTrace builds it in memory. In both cases the given Session owns the
 * result. Unlike IWellLogTrace, this interface does not extend IEntity.
 */
using System;
using System.ComponentModel;

namespace com.ixtevio
{
  [Description("Provides methods related to well log trace but not to a particular well log trace object.")]
  public interface IWellLogTraceClass
  {
    [Description("Returns the repository id for well log traces.")]
    string getRepositoryId();

    /// <summary>
    /// Use this id when querying for entities, then convert the results with narrowEntityArray to
    /// get WellLogTrace objects.
    /// </summary>
    [Description("Returns the type id for well log traces. To be used when querying for entity objects.")]
    string getEntityType();

    [Description("Narrows an Entity object to a WellLogTrace object.\nParameters:\n  entity: The entity to be narrowed to a WellLogTrace object.")]
    WellLogTrace narrowEntity(Entity entity);

    [Description("Narrows an Entity object to a WellLogTrace object.\nParameters:\n  entities: The array of entities to be narrowed to WellLogTrace objects.")]
    WellLogTrace[] narrowEntityArray(Entity[] entities);

    /// <summary>
    /// The string form is what identifies an existing trace, so a string that names no trace makes
    /// this throw instead of returning an uninitialized object.
    /// </summary>
    [Description("Creates a WellLogTrace object from given stringified well log trace.\nParameters:\n  stringifiedWellLogTrace: The stringified well log trace.Throws Exception if a WellLogTrace object cannot be created from given stringified well log trace.")]
    WellLogTrace getFromString(string stringifiedWellLogTrace);

    [Description("Returns a list of all the WellLogTrace objects associated with the given Project. " +
                 "An empty array (size = 0)  will be returned if there are no well log traces associated with the Project.\nParameters:\n  project: The project.")]
    WellLogTrace[] getWellLogTracesInProject(Project project);

    [Description("Creates a new well log trace in the data store.\nParameters:" +
                 "\n  bore: The parent bore of the new well log trace." +
                 "\n  traceName: The name of the new well log trace." +
                 "\n  traceKind: The kind of the new well log trace." +
                 "\n  dataSource: The source of the new well log trace." +
                 "\n  traceData: The bulk data of the new well log trace." +
                 "\n  nullValue: The null value representation of the new well log trace." +
                 "\n  session: The session that owns the created object." +
                 "\nThrows Exception if the new well log trace cannot be created.")]
    WellLogTrace createNewWellLogTrace(WellBore bore, string traceName, string traceKind, string dataSource, TraceData traceData, float nullValue, Session session);

    /// <summary>
    /// A trace built this way reports an uninitialized Project and WellBore through its
    /// IWellLogTrace getters, even though a bore is passed here. Code that expects stored parents
    /// must check isNil on them.
    /// </summary>
    [Description("Creates a new (storeless) well log trace in memory.\nParameters:" +
                 "\n  bore: The parent bore of the new well log trace." +
                 "\n  traceName: The name of the new well log trace." +
                 "\n  traceKind: The kind of the new well log trace." +
                 "\n  dataSource: The source of the new well log trace." +
                 "\n  traceData: The bulk data of the new well log trace." +
                 "\n  nullValue: The null value representation of the new well log trace." +
                 "\n  session: The session that owns the created object." +
                 "\nThrows Exception if the new well log trace cannot be created.")]
    WellLogTrace createStorelessWellLogTrace(WellBore bore, string traceName, string traceKind, string dataSource, TraceData traceData, float nullValue, Session session);
  }
}
