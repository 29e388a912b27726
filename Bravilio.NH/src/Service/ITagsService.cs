namespace Bravilio.NH.Service
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using Bravilio.NH.TagsServiceReference;
    using Model;

    /// <summary>
    /// Service contract for back end service
    /// </summary>
    internal interface ITagsService
    {
        /// <summary>
        /// Get Details of ateg
        /// </summary>
        /// <param name="inTag">tag</param>
        /// <returns>tag detail</returns>
        Tag GetTagDetail(string inTag);

        /// <summary>
        /// Search tags
        /// </summary>
        /// <param name="inSearchString">search string</param>
        /// <returns>list tags</returns>
        List<Tag> SearchTags(string inSearchString);

        /// <summary>
        /// Get list of tags not associated with a task (e.g. in house tags, investigation only tags)
        /// </summary>
        /// <param name="inEventId">event Id</param>
        /// <returns>list of unmapped tags</returns>
        List<Tag> GetUnmappedTags(string inEventId);
    }
}
