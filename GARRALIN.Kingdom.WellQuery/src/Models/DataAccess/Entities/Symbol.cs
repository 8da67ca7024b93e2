/*
 * Symbol record with an id and name, plus nullable index, color and name under both plain and
 * Symbol-prefixed property names; nothing here links the two sets.
 */
namespace GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities
{
    public class Symbol
    {
        public int? SymbolIndex { get; set; }
        public int? SymbolColor { get; set; }
        public string SymbolName { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public int? Index { get; set; }
        public int? Color { get; set; }
    }
}
