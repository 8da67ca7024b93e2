using System.Diagnostics.CodeAnalysis;
using Callemex.Data.Objects;
using Callemex.Entities.Files;




namespace Callemex.Entities.Data
{
    internal static partial class KingdomContextValidator
    {

        
    
    }
}
