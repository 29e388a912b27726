// NHServer (stand-in for the survey server): Main and Report ports.
using System;
using System.Collections.Generic;
using System.Linq;
using Bravilio.NH.MainServiceReference;

namespace NHServer
{
    public partial class Operations
    {
        /// <summary>The resources menu: the stored reports whose context is "Resources", numbered in their order.</summary>
        GetResourcesMenuResponse GetResourcesMenu(GetResourcesMenuRequest request)
        {
            var reports = _store.Query(ReportClass(), o => string.Equals(Records.Text(Records.Get(o, "context")), "Resources", StringComparison.OrdinalIgnoreCase));
            int n = 0;
            return new GetResourcesMenuResponse
            {
                resourcesMenuList = reports.Select(r => new ReportMenuItem
                {
                    sortOrder = ++n,
                    displayText = Records.Text(Records.Get(r, "name")),
                    reportId = Records.Text(Records.Get(r, "id"))
                }).ToArray(),
                success = true
            };
        }

        static Type ReportClass() => typeof(Bravilio.NH.ReportServiceReference.ReportMetadata);
    }
}
