/*
 * Extends the Callemex Project for a Kingdom project file, so that connections it opens delay
 * their change notifications. It also exposes a well subset manager and the formation top author
 * priority list. Both are built on first access and the same instance is returned afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using GARRALIN.Kingdom.WellQuery;
using PRIRORA.IP.Kingdom.DataLink.Interfaces;
using Callemex;
using IWellSubsetManager = GARRALIN.Kingdom.WellQuery.IWellSubsetManager;
using WellSubsetManager = GARRALIN.Kingdom.WellQuery.WellSubsetManager;

namespace PRIRORA.IP.Kingdom.DataLink
{
    public class KingdomProject : Project, IKingdomProject
    {
        private IWellSubsetManager _wellSubsetManager;
        private IList<int> authorPriorityList;

        /// <summary>
        ///     Constructor for the Kingdom Project class
        /// </summary>
        /// <param name="projectFilePath">Path to the Kingdom project file</param>
        internal KingdomProject(string projectFilePath) : base(projectFilePath, false)
        {
        }

        /// <summary>
        /// Passes the process id of a running Kingdom instance to the base constructor along with
        /// the project path.
        /// </summary>
        public KingdomProject(string projectFilePath, int kingdomProcessId) : base(projectFilePath, false, kingdomProcessId)
        {
        }

        public override IKingdom GetKingdom()
        {
            // Fresh settings are made on each call, so the delayed notification applies only to
            // the connection returned here.
            var dataAccessSettings = new DataAccessSettings();
            // Delay sending notifications until we are finished working with the Kingdom connection
            dataAccessSettings.DataChangedNotificationHandler.DelayNotification();
            return GetKingdom(dataAccessSettings);
        }

        public IWellSubsetManager WellSubsetManager
        {
            get
            {
                // The manager is created with this project and reused for the lifetime of the
                // project object.
                if (_wellSubsetManager == null)
                    _wellSubsetManager = new WellSubsetManager(this);
                return _wellSubsetManager;
            }
        }

        public IList<int> AuthorPriorityList
        {
            // The priorities are copied into a list once, so later reads return that same list and
            // do not query the project again.
            get { return authorPriorityList ?? (authorPriorityList = GetFormationTopAuthorPriority().ToList()); }
        }
    }
}
