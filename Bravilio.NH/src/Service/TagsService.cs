/*
 * Wraps the tags web service client to fetch one tag's detail, search tags by text and list
 * unmapped tags. Requests take their event id from App.EventId, except GetUnmappedTags, which
 * uses the event id it is given. Only GetTagDetail catches
 * errors; the other two calls let service exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bravilio.NH.TagsServiceReference;

namespace Bravilio.NH.Service {
    /// <summary>
    /// Service class that wraps services interface for Tags related calls
    /// </summary>
    public class TagsService : ITagsService {

        /// <summary>
        /// The actual service
        /// </summary>
        private TagsServiceReference.TagsPortClient tagsPortClient = new TagsServiceReference.TagsPortClient();

        /// <summary>
        /// Implementation of the Dispose pattern
        /// </summary>
        public void Dispose() {
            // Closes the client, then suppresses finalization because cleanup is done.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Safety net for the Dispose function
        /// </summary>
        ~TagsService() {
            Dispose(false);
        }

        /// <summary>
        /// This is part of the dispose pattern
        /// </summary>
        protected virtual void Dispose(bool inDisposing) {
            // Only an explicit Dispose closes the client; the finalizer path does nothing.
            if (inDisposing) {
                // Clean up the managed objects here 
                try {
                    tagsPortClient.Close();
                } catch {
                    tagsPortClient.Abort();
                }
                tagsPortClient = null;
            }
        }

        /// <summary>
        /// Any exception from the call is caught, and the method answers with a locally built Tag
        /// carrying the requested tag and texts saying the description and IG could not be loaded,
        /// so a failed call still returns a Tag.
        /// </summary>
        public Tag GetTagDetail(string inTag) {
            try {
                var request = new GetTagDetailRequest();
                request.eventId = App.EventId;
                request.tag = inTag;
                return tagsPortClient.GetTagDetail(request).tag;
            } catch (Exception) {
                return new Tag() { tag = inTag, title = "Stub Tag " + inTag, tagTextM = "Unable to load tag description", ig = "Unable to load tag IG" };
            }
        }

        public List<Tag> SearchTags(string inSearchString) {
            var request = new SearchTagsRequest();
            request.eventId = App.EventId;
            request.searchText = inSearchString;
            // ToList turns the array returned by the service into a List for the caller.
            return tagsPortClient.SearchTags(request).ToList();
        }

        public List<Tag> GetUnmappedTags(string inEventId) {
            var request = new GetUnmappedTagsRequest();
            // The event id sent here is the one given by the caller.
            request.eventId = inEventId;
            return tagsPortClient.GetUnmappedTags(request).ToList();
        }
    }
}
