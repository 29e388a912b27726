/*
 * Serves attachments from one private list. AddAttachment and UpdateAttachment grow it,
 * DeleteAttachment shrinks it, and GetAttachmentList hands out a copy. Viewing and adding dropped
 * data return empty strings, and the attachment directory is the system temp path.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    /// <summary>
    /// Design-time attachments, kept in memory; nothing is written to disk or opened.
    /// </summary>
    public class AttachmentService : IAttachmentService
    {
        private readonly List<AttachmentModel> attachments = new List<AttachmentModel>();

        public List<AttachmentModel> GetAttachmentList()
        {
            // A new list, so callers adding or removing items leave the stored list unchanged; the
            // attachment objects themselves are shared.
            return new List<AttachmentModel>(attachments);
        }

        public string PrepareAttachmentDirectory()
        {
            return Path.GetTempPath();
        }

        public string ViewAttachment(AttachmentModel inAttachment)
        {
            return "";
        }

        public void UpdateAttachment(AttachmentModel inAttachment)
        {
            // An attachment that Contains already finds is not added a second time.
            if (!attachments.Contains(inAttachment))
                attachments.Add(inAttachment);
        }

        public void AddAttachment(string inFilename, Stream inStream)
        {
            // Only the file name, without its directory, becomes the description; the stream is
            // never read.
            attachments.Add(new AttachmentModel { Description = Path.GetFileName(inFilename) });
        }

        public string AddAttachments(IDataObject inData)
        {
            return "";
        }

        public void DeleteAttachment(AttachmentModel inAttachment)
        {
            attachments.Remove(inAttachment);
        }
    }
}
