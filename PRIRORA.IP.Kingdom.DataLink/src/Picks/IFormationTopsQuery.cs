/*
 * Declares read, update, create and delete operations on formation top picks and formation top
 * names, with an IKingdom context passed in on every call. Picks are selected per borehole, either
 * by author ids or by formation top ids, and names by author or by id. Both update methods return
 * a bool that tells the caller whether anything was changed.
 */
using System.Collections.Generic;
using System.Drawing;
using PRIRORA.IP.Kingdom.DataLink;
using Callemex;
using Callemex.Entities;
using PRIRORA.IP.Kingdom.DataLink.Interfaces;

namespace PRIRORA.IP.Kingdom.DataLink.Picks
{
    public interface IFormationTopsQuery 
    {
        /// <summary>
        /// orderByDepth sorts the returned picks by depth when true.
        /// </summary>
        IEnumerable<FormationTopPick> GetPicksByAuthor(
            IKingdom context,
            int boreholeId,
            int authorId,
            bool orderByDepth = false);

        /// <summary>
        /// Takes several author ids for one borehole. The overload below takes a collection of
        /// borehole ids instead.
        /// </summary>
        IEnumerable<FormationTopPick> GetPicksByAuthors(
            IKingdom context,
            int boreholeId,
            IList<int> authorIds,
            bool orderByDepth = false);

        IEnumerable<FormationTopPick> GetPicksByAuthors(
            IKingdom context,
            IReadOnlyCollection<int> boreholeIds,
            IList<int> authorIds,
            bool orderByDepth = false);

        /// <summary>
        /// The borehole found from the UWI is returned through the out parameter.
        /// </summary>
        IEnumerable<FormationTopPick> GetFormationTopPicks(
            IKingdom context,
            string boreholeUwi,
            int authorId,
            out Borehole borehole);

        IEnumerable<FormationTopPick> GetFormationTopPicks(
            IKingdom context,
            int boreholeId,
            int authorId,
            out Borehole borehole);

        /// <summary>
        /// Selects picks by formation top id rather than by author. The next overload does the same
        /// over several boreholes.
        /// </summary>
        IEnumerable<FormationTopPick> GetPicksByTopIds(
            IKingdom context,
            int boreholeId,
            IEnumerable<int> formationTopIds,
            bool orderByDepth = false);

        IEnumerable<FormationTopPick> GetPicksByTopIds(
            IKingdom context,
            IReadOnlyCollection<int> boreholeIds,
            IEnumerable<int> formationTopIds,
            bool orderByDepth = false);

        /// <summary>
        /// Name lookups come in three forms: by one author, by a list of authors, or directly by
        /// top ids.
        /// </summary>
        IEnumerable<FormationTopName> GetFormationTopNames(IKingdom context, int authorId);

        IEnumerable<FormationTopName> GetFormationTopNames(IKingdom context, IList<int> authorIds);

        IEnumerable<FormationTopName> GetFormationTopNamesById(IKingdom context, IEnumerable<int> topIds);

        /// <summary>
        /// The bool result tells whether an update was made.
        /// </summary>
        bool UpdateFormationTopNameIfRequired(IKingdom context, FormationTopName formationTopName, Color color);

        /// <summary>
        /// The depth is changed only when it differs by more than depthTolerance; the result tells
        /// whether it was.
        /// </summary>
        bool UpdateFormationTopPickDepthIfRequired(
            IKingdom context,
            FormationTopPick formationTopPick,
            double depth,
            double depthTolerance);

        FormationTopName CreateFormationTopName(IKingdom context, string name, int authorId, Color color);

        /// <summary>
        /// Takes pick objects, such as those returned by the queries above, rather than their ids.
        /// </summary>
        void DeleteFormationTopPicks(IKingdom context, IEnumerable<FormationTopPick> formationTopPicks);

        /// <summary>
        /// Refers to its name only by formationTopNameId, so the pick needs the id of an existing
        /// name, for example one returned by CreateFormationTopName.
        /// </summary>
        FormationTopPick CreateFormationTopPick(IKingdom context, int boreholeId, double depth, int formationTopNameId);
    }
}
