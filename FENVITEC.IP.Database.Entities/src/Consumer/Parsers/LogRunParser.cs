/*
 * Builds one LogRun entity for each log attribute of a well, copying its run number, name, alias,
 * value and LAS and LIS output fields.
 */
using System.Collections.Generic;

using FENVITEC.IP.API;
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.Database.Entities.Consumer.Parsers
{
    class LogRunParser
    {
        public static List<LogRun> APIToEF(IWell theAPIObject)
        {
            List<LogRun> efList = new List<LogRun>();
            LogRun efRun;

            foreach (ILogAttribute apiRun in theAPIObject.LogAttributes)
            {
                // Attributes whose Value is null, empty or whitespace are dropped, so the list can
                // be shorter than LogAttributes or even empty.
                if (string.IsNullOrWhiteSpace(apiRun.Value)) continue;

                efRun = new LogRun();
                efRun.RunNumber = apiRun.RunNumber;
                efRun.Name = apiRun.Name;
                efRun.DisplayAlias = apiRun.DisplayAlias;
                efRun.Value = apiRun.Value;
                efRun.LASOutput = apiRun.LASOutput;
                efRun.LISOutput = apiRun.LISOutput;
                efList.Add(efRun);

            }

            return efList;
        }
    }
}
