/*
 * Gives conflict resolution access to one well, identified by name, label and database number. It
 * offers name lookups that also cover deleted curves and curve sets, checks on whether items are
 * deleted, and actions that copy, move, rename, delete or block saving of curves, curve sets and
 * zone sets. Naming helpers generate unique names and validate proposed ones. Each validation
 * reports its result as a bool and gives an error text through an out parameter.
 */
using System.Collections.Generic;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Says whether a name check is made against input from the user interface or against local
    /// context; it is passed to the curve-set name checks.
    /// </summary>
    public enum ConflictResolverValidationReferencePoint
    {
        FromUserInterface,
        FromLocalContext
    }

    public interface IWellConflictResolverAssistant
    {
        string Name { get; }
        string DisplayLabel { get; }
        int DatabaseNumber { get; }

        string GetCurveNameForDeletedItem(int curveId);
        string GetCurveSetNameForDeletedItem(int curveSetId);
        string GetCurveName(int curveId);
        string GetCurveSetName(int curveSetId);
        int GetCurveSetIdFromCurveId(int curveId);

        CurveSource GetCurveSourceForCurve(int curveId);

        bool IsCurveDataLoadedForCurve(int curveId);

        /// <summary>
        /// The result is nullable, so a caller must handle a curve or set with no depth curve.
        /// </summary>
        int? GetDepthCurveIdFromCurveId(int curveId);

        int? GetDepthCurveIdFromCurveSetId(int curveSetId);

        /// <summary>
        /// Filters the given IDs down to curves that are not already deleted.
        /// </summary>
        IEnumerable<int> GetCurveIdsThatArentAlreadyDeleted(IEnumerable<int> curveIds);
        bool IsCurveSetDeleted(int curveSetId);
        bool IsCurveDeleted(int curveId);
        bool IsZoneSetDeleted(int zoneSetId);

        string GetCurveNameWithoutSet(int curveId);
        IEnumerable<int> GetCurveIdsInCurveSet(int curveSetId);
        string GenerateNameForCopiedCurveSet(int curveSetId);
        /// <summary>
        /// The destination ID and the result are both nullable; a caller must handle a null result
        /// before using it as a curve set ID.
        /// </summary>
        int? FindOrCreateCopyOfCurveSet(int sourceCurveSetId, int? destinationCurveSetId, string newCurveSetName);

        bool DuplicateCurve(int curveId, int destinationCurveSetId);
        void PreventCurveSetFromBeingSaved(int curveSetId);
        void PreventCurveFromBeingSaved(int curveId);

        void DeleteCurve(int curveId);
        void DeleteCurveFromDatabase(int curveId);
        void ResetDataStateForMissingData(int curveId);

        bool MoveCurve(int curveId, int curveSetId);
        string GenerateUniqueCurveName(int curveId);

        bool RenameCurve(int curveId, string newName);

        string GenerateUniqueCurveSetName(int curveSetId);

        bool RenameCurveSet(int curveSetId, string newName);

        void MarkCurveDataAsModified(int curveId);
        void PreventZoneSetFromBeingSaved(int zoneSetId);
        string GenerateUniqueZoneSetName(int zoneSetId);
        bool RenameZoneSet(int zoneSetId, string newName);

        void SendEvent(string message, string data);

        /// <summary>
        /// Retries the save, ensuring that we do not have an infinite loop.
        /// </summary>
        /// <returns>
        /// true if the save is successful, otherwise false.
        /// </returns>
        bool RetrySave(bool limitSaveRecursion);

        /// <summary>
        /// Like the other name checks, this one gives its error text through the out parameter
        /// alongside the bool result.
        /// </summary>
        bool IsCurveNameValid(int curveId, string newName, out string error);

        bool IsCurveSetNameValid(string newName, out string error, ConflictResolverValidationReferencePoint referencePoint);

        bool IsCurveSetNameValidForCurve(int curveId, string curveName, string newSetName, out string error, ConflictResolverValidationReferencePoint referencePoint);

        bool IsZoneSetNameValid(int zoneSetId, string newName, out string error);

        bool IsDepthCurve(int curveId);
    }
}
