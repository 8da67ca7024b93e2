/*
 * Takes a slot file and an integer mapping dictionary, and returns a cleaned mapping.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.Database.FileBased
{
    public interface IPictureCurveMappingDictionaryCleaner
    {
        IDictionary<Int32, Int32> Clean(ISlotFile databaseSlotFile, IDictionary<Int32, Int32> sourceMappingDictionary);
    }
}
