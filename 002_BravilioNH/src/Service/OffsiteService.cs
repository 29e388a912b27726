using System;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service
{
    /// <summary>
    /// Runtime class registered by ViewModelLocator. Its members are written with the service's proxy
    /// in the issue that completes the services; until then each throws NotImplementedException.
    /// </summary>
    internal partial class OffsiteService : IOffsiteService
    {
        public OffsiteModel GetSurvey(string inEventId)
        {
            throw new System.NotImplementedException();
        }

        public OffsiteModel GetSurveyCached(string inEventId)
        {
            throw new System.NotImplementedException();
        }

        public string ValidateComplaintSample()
        {
            throw new System.NotImplementedException();
        }

        public OffsiteModel SaveSurvey(OffsiteModel inSurvey)
        {
            throw new System.NotImplementedException();
        }

        public OffsiteStaffConcernModel SaveOffsiteStaffConcern(OffsiteStaffConcernModel inConcern)
        {
            throw new System.NotImplementedException();
        }

        public bool RemoveOffsiteStaffConcern(OffsiteStaffConcernModel inConcern)
        {
            throw new System.NotImplementedException();
        }
    }
}
