/*
 * Every method here is a no-op. Loading, saving and tree building do nothing, and both tag checks
 * return false for any id, so no tag ever exists or counts as a valid move target.
 */
using System.Collections.Generic;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service
{
    public class PotentialCitationService
    {
        #region methods (7)

        // Public methods (7) 

        public void LoadTags()
        {

        }

        public List<PotentialCitationTagModel> GetTags()
        {
            // Returns a new empty list on each call, so anything a caller adds to it is lost.
            return new List<PotentialCitationTagModel>();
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
            return false;
        }

        #endregion methods
    }
}
