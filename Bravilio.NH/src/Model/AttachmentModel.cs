/*
 * Holds an attachment's category code, description and delete flag beside the service record it
 * came from, and raises a change notice whenever a property gets a new value. The constructor that
 * takes a record copies the record's description and category code once. Later edits on either
 * side are not carried across, so the model and its SOAPObject can drift apart.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bravilio.NH.AttachmentServiceReference;

namespace Bravilio.NH.Model {
    /// <summary>
    /// An attachment of the survey, wrapping the service record.
    /// </summary>
    public class AttachmentModel : AuditedModel {
        private String _m_CategoryCode;
        private string _m_Description;
        private bool _m_IsDelete;
        /// <summary>
        /// Setting IsDelete does not touch this record or clear it; the flag and the record are
        /// kept separately.
        /// </summary>
        private Attachment _m_SOAPObject;

        public AttachmentModel() {
        }

        public String CategoryCode {
            get { return _m_CategoryCode; }
            set {
                if (!Equals(_m_CategoryCode, value)) {
                    _m_CategoryCode = value;
                    RaisePropertyChanged("CategoryCode");
                }
            }
        }

        public string Description {
            get { return _m_Description; }
            set {
                if (!Equals(_m_Description, value)) {
                    _m_Description = value;
                    RaisePropertyChanged("Description");
                }
            }
        }

        public bool IsDelete {
            get { return _m_IsDelete; }
            set {
                if (!Equals(_m_IsDelete, value)) {
                    _m_IsDelete = value;
                    RaisePropertyChanged("IsDelete");
                }
            }
        }

        public Attachment SOAPObject {
            get { return _m_SOAPObject; }
            set {
                // Compared with object.Equals, which is reference equality for the record unless
                // its type overrides Equals. Assigning another record instance with matching
                // fields therefore still raises SOAPObject.
                if (!Equals(_m_SOAPObject, value)) {
                    _m_SOAPObject = value;
                    RaisePropertyChanged("SOAPObject");
                }
            }
        }

        /// <summary>
        /// The record must not be null. SOAPObject accepts null, but reading its description next
        /// throws NullReferenceException. The three setters run in order and each raises its own
        /// notice.
        /// </summary>
        public AttachmentModel(Attachment inAttachment) {
            SOAPObject = inAttachment;
            Description = inAttachment.description;
            CategoryCode = inAttachment.attachmentCategoryCode;
        }
    }
}
