using System.Collections.Generic;
using System.IO;
using System.Windows;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service {
    /// <summary>
    /// Service contract for the survey's attachments
    /// </summary>
    interface IAttachmentService {
        /// <summary>
        /// Attachments of the current event
        /// </summary>
        List<AttachmentModel> GetAttachmentList();

        /// <summary>
        /// Creates (or empties) the folder attachments are copied to for viewing
        /// </summary>
        string PrepareAttachmentDirectory();

        /// <summary>
        /// Copies an attachment to the viewing folder and opens it; returns a message for the user
        /// </summary>
        string ViewAttachment(AttachmentModel inAttachment);

        /// <summary>
        /// Saves an attachment's description and category
        /// </summary>
        void UpdateAttachment(AttachmentModel inAttachment);

        /// <summary>
        /// Adds one file as an attachment
        /// </summary>
        void AddAttachment(string inFilename, Stream inStream);

        /// <summary>
        /// Adds the files or image of a drop or paste; returns a message for the user
        /// </summary>
        string AddAttachments(IDataObject inData);

        /// <summary>
        /// Deletes an attachment
        /// </summary>
        void DeleteAttachment(AttachmentModel inAttachment);
    }
}
