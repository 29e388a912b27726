/*
 * Wraps service-returned Documentation and CE records in bindable models. Each property reads
 * straight from the wrapped object, and the writable ones store the value back into that same
 * object before raising a change notification, so edits land in the record the caller holds.
 * FormalDocumentationModel builds FormalDocumentationCEModel wrappers from the record's CE array
 * on demand, and each CE wrapper derives a short tag label from the record's tag ID.
 */
using Bravilio.NH.DocumentationServiceReference;
using GalaSoft.MvvmLight;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bravilio.NH.Model
{
    public class FormalDocumentationModel : AuditedModel
    {
        protected Documentation _SOAPObject;

        /// <summary>
        /// The reference is stored without a check, and the getters other than SOAPObject
        /// dereference it, so a null argument only fails when one of those properties is first
        /// read.
        /// </summary>
        public FormalDocumentationModel(Documentation inDoc)
        {
            _SOAPObject = inDoc;
        }

        public Documentation SOAPObject
        {
            get { return _SOAPObject; }
            set
            { 
                if (_SOAPObject != value)
                {
                    _SOAPObject = value;
                    RaisePropertyChanged("SOAPObject");
                    // Replacing the record also raises ResidentNotes and FormalNotes, so bindings
                    // on those two fields re-read them from the new record.
                    RaisePropertyChanged("ResidentNotes");
                    RaisePropertyChanged("FormalNotes");
                }
            }
        }

        public string Description {
            get
            {
                return _SOAPObject.description;
            }
        }

        public string DocumentTypeDescription
        {
            get
            {
                // Only FacTask and Invest have labels; any other document type shows as Unknown.
                if (_SOAPObject.docType == DocumentationType.FacTask)
                    return "Facility Task";
                if (_SOAPObject.docType == DocumentationType.Invest)
                    return "Investigation";
                return "Unknown";
            }
        }

        public DocumentationType DocumentType
        {
            get
            {
                return _SOAPObject.docType;
            }
        }

        public bool IsModifyable
        {
            get
            {
                return _SOAPObject.modifiedFlag;
            }
            set
            {
                if (_SOAPObject.modifiedFlag != value)
                {
                    // The flag is written into the wrapped record itself, so the Documentation the
                    // caller holds sees the change.
                    _SOAPObject.modifiedFlag = value;
                    RaisePropertyChanged("IsModifyable");
                }
            }
        }

        public bool IsShowResidentNotes
        {
            get
            {
                // Only null hides the notes; an empty string still counts as present and returns
                // true.
                return _SOAPObject.residentNotes != null;
            }
        }

        public string ResidentNotes
        {
            get
            {
                return _SOAPObject.residentNotes;
            }
            set
            {
                if (_SOAPObject.residentNotes != value)
                {
                    _SOAPObject.residentNotes = value;
                    RaisePropertyChanged("ResidentNotes");
                }
            }
        }

        public string ResidentID
        {
            get
            {
                return _SOAPObject.residentID;
            }
        }

        public string InformalNotes
        {
            get
            {
                return _SOAPObject.informalDocumentation;
            }
        }

        public string FormalNotes {
            get
            {
                return _SOAPObject.formalDocumentation;
            }
            set
            {
                if (_SOAPObject.formalDocumentation != value)
                {
                    _SOAPObject.formalDocumentation = value;
                    RaisePropertyChanged("FormalNotes");
                }
            }
        }

        public ObservableCollection<FormalDocumentationCEModel> CEs
        {
            get
            {
                // A fresh collection of fresh wrappers is built on every read, so items added to
                // or removed from it never reach _SOAPObject.CEs. A null CE array gives an empty
                // collection.
                ObservableCollection<FormalDocumentationCEModel> list = new ObservableCollection<FormalDocumentationCEModel>();
                if (_SOAPObject.CEs != null)
                {
                    foreach (CE ce in _SOAPObject.CEs)
                        list.Add(new FormalDocumentationCEModel(ce));
                }
                return list;
            }
        }
    }

    public class FormalDocumentationCEModel: AuditedModel
    {
        protected CE _SOAPObject;

        public FormalDocumentationCEModel(CE inCE)
        {
            _SOAPObject = inCE;
        }

        public CE SOAPObject
        {
            get { return _SOAPObject; }
            set
            {
                if (_SOAPObject != value)
                {
                    _SOAPObject = value;
                    RaisePropertyChanged("SOAPObject");
                }
            }
        }

        public string CETitle {
            get
            {
                return _SOAPObject.ceQuestionText;
            }
        }

        public string TagID
        {
            get
            {
                return _SOAPObject.tagId;
            }
        }

        public string TagDisplay {
            get
            {
                // At most one leading zero is dropped before the F is prefixed, so tag 012 gives
                // F12, 12 gives F12 and 007 gives F07. TagID must be non-empty, since First throws
                // on an empty sequence.
                return "F" + (TagID.First() == '0' ? TagID.Substring(1) : TagID);
            }
        }

    }
}
