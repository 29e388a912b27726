/*
 * Holds a single sample-size row created in the constructor. The lookup ignores both of its
 * arguments and returns the row whose id is "1", which is the only row stored. Any version number
 * and any resident count, even one outside the stored 100 to 125 range, therefore get a sample
 * size of 23.
 */
using System;
using System.Collections.Generic;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    public class NgsSampleSizeService : INgsSampleSizeService
    {
        private List<NgsSampleSizeModel> ngssamplesize;

        #region constructors (1)

        public NgsSampleSizeService()
        {
            InitNgsSampleSize();
        }

        #endregion constructors

        #region methods (1)

        public NgsSampleSizeModel GetNgsSampleSizeForResidentCount(float inVersionNum, long inResidentCount)
        {
            // Find returns the first match or null. Since the lone row has id "1", a count of 500
            // or of 0 still gives back the same row with SampleSize 23.
            var myNgsSampleSize = ngssamplesize.Find(delegate(NgsSampleSizeModel ngsSampleSizeMember)
                                                            {
                                                                return
                                                                    ngsSampleSizeMember.NgsDefinitionSampleSizeId.
                                                                        Equals("1");
                                                            });
            return myNgsSampleSize;
        }

        private void InitNgsSampleSize()
        {
            ngssamplesize = new List<NgsSampleSizeModel>();
            // The version and the resident range are stored on the model, but nothing in this
            // service reads them.
            ngssamplesize.Add(new NgsSampleSizeModel()
                                {
                                    NgsDefinitionSampleSizeId = "1",
                                    VersionNum = 1f,
                                    MinResidentCount = 100,
                                    MaxResidentCount = 125,
                                    SampleSize = 23,
                                    RevisionNum = 0,
                                    CreatedDate = new DateTime(1999, 03, 17),
                                    CreatedBy = "ZALLENIX",
                                    LastUpdatedDate = new DateTime(2017, 1, 3),
                                    LastUpdatedBy = "ZALLENIX"
                                });
        }

        #endregion methods
    }
}
