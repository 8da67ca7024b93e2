/*
 * A perforation completion item linked to a list of cylindrical sections.
 */
using System.Collections.Generic;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    public interface IPerforationSection : ICompletionItem
    {
        List<ICylindricalSection> Cylinders { get; set; }
    }
}
