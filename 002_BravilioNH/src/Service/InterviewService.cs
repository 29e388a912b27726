using System;
using System.Collections.Generic;
using Bravilio.NH.Model;
using Bravilio.NH.InterviewServiceReference;

namespace Bravilio.NH.Service
{
    /// <summary>
    /// Runtime class registered by ViewModelLocator. Its members are written with the service's proxy
    /// in the issue that completes the services; until then each throws NotImplementedException.
    /// </summary>
    public partial class InterviewService : IInterviewService
    {
        public List<CareAreaModel> GetAllCareAreas()
        {
            throw new System.NotImplementedException();
        }

        public Dictionary<string, CareAreaModel> GetAllCareAreasDict()
        {
            throw new System.NotImplementedException();
        }

        public List<CareAreaProbeModel> GetAllCareAreaProbes()
        {
            throw new System.NotImplementedException();
        }

        public List<CareAreaResponseModel> GetCareAreaResponses(ResidentModel inResident, InterviewMode inInterviewMode, out bool inIsReadOnly, out CustomCareArea[] inCustomCareAreas)
        {
            inIsReadOnly = false;
            inCustomCareAreas = null;
            throw new System.NotImplementedException();
        }

        public List<CareAreaResponseModel> GetCareAreaResponses(ResidentModel inResident, InterviewMode inInterviewMode, out bool inIsReadOnly)
        {
            inIsReadOnly = false;
            throw new System.NotImplementedException();
        }

        public long CountAllResponsesForResident(string ngsResidentId)
        {
            throw new System.NotImplementedException();
        }

        public void SaveCareArea(CareAreaResponseModel inCAResp)
        {
            throw new System.NotImplementedException();
        }

        public bool SaveCareAreaProbe(CareAreaProbeResponseModel inProbe, Dictionary<string,InterviewData> outChangedResponses)
        {
            throw new System.NotImplementedException();
        }

        public bool SaveROCompare(InterviewROCompareResponse inResp)
        {
            throw new System.NotImplementedException();
        }

        public bool AddCustomCareArea(ResidentModel inResident, CustomCareArea inCareArea)
        {
            throw new System.NotImplementedException();
        }

        public bool RemoveCustomCareArea(ResidentModel inResident, CustomCareArea inCareArea)
        {
            throw new System.NotImplementedException();
        }
    }
}
