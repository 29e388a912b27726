namespace Bravilio.NH.Service
{
    using Bravilio.NH.Model;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Service contract for back end service
    /// </summary>
    internal interface IPotentialCitationService
    {
        /// <summary>
        /// Load the user's list of potential citations
        /// </summary>
        void LoadTags();

        /// <summary>
        /// Returns the collection of tags for this survey event
        /// </summary>
        /// <returns>Tree of Facility/Resident based tags</returns>
        ObservableCollection<PotentialCitationTagModel> GetTags();

        /// <summary>
        /// Save the changes to the tag
        /// </summary>
        /// <param name="inTag">Tag to save</param>
        void SaveTag(PotentialCitationTagModel inTag);

        /// <summary>
        /// Save residents back to the database
        /// </summary>
        /// <param name="inResident">Resident residents back to the database</param>
        void SaveResident(PotentialCitationResidentModel inResident);

        /// <summary>
        /// Builds the hierarchical facility & resident based list of potential citations
        /// </summary>
        void BuildTagTree();

        /// <summary>
        /// Determines if a given tag is already a potential citation for this event
        /// </summary>
        /// <param name="inTagID">The tag ID to test</param>
        /// <returns>Whether the tag exists</returns>
        bool IsTagExists(string inTagID);

        /// <summary>
        /// Determines if a given tag can be used as a valid move target
        /// </summary>
        /// <param name="inTagID">The tag ID to check</param>
        /// <returns>True if tag can be moved to folder/tag</returns>
        bool IsTagAValidMoveTarget(string inTagID);
    }
}
