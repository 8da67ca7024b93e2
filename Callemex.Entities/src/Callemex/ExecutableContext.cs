using System.Collections.Generic;
using System.Linq;

namespace Callemex
{
    /// <summary>
    /// The query that a chain of Kingdom query steps builds over the stored objects of one type,
    /// and the selection that the query engine applies when it runs.
    /// </summary>
    public class ExecutableContext<TInterim> where TInterim : class
    {
        public IQueryable<TInterim> ObjectSet { get; set; }

        /// <summary>
        /// Null for a plain query of the type; set by the steps that select by ids, visibility or
        /// subset.
        /// </summary>
        public GetParameters Parameters { get; set; }
    }

    /// <summary>
    /// A selection by ids, or else by visibility and subset name.
    /// </summary>
    public class GetParameters
    {
        public List<int> Ids { get; set; }

        public bool VisibleOnly { get; set; }

        public string SubsetName { get; set; }
    }
}
