/*
 * Declares class-level operations for well picks that need no existing pick: repository and entity
 * type ids, narrowing from Entity, parsing a stringified pick, two factories, the valid
 * confidence-factor codes and a per-project listing. The two factories take identical parameters:
 * createNewWellPick writes the pick to the data store, and createStorelessWellPick keeps it in
 * memory. In both cases the given Session owns the result.
 */
using System;
using System.ComponentModel;

namespace com.ixtevio
{
  [Description("Provides methods pertaining to WellPick class.")]
  public interface IWellPickClass
  {
    [Description("Returns the Well log trace's repository id.")]
    string getRepositoryId();

    /// <summary>
    /// Use this id when querying for entities, then convert the results with narrowEntityArray.
    /// </summary>
    [Description("Returns the WellPick's type id (to be used when querying for entity objects)")]
    string getEntityType();

    [Description("Narrows an Entity object to a WellPick object.\n" +
      "   @param entity: the entity to be narrowed to a WellPick object.")]
    WellPick narrowEntity(Entity entity);

    [Description("Narrows an Entity array to a WellPick array.\n" +
      "   @param entities: the entity array to be narrowed to a WellPick array.")]
    WellPick[] narrowEntityArray(Entity[] entities);

    [Description("Creates a WellPick object from given stringified well pick.\n" +
      "   @param stringifiedWellPick: a stringified well pick.\n" +
      "   @throws Exception: couldn't create a WellPick" +
      " object from given stringified well pick.")]
    WellPick getFromString(string stringifiedWellPick);

    /// <summary>
    /// A pick made here can report an uninitialized bore and project through IWellPick, even though
    /// a bore is passed in. pickType is fixed here, because IWellPick has no setter for it.
    /// </summary>
    [Description("Creates a new ('storeless') well pick in memory.\n" +
      "   @param bore: parent bore of the well pick.\n" +
      "   @param pickName: name of the well pick.\n" +
      "   @param pickType: type of the well pick.\n" +
      "   @param interpreter: interpreter of the well pick.\n" +
      "   @param pickValue: depth or time value of the well pick.\n" +
      "   @param session: the session that owns the created well pick.\n" +
      "   @throws Exception: couldn't create the well pick.")]
    WellPick createStorelessWellPick(WellBore bore, string pickName,
      string pickType, string interpreter, PickValue pickValue,Session session);

    [Description("Creates a new well pick in the data store.\n" +
      "   @param bore: parent bore of the new well pick.\n" +
      "   @param pickName: name of the new well pick.\n" +
      "   @param pickType: type of the new well pick.\n" +
      "   @param interpreter: interpreter of the new well pick.\n" +
      "   @param pickValue: depth or time value of the new well pick.\n" +
      "   @param session: the session that owns the created well pick.\n" +
      "   @throws Exception: couldn't create the well pick.")]
    WellPick createNewWellPick(WellBore bore, string pickName,
      string pickType, string interpreter, PickValue pickValue,Session session);

    /// <summary>
    /// These are the codes for IWellPick.setConfidenceFactor. Check the result for length zero
    /// before offering a choice.
    /// </summary>
    [Description("Returns from RSV all valid values for confidence factors. " +
                 "An empty list will be returned if no values are found.")]
    string[] getValidConfidenceFactors();

    /// <summary>
    /// Pass an initialized Project. A storeless pick's getProject result is uninitialized and is
    /// not a usable argument here.
    /// </summary>
    [Description("Returns a list of all the WellPick objects associated with the given Project object.\n" +
                 "An empty array (size = 0) will be returned if there are no well picks associated " +
                 "with the given Project.\n" +
      "   @param project: the provided project.")]
    WellPick[] getWellPicksInProject(Project project);
  }
}
