/*
 * Builds the IpDatabase row for a source. The location is the API connection string, and the name
 * is the folder that holds that path; for D:\Projects\Field\Db the name is Field.
 */
using System.IO;
using FENVITEC.IP.API;
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.Database.Entities.Consumer.Parsers
{
    public class DatabaseParser : IParse<IDatabase, IpDatabase>
    {
        public IpDatabase APIToEF(IDatabase theApiObject)
        {
            var efEntity = new IpDatabase
            {
                Location = theApiObject.ConnectionString
            };
            
            // Any exception while reading the path leaves Name unset, but Location is still
            // returned.
            try
            {
                var info = new FileInfo(efEntity.Location);
                efEntity.Name = info.Directory.Name;
            }
            catch (System.Exception)
            {
                
            }

            return efEntity;
        }
    }
}
