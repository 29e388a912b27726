/*
 * Wraps the attachment web service for the current event: it lists attachments, downloads one into
 * a temporary folder and opens it with the program the system associates with its extension,
 * uploads files and clipboard images, updates description and category, and deletes.
 * GetAttachmentList stores the server's size limit in a static field that the upload paths check
 * later, so until a list has been fetched only the Int32 limit applies. AddAttachments sorts the
 * contents of a clipboard or drop object: dropped files are filtered and uploaded one by one, a
 * bitmap is rebuilt into a BMP, re-encoded as PNG and uploaded, and every item not added adds a
 * line to the returned message. The single client belongs to the instance and is closed by
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Windows;
using System.Windows.Media.Imaging;
using Zallenix.Core;
using Bravilio.NH.AttachmentServiceReference;
using Bravilio.NH.Helpers;
using Bravilio.NH.Model;
using Bravilio.NH.ViewModel;
using Microsoft.Practices.ServiceLocation;
using IDataObject = System.Windows.IDataObject;
namespace Bravilio.NH.Service
{
    public class AttachmentService : IAttachmentService, IDisposable
    {
        /// <summary>
        /// Every service call below goes through this one client; Dispose closes it and sets it to
        /// null, so a call after Dispose hits a null reference.
        /// </summary>
        private AttachmentPortClient attachmentPortClient = new AttachmentPortClient();
        /// <summary>
        /// Static, so one limit is shared by all instances; it starts at long.MaxValue and holds
        /// the server's maxBytesAttachmentFileSize once GetAttachmentList has run.
        /// </summary>
        protected static long _maxFileSize = long.MaxValue;
#region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~AttachmentService()
        {
            Dispose(false);
        }

        /// <summary>
        /// Only the explicit Dispose path closes the client; the finalizer passes false and touches
        /// no managed object, since the client may already have been finalized.
        /// </summary>
        protected virtual void Dispose(bool inDisposing)
        {
            if (inDisposing)
            {
                try
                {
                    attachmentPortClient.Close();
                }
                catch
                {
                    attachmentPortClient.Abort();
                }
                attachmentPortClient = null;
            }
        }
#endregion

        /// <summary>
        /// Gets the list of attachments for current application's event id
        /// </summary>
        /// <returns></returns>
        public List<AttachmentModel> GetAttachmentList()
        {
            UiServices.SetBusyState();
            var request = new GetAttachmentsListRequest();
            request.eventId = App.EventId;
            var response = attachmentPortClient.GetAttachmentsList(request);
            // Refreshed on every listing, so the limit used by AddAttachment and AddAttachments
            // follows the server's latest value.
            _maxFileSize = response.maxBytesAttachmentFileSize;

            // A null list from the server means no attachments; an empty list is returned instead
            // of null so callers can bind or iterate it directly.
            if (response.attachmentsList == null) return new List<AttachmentModel>(0);
            var attachmentModelList = new List<AttachmentModel>(response.attachmentsList.Count());
            foreach (var attachment in response.attachmentsList)
            {
                var viewModel = new AttachmentModel(attachment);
                attachmentModelList.Add(viewModel);
            }

            return attachmentModelList;
        }

        /// <summary>
        /// Creates directory named BravilioAttachments if not exists, deletes all the files and then returns directory path.
        /// </summary>
        /// <returns></returns>
        public string PrepareAttachmentDirectory()
        {
            // First we're going to clean up all the files and folders we potentially made before
            string downloadsDirectory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "BravilioAttachments");

            // Then rebuild the folder
            var di = System.IO.Directory.CreateDirectory(downloadsDirectory);
            // Only files directly in the folder are removed; subfolders are left in place.
            var files = di.GetFiles();
            foreach (var fileToDelete in files)
            {
                try
                {
                    // The read-only flag has to be cleared first because ViewAttachment leaves
                    // every file it writes read-only, and deleting a read-only file throws.
                    fileToDelete.IsReadOnly = false;
                    fileToDelete.Delete();
                }
                catch(Exception)
                {
                    // Swallow it, we don't much care at this point - attachments aren't so important
                }
            }
            // The path is returned even when some files could not be deleted; those stay in the
            // folder.
            return downloadsDirectory;
        }

        /// <summary>
        /// Returns an empty string on success, or a message ending in CRLF that says why the
        /// attachment was not opened; service errors also become a message instead of an exception.
        /// Each call first empties the temporary folder, so only the file viewed last remains
        /// there.
        /// </summary>
        public string ViewAttachment(AttachmentModel inAttachment)
        {
            UiServices.SetBusyState();
            string resultMessage = "";
            try
            {
                // First we're going to clean up all the files and folders we potentially made before
                var parentDi = PrepareAttachmentDirectory();

                // Then retrieve the file itself
                var request = new GetAttachmentRequest();
                request.univId = inAttachment.SOAPObject.univ_id;
                var response = attachmentPortClient.GetAttachment(request);
                // An attachment with no bytes is reported, and nothing is written or launched.
                if (response.attachment.document == null || response.attachment.document.Length == 0)
                {
                    return "Attachment is empty, can not view.\r\n";
                }

                // Write it to the file
                string filePath = Path.GetFullPath(Path.Combine(parentDi, response.attachment.fileName));
                // The server's file name is combined with the folder and fully resolved, and the
                // folder path gets a trailing separator. A name such as ..\x.txt then resolves
                // outside the folder and fails the prefix test, as does an absolute name, which
                // Path.Combine returns unchanged, or a sibling folder whose name merely begins
                // with BravilioAttachments.
                string baseDirectory = Path.GetFullPath(parentDi).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                if (!filePath.StartsWith(baseDirectory, StringComparison.OrdinalIgnoreCase))
                {
                    return "Attachment can not be viewed.\r\n";
                }
                var fileInfo = new FileInfo(filePath);
                // A leftover copy that the cleanup could not delete is still read-only, so the
                // flag is cleared before the file is opened for writing.
                if (fileInfo.Exists)
                {
                    fileInfo.IsReadOnly = false;
                }
                // A write failure is reported as a message, and nothing is launched.
                try
                {
                    using (var file = fileInfo.OpenWrite())
                    {
                        file.Write(response.attachment.document, 0, response.attachment.document.Length);
                    }
                    // The file is left read-only; both PrepareAttachmentDirectory and the branch
                    // above clear the flag before deleting or rewriting it.
                    fileInfo.IsReadOnly = true;
                }
                catch(Exception)
                { 
                    // Apparently it's possible to get the "file stream is locked" error again - even after we attempted a cleanup
                    return "Attachment can not be viewed.\r\n";
                }

                // Don't let them open an executable
                if (Utility.IsFileExtensionExecutable(Path.GetExtension(response.attachment.fileName)))
                {
                    // The message is returned without launching anything; the bytes have already
                    // been written to the folder by this point and stay there until the next
                    // cleanup.
                    resultMessage += "Executable file " + response.attachment.fileName + " can not be viewed.\r\n";
                    return resultMessage;
                }

                // Launch the process, whatever it is
                var process = new Process();
                process.EnableRaisingEvents = false;
                // Because FileName is a document path and not a program, Process.Start opens it
                // with the program the shell associates with its extension.
                process.StartInfo.FileName = filePath;
                process.Start();
            }
            catch(Exception)
            {
                // Covers service failures, a response with no attachment, and launch failures
                // alike.
                resultMessage += "Attachment can not be viewed.\r\n";
            }
            return resultMessage;
        }

        /// <summary>
        /// Only updates the fields that can be updated, meaning only the description and the category.
        /// </summary>
        /// <param name="inAttachment"></param>
        public void UpdateAttachment(AttachmentModel inAttachment)
        {
            // Comparing the edited model fields with the last copy returned by the service skips
            // the round trip when neither the description nor the category changed.
            if (inAttachment.Description == inAttachment.SOAPObject.description && inAttachment.CategoryCode == inAttachment.SOAPObject.attachmentCategoryCode)
            {
                // There's no update to do, you didn't change anything
                return;
            }
            UiServices.SetBusyState();
            var request = new SaveAttachmentRequest();
            request.attachment = inAttachment.SOAPObject;

            var previousDescription = request.attachment.description;
            var previousCategoryCode = request.attachment.attachmentCategoryCode;
            // Since these are the two fields that can be changed
            request.attachment.description = inAttachment.Description;
            request.attachment.attachmentCategoryCode = inAttachment.CategoryCode;
            try
            {
                var response = attachmentPortClient.SaveAttachment(request);
                // The model keeps the server's returned copy, which becomes the baseline for the next
                // no-change comparison.
                inAttachment.SOAPObject = response.attachment;
            }
            catch
            {
                request.attachment.description = previousDescription;
                request.attachment.attachmentCategoryCode = previousCategoryCode;
                throw;
            }
        }

        /// <summary>
        /// Reads the whole stream from its current position into one buffer and saves it as a new
        /// attachment for the current event. Only the file name part of inFilename is sent, so a
        /// full path and a bare name give the same stored name.
        /// </summary>
        public void AddAttachment(string inFilename, Stream inStream)
        {
            // The count passed to Read is an int, so streams longer than Int32.MaxValue are
            // rejected before the server limit is even checked.
            if (inStream.Length > Int32.MaxValue) throw new Exception("File too large");
            if (inStream.Length > _maxFileSize) throw new Exception("File too large");

            UiServices.SetBusyState();
            var attachment = new Attachment();
            attachment.eventId = App.EventId;
            attachment.fileName = Path.GetFileName(inFilename);
            attachment.document = new byte[inStream.Length];
            // The read starts at the stream's current position, which is why the clipboard path
            // rewinds its MemoryStream before calling here.
            inStream.Read(attachment.document, 0, (int)inStream.Length);
            var request = new SaveAttachmentRequest();
            request.attachment = attachment;
            // The saved attachment in the response is not used here; the caller only sees it after
            // the list is fetched again.
            attachmentPortClient.SaveAttachment(request);
        }

        /// <summary>
        /// Handles an image paste that the document cannot take: the user is asked, with No as the
        /// default, and on Yes the image is added through the registered IAttachmentService, so the
        /// handler needs no instance of this class.
        /// </summary>
        public static readonly Action<DataObject> PasteImageAction = inObject =>
        {
            var addItAsAttachment =
                MessageBox.Show(
                    "The image in the Windows clipboard can not be pasted into this document. " +
                    "Would you like to add it as a survey attachment instead?", "Unable to Paste", MessageBoxButton.YesNo,
                    MessageBoxImage.Question, MessageBoxResult.No);
            if (addItAsAttachment == MessageBoxResult.Yes)
            {
                var attachmentService = ServiceLocator.Current.GetInstance<IAttachmentService>();

                // An empty string from AddAttachments means every item was added; otherwise the
                // collected reasons are shown as they are.
                var couldNotAddFiles = attachmentService.AddAttachments(inObject);
                if (string.IsNullOrEmpty(couldNotAddFiles))
                {
                    // The attachment list is refreshed only when the page with key Attachments is
                    // current.
                    if (ServiceLocator.Current.GetInstance<IFrameNavigationService>().CurrentPageKey == "Attachments")
                    {
                        ServiceLocator.Current.GetInstance<AttachmentsViewModel>().RefreshCommand.Execute(null);
                    }
                    MessageBox.Show("The image was added as attachment.");
                }
                else
                {
                    MessageBox.Show(couldNotAddFiles);
                }
            }
        };

        /// <summary>
        /// Accepts a clipboard or drag-and-drop object and returns one CRLF-ended line for each
        /// item that was not added, or an empty string when all succeeded. The argument must be a
        /// System.Windows.DataObject. Each kind of content is checked on its own, so one object
        /// that holds both files and text uploads the files and also reports the text.
        /// </summary>
        public string AddAttachments(IDataObject inData)
        {
            var dataObject = inData as DataObject;

            string couldNotAddImage = "";

            if (dataObject.ContainsFileDropList())
            {
                var FileNames = dataObject.GetFileDropList();
                foreach (var file in FileNames)
                {
                    string filename = Path.GetFileName(file);
                    try
                    {
                        // Opening with FileShare.Read lets files that another program has open for
                        // reading still be uploaded; the using block closes each file before the
                        // next one.
                        using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            // The checks run in order and the first one that fails sets the
                            // message: size against the server limit, then a name longer than 50
                            // characters, then an executable extension. For example, a file within
                            // the size limit whose name has 60 characters is reported as too long
                            // and never uploaded.
                            if (stream.Length > _maxFileSize)
                            {
                                couldNotAddImage += filename + " is too large to add through this interface. Try adding it through ASE.\r\n";
                            }
                            else if (filename.Length > 50)
                            {
                                couldNotAddImage += filename + " has too long of a filename. Shorten the filename and try again.\r\n";
                            }
                            else if (Utility.IsFileExtensionExecutable(Path.GetExtension(filename)))
                            {
                                couldNotAddImage += filename + " is an executable and may not be added as an attachment.\r\n";
                            }
                            else
                            {
                                // The full path is passed; AddAttachment keeps only the file name
                                // part.
                                AddAttachment(file, stream);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Worst case, you'll just get an error message there noted
                        couldNotAddImage += "Unable to add file " + filename + " to attachments.\r\n";
                    }
                }
            }
            // A bitmap on the clipboard is encoded as PNG before upload and named after the
            // current time to the minute, so two pastes in the same minute get the same name.
            if (dataObject.ContainsImage())
            {
                try
                {
                    using (var memory = new MemoryStream())
                    {
                        var encoder = new PngBitmapEncoder();
                        // ImageFromClipboardDib gives null when the object holds no
                        // DeviceIndependentBitmap memory stream.
                        encoder.Frames.Add(ImageFromClipboardDib(inData));
                        encoder.Save(memory);
                        var filename = string.Format("screenshot-{0:yyyyMMddHHmm}.png", DateTime.Now);
                        // Rewinds the stream, because Save left it at the end and AddAttachment
                        // reads from the current position.
                        memory.Position = 0;
                        AddAttachment(filename, memory);
                    }
                }
                catch (Exception)
                {
                    couldNotAddImage += "Unable to add image.\r\n";
                }
            }
            // Text and audio are never uploaded; each only adds a line to the message, even when
            // files or an image from the same object were added.
            if (dataObject.ContainsText())
            {
                couldNotAddImage += "Text can not be added as an attachment.\r\n";
            }
            if (dataObject.ContainsAudio())
            {
                couldNotAddImage += "Audio can not be added as an attachment.\r\n";
            }
            return couldNotAddImage;
        }

        /// <summary>
        /// Deletes by the server's univ_id; the model itself is not changed here.
        /// </summary>
        public void DeleteAttachment(AttachmentModel inAttachment)
        {
            UiServices.SetBusyState();

            var request = new DeleteAttachmentRequest();
            request.univId = inAttachment.SOAPObject.univ_id;
            attachmentPortClient.DeleteAttachment(request);
        }

        /// <summary>
        /// Mirrors the BMP file header. Pack = 2 stops bfSize from being padded to a 4-byte offset,
        /// so Marshal.SizeOf gives 2 + 4 + 2 + 2 + 4 = 14 instead of 16.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        private struct BITMAPFILEHEADER
        {
            public static readonly short BM = 0x4D42; // BM
            public short bfType;
            public int bfSize;
            public short bfReserved1;
            public short bfReserved2;
            public int bfOffBits;
        }

        /// <summary>
        /// Copies a header struct to or from raw bytes through a temporary unmanaged buffer, which
        /// is freed in every case.
        /// </summary>
        public static class BinaryStructConverter
        {
            /// <summary>
            /// Reads only the first Marshal.SizeOf(T) bytes; the array must be at least that long
            /// or Marshal.Copy throws.
            /// </summary>
            public static T FromByteArray<T>(byte[] bytes) where T : struct
            {
                IntPtr ptr = IntPtr.Zero;
                try
                {
                    int size = Marshal.SizeOf(typeof(T));
                    ptr = Marshal.AllocHGlobal(size);
                    Marshal.Copy(bytes, 0, ptr, size);
                    object obj = Marshal.PtrToStructure(ptr, typeof(T));
                    return (T)obj;
                }
                finally
                {
                    if (ptr != IntPtr.Zero)
                        Marshal.FreeHGlobal(ptr);
                }
            }

            public static byte[] ToByteArray<T>(T obj) where T : struct
            {
                IntPtr ptr = IntPtr.Zero;
                try
                {
                    int size = Marshal.SizeOf(typeof(T));
                    ptr = Marshal.AllocHGlobal(size);
                    Marshal.StructureToPtr(obj, ptr, true);
                    byte[] bytes = new byte[size];
                    Marshal.Copy(ptr, bytes, 0, size);
                    return bytes;
                }
                finally
                {
                    if (ptr != IntPtr.Zero)
                        Marshal.FreeHGlobal(ptr);
                }
            }
        }

        /// <summary>
        /// Mirrors the BITMAPINFOHEADER at the start of a clipboard DIB. Its int and short fields
        /// in this order need no padding under the default sequential layout: 9 × 4 + 2 × 2 = 40
        /// bytes.
        /// </summary>
        private struct BITMAPINFOHEADER
        {
            public Int32 biSize;
            public Int32 biWidth;
            public Int32 biHeight;
            public Int16 biPlanes;
            public Int16 biBitCount;
            public Int32 biCompression;
            public Int32 biSizeImage;
            public Int32 biXPelsPerMeter;
            public Int32 biYPelsPerMeter;
            public Int32 biClrUsed;
            public Int32 biClrImportant;
        }

        // Convert a clipboard DIB into an image.
        private BitmapFrame ImageFromClipboardDib(IDataObject inDataObject)
        {
            // A clipboard DIB holds the info header, an optional colour table and the pixels, but
            // no file header. BitmapFrame.Create needs a complete BMP file, so a 14-byte file
            // header is built here and put in front of the DIB.
            MemoryStream dibormat = inDataObject.GetData("DeviceIndependentBitmap") as MemoryStream;
            if (dibormat != null)
            {
                byte[] dibBuffer = new byte[dibormat.Length];
                dibormat.Read(dibBuffer, 0, dibBuffer.Length);

                BITMAPINFOHEADER infoHeader =
                    BinaryStructConverter.FromByteArray<BITMAPINFOHEADER>(dibBuffer);

                int fileHeaderSize = Marshal.SizeOf(typeof(BITMAPFILEHEADER));
                int infoHeaderSize = infoHeader.biSize;
                // The file size is the two header sizes plus biSizeImage; for example, a DIB with
                // biSizeImage 20000 gives 14 + 40 + 20000 = 20054.
                int fileSize = fileHeaderSize + infoHeader.biSize + infoHeader.biSizeImage;

                BITMAPFILEHEADER fileHeader = new BITMAPFILEHEADER();
                fileHeader.bfType = BITMAPFILEHEADER.BM;
                fileHeader.bfSize = fileSize;
                fileHeader.bfReserved1 = 0;
                fileHeader.bfReserved2 = 0;
                // Pixel data starts after both headers, any bitfield masks and the colour table, which has four bytes
                // per entry: with biClrUsed 256 the offset is 14 + 40 + 1024 = 1078.
                int colourCount = infoHeader.biClrUsed;
                if (colourCount == 0 && infoHeader.biBitCount > 0 && infoHeader.biBitCount <= 8)
                {
                    colourCount = 1 << infoHeader.biBitCount;
                }
                int maskBytes = (infoHeader.biCompression == 3 && infoHeaderSize == 40) ? 12 : 0;
                fileHeader.bfOffBits = fileHeaderSize + infoHeaderSize + maskBytes + colourCount * 4;

                byte[] fileHeaderBytes = BinaryStructConverter.ToByteArray<BITMAPFILEHEADER>(fileHeader);
                var dibormatStream = new MemoryStream();
                // Only the first fileHeaderSize bytes of the header are written, followed by the
                // whole DIB as received.
                dibormatStream.Write(fileHeaderBytes, 0, fileHeaderSize);
                dibormatStream.Write(dibBuffer, 0, dibBuffer.Length);
                // Rewound so that BitmapFrame.Create decodes from the start of the rebuilt file.
                dibormatStream.Seek(0, SeekOrigin.Begin);

                var image = BitmapFrame.Create(dibormatStream);
                return image;
            }
            // Null when the object has no DIB in memory-stream form.
            return null;
        }
    }
}
