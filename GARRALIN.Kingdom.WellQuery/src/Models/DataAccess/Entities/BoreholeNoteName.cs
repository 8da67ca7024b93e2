/*
 * Pairs an id with a borehole note name; ToString yields only the name.
 */
namespace GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities
{
    public class BoreholeNoteName
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
