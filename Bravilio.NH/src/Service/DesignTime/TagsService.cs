/*
 * Stands in for the tag lookup service by returning canned Tag objects built from constants,
 * without any remote call.
 */
using Bravilio.NH.TagsServiceReference;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Bravilio.NH.Service.DesignTime
{
    internal class TagsService : ITagsService
    {
        public Tag GetTagDetail(string inTag)
        {
            // Only tag echoes the argument; the other fields are fixed strings.
            return new Tag
            {
                tag = inTag,
                tagType = "R",
                regIdTag = "F",
                regSetId = "F123",
                title = "Sample Tag",
                tagTextM = "Descriptive tag text",
                ig = "Guidance for the tag"
            };
        }

        public List<Tag> SearchTags(string inSearchString)
        {
            // Both list methods ignore their argument and return a new one-element list holding
            // the tag built for the id "0000".
            return new List<Tag>(1) { GetTagDetail("0000") };
        }

        public List<Tag> GetUnmappedTags(string inEventId)
        {
            return new List<Tag>(1) { GetTagDetail("0000") };
        }
    }
}
