// Members of the interview request and response bodies that InterviewService sends and reads (the classes are declared in Generated.cs).
namespace Bravilio.NH.InterviewServiceReference {

    public partial class GetAllCareAreasRequest {
        
        /// <summary>
        /// Backing store for eventId; it stays null until set, and XmlSerializer then writes no
        /// eventId element, since the attribute does not mark it nullable.
        /// </summary>
        private string eventIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            // The setter does no checking, so any string, including null or empty, is stored as
            // given.
            set {
                this.eventIdField = value;
            }
        }
    }
    
    public partial class CountAllResponsesForResidentRequest {
        
        /// <summary>
        /// Backing store for ngsResidentId, the only element of this request body; a null value
        /// sends the request with no ngsResidentId element at all.
        /// </summary>
        private string ngsResidentIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
    }
    
    public partial class CountAllResponsesForResidentResponse {
        
        /// <summary>
        /// A long stays 0 when the response has no count element, so a zero here can mean either
        /// nothing counted or nothing sent.
        /// </summary>
        private long countField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
    }
    
    public partial class SaveInterviewDocRequest {
        
        /// <summary>
        /// Holds the document to be saved; a null reference leaves the interviewDoc element out of
        /// the request.
        /// </summary>
        private InterviewDoc interviewDocField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InterviewDoc interviewDoc {
            get {
                return this.interviewDocField;
            }
            set {
                this.interviewDocField = value;
            }
        }
    }
    
    public partial class SaveInterviewDocResponse {
        
        /// <summary>
        /// Filled from the response's interviewDoc element; it stays null if the response carries
        /// none.
        /// </summary>
        private InterviewDoc interviewDocField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InterviewDoc interviewDoc {
            get {
                return this.interviewDocField;
            }
            set {
                this.interviewDocField = value;
            }
        }
    }
    
    public partial class AddCustomCareAreaProbeResponse {
        
        /// <summary>
        /// A bool defaults to false, so a response without a success element reads the same as an
        /// explicit false.
        /// </summary>
        private bool successField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    public partial class RemoveCustomCareAreaProbeRequest {
        
        /// <summary>
        /// The five fields below map to elements written at Order 0 to 4; the Order values, not the
        /// declaration order, fix the element sequence in the XML, so changing them changes the
        /// message the service receives.
        /// </summary>
        private string eventIdField;
        
        private string ngsResidentIdField;
        
        private string careAreaIdField;
        
        private string interviewTypeField;
        
        /// <summary>
        /// Last element, at Order 4; like the other four strings, a null here drops the element
        /// from the message rather than sending an empty one.
        /// </summary>
        private string surveyorIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string careAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string interviewType {
            get {
                return this.interviewTypeField;
            }
            set {
                this.interviewTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string surveyorId {
            get {
                return this.surveyorIdField;
            }
            set {
                this.surveyorIdField = value;
            }
        }
    }
    
    public partial class RemoveCustomCareAreaProbeResponse {
        
        /// <summary>
        /// Read the same way as success on AddCustomCareAreaProbeResponse: a missing element and a
        /// reported false look alike.
        /// </summary>
        private bool successField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
}
