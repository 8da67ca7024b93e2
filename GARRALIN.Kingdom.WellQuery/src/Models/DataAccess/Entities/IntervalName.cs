/*
 * Id and name of an interval; ToString returns only the name.
 */
namespace GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities
{
    public class IntervalName
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
