using System.Diagnostics.CodeAnalysis;
using Callemex.Data.Linq;
using Callemex.Data.Enums;
using Callemex.Data.Objects;
using Callemex.Entities.Files;




namespace Callemex.Entities.Data
{
    internal static partial class KingdomContextValidator
    {

        
    
    }
}
