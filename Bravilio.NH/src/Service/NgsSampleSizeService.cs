/*
 * Looks up the target sample size of a survey: the row of the sample-size table whose version
 * matches the survey's and whose resident-count range holds the facility census. The table is
 * kept beside the program in NgsSampleSize.csv, one row per line:
 * id,versionNum,minResidentCount,maxResidentCount,sampleSize (a first line naming the columns
 * is skipped).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service
{
    public class NgsSampleSizeService : INgsSampleSizeService
    {
        private readonly List<NgsSampleSizeModel> ngssamplesize = new List<NgsSampleSizeModel>();

        public NgsSampleSizeService()
        {
            string inTableFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NgsSampleSize.csv");
            if (!File.Exists(inTableFile))
                return;
            foreach (var line in File.ReadAllLines(inTableFile))
            {
                var cols = line.Split(',');
                long min;
                if (cols.Length < 5 || !long.TryParse(cols[2].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out min))
                    continue;
                ngssamplesize.Add(new NgsSampleSizeModel
                {
                    NgsDefinitionSampleSizeId = cols[0].Trim(),
                    VersionNum = float.Parse(cols[1].Trim(), CultureInfo.InvariantCulture),
                    MinResidentCount = min,
                    MaxResidentCount = long.Parse(cols[3].Trim(), CultureInfo.InvariantCulture),
                    SampleSize = long.Parse(cols[4].Trim(), CultureInfo.InvariantCulture)
                });
            }
        }

        /// <summary>
        /// The row of this version whose range holds the count; null when the table has none.
        /// </summary>
        public NgsSampleSizeModel GetNgsSampleSizeForResidentCount(float inVersionNum, long inResidentCount)
        {
            return ngssamplesize.Find(row => row.VersionNum == inVersionNum
                                             && row.MinResidentCount <= inResidentCount
                                             && inResidentCount <= row.MaxResidentCount);
        }
    }
}
