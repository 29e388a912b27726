using System.Collections.ObjectModel;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    /// <summary>
    /// Design-time potential citations: no tags; every tag is a valid target.
    /// </summary>
    public partial class PotentialCitationService : IPotentialCitationService
    {
        public void LoadTags()
        {
        }

        public ObservableCollection<PotentialCitationTagModel> GetTags()
        {
            return new ObservableCollection<PotentialCitationTagModel>();
        }

        public void SaveTag(PotentialCitationTagModel inTag)
        {
        }

        public void SaveResident(PotentialCitationResidentModel inResident)
        {
        }

        public void BuildTagTree()
        {
        }

        public bool IsTagExists(string inTagID)
        {
            return false;
        }

        public bool IsTagAValidMoveTarget(string inTagID)
        {
            return true;
        }
    }
}
