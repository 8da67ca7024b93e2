using System.Collections.Generic;

namespace PRIRORA.IP.Kingdom.DataLink.Interfaces
{
    // This class holds all pick names and pick set names found in a data store, which typically includes the current project as well as the category project.
    internal class MatchPicks
    {
        private List<string> _pickNames;
        public IReadOnlyList<string> PickNames { get { return _pickNames; } }

        private List<string> _pickSetNames;
        /// <summary>
        /// Stays null when the single-argument constructor is used, so callers must check before
        /// reading it.
        /// </summary>
        public IReadOnlyList<string> PickSetNames { get { return _pickSetNames; } }

        /// <summary>
        /// Copies the input, so later changes to the caller's sequence are not seen here.
        /// </summary>
        public MatchPicks(IEnumerable<string> pickNames)
        {
            _pickNames = new List<string>(pickNames);
        }     
        
        public MatchPicks(IEnumerable<string> pickNames, IEnumerable<string> pickSetNames) : this(pickNames)
        {
            _pickSetNames = new List<string>(pickSetNames);
        }
    }
}
