/*
 * Holds tags in a dictionary keyed by TagID and residents in a list, filled only through SaveTag
 * and SaveResident. LoadTags just runs BuildTagTree over what is stored. BuildTagTree hangs each
 * moved tag under the tag named by its ReasonNotCitedTag, then lets every parent tidy its moved
 * tags. GetTags returns the unmoved tags in key order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    /// <summary>
    /// Design-time potential citations: the tags and residents saved in the designer, kept in
    /// memory and arranged into the tag tree as the runtime service arranges the server's.
    /// </summary>
    public partial class PotentialCitationService : IPotentialCitationService
    {
        /// <summary>
        /// Sorted by TagID, so GetTags lists tags in key order; saving a tag with an existing id
        /// replaces it.
        /// </summary>
        private readonly SortedDictionary<string, PotentialCitationTagModel> _tagList = new SortedDictionary<string, PotentialCitationTagModel>();
        private readonly List<PotentialCitationResidentModel> _residents = new List<PotentialCitationResidentModel>();

        public void LoadTags()
        {
            BuildTagTree();
        }

        public ObservableCollection<PotentialCitationTagModel> GetTags()
        {
            var ret = new ObservableCollection<PotentialCitationTagModel>();
            foreach (PotentialCitationTagModel pc in _tagList.Values)
            {
                if (pc.IsTagMoved == false)
                    ret.Add(pc);
            }
            return ret;
        }

        public void SaveTag(PotentialCitationTagModel inTag)
        {
            _tagList[inTag.TagID] = inTag;
        }

        public void SaveResident(PotentialCitationResidentModel inResident)
        {
            if (inResident != null && !_residents.Contains(inResident))
                _residents.Add(inResident);
        }

        public void BuildTagTree()
        {
            foreach (PotentialCitationTagModel tag in _tagList.Values)
            {
                // A moved tag whose ReasonNotCitedTag is not stored stays unattached, and GetTags
                // still leaves it out.
                if (tag.IsTagMoved && _tagList.ContainsKey(tag.ReasonNotCitedTag))
                    _tagList[tag.ReasonNotCitedTag].AddMovedTag(tag);
            }
            foreach (PotentialCitationTagModel tag in _tagList.Values)
            {
                if (tag.IsParentToMovedTag)
                    tag.CleanMovedTags();
            }
        }

        public bool IsTagExists(string inTagID)
        {
            return _tagList.ContainsKey(inTagID);
        }

        public bool IsTagAValidMoveTarget(string inTagID)
        {
            // An id that is not stored counts as a valid target; a stored tag is valid unless its
            // CitedCode is "0".
            return !_tagList.ContainsKey(inTagID) || _tagList[inTagID].CitedCode != "0";
        }
    }
}
