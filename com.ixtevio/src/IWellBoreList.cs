/*
 * Declares a named, user-defined set of wellbores that belongs to one project, with its name, data
 * source and membership. Membership changes one bore at a time through addBore and removeBore, and
 * getBores reads the current set back. Such add and remove changes are what IWellBoreListChange
 * describes in change events.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace com.ixtevio
{
    [Description("The WellBoreList class represents a named, user-defined collection of wellbore objects.")]
    public interface IWellBoreList : IEntity
    {
        /// <summary>
        /// MarshalAs U1 makes the result cross the interop boundary as a single byte rather than
        /// the default wider boolean.
        /// </summary>
        [Description("Returns true if the remote object has not been initialized.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool isNil();

        /// <summary>
        /// Follows the same convention as IWellBore.getProject: test the result for the
        /// non-initialized state rather than expecting no object.
        /// </summary>
        [Description("Returns the Project this WellBore List belongs to. A non-initialized Project object is returned if IxteVio returns an object reference being nil (for example if the object is referencing a storeless WellBore List).")]
        Project getProject();

        [Description("Returns the source of this wellbore list.")]
        String getDataSource();

        [Description("Sets the source of this wellbore list.\n   @param dataSource: the (new) source of this wellbore list.\n   @throws Exception: couldn't set the source. (e.g. the attribute has read-only protection set or if the new source value fails validation checks).")]
        void setDataSource(String dataSource);

        [Description("Returns the name with which the user can easily identify this collection of well bores.")]
        String getName();

        [Description("Sets the name with which the user can easily identify this collection of well bores.\n   @param name: the (new) name.\n   @throws Exception: couldn't set the name. (e.g. the attribute has read-only protection set or if the new name value fails validation checks).")]
        void setName(String name);

        /// <summary>
        /// Adding the same bore twice, or a bore from another project, is reported by throwing
        /// rather than being ignored.
        /// </summary>
        [Description("Adds a bore, within IxteVio, to the wellbore list. The bore to add must belong to the same project as the wellbore list.\n   @param newBore: the (new) wellbore object to be added to the wellbore list.\n   @throws Exception: couldn't add the bore to the wellbore list. (e.g. the bore to add is already in the wellbore list or if the bore belongs to a different project than the wellbore list).")]
        void addBore(WellBore newBore);

        /// <summary>
        /// Removing a bore that is not in the list throws, so callers that have not checked
        /// getBores should expect an exception.
        /// </summary>
        [Description("Removes a wellbore, within IxteVio, from the wellbore list.\n   @param toRemove: the wellbore object to be removed from the wellbore list.\n   @throws Exception: couldn't removed the bore from the wellbore list. (e.g. the bore to be removed is not found in the wellbore list )")]
        void removeBore(WellBore toRemove);

        [Description("Return the wellbore objects for this wellbore list.\nThe returned list of wellbore objects may be empty in case no bores were returned from IxteVio.")]
        WellBore[] getBores();
    }
}
