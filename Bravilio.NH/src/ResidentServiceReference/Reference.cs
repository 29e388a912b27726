namespace Bravilio.NH.ResidentServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class AbstractNaturalKeyEntity {
        
        private object keyField;
        
        /// <remarks/>
        public object Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class AbstractResidentIdobjEntity : AbstractNaturalKeyEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class AbstractResidentIdandCausecategoryobjEntity : AbstractResidentIdobjEntity {
        
        private int causecategoryobjIdField;
        
        private bool causecategoryobjIdFieldSpecified;
        
        /// <remarks/>
        public int causecategoryobjId {
            get {
                return this.causecategoryobjIdField;
            }
            set {
                this.causecategoryobjIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool causecategoryobjIdSpecified {
            get {
                return this.causecategoryobjIdFieldSpecified;
            }
            set {
                this.causecategoryobjIdFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class AbstractResidentAndResidentInterviews : AbstractResidentIdobjEntity {
        
        private InterviewDocument[] interviewDocumentsField;

        private InterviewReason[] interviewReasonsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("InterviewDocument", IsNullable=false)]
        public InterviewDocument[] InterviewDocuments {
            get {
                return this.interviewDocumentsField;
            }
            set {
                this.interviewDocumentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("InterviewReason", IsNullable=false)]
        public InterviewReason[] InterviewReasons {
            get {
                return this.interviewReasonsField;
            }
            set {
                this.interviewReasonsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClosedRecordResident))]
    public partial class AbstractResidentWithInitialPoolAndMedication : AbstractResidentIdobjEntity {
        
        private string initialPoolField;
        
        private bool initialPoolSetField;

        private MedicationItem[] medicationItemsField;

        /// <remarks/>
        public string InitialPool {
            get {
                return this.initialPoolField;
            }
            set {
                this.initialPoolField = value;
            }
        }
        
        /// <remarks/>
        public bool InitialPoolSet {
            get {
                return this.initialPoolSetField;
            }
            set {
                this.initialPoolSetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("MedicationItem", IsNullable=false)]
        public MedicationItem[] MedicationItems {
            get {
                return this.medicationItemsField;
            }
            set {
                this.medicationItemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetCareAreaSampleCandidatesForEventRequest : AbstractNaturalKeyEntity {
        
        private string eventKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetCareAreaSampleCandidatesForEventResponse : AbstractNaturalKeyEntity {
        
        private System.DateTime eventDaysBackField;
        
        private bool eventDaysBackFieldSpecified;
        
        private System.DateTime eventThreeYearsBackField;
        
        private bool eventThreeYearsBackFieldSpecified;
        
        /// <remarks/>
        public System.DateTime EventDaysBack {
            get {
                return this.eventDaysBackField;
            }
            set {
                this.eventDaysBackField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EventDaysBackSpecified {
            get {
                return this.eventDaysBackFieldSpecified;
            }
            set {
                this.eventDaysBackFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime EventThreeYearsBack {
            get {
                return this.eventThreeYearsBackField;
            }
            set {
                this.eventThreeYearsBackField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EventThreeYearsBackSpecified {
            get {
                return this.eventThreeYearsBackFieldSpecified;
            }
            set {
                this.eventThreeYearsBackFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetSampleMenuItemRequest : AbstractNaturalKeyEntity {
        
        private string eventKeyField;
        
        private int sampleTypeObjIdField;
        
        private string sampleObjIdField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
        
        /// <remarks/>
        public int SampleTypeObjId {
            get {
                return this.sampleTypeObjIdField;
            }
            set {
                this.sampleTypeObjIdField = value;
            }
        }
        
        /// <remarks/>
        public string SampleObjId {
            get {
                return this.sampleObjIdField;
            }
            set {
                this.sampleObjIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetSampleMenuItemResponse : AbstractNaturalKeyEntity {
        
        private int sampleStateField;
        
        private bool sampleStateSelectedField;
        
        private int indexOfRecentMatchingFieldField;
        
        private bool indexOfRecentMatchingFieldSelectedField;
        
        private int resetEnabledField;
        
        private bool resetEnabledSelectedField;
        
        /// <remarks/>
        public int SampleState {
            get {
                return this.sampleStateField;
            }
            set {
                this.sampleStateField = value;
            }
        }
        
        /// <remarks/>
        public bool SampleStateSelected {
            get {
                return this.sampleStateSelectedField;
            }
            set {
                this.sampleStateSelectedField = value;
            }
        }
        
        /// <remarks/>
        public int IndexOfRecentMatchingField {
            get {
                return this.indexOfRecentMatchingFieldField;
            }
            set {
                this.indexOfRecentMatchingFieldField = value;
            }
        }
        
        /// <remarks/>
        public bool IndexOfRecentMatchingFieldSelected {
            get {
                return this.indexOfRecentMatchingFieldSelectedField;
            }
            set {
                this.indexOfRecentMatchingFieldSelectedField = value;
            }
        }
        
        /// <remarks/>
        public int ResetEnabled {
            get {
                return this.resetEnabledField;
            }
            set {
                this.resetEnabledField = value;
            }
        }
        
        /// <remarks/>
        public bool ResetEnabledSelected {
            get {
                return this.resetEnabledSelectedField;
            }
            set {
                this.resetEnabledSelectedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SaveResidentCareAreaRemovedRequest : AbstractResidentIdobjEntity {
        
        private int careAreaIdField;
        
        private string removedField;
        
        /// <remarks/>
        public int careAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }
        
        /// <remarks/>
        public string removed {
            get {
                return this.removedField;
            }
            set {
                this.removedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SaveResidentCareAreaRemovedResponse : AbstractResidentIdobjEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetROTbpSANgsResidentIdRequest : AbstractNaturalKeyEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetROTbpSANgsResidentIdResponse : AbstractNaturalKeyEntity {
        
        private int residentIdField;
        
        /// <remarks/>
        public int residentId {
            get {
                return this.residentIdField;
            }
            set {
                this.residentIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetFacilityResidentForEventRequest : AbstractNaturalKeyEntity {
        
        private string eventKeyField;
        
        private string facilitykeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
        
        /// <remarks/>
        public string Facilitykey {
            get {
                return this.facilitykeyField;
            }
            set {
                this.facilitykeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NullFacilityResident))]
    public partial class FacilityResident : AbstractResidentIdobjEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetCountOfResidentsforEventandInvestigateSwitchRequest : AbstractNaturalKeyEntity {
        
        private string eventKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetCountOfResidentsforEventandInvestigateSwitchResponse : AbstractNaturalKeyEntity {
        
        private int countOfResidentsField;
        
        /// <remarks/>
        public int countOfResidents {
            get {
                return this.countOfResidentsField;
            }
            set {
                this.countOfResidentsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetCountOfOffsiteComplaintResidentsforEventRequest : AbstractNaturalKeyEntity {
        
        private string eventKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetCountOfOffsiteComplaintResidentsforEventResponse : AbstractNaturalKeyEntity {
        
        private int countOfOffsiteComplaintResidentsField;
        
        /// <remarks/>
        public int countOfOffsiteComplaintResidents {
            get {
                return this.countOfOffsiteComplaintResidentsField;
            }
            set {
                this.countOfOffsiteComplaintResidentsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class CalculateUnnecessaryMedicationsRequest : AbstractNaturalKeyEntity {
        
        private string eventKeyField;
        
        private string sampleTypeKeyField;
        
        private string sampleKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
        
        /// <remarks/>
        public string SampleTypeKey {
            get {
                return this.sampleTypeKeyField;
            }
            set {
                this.sampleTypeKeyField = value;
            }
        }
        
        /// <remarks/>
        public string SampleKey {
            get {
                return this.sampleKeyField;
            }
            set {
                this.sampleKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class CalculateUnnecessaryMedicationsResponse : AbstractNaturalKeyEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DeleteResidentRequest : AbstractResidentIdobjEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DeleteResidentResponse : AbstractResidentIdobjEntity {
        
        private bool successField;
        
        private string messageField;
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        /// <remarks/>
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetRoCompIPScreeningCriteriaForResidentAndEventRequest : AbstractNaturalKeyEntity {
        
        private int residentIdField;
        
        private string eventKeyField;
        
        /// <remarks/>
        public int residentId {
            get {
                return this.residentIdField;
            }
            set {
                this.residentIdField = value;
            }
        }
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest : AbstractNaturalKeyEntity {
        
        private int residentIdField;
        
        private int careAreaIdField;
        
        private string optionalSurveyorIdField;
        
        /// <remarks/>
        public int residentId {
            get {
                return this.residentIdField;
            }
            set {
                this.residentIdField = value;
            }
        }
        
        /// <remarks/>
        public int CareAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }
        
        /// <remarks/>
        public string OptionalSurveyorId {
            get {
                return this.optionalSurveyorIdField;
            }
            set {
                this.optionalSurveyorIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetSpecificResidentSurveyorRemovedRequest : AbstractNaturalKeyEntity {
        
        private int surveyorRemovedIdField;
        
        /// <remarks/>
        public int SurveyorRemovedId {
            get {
                return this.surveyorRemovedIdField;
            }
            set {
                this.surveyorRemovedIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ClearIntakeResidentIdRequest : GetROTbpSANgsResidentIdRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SaveResidentRequest : AbstractResidentAndResidentInterviews {
        
        private string initialPoolField;
        
        private bool InitialPoolSetField;
        
        private MedicationItem[] medicationItemsField;
        
        /// <remarks/>
        public string InitialPool {
            get {
                return this.initialPoolField;
            }
            set {
                this.initialPoolField = value;
            }
        }
        
        /// <remarks/>
        public bool InitialPoolSet {
            get {
                return this.InitialPoolSetField;
            }
            set {
                this.InitialPoolSetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("MedicationItem", IsNullable=false)]
        public MedicationItem[] MedicationItems {
            get {
                return this.medicationItemsField;
            }
            set {
                this.medicationItemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SaveResidentResponse : AbstractResidentAndResidentInterviews {
        
        private string facilityResidentIslandDetailActionField;
        
        private string facilityResidentArchitectureDetailActionField;
        
        private string facilityResidentResidentInterviewsDetailActionField;
        
        private string facilityResidentDupResidentDetailActionField;
        
        private string facilityResidentHybridDetailActionField;
        
        private string facilityResidentExitDetailActionField;
        
        private string facilityResidentMedicationItemDetailActionField;
        
        private int residentIdField;
        
        /// <remarks/>
        public string FacilityResidentIslandDetailAction {
            get {
                return this.facilityResidentIslandDetailActionField;
            }
            set {
                this.facilityResidentIslandDetailActionField = value;
            }
        }
        
        /// <remarks/>
        public string FacilityResidentArchitectureDetailAction {
            get {
                return this.facilityResidentArchitectureDetailActionField;
            }
            set {
                this.facilityResidentArchitectureDetailActionField = value;
            }
        }
        
        /// <remarks/>
        public string FacilityResidentResidentInterviewsDetailAction {
            get {
                return this.facilityResidentResidentInterviewsDetailActionField;
            }
            set {
                this.facilityResidentResidentInterviewsDetailActionField = value;
            }
        }
        
        /// <remarks/>
        public string FacilityResidentDupResidentDetailAction {
            get {
                return this.facilityResidentDupResidentDetailActionField;
            }
            set {
                this.facilityResidentDupResidentDetailActionField = value;
            }
        }
        
        /// <remarks/>
        public string FacilityResidentHybridDetailAction {
            get {
                return this.facilityResidentHybridDetailActionField;
            }
            set {
                this.facilityResidentHybridDetailActionField = value;
            }
        }
        
        /// <remarks/>
        public string FacilityResidentExitDetailAction {
            get {
                return this.facilityResidentExitDetailActionField;
            }
            set {
                this.facilityResidentExitDetailActionField = value;
            }
        }
        
        /// <remarks/>
        public string FacilityResidentMedicationItemDetailAction {
            get {
                return this.facilityResidentMedicationItemDetailActionField;
            }
            set {
                this.facilityResidentMedicationItemDetailActionField = value;
            }
        }
        
        /// <remarks/>
        public int residentId {
            get {
                return this.residentIdField;
            }
            set {
                this.residentIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetAreasNeededByEventIdRequest : AbstractNaturalKeyEntity {
        
        private int eventObjIdField;
        
        /// <remarks/>
        public int EventObjId {
            get {
                return this.eventObjIdField;
            }
            set {
                this.eventObjIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetSampleMenuMapItemsRequest : AbstractNaturalKeyEntity {
        
        private string eventKeyField;
        
        private string residentKeyField;
        
        private string staffKeyField;
        
        private string facilityKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
        
        /// <remarks/>
        public string ResidentKey {
            get {
                return this.residentKeyField;
            }
            set {
                this.residentKeyField = value;
            }
        }
        
        /// <remarks/>
        public string StaffKey {
            get {
                return this.staffKeyField;
            }
            set {
                this.staffKeyField = value;
            }
        }
        
        /// <remarks/>
        public string FacilityKey {
            get {
                return this.facilityKeyField;
            }
            set {
                this.facilityKeyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSampleMenuMapItemsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSampleMenuMapItemsResponse", Order=0)]
        public SampleMenuMapItem[] GetSampleMenuMapItemsResponse1;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SampleMenuMapItem {
        
        private int sampleTypeObjIdField;
        
        private System.Nullable<int> facilityResidentObjIdField;
        
        private System.Nullable<int> surveyorObjIdField;
        
        private System.Nullable<int> facilityObjIdField;
        
        private string sampleTypeTextField;
        
        private string facilityResidentDisplayField;
        
        private string surveyorDisplayField;
        
        private string facilityDisplayField;
        
        private string keyField;
        
        /// <remarks/>
        public int SampleTypeObjId {
            get {
                return this.sampleTypeObjIdField;
            }
            set {
                this.sampleTypeObjIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Nullable<int> FacilityResidentObjId {
            get {
                return this.facilityResidentObjIdField;
            }
            set {
                this.facilityResidentObjIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Nullable<int> SurveyorObjId {
            get {
                return this.surveyorObjIdField;
            }
            set {
                this.surveyorObjIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Nullable<int> FacilityObjId {
            get {
                return this.facilityObjIdField;
            }
            set {
                this.facilityObjIdField = value;
            }
        }
        
        /// <remarks/>
        public string SampleTypeText {
            get {
                return this.sampleTypeTextField;
            }
            set {
                this.sampleTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public string FacilityResidentDisplay {
            get {
                return this.facilityResidentDisplayField;
            }
            set {
                this.facilityResidentDisplayField = value;
            }
        }
        
        /// <remarks/>
        public string SurveyorDisplay {
            get {
                return this.surveyorDisplayField;
            }
            set {
                this.surveyorDisplayField = value;
            }
        }
        
        /// <remarks/>
        public string FacilityDisplay {
            get {
                return this.facilityDisplayField;
            }
            set {
                this.facilityDisplayField = value;
            }
        }
        
        /// <remarks/>
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetResidentsForEventRequest : AbstractNaturalKeyEntity {
        
        private string eventKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetResidentsForEventResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetResidentsForEventResponse", Order=0)]
        public Resident[] GetResidentsForEventResponse1;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class AllowResidentInUnnecessaryMedicationsSelectionRequest : AbstractResidentIdobjEntity {
        
        private int eventIdField;
        
        private int interventionIdField;
        
        private int medicationEvalIdField;
        
        /// <remarks/>
        public int EventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        public int InterventionId {
            get {
                return this.interventionIdField;
            }
            set {
                this.interventionIdField = value;
            }
        }
        
        /// <remarks/>
        public int MedicationEvalId {
            get {
                return this.medicationEvalIdField;
            }
            set {
                this.medicationEvalIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class AllowResidentInUnnecessaryMedicationsSelectionResponse : AbstractResidentIdobjEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetResidentsForEventAndInterviewReasonsRequest : AbstractResidentIdobjEntity {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetResidentsForEventAndInterviewReasonsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetResidentsForEventAndInterviewReasonsResponse", Order=0)]
        public Resident[] GetResidentsForEventAndInterviewReasonsResponse1;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class MoveInterviewsAndSurveysToNewResidentRequest : AbstractResidentIdobjEntity {
        
        private string eventObjIdField;
        
        private string newResidentObjIdField;
        
        /// <remarks/>
        public string EventObjId {
            get {
                return this.eventObjIdField;
            }
            set {
                this.eventObjIdField = value;
            }
        }
        
        /// <remarks/>
        public string NewResidentObjId {
            get {
                return this.newResidentObjIdField;
            }
            set {
                this.newResidentObjIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class MoveInterviewsAndSurveysToNewResidentResponse : AbstractResidentIdobjEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetResidentRequest : GetROTbpSANgsResidentIdRequest {
        
        private int residentIdField;
        
        /// <remarks/>
        public int residentId {
            get {
                return this.residentIdField;
            }
            set {
                this.residentIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetResidentResponse : AbstractResidentAndResidentInterviews {
        
        private string initialPoolField;
        
        private bool initialPoolSetField;
        
        private MedicationItem[] medicationItemsField;
        
        /// <remarks/>
        public string InitialPool {
            get {
                return this.initialPoolField;
            }
            set {
                this.initialPoolField = value;
            }
        }
        
        /// <remarks/>
        public bool InitialPoolSet {
            get {
                return this.initialPoolSetField;
            }
            set {
                this.initialPoolSetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("MedicationItem", IsNullable=false)]
        public MedicationItem[] MedicationItems {
            get {
                return this.medicationItemsField;
            }
            set {
                this.medicationItemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetCountOfInitialPoolResidentsforEventRequest : AbstractNaturalKeyEntity {
        
        private string eventKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetCountOfInitialPoolResidentsforEventResponse : AbstractNaturalKeyEntity {
        
        private string countOfInitialPoolResidentsField;
        
        /// <remarks/>
        public string countOfInitialPoolResidents {
            get {
                return this.countOfInitialPoolResidentsField;
            }
            set {
                this.countOfInitialPoolResidentsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SaveInterviewResponseRequest : AbstractResidentIdandCausecategoryobjEntity {
        
        private int residentIdField;

        private InterviewReason[] interviewReasonsField;

        /// <remarks/>
        public int residentId {
            get {
                return this.residentIdField;
            }
            set {
                this.residentIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("InterviewReason", IsNullable=false)]
        public InterviewReason[] InterviewReasons {
            get {
                return this.interviewReasonsField;
            }
            set {
                this.interviewReasonsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SaveInterviewResponseResponse : AbstractResidentAndResidentInterviews {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProhibitResidentFromUnnecessaryMedicationsSelectionRequest : AbstractResidentIdobjEntity {
        
        private int eventIdField;
        
        private int interventionIdField;
        
        private int medicationEvalIdField;
        
        private string reasonField;
        
        /// <remarks/>
        public int EventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        public int InterventionId {
            get {
                return this.interventionIdField;
            }
            set {
                this.interventionIdField = value;
            }
        }
        
        /// <remarks/>
        public int MedicationEvalId {
            get {
                return this.medicationEvalIdField;
            }
            set {
                this.medicationEvalIdField = value;
            }
        }
        
        /// <remarks/>
        public string Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProhibitResidentFromUnnecessaryMedicationsSelectionResponse : AbstractResidentIdobjEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetSurveyorRemovedTextforEventAndResidentRequest : AbstractNaturalKeyEntity {
        
        private string eventKeyField;
        
        private string residentKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
        
        /// <remarks/>
        public string ResidentKey {
            get {
                return this.residentKeyField;
            }
            set {
                this.residentKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetSurveyorRemovedTextforEventAndResidentResponse : AbstractNaturalKeyEntity {
        
        private string surveyorRemovedTextField;
        
        /// <remarks/>
        public string SurveyorRemovedText {
            get {
                return this.surveyorRemovedTextField;
            }
            set {
                this.surveyorRemovedTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SaveResidentInterviewReasonsRequest : AbstractResidentIdobjEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SaveResidentInterviewReasonsResponse : AbstractResidentIdobjEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SaveClosedRecordResidentRequest : SaveResidentRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SaveClosedRecordResidentResponse : ClosedRecordResident {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetAllIncClosedResidentsForEventRequest : AbstractNaturalKeyEntity {
        
        private string eventKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllIncClosedResidentsForEventResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllIncClosedResidentsForEventResponse", Order=0)]
        public ClosedRecordResident[] GetAllIncClosedResidentsForEventResponse1;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetClosedRecordCandidatesForEventRequest : AbstractNaturalKeyEntity {
        
        private string eventKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetClosedRecordCandidatesForEventResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetClosedRecordCandidatesForEventResponse", Order=0)]
        public ClosedRecordResident[] GetClosedRecordCandidatesForEventResponse1;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class CopySampleDocRequest : AbstractResidentIdobjEntity {
        
        private System.Nullable<int> eventIdField;
        
        private bool eventIdFieldSpecified;
        
        /// <remarks/>
        public System.Nullable<int> EventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EventIdSpecified {
            get {
                return this.eventIdFieldSpecified;
            }
            set {
                this.eventIdFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class CopySampleDocResponse : AbstractResidentIdobjEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetResidentSurveyorRemovedRequest : AbstractResidentIdobjEntity {
        
        private System.Nullable<int> eventIdField;
        
        private bool eventIdFieldSpecified;
        
        /// <remarks/>
        public System.Nullable<int> EventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EventIdSpecified {
            get {
                return this.eventIdFieldSpecified;
            }
            set {
                this.eventIdFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetResidentSurveyorRemovedResponse : AbstractResidentIdobjEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetSampleCandidatesForEventRequest : AbstractNaturalKeyEntity {
        
        private string eventKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSampleCandidatesForEventResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSampleCandidatesForEventResponse", Order=0)]
        public Resident[] GetSampleCandidatesForEventResponse1;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetCareAreaResidentsForEventRequest : AbstractNaturalKeyEntity {
        
        private string eventKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetCareAreaResidentsForEventResponse : AbstractNaturalKeyEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ResetSurveyorSortsForEventIdAndSurveyorIdRequest : AbstractNaturalKeyEntity {
        
        private int eventIdField;
        
        private string surveyorIdField;
        
        /// <remarks/>
        public int EventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        public string SurveyorId {
            get {
                return this.surveyorIdField;
            }
            set {
                this.surveyorIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ResetSurveyorSortsForEventIdAndSurveyorIdResponse : AbstractNaturalKeyEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetSpecificResidentCareAreaRemovedRequest : AbstractNaturalKeyEntity {
        
        private int careAreaRemovedIdField;
        
        /// <remarks/>
        public int CareAreaRemovedId {
            get {
                return this.careAreaRemovedIdField;
            }
            set {
                this.careAreaRemovedIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetCountOfInitialPoolResidentsforEventAndStaffRequest : AbstractNaturalKeyEntity {
        
        private string eventKeyField;
        
        private string staffKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
        
        /// <remarks/>
        public string StaffKey {
            get {
                return this.staffKeyField;
            }
            set {
                this.staffKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetCountOfInitialPoolResidentsforEventAndStaffResponse : AbstractNaturalKeyEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetResidentsForEventAndInvestigateSwitchRequest : AbstractResidentIdobjEntity {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetResidentsForEventAndInvestigateSwitchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetResidentsForEventAndInvestigateSwitchResponse", Order=0)]
        public Resident[] GetResidentsForEventAndInvestigateSwitchResponse1;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SaveResidentSurveyorRemovedRequest : AbstractResidentIdobjEntity {
        
        private string eventObjIdField;
        
        private string removedField;
        
        /// <remarks/>
        public string EventObjId {
            get {
                return this.eventObjIdField;
            }
            set {
                this.eventObjIdField = value;
            }
        }
        
        /// <remarks/>
        public string removed {
            get {
                return this.removedField;
            }
            set {
                this.removedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SaveResidentSurveyorRemovedResponse : AbstractResidentIdobjEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetFinalSampleForUnnecessaryMedicationsRequest : AbstractResidentIdandCausecategoryobjEntity {
        
        private int residentIdField;

        /// <remarks/>
        public int residentId {
            get {
                return this.residentIdField;
            }
            set {
                this.residentIdField = value;
            }
        }

    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFinalSampleForUnnecessaryMedicationsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetFinalSampleForUnnecessaryMedicationsResponse", Order=0)]
        public Resident[] GetFinalSampleForUnnecessaryMedicationsResponse1;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ResetResidentSurveyorRemovedRequest : AbstractResidentIdobjEntity {
        
        private System.Nullable<int> eventIdField;
        
        private bool eventIdFieldSpecified;
        
        /// <remarks/>
        public System.Nullable<int> EventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EventIdSpecified {
            get {
                return this.eventIdFieldSpecified;
            }
            set {
                this.eventIdFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ResetResidentSurveyorRemovedResponse : AbstractResidentIdobjEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetInterviewDocumentsForAllResidentsByFacilityTaskRequest : AbstractNaturalKeyEntity {
        
        private string eventKeyField;
        
        private int facilityTaskObjIdField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
        
        /// <remarks/>
        public int FacilityTaskObjId {
            get {
                return this.facilityTaskObjIdField;
            }
            set {
                this.facilityTaskObjIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetInterviewDocumentsForAllResidentsByFacilityTaskResponse : AbstractNaturalKeyEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetResidentsForEventAndAssignedSurveyorRequest : AbstractNaturalKeyEntity {
        
        private string eventKeyField;
        
        private string surveyorKeyField;

        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
        
        /// <remarks/>
        public string SurveyorKey {
            get {
                return this.surveyorKeyField;
            }
            set {
                this.surveyorKeyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetResidentsForEventAndAssignedSurveyorResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetResidentsForEventAndAssignedSurveyorResponse", Order=0)]
        public Resident[] GetResidentsForEventAndAssignedSurveyorResponse1;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetSampleMenuForEventRequest : AbstractNaturalKeyEntity {
        
        private string eventKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSampleMenuForEventResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSampleMenuForEventResponse", Order=0)]
        public SampleMenuItem[] GetSampleMenuForEventResponse1;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest : AbstractNaturalKeyEntity {
        
        private int residentIdField;
        
        private int facilityTaskObjIdField;
        
        private string optionalSurveyorIdField;
        
        /// <remarks/>
        public int residentId {
            get {
                return this.residentIdField;
            }
            set {
                this.residentIdField = value;
            }
        }
        
        /// <remarks/>
        public int FacilityTaskObjId {
            get {
                return this.facilityTaskObjIdField;
            }
            set {
                this.facilityTaskObjIdField = value;
            }
        }
        
        /// <remarks/>
        public string OptionalSurveyorId {
            get {
                return this.optionalSurveyorIdField;
            }
            set {
                this.optionalSurveyorIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdResponse : AbstractNaturalKeyEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ResidentHasInitialPoolDataRequest : AbstractResidentWithInitialPoolAndMedication {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ResidentHasInitialPoolDataResponse : AbstractResidentWithInitialPoolAndMedication {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ResetResidentCareAreaRemovedRequest : AbstractResidentIdobjEntity {
        
        private System.Nullable<int> eventIdField;
        
        private bool eventIdFieldSpecified;
        
        /// <remarks/>
        public System.Nullable<int> EventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EventIdSpecified {
            get {
                return this.eventIdFieldSpecified;
            }
            set {
                this.eventIdFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ResetResidentCareAreaRemovedResponse : AbstractResidentIdobjEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetCountOfNonOffsiteComplaintResidentsforEventRequest : AbstractNaturalKeyEntity {
        
        private string eventKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GetCountOfNonOffsiteComplaintResidentsforEventResponse : AbstractNaturalKeyEntity {
        
        private int countOfNonOffsiteComplaintResidentsField;
        
        /// <remarks/>
        public int countOfNonOffsiteComplaintResidents {
            get {
                return this.countOfNonOffsiteComplaintResidentsField;
            }
            set {
                this.countOfNonOffsiteComplaintResidentsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SaveResidentSurveyorSortsRequest : AbstractResidentIdobjEntity {
        
        private int eventObjIdField;
        
        private string surveyorIdField;
        
        private int sortOrderField;
        
        /// <remarks/>
        public int EventObjId {
            get {
                return this.eventObjIdField;
            }
            set {
                this.eventObjIdField = value;
            }
        }
        
        /// <remarks/>
        public string SurveyorId {
            get {
                return this.surveyorIdField;
            }
            set {
                this.surveyorIdField = value;
            }
        }
        
        /// <remarks/>
        public int sortOrder {
            get {
                return this.sortOrderField;
            }
            set {
                this.sortOrderField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SaveResidentSurveyorSortsResponse : AbstractResidentIdobjEntity {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ResidentPortClient : System.ServiceModel.ClientBase<ResidentPort>, ResidentPort {
        
        public ResidentPortClient() {
        }
        
        public ResidentPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ResidentPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ResidentPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ResidentPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCareAreaSampleCandidatesForEventResponse1 ResidentPort.GetCareAreaSampleCandidatesForEvent(GetCareAreaSampleCandidatesForEventRequest1 request) {
            return base.Channel.GetCareAreaSampleCandidatesForEvent(request);
        }
        
        public GetCareAreaSampleCandidatesForEventResponse GetCareAreaSampleCandidatesForEvent(GetCareAreaSampleCandidatesForEventRequest GetCareAreaSampleCandidatesForEventRequest) {
            GetCareAreaSampleCandidatesForEventRequest1 inValue = new GetCareAreaSampleCandidatesForEventRequest1();
            inValue.GetCareAreaSampleCandidatesForEventRequest = GetCareAreaSampleCandidatesForEventRequest;
            GetCareAreaSampleCandidatesForEventResponse1 retVal = ((ResidentPort)(this)).GetCareAreaSampleCandidatesForEvent(inValue);
            return retVal.GetCareAreaSampleCandidatesForEventResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCareAreaSampleCandidatesForEventResponse1> ResidentPort.GetCareAreaSampleCandidatesForEventAsync(GetCareAreaSampleCandidatesForEventRequest1 request) {
            return base.Channel.GetCareAreaSampleCandidatesForEventAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCareAreaSampleCandidatesForEventResponse1> GetCareAreaSampleCandidatesForEventAsync(GetCareAreaSampleCandidatesForEventRequest GetCareAreaSampleCandidatesForEventRequest) {
            GetCareAreaSampleCandidatesForEventRequest1 inValue = new GetCareAreaSampleCandidatesForEventRequest1();
            inValue.GetCareAreaSampleCandidatesForEventRequest = GetCareAreaSampleCandidatesForEventRequest;
            return ((ResidentPort)(this)).GetCareAreaSampleCandidatesForEventAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSampleMenuItemResponse1 ResidentPort.GetSampleMenuItem(GetSampleMenuItemRequest1 request) {
            return base.Channel.GetSampleMenuItem(request);
        }
        
        public GetSampleMenuItemResponse GetSampleMenuItem(GetSampleMenuItemRequest GetSampleMenuItemRequest) {
            GetSampleMenuItemRequest1 inValue = new GetSampleMenuItemRequest1();
            inValue.GetSampleMenuItemRequest = GetSampleMenuItemRequest;
            GetSampleMenuItemResponse1 retVal = ((ResidentPort)(this)).GetSampleMenuItem(inValue);
            return retVal.GetSampleMenuItemResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSampleMenuItemResponse1> ResidentPort.GetSampleMenuItemAsync(GetSampleMenuItemRequest1 request) {
            return base.Channel.GetSampleMenuItemAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSampleMenuItemResponse1> GetSampleMenuItemAsync(GetSampleMenuItemRequest GetSampleMenuItemRequest) {
            GetSampleMenuItemRequest1 inValue = new GetSampleMenuItemRequest1();
            inValue.GetSampleMenuItemRequest = GetSampleMenuItemRequest;
            return ((ResidentPort)(this)).GetSampleMenuItemAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveResidentCareAreaRemovedResponse1 ResidentPort.SaveResidentCareAreaRemoved(SaveResidentCareAreaRemovedRequest1 request) {
            return base.Channel.SaveResidentCareAreaRemoved(request);
        }
        
        public SaveResidentCareAreaRemovedResponse SaveResidentCareAreaRemoved(SaveResidentCareAreaRemovedRequest SaveResidentCareAreaRemovedRequest) {
            SaveResidentCareAreaRemovedRequest1 inValue = new SaveResidentCareAreaRemovedRequest1();
            inValue.SaveResidentCareAreaRemovedRequest = SaveResidentCareAreaRemovedRequest;
            SaveResidentCareAreaRemovedResponse1 retVal = ((ResidentPort)(this)).SaveResidentCareAreaRemoved(inValue);
            return retVal.SaveResidentCareAreaRemovedResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveResidentCareAreaRemovedResponse1> ResidentPort.SaveResidentCareAreaRemovedAsync(SaveResidentCareAreaRemovedRequest1 request) {
            return base.Channel.SaveResidentCareAreaRemovedAsync(request);
        }
        
        public System.Threading.Tasks.Task<SaveResidentCareAreaRemovedResponse1> SaveResidentCareAreaRemovedAsync(SaveResidentCareAreaRemovedRequest SaveResidentCareAreaRemovedRequest) {
            SaveResidentCareAreaRemovedRequest1 inValue = new SaveResidentCareAreaRemovedRequest1();
            inValue.SaveResidentCareAreaRemovedRequest = SaveResidentCareAreaRemovedRequest;
            return ((ResidentPort)(this)).SaveResidentCareAreaRemovedAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetROTbpSANgsResidentIdResponse1 ResidentPort.GetROTbpSANgsResidentId(GetROTbpSANgsResidentIdRequest1 request) {
            return base.Channel.GetROTbpSANgsResidentId(request);
        }
        
        public GetROTbpSANgsResidentIdResponse GetROTbpSANgsResidentId(GetROTbpSANgsResidentIdRequest GetROTbpSANgsResidentIdRequest) {
            GetROTbpSANgsResidentIdRequest1 inValue = new GetROTbpSANgsResidentIdRequest1();
            inValue.GetROTbpSANgsResidentIdRequest = GetROTbpSANgsResidentIdRequest;
            GetROTbpSANgsResidentIdResponse1 retVal = ((ResidentPort)(this)).GetROTbpSANgsResidentId(inValue);
            return retVal.GetROTbpSANgsResidentIdResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetROTbpSANgsResidentIdResponse1> ResidentPort.GetROTbpSANgsResidentIdAsync(GetROTbpSANgsResidentIdRequest1 request) {
            return base.Channel.GetROTbpSANgsResidentIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetROTbpSANgsResidentIdResponse1> GetROTbpSANgsResidentIdAsync(GetROTbpSANgsResidentIdRequest GetROTbpSANgsResidentIdRequest) {
            GetROTbpSANgsResidentIdRequest1 inValue = new GetROTbpSANgsResidentIdRequest1();
            inValue.GetROTbpSANgsResidentIdRequest = GetROTbpSANgsResidentIdRequest;
            return ((ResidentPort)(this)).GetROTbpSANgsResidentIdAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFacilityResidentForEventResponse1 ResidentPort.GetFacilityResidentForEvent(GetFacilityResidentForEventRequest1 request) {
            return base.Channel.GetFacilityResidentForEvent(request);
        }
        
        public GetFacilityResidentForEventResponse GetFacilityResidentForEvent(GetFacilityResidentForEventRequest GetFacilityResidentForEventRequest) {
            GetFacilityResidentForEventRequest1 inValue = new GetFacilityResidentForEventRequest1();
            inValue.GetFacilityResidentForEventRequest = GetFacilityResidentForEventRequest;
            GetFacilityResidentForEventResponse1 retVal = ((ResidentPort)(this)).GetFacilityResidentForEvent(inValue);
            return retVal.GetFacilityResidentForEventResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetFacilityResidentForEventResponse1> ResidentPort.GetFacilityResidentForEventAsync(GetFacilityResidentForEventRequest1 request) {
            return base.Channel.GetFacilityResidentForEventAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetFacilityResidentForEventResponse1> GetFacilityResidentForEventAsync(GetFacilityResidentForEventRequest GetFacilityResidentForEventRequest) {
            GetFacilityResidentForEventRequest1 inValue = new GetFacilityResidentForEventRequest1();
            inValue.GetFacilityResidentForEventRequest = GetFacilityResidentForEventRequest;
            return ((ResidentPort)(this)).GetFacilityResidentForEventAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCountOfResidentsforEventandInvestigateSwitchResponse1 ResidentPort.GetCountOfResidentsforEventandInvestigateSwitch(GetCountOfResidentsforEventandInvestigateSwitchRequest1 request) {
            return base.Channel.GetCountOfResidentsforEventandInvestigateSwitch(request);
        }
        
        public GetCountOfResidentsforEventandInvestigateSwitchResponse GetCountOfResidentsforEventandInvestigateSwitch(GetCountOfResidentsforEventandInvestigateSwitchRequest GetCountOfResidentsforEventandInvestigateSwitchRequest) {
            GetCountOfResidentsforEventandInvestigateSwitchRequest1 inValue = new GetCountOfResidentsforEventandInvestigateSwitchRequest1();
            inValue.GetCountOfResidentsforEventandInvestigateSwitchRequest = GetCountOfResidentsforEventandInvestigateSwitchRequest;
            GetCountOfResidentsforEventandInvestigateSwitchResponse1 retVal = ((ResidentPort)(this)).GetCountOfResidentsforEventandInvestigateSwitch(inValue);
            return retVal.GetCountOfResidentsforEventandInvestigateSwitchResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCountOfResidentsforEventandInvestigateSwitchResponse1> ResidentPort.GetCountOfResidentsforEventandInvestigateSwitchAsync(GetCountOfResidentsforEventandInvestigateSwitchRequest1 request) {
            return base.Channel.GetCountOfResidentsforEventandInvestigateSwitchAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCountOfResidentsforEventandInvestigateSwitchResponse1> GetCountOfResidentsforEventandInvestigateSwitchAsync(GetCountOfResidentsforEventandInvestigateSwitchRequest GetCountOfResidentsforEventandInvestigateSwitchRequest) {
            GetCountOfResidentsforEventandInvestigateSwitchRequest1 inValue = new GetCountOfResidentsforEventandInvestigateSwitchRequest1();
            inValue.GetCountOfResidentsforEventandInvestigateSwitchRequest = GetCountOfResidentsforEventandInvestigateSwitchRequest;
            return ((ResidentPort)(this)).GetCountOfResidentsforEventandInvestigateSwitchAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCountOfOffsiteComplaintResidentsforEventResponse1 ResidentPort.GetCountOfOffsiteComplaintResidentsforEvent(GetCountOfOffsiteComplaintResidentsforEventRequest1 request) {
            return base.Channel.GetCountOfOffsiteComplaintResidentsforEvent(request);
        }
        
        public GetCountOfOffsiteComplaintResidentsforEventResponse GetCountOfOffsiteComplaintResidentsforEvent(GetCountOfOffsiteComplaintResidentsforEventRequest GetCountOfOffsiteComplaintResidentsforEventRequest) {
            GetCountOfOffsiteComplaintResidentsforEventRequest1 inValue = new GetCountOfOffsiteComplaintResidentsforEventRequest1();
            inValue.GetCountOfOffsiteComplaintResidentsforEventRequest = GetCountOfOffsiteComplaintResidentsforEventRequest;
            GetCountOfOffsiteComplaintResidentsforEventResponse1 retVal = ((ResidentPort)(this)).GetCountOfOffsiteComplaintResidentsforEvent(inValue);
            return retVal.GetCountOfOffsiteComplaintResidentsforEventResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCountOfOffsiteComplaintResidentsforEventResponse1> ResidentPort.GetCountOfOffsiteComplaintResidentsforEventAsync(GetCountOfOffsiteComplaintResidentsforEventRequest1 request) {
            return base.Channel.GetCountOfOffsiteComplaintResidentsforEventAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCountOfOffsiteComplaintResidentsforEventResponse1> GetCountOfOffsiteComplaintResidentsforEventAsync(GetCountOfOffsiteComplaintResidentsforEventRequest GetCountOfOffsiteComplaintResidentsforEventRequest) {
            GetCountOfOffsiteComplaintResidentsforEventRequest1 inValue = new GetCountOfOffsiteComplaintResidentsforEventRequest1();
            inValue.GetCountOfOffsiteComplaintResidentsforEventRequest = GetCountOfOffsiteComplaintResidentsforEventRequest;
            return ((ResidentPort)(this)).GetCountOfOffsiteComplaintResidentsforEventAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalculateUnnecessaryMedicationsResponse1 ResidentPort.CalculateUnnecessaryMedications(CalculateUnnecessaryMedicationsRequest1 request) {
            return base.Channel.CalculateUnnecessaryMedications(request);
        }
        
        public CalculateUnnecessaryMedicationsResponse CalculateUnnecessaryMedications(CalculateUnnecessaryMedicationsRequest CalculateUnnecessaryMedicationsRequest) {
            CalculateUnnecessaryMedicationsRequest1 inValue = new CalculateUnnecessaryMedicationsRequest1();
            inValue.CalculateUnnecessaryMedicationsRequest = CalculateUnnecessaryMedicationsRequest;
            CalculateUnnecessaryMedicationsResponse1 retVal = ((ResidentPort)(this)).CalculateUnnecessaryMedications(inValue);
            return retVal.CalculateUnnecessaryMedicationsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalculateUnnecessaryMedicationsResponse1> ResidentPort.CalculateUnnecessaryMedicationsAsync(CalculateUnnecessaryMedicationsRequest1 request) {
            return base.Channel.CalculateUnnecessaryMedicationsAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalculateUnnecessaryMedicationsResponse1> CalculateUnnecessaryMedicationsAsync(CalculateUnnecessaryMedicationsRequest CalculateUnnecessaryMedicationsRequest) {
            CalculateUnnecessaryMedicationsRequest1 inValue = new CalculateUnnecessaryMedicationsRequest1();
            inValue.CalculateUnnecessaryMedicationsRequest = CalculateUnnecessaryMedicationsRequest;
            return ((ResidentPort)(this)).CalculateUnnecessaryMedicationsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteResidentResponse1 ResidentPort.DeleteResident(DeleteResidentRequest1 request) {
            return base.Channel.DeleteResident(request);
        }
        
        public DeleteResidentResponse DeleteResident(DeleteResidentRequest DeleteResidentRequest) {
            DeleteResidentRequest1 inValue = new DeleteResidentRequest1();
            inValue.DeleteResidentRequest = DeleteResidentRequest;
            DeleteResidentResponse1 retVal = ((ResidentPort)(this)).DeleteResident(inValue);
            return retVal.DeleteResidentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteResidentResponse1> ResidentPort.DeleteResidentAsync(DeleteResidentRequest1 request) {
            return base.Channel.DeleteResidentAsync(request);
        }
        
        public System.Threading.Tasks.Task<DeleteResidentResponse1> DeleteResidentAsync(DeleteResidentRequest DeleteResidentRequest) {
            DeleteResidentRequest1 inValue = new DeleteResidentRequest1();
            inValue.DeleteResidentRequest = DeleteResidentRequest;
            return ((ResidentPort)(this)).DeleteResidentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRoCompIPScreeningCriteriaForResidentAndEventResponse1 ResidentPort.GetRoCompIPScreeningCriteriaForResidentAndEvent(GetRoCompIPScreeningCriteriaForResidentAndEventRequest1 request) {
            return base.Channel.GetRoCompIPScreeningCriteriaForResidentAndEvent(request);
        }
        
        public GetRoCompIPScreeningCriteriaForResidentAndEventResponse GetRoCompIPScreeningCriteriaForResidentAndEvent(GetRoCompIPScreeningCriteriaForResidentAndEventRequest GetRoCompIPScreeningCriteriaForResidentAndEventRequest) {
            GetRoCompIPScreeningCriteriaForResidentAndEventRequest1 inValue = new GetRoCompIPScreeningCriteriaForResidentAndEventRequest1();
            inValue.GetRoCompIPScreeningCriteriaForResidentAndEventRequest = GetRoCompIPScreeningCriteriaForResidentAndEventRequest;
            GetRoCompIPScreeningCriteriaForResidentAndEventResponse1 retVal = ((ResidentPort)(this)).GetRoCompIPScreeningCriteriaForResidentAndEvent(inValue);
            return retVal.GetRoCompIPScreeningCriteriaForResidentAndEventResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetRoCompIPScreeningCriteriaForResidentAndEventResponse1> ResidentPort.GetRoCompIPScreeningCriteriaForResidentAndEventAsync(GetRoCompIPScreeningCriteriaForResidentAndEventRequest1 request) {
            return base.Channel.GetRoCompIPScreeningCriteriaForResidentAndEventAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetRoCompIPScreeningCriteriaForResidentAndEventResponse1> GetRoCompIPScreeningCriteriaForResidentAndEventAsync(GetRoCompIPScreeningCriteriaForResidentAndEventRequest GetRoCompIPScreeningCriteriaForResidentAndEventRequest) {
            GetRoCompIPScreeningCriteriaForResidentAndEventRequest1 inValue = new GetRoCompIPScreeningCriteriaForResidentAndEventRequest1();
            inValue.GetRoCompIPScreeningCriteriaForResidentAndEventRequest = GetRoCompIPScreeningCriteriaForResidentAndEventRequest;
            return ((ResidentPort)(this)).GetRoCompIPScreeningCriteriaForResidentAndEventAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdResponse1 ResidentPort.GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorId(GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest1 request) {
            return base.Channel.GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorId(request);
        }
        
        public GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdResponse GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorId(GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest) {
            GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest1 inValue = new GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest1();
            inValue.GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest = GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest;
            GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdResponse1 retVal = ((ResidentPort)(this)).GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorId(inValue);
            return retVal.GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdResponse1> ResidentPort.GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdAsync(GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest1 request) {
            return base.Channel.GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdResponse1> GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdAsync(GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest) {
            GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest1 inValue = new GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest1();
            inValue.GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest = GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest;
            return ((ResidentPort)(this)).GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSpecificResidentSurveyorRemovedResponse1 ResidentPort.GetSpecificResidentSurveyorRemoved(GetSpecificResidentSurveyorRemovedRequest1 request) {
            return base.Channel.GetSpecificResidentSurveyorRemoved(request);
        }
        
        public GetSpecificResidentSurveyorRemovedResponse GetSpecificResidentSurveyorRemoved(GetSpecificResidentSurveyorRemovedRequest GetSpecificResidentSurveyorRemovedRequest) {
            GetSpecificResidentSurveyorRemovedRequest1 inValue = new GetSpecificResidentSurveyorRemovedRequest1();
            inValue.GetSpecificResidentSurveyorRemovedRequest = GetSpecificResidentSurveyorRemovedRequest;
            GetSpecificResidentSurveyorRemovedResponse1 retVal = ((ResidentPort)(this)).GetSpecificResidentSurveyorRemoved(inValue);
            return retVal.GetSpecificResidentSurveyorRemovedResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSpecificResidentSurveyorRemovedResponse1> ResidentPort.GetSpecificResidentSurveyorRemovedAsync(GetSpecificResidentSurveyorRemovedRequest1 request) {
            return base.Channel.GetSpecificResidentSurveyorRemovedAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSpecificResidentSurveyorRemovedResponse1> GetSpecificResidentSurveyorRemovedAsync(GetSpecificResidentSurveyorRemovedRequest GetSpecificResidentSurveyorRemovedRequest) {
            GetSpecificResidentSurveyorRemovedRequest1 inValue = new GetSpecificResidentSurveyorRemovedRequest1();
            inValue.GetSpecificResidentSurveyorRemovedRequest = GetSpecificResidentSurveyorRemovedRequest;
            return ((ResidentPort)(this)).GetSpecificResidentSurveyorRemovedAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClearIntakeResidentIdResponse1 ResidentPort.ClearIntakeResidentId(ClearIntakeResidentIdRequest1 request) {
            return base.Channel.ClearIntakeResidentId(request);
        }
        
        public ClearIntakeResidentIdResponse ClearIntakeResidentId(ClearIntakeResidentIdRequest ClearIntakeResidentIdRequest) {
            ClearIntakeResidentIdRequest1 inValue = new ClearIntakeResidentIdRequest1();
            inValue.ClearIntakeResidentIdRequest = ClearIntakeResidentIdRequest;
            ClearIntakeResidentIdResponse1 retVal = ((ResidentPort)(this)).ClearIntakeResidentId(inValue);
            return retVal.ClearIntakeResidentIdResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ClearIntakeResidentIdResponse1> ResidentPort.ClearIntakeResidentIdAsync(ClearIntakeResidentIdRequest1 request) {
            return base.Channel.ClearIntakeResidentIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<ClearIntakeResidentIdResponse1> ClearIntakeResidentIdAsync(ClearIntakeResidentIdRequest ClearIntakeResidentIdRequest) {
            ClearIntakeResidentIdRequest1 inValue = new ClearIntakeResidentIdRequest1();
            inValue.ClearIntakeResidentIdRequest = ClearIntakeResidentIdRequest;
            return ((ResidentPort)(this)).ClearIntakeResidentIdAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveResidentResponse1 ResidentPort.SaveResident(SaveResidentRequest1 request) {
            return base.Channel.SaveResident(request);
        }
        
        public SaveResidentResponse SaveResident(SaveResidentRequest SaveResidentRequest) {
            SaveResidentRequest1 inValue = new SaveResidentRequest1();
            inValue.SaveResidentRequest = SaveResidentRequest;
            SaveResidentResponse1 retVal = ((ResidentPort)(this)).SaveResident(inValue);
            return retVal.SaveResidentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveResidentResponse1> ResidentPort.SaveResidentAsync(SaveResidentRequest1 request) {
            return base.Channel.SaveResidentAsync(request);
        }
        
        public System.Threading.Tasks.Task<SaveResidentResponse1> SaveResidentAsync(SaveResidentRequest SaveResidentRequest) {
            SaveResidentRequest1 inValue = new SaveResidentRequest1();
            inValue.SaveResidentRequest = SaveResidentRequest;
            return ((ResidentPort)(this)).SaveResidentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAreasNeededByEventIdResponse1 ResidentPort.GetAreasNeededByEventId(GetAreasNeededByEventIdRequest1 request) {
            return base.Channel.GetAreasNeededByEventId(request);
        }
        
        public GetAreasNeededByEventIdResponse GetAreasNeededByEventId(GetAreasNeededByEventIdRequest GetAreasNeededByEventIdRequest) {
            GetAreasNeededByEventIdRequest1 inValue = new GetAreasNeededByEventIdRequest1();
            inValue.GetAreasNeededByEventIdRequest = GetAreasNeededByEventIdRequest;
            GetAreasNeededByEventIdResponse1 retVal = ((ResidentPort)(this)).GetAreasNeededByEventId(inValue);
            return retVal.GetAreasNeededByEventIdResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAreasNeededByEventIdResponse1> ResidentPort.GetAreasNeededByEventIdAsync(GetAreasNeededByEventIdRequest1 request) {
            return base.Channel.GetAreasNeededByEventIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAreasNeededByEventIdResponse1> GetAreasNeededByEventIdAsync(GetAreasNeededByEventIdRequest GetAreasNeededByEventIdRequest) {
            GetAreasNeededByEventIdRequest1 inValue = new GetAreasNeededByEventIdRequest1();
            inValue.GetAreasNeededByEventIdRequest = GetAreasNeededByEventIdRequest;
            return ((ResidentPort)(this)).GetAreasNeededByEventIdAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSampleMenuMapItemsResponse ResidentPort.GetSampleMenuMapItems(GetSampleMenuMapItemsRequest1 request) {
            return base.Channel.GetSampleMenuMapItems(request);
        }
        
        public SampleMenuMapItem[] GetSampleMenuMapItems(GetSampleMenuMapItemsRequest GetSampleMenuMapItemsRequest) {
            GetSampleMenuMapItemsRequest1 inValue = new GetSampleMenuMapItemsRequest1();
            inValue.GetSampleMenuMapItemsRequest = GetSampleMenuMapItemsRequest;
            GetSampleMenuMapItemsResponse retVal = ((ResidentPort)(this)).GetSampleMenuMapItems(inValue);
            return retVal.GetSampleMenuMapItemsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSampleMenuMapItemsResponse> ResidentPort.GetSampleMenuMapItemsAsync(GetSampleMenuMapItemsRequest1 request) {
            return base.Channel.GetSampleMenuMapItemsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSampleMenuMapItemsResponse> GetSampleMenuMapItemsAsync(GetSampleMenuMapItemsRequest GetSampleMenuMapItemsRequest) {
            GetSampleMenuMapItemsRequest1 inValue = new GetSampleMenuMapItemsRequest1();
            inValue.GetSampleMenuMapItemsRequest = GetSampleMenuMapItemsRequest;
            return ((ResidentPort)(this)).GetSampleMenuMapItemsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetResidentsForEventResponse ResidentPort.GetResidentsForEvent(GetResidentsForEventRequest1 request) {
            return base.Channel.GetResidentsForEvent(request);
        }
        
        public Resident[] GetResidentsForEvent(GetResidentsForEventRequest GetResidentsForEventRequest) {
            GetResidentsForEventRequest1 inValue = new GetResidentsForEventRequest1();
            inValue.GetResidentsForEventRequest = GetResidentsForEventRequest;
            GetResidentsForEventResponse retVal = ((ResidentPort)(this)).GetResidentsForEvent(inValue);
            return retVal.GetResidentsForEventResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetResidentsForEventResponse> ResidentPort.GetResidentsForEventAsync(GetResidentsForEventRequest1 request) {
            return base.Channel.GetResidentsForEventAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetResidentsForEventResponse> GetResidentsForEventAsync(GetResidentsForEventRequest GetResidentsForEventRequest) {
            GetResidentsForEventRequest1 inValue = new GetResidentsForEventRequest1();
            inValue.GetResidentsForEventRequest = GetResidentsForEventRequest;
            return ((ResidentPort)(this)).GetResidentsForEventAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AllowResidentInUnnecessaryMedicationsSelectionResponse1 ResidentPort.AllowResidentInUnnecessaryMedicationsSelection(AllowResidentInUnnecessaryMedicationsSelectionRequest1 request) {
            return base.Channel.AllowResidentInUnnecessaryMedicationsSelection(request);
        }
        
        public AllowResidentInUnnecessaryMedicationsSelectionResponse AllowResidentInUnnecessaryMedicationsSelection(AllowResidentInUnnecessaryMedicationsSelectionRequest AllowResidentInUnnecessaryMedicationsSelectionRequest) {
            AllowResidentInUnnecessaryMedicationsSelectionRequest1 inValue = new AllowResidentInUnnecessaryMedicationsSelectionRequest1();
            inValue.AllowResidentInUnnecessaryMedicationsSelectionRequest = AllowResidentInUnnecessaryMedicationsSelectionRequest;
            AllowResidentInUnnecessaryMedicationsSelectionResponse1 retVal = ((ResidentPort)(this)).AllowResidentInUnnecessaryMedicationsSelection(inValue);
            return retVal.AllowResidentInUnnecessaryMedicationsSelectionResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AllowResidentInUnnecessaryMedicationsSelectionResponse1> ResidentPort.AllowResidentInUnnecessaryMedicationsSelectionAsync(AllowResidentInUnnecessaryMedicationsSelectionRequest1 request) {
            return base.Channel.AllowResidentInUnnecessaryMedicationsSelectionAsync(request);
        }
        
        public System.Threading.Tasks.Task<AllowResidentInUnnecessaryMedicationsSelectionResponse1> AllowResidentInUnnecessaryMedicationsSelectionAsync(AllowResidentInUnnecessaryMedicationsSelectionRequest AllowResidentInUnnecessaryMedicationsSelectionRequest) {
            AllowResidentInUnnecessaryMedicationsSelectionRequest1 inValue = new AllowResidentInUnnecessaryMedicationsSelectionRequest1();
            inValue.AllowResidentInUnnecessaryMedicationsSelectionRequest = AllowResidentInUnnecessaryMedicationsSelectionRequest;
            return ((ResidentPort)(this)).AllowResidentInUnnecessaryMedicationsSelectionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetResidentsForEventAndInterviewReasonsResponse ResidentPort.GetResidentsForEventAndInterviewReasons(GetResidentsForEventAndInterviewReasonsRequest1 request) {
            return base.Channel.GetResidentsForEventAndInterviewReasons(request);
        }
        
        public Resident[] GetResidentsForEventAndInterviewReasons(GetResidentsForEventAndInterviewReasonsRequest GetResidentsForEventAndInterviewReasonsRequest) {
            GetResidentsForEventAndInterviewReasonsRequest1 inValue = new GetResidentsForEventAndInterviewReasonsRequest1();
            inValue.GetResidentsForEventAndInterviewReasonsRequest = GetResidentsForEventAndInterviewReasonsRequest;
            GetResidentsForEventAndInterviewReasonsResponse retVal = ((ResidentPort)(this)).GetResidentsForEventAndInterviewReasons(inValue);
            return retVal.GetResidentsForEventAndInterviewReasonsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetResidentsForEventAndInterviewReasonsResponse> ResidentPort.GetResidentsForEventAndInterviewReasonsAsync(GetResidentsForEventAndInterviewReasonsRequest1 request) {
            return base.Channel.GetResidentsForEventAndInterviewReasonsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetResidentsForEventAndInterviewReasonsResponse> GetResidentsForEventAndInterviewReasonsAsync(GetResidentsForEventAndInterviewReasonsRequest GetResidentsForEventAndInterviewReasonsRequest) {
            GetResidentsForEventAndInterviewReasonsRequest1 inValue = new GetResidentsForEventAndInterviewReasonsRequest1();
            inValue.GetResidentsForEventAndInterviewReasonsRequest = GetResidentsForEventAndInterviewReasonsRequest;
            return ((ResidentPort)(this)).GetResidentsForEventAndInterviewReasonsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveInterviewsAndSurveysToNewResidentResponse1 ResidentPort.MoveInterviewsAndSurveysToNewResident(MoveInterviewsAndSurveysToNewResidentRequest1 request) {
            return base.Channel.MoveInterviewsAndSurveysToNewResident(request);
        }
        
        public MoveInterviewsAndSurveysToNewResidentResponse MoveInterviewsAndSurveysToNewResident(MoveInterviewsAndSurveysToNewResidentRequest MoveInterviewsAndSurveysToNewResidentRequest) {
            MoveInterviewsAndSurveysToNewResidentRequest1 inValue = new MoveInterviewsAndSurveysToNewResidentRequest1();
            inValue.MoveInterviewsAndSurveysToNewResidentRequest = MoveInterviewsAndSurveysToNewResidentRequest;
            MoveInterviewsAndSurveysToNewResidentResponse1 retVal = ((ResidentPort)(this)).MoveInterviewsAndSurveysToNewResident(inValue);
            return retVal.MoveInterviewsAndSurveysToNewResidentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MoveInterviewsAndSurveysToNewResidentResponse1> ResidentPort.MoveInterviewsAndSurveysToNewResidentAsync(MoveInterviewsAndSurveysToNewResidentRequest1 request) {
            return base.Channel.MoveInterviewsAndSurveysToNewResidentAsync(request);
        }
        
        public System.Threading.Tasks.Task<MoveInterviewsAndSurveysToNewResidentResponse1> MoveInterviewsAndSurveysToNewResidentAsync(MoveInterviewsAndSurveysToNewResidentRequest MoveInterviewsAndSurveysToNewResidentRequest) {
            MoveInterviewsAndSurveysToNewResidentRequest1 inValue = new MoveInterviewsAndSurveysToNewResidentRequest1();
            inValue.MoveInterviewsAndSurveysToNewResidentRequest = MoveInterviewsAndSurveysToNewResidentRequest;
            return ((ResidentPort)(this)).MoveInterviewsAndSurveysToNewResidentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetResidentResponse1 ResidentPort.GetResident(GetResidentRequest1 request) {
            return base.Channel.GetResident(request);
        }
        
        public GetResidentResponse GetResident(GetResidentRequest GetResidentRequest) {
            GetResidentRequest1 inValue = new GetResidentRequest1();
            inValue.GetResidentRequest = GetResidentRequest;
            GetResidentResponse1 retVal = ((ResidentPort)(this)).GetResident(inValue);
            return retVal.GetResidentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetResidentResponse1> ResidentPort.GetResidentAsync(GetResidentRequest1 request) {
            return base.Channel.GetResidentAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetResidentResponse1> GetResidentAsync(GetResidentRequest GetResidentRequest) {
            GetResidentRequest1 inValue = new GetResidentRequest1();
            inValue.GetResidentRequest = GetResidentRequest;
            return ((ResidentPort)(this)).GetResidentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCountOfInitialPoolResidentsforEventResponse1 ResidentPort.GetCountOfInitialPoolResidentsforEvent(GetCountOfInitialPoolResidentsforEventRequest1 request) {
            return base.Channel.GetCountOfInitialPoolResidentsforEvent(request);
        }
        
        public GetCountOfInitialPoolResidentsforEventResponse GetCountOfInitialPoolResidentsforEvent(GetCountOfInitialPoolResidentsforEventRequest GetCountOfInitialPoolResidentsforEventRequest) {
            GetCountOfInitialPoolResidentsforEventRequest1 inValue = new GetCountOfInitialPoolResidentsforEventRequest1();
            inValue.GetCountOfInitialPoolResidentsforEventRequest = GetCountOfInitialPoolResidentsforEventRequest;
            GetCountOfInitialPoolResidentsforEventResponse1 retVal = ((ResidentPort)(this)).GetCountOfInitialPoolResidentsforEvent(inValue);
            return retVal.GetCountOfInitialPoolResidentsforEventResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCountOfInitialPoolResidentsforEventResponse1> ResidentPort.GetCountOfInitialPoolResidentsforEventAsync(GetCountOfInitialPoolResidentsforEventRequest1 request) {
            return base.Channel.GetCountOfInitialPoolResidentsforEventAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCountOfInitialPoolResidentsforEventResponse1> GetCountOfInitialPoolResidentsforEventAsync(GetCountOfInitialPoolResidentsforEventRequest GetCountOfInitialPoolResidentsforEventRequest) {
            GetCountOfInitialPoolResidentsforEventRequest1 inValue = new GetCountOfInitialPoolResidentsforEventRequest1();
            inValue.GetCountOfInitialPoolResidentsforEventRequest = GetCountOfInitialPoolResidentsforEventRequest;
            return ((ResidentPort)(this)).GetCountOfInitialPoolResidentsforEventAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveInterviewResponseResponse1 ResidentPort.SaveInterviewResponse(SaveInterviewResponseRequest1 request) {
            return base.Channel.SaveInterviewResponse(request);
        }
        
        public SaveInterviewResponseResponse SaveInterviewResponse(SaveInterviewResponseRequest SaveInterviewResponseRequest) {
            SaveInterviewResponseRequest1 inValue = new SaveInterviewResponseRequest1();
            inValue.SaveInterviewResponseRequest = SaveInterviewResponseRequest;
            SaveInterviewResponseResponse1 retVal = ((ResidentPort)(this)).SaveInterviewResponse(inValue);
            return retVal.SaveInterviewResponseResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveInterviewResponseResponse1> ResidentPort.SaveInterviewResponseAsync(SaveInterviewResponseRequest1 request) {
            return base.Channel.SaveInterviewResponseAsync(request);
        }
        
        public System.Threading.Tasks.Task<SaveInterviewResponseResponse1> SaveInterviewResponseAsync(SaveInterviewResponseRequest SaveInterviewResponseRequest) {
            SaveInterviewResponseRequest1 inValue = new SaveInterviewResponseRequest1();
            inValue.SaveInterviewResponseRequest = SaveInterviewResponseRequest;
            return ((ResidentPort)(this)).SaveInterviewResponseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ProhibitResidentFromUnnecessaryMedicationsSelectionResponse1 ResidentPort.ProhibitResidentFromUnnecessaryMedicationsSelection(ProhibitResidentFromUnnecessaryMedicationsSelectionRequest1 request) {
            return base.Channel.ProhibitResidentFromUnnecessaryMedicationsSelection(request);
        }
        
        public ProhibitResidentFromUnnecessaryMedicationsSelectionResponse ProhibitResidentFromUnnecessaryMedicationsSelection(ProhibitResidentFromUnnecessaryMedicationsSelectionRequest ProhibitResidentFromUnnecessaryMedicationsSelectionRequest) {
            ProhibitResidentFromUnnecessaryMedicationsSelectionRequest1 inValue = new ProhibitResidentFromUnnecessaryMedicationsSelectionRequest1();
            inValue.ProhibitResidentFromUnnecessaryMedicationsSelectionRequest = ProhibitResidentFromUnnecessaryMedicationsSelectionRequest;
            ProhibitResidentFromUnnecessaryMedicationsSelectionResponse1 retVal = ((ResidentPort)(this)).ProhibitResidentFromUnnecessaryMedicationsSelection(inValue);
            return retVal.ProhibitResidentFromUnnecessaryMedicationsSelectionResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ProhibitResidentFromUnnecessaryMedicationsSelectionResponse1> ResidentPort.ProhibitResidentFromUnnecessaryMedicationsSelectionAsync(ProhibitResidentFromUnnecessaryMedicationsSelectionRequest1 request) {
            return base.Channel.ProhibitResidentFromUnnecessaryMedicationsSelectionAsync(request);
        }
        
        public System.Threading.Tasks.Task<ProhibitResidentFromUnnecessaryMedicationsSelectionResponse1> ProhibitResidentFromUnnecessaryMedicationsSelectionAsync(ProhibitResidentFromUnnecessaryMedicationsSelectionRequest ProhibitResidentFromUnnecessaryMedicationsSelectionRequest) {
            ProhibitResidentFromUnnecessaryMedicationsSelectionRequest1 inValue = new ProhibitResidentFromUnnecessaryMedicationsSelectionRequest1();
            inValue.ProhibitResidentFromUnnecessaryMedicationsSelectionRequest = ProhibitResidentFromUnnecessaryMedicationsSelectionRequest;
            return ((ResidentPort)(this)).ProhibitResidentFromUnnecessaryMedicationsSelectionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSurveyorRemovedTextforEventAndResidentResponse1 ResidentPort.GetSurveyorRemovedTextforEventAndResident(GetSurveyorRemovedTextforEventAndResidentRequest1 request) {
            return base.Channel.GetSurveyorRemovedTextforEventAndResident(request);
        }
        
        public GetSurveyorRemovedTextforEventAndResidentResponse GetSurveyorRemovedTextforEventAndResident(GetSurveyorRemovedTextforEventAndResidentRequest GetSurveyorRemovedTextforEventAndResidentRequest) {
            GetSurveyorRemovedTextforEventAndResidentRequest1 inValue = new GetSurveyorRemovedTextforEventAndResidentRequest1();
            inValue.GetSurveyorRemovedTextforEventAndResidentRequest = GetSurveyorRemovedTextforEventAndResidentRequest;
            GetSurveyorRemovedTextforEventAndResidentResponse1 retVal = ((ResidentPort)(this)).GetSurveyorRemovedTextforEventAndResident(inValue);
            return retVal.GetSurveyorRemovedTextforEventAndResidentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSurveyorRemovedTextforEventAndResidentResponse1> ResidentPort.GetSurveyorRemovedTextforEventAndResidentAsync(GetSurveyorRemovedTextforEventAndResidentRequest1 request) {
            return base.Channel.GetSurveyorRemovedTextforEventAndResidentAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSurveyorRemovedTextforEventAndResidentResponse1> GetSurveyorRemovedTextforEventAndResidentAsync(GetSurveyorRemovedTextforEventAndResidentRequest GetSurveyorRemovedTextforEventAndResidentRequest) {
            GetSurveyorRemovedTextforEventAndResidentRequest1 inValue = new GetSurveyorRemovedTextforEventAndResidentRequest1();
            inValue.GetSurveyorRemovedTextforEventAndResidentRequest = GetSurveyorRemovedTextforEventAndResidentRequest;
            return ((ResidentPort)(this)).GetSurveyorRemovedTextforEventAndResidentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveResidentInterviewReasonsResponse1 ResidentPort.SaveResidentInterviewReasons(SaveResidentInterviewReasonsRequest1 request) {
            return base.Channel.SaveResidentInterviewReasons(request);
        }
        
        public SaveResidentInterviewReasonsResponse SaveResidentInterviewReasons(SaveResidentInterviewReasonsRequest SaveResidentInterviewReasonsRequest) {
            SaveResidentInterviewReasonsRequest1 inValue = new SaveResidentInterviewReasonsRequest1();
            inValue.SaveResidentInterviewReasonsRequest = SaveResidentInterviewReasonsRequest;
            SaveResidentInterviewReasonsResponse1 retVal = ((ResidentPort)(this)).SaveResidentInterviewReasons(inValue);
            return retVal.SaveResidentInterviewReasonsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveResidentInterviewReasonsResponse1> ResidentPort.SaveResidentInterviewReasonsAsync(SaveResidentInterviewReasonsRequest1 request) {
            return base.Channel.SaveResidentInterviewReasonsAsync(request);
        }
        
        public System.Threading.Tasks.Task<SaveResidentInterviewReasonsResponse1> SaveResidentInterviewReasonsAsync(SaveResidentInterviewReasonsRequest SaveResidentInterviewReasonsRequest) {
            SaveResidentInterviewReasonsRequest1 inValue = new SaveResidentInterviewReasonsRequest1();
            inValue.SaveResidentInterviewReasonsRequest = SaveResidentInterviewReasonsRequest;
            return ((ResidentPort)(this)).SaveResidentInterviewReasonsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveClosedRecordResidentResponse1 ResidentPort.SaveClosedRecordResident(SaveClosedRecordResidentRequest1 request) {
            return base.Channel.SaveClosedRecordResident(request);
        }
        
        public SaveClosedRecordResidentResponse SaveClosedRecordResident(SaveClosedRecordResidentRequest SaveClosedRecordResidentRequest) {
            SaveClosedRecordResidentRequest1 inValue = new SaveClosedRecordResidentRequest1();
            inValue.SaveClosedRecordResidentRequest = SaveClosedRecordResidentRequest;
            SaveClosedRecordResidentResponse1 retVal = ((ResidentPort)(this)).SaveClosedRecordResident(inValue);
            return retVal.SaveClosedRecordResidentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveClosedRecordResidentResponse1> ResidentPort.SaveClosedRecordResidentAsync(SaveClosedRecordResidentRequest1 request) {
            return base.Channel.SaveClosedRecordResidentAsync(request);
        }
        
        public System.Threading.Tasks.Task<SaveClosedRecordResidentResponse1> SaveClosedRecordResidentAsync(SaveClosedRecordResidentRequest SaveClosedRecordResidentRequest) {
            SaveClosedRecordResidentRequest1 inValue = new SaveClosedRecordResidentRequest1();
            inValue.SaveClosedRecordResidentRequest = SaveClosedRecordResidentRequest;
            return ((ResidentPort)(this)).SaveClosedRecordResidentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllIncClosedResidentsForEventResponse ResidentPort.GetAllIncClosedResidentsForEvent(GetAllIncClosedResidentsForEventRequest1 request) {
            return base.Channel.GetAllIncClosedResidentsForEvent(request);
        }
        
        public ClosedRecordResident[] GetAllIncClosedResidentsForEvent(GetAllIncClosedResidentsForEventRequest GetAllIncClosedResidentsForEventRequest) {
            GetAllIncClosedResidentsForEventRequest1 inValue = new GetAllIncClosedResidentsForEventRequest1();
            inValue.GetAllIncClosedResidentsForEventRequest = GetAllIncClosedResidentsForEventRequest;
            GetAllIncClosedResidentsForEventResponse retVal = ((ResidentPort)(this)).GetAllIncClosedResidentsForEvent(inValue);
            return retVal.GetAllIncClosedResidentsForEventResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAllIncClosedResidentsForEventResponse> ResidentPort.GetAllIncClosedResidentsForEventAsync(GetAllIncClosedResidentsForEventRequest1 request) {
            return base.Channel.GetAllIncClosedResidentsForEventAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAllIncClosedResidentsForEventResponse> GetAllIncClosedResidentsForEventAsync(GetAllIncClosedResidentsForEventRequest GetAllIncClosedResidentsForEventRequest) {
            GetAllIncClosedResidentsForEventRequest1 inValue = new GetAllIncClosedResidentsForEventRequest1();
            inValue.GetAllIncClosedResidentsForEventRequest = GetAllIncClosedResidentsForEventRequest;
            return ((ResidentPort)(this)).GetAllIncClosedResidentsForEventAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetClosedRecordCandidatesForEventResponse ResidentPort.GetClosedRecordCandidatesForEvent(GetClosedRecordCandidatesForEventRequest1 request) {
            return base.Channel.GetClosedRecordCandidatesForEvent(request);
        }
        
        public ClosedRecordResident[] GetClosedRecordCandidatesForEvent(GetClosedRecordCandidatesForEventRequest GetClosedRecordCandidatesForEventRequest) {
            GetClosedRecordCandidatesForEventRequest1 inValue = new GetClosedRecordCandidatesForEventRequest1();
            inValue.GetClosedRecordCandidatesForEventRequest = GetClosedRecordCandidatesForEventRequest;
            GetClosedRecordCandidatesForEventResponse retVal = ((ResidentPort)(this)).GetClosedRecordCandidatesForEvent(inValue);
            return retVal.GetClosedRecordCandidatesForEventResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetClosedRecordCandidatesForEventResponse> ResidentPort.GetClosedRecordCandidatesForEventAsync(GetClosedRecordCandidatesForEventRequest1 request) {
            return base.Channel.GetClosedRecordCandidatesForEventAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetClosedRecordCandidatesForEventResponse> GetClosedRecordCandidatesForEventAsync(GetClosedRecordCandidatesForEventRequest GetClosedRecordCandidatesForEventRequest) {
            GetClosedRecordCandidatesForEventRequest1 inValue = new GetClosedRecordCandidatesForEventRequest1();
            inValue.GetClosedRecordCandidatesForEventRequest = GetClosedRecordCandidatesForEventRequest;
            return ((ResidentPort)(this)).GetClosedRecordCandidatesForEventAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CopySampleDocResponse1 ResidentPort.CopySampleDoc(CopySampleDocRequest1 request) {
            return base.Channel.CopySampleDoc(request);
        }
        
        public CopySampleDocResponse CopySampleDoc(CopySampleDocRequest CopySampleDocRequest) {
            CopySampleDocRequest1 inValue = new CopySampleDocRequest1();
            inValue.CopySampleDocRequest = CopySampleDocRequest;
            CopySampleDocResponse1 retVal = ((ResidentPort)(this)).CopySampleDoc(inValue);
            return retVal.CopySampleDocResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CopySampleDocResponse1> ResidentPort.CopySampleDocAsync(CopySampleDocRequest1 request) {
            return base.Channel.CopySampleDocAsync(request);
        }
        
        public System.Threading.Tasks.Task<CopySampleDocResponse1> CopySampleDocAsync(CopySampleDocRequest CopySampleDocRequest) {
            CopySampleDocRequest1 inValue = new CopySampleDocRequest1();
            inValue.CopySampleDocRequest = CopySampleDocRequest;
            return ((ResidentPort)(this)).CopySampleDocAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetResidentSurveyorRemovedResponse1 ResidentPort.GetResidentSurveyorRemoved(GetResidentSurveyorRemovedRequest1 request) {
            return base.Channel.GetResidentSurveyorRemoved(request);
        }
        
        public GetResidentSurveyorRemovedResponse GetResidentSurveyorRemoved(GetResidentSurveyorRemovedRequest GetResidentSurveyorRemovedRequest) {
            GetResidentSurveyorRemovedRequest1 inValue = new GetResidentSurveyorRemovedRequest1();
            inValue.GetResidentSurveyorRemovedRequest = GetResidentSurveyorRemovedRequest;
            GetResidentSurveyorRemovedResponse1 retVal = ((ResidentPort)(this)).GetResidentSurveyorRemoved(inValue);
            return retVal.GetResidentSurveyorRemovedResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetResidentSurveyorRemovedResponse1> ResidentPort.GetResidentSurveyorRemovedAsync(GetResidentSurveyorRemovedRequest1 request) {
            return base.Channel.GetResidentSurveyorRemovedAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetResidentSurveyorRemovedResponse1> GetResidentSurveyorRemovedAsync(GetResidentSurveyorRemovedRequest GetResidentSurveyorRemovedRequest) {
            GetResidentSurveyorRemovedRequest1 inValue = new GetResidentSurveyorRemovedRequest1();
            inValue.GetResidentSurveyorRemovedRequest = GetResidentSurveyorRemovedRequest;
            return ((ResidentPort)(this)).GetResidentSurveyorRemovedAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSampleCandidatesForEventResponse ResidentPort.GetSampleCandidatesForEvent(GetSampleCandidatesForEventRequest1 request) {
            return base.Channel.GetSampleCandidatesForEvent(request);
        }
        
        public Resident[] GetSampleCandidatesForEvent(GetSampleCandidatesForEventRequest GetSampleCandidatesForEventRequest) {
            GetSampleCandidatesForEventRequest1 inValue = new GetSampleCandidatesForEventRequest1();
            inValue.GetSampleCandidatesForEventRequest = GetSampleCandidatesForEventRequest;
            GetSampleCandidatesForEventResponse retVal = ((ResidentPort)(this)).GetSampleCandidatesForEvent(inValue);
            return retVal.GetSampleCandidatesForEventResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSampleCandidatesForEventResponse> ResidentPort.GetSampleCandidatesForEventAsync(GetSampleCandidatesForEventRequest1 request) {
            return base.Channel.GetSampleCandidatesForEventAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSampleCandidatesForEventResponse> GetSampleCandidatesForEventAsync(GetSampleCandidatesForEventRequest GetSampleCandidatesForEventRequest) {
            GetSampleCandidatesForEventRequest1 inValue = new GetSampleCandidatesForEventRequest1();
            inValue.GetSampleCandidatesForEventRequest = GetSampleCandidatesForEventRequest;
            return ((ResidentPort)(this)).GetSampleCandidatesForEventAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCareAreaResidentsForEventResponse1 ResidentPort.GetCareAreaResidentsForEvent(GetCareAreaResidentsForEventRequest1 request) {
            return base.Channel.GetCareAreaResidentsForEvent(request);
        }
        
        public GetCareAreaResidentsForEventResponse GetCareAreaResidentsForEvent(GetCareAreaResidentsForEventRequest GetCareAreaResidentsForEventRequest) {
            GetCareAreaResidentsForEventRequest1 inValue = new GetCareAreaResidentsForEventRequest1();
            inValue.GetCareAreaResidentsForEventRequest = GetCareAreaResidentsForEventRequest;
            GetCareAreaResidentsForEventResponse1 retVal = ((ResidentPort)(this)).GetCareAreaResidentsForEvent(inValue);
            return retVal.GetCareAreaResidentsForEventResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCareAreaResidentsForEventResponse1> ResidentPort.GetCareAreaResidentsForEventAsync(GetCareAreaResidentsForEventRequest1 request) {
            return base.Channel.GetCareAreaResidentsForEventAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCareAreaResidentsForEventResponse1> GetCareAreaResidentsForEventAsync(GetCareAreaResidentsForEventRequest GetCareAreaResidentsForEventRequest) {
            GetCareAreaResidentsForEventRequest1 inValue = new GetCareAreaResidentsForEventRequest1();
            inValue.GetCareAreaResidentsForEventRequest = GetCareAreaResidentsForEventRequest;
            return ((ResidentPort)(this)).GetCareAreaResidentsForEventAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResetSurveyorSortsForEventIdAndSurveyorIdResponse1 ResidentPort.ResetSurveyorSortsForEventIdAndSurveyorId(ResetSurveyorSortsForEventIdAndSurveyorIdRequest1 request) {
            return base.Channel.ResetSurveyorSortsForEventIdAndSurveyorId(request);
        }
        
        public ResetSurveyorSortsForEventIdAndSurveyorIdResponse ResetSurveyorSortsForEventIdAndSurveyorId(ResetSurveyorSortsForEventIdAndSurveyorIdRequest ResetSurveyorSortsForEventIdAndSurveyorIdRequest) {
            ResetSurveyorSortsForEventIdAndSurveyorIdRequest1 inValue = new ResetSurveyorSortsForEventIdAndSurveyorIdRequest1();
            inValue.ResetSurveyorSortsForEventIdAndSurveyorIdRequest = ResetSurveyorSortsForEventIdAndSurveyorIdRequest;
            ResetSurveyorSortsForEventIdAndSurveyorIdResponse1 retVal = ((ResidentPort)(this)).ResetSurveyorSortsForEventIdAndSurveyorId(inValue);
            return retVal.ResetSurveyorSortsForEventIdAndSurveyorIdResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ResetSurveyorSortsForEventIdAndSurveyorIdResponse1> ResidentPort.ResetSurveyorSortsForEventIdAndSurveyorIdAsync(ResetSurveyorSortsForEventIdAndSurveyorIdRequest1 request) {
            return base.Channel.ResetSurveyorSortsForEventIdAndSurveyorIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<ResetSurveyorSortsForEventIdAndSurveyorIdResponse1> ResetSurveyorSortsForEventIdAndSurveyorIdAsync(ResetSurveyorSortsForEventIdAndSurveyorIdRequest ResetSurveyorSortsForEventIdAndSurveyorIdRequest) {
            ResetSurveyorSortsForEventIdAndSurveyorIdRequest1 inValue = new ResetSurveyorSortsForEventIdAndSurveyorIdRequest1();
            inValue.ResetSurveyorSortsForEventIdAndSurveyorIdRequest = ResetSurveyorSortsForEventIdAndSurveyorIdRequest;
            return ((ResidentPort)(this)).ResetSurveyorSortsForEventIdAndSurveyorIdAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSpecificResidentCareAreaRemovedResponse1 ResidentPort.GetSpecificResidentCareAreaRemoved(GetSpecificResidentCareAreaRemovedRequest1 request) {
            return base.Channel.GetSpecificResidentCareAreaRemoved(request);
        }
        
        public GetSpecificResidentCareAreaRemovedResponse GetSpecificResidentCareAreaRemoved(GetSpecificResidentCareAreaRemovedRequest GetSpecificResidentCareAreaRemovedRequest) {
            GetSpecificResidentCareAreaRemovedRequest1 inValue = new GetSpecificResidentCareAreaRemovedRequest1();
            inValue.GetSpecificResidentCareAreaRemovedRequest = GetSpecificResidentCareAreaRemovedRequest;
            GetSpecificResidentCareAreaRemovedResponse1 retVal = ((ResidentPort)(this)).GetSpecificResidentCareAreaRemoved(inValue);
            return retVal.GetSpecificResidentCareAreaRemovedResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSpecificResidentCareAreaRemovedResponse1> ResidentPort.GetSpecificResidentCareAreaRemovedAsync(GetSpecificResidentCareAreaRemovedRequest1 request) {
            return base.Channel.GetSpecificResidentCareAreaRemovedAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSpecificResidentCareAreaRemovedResponse1> GetSpecificResidentCareAreaRemovedAsync(GetSpecificResidentCareAreaRemovedRequest GetSpecificResidentCareAreaRemovedRequest) {
            GetSpecificResidentCareAreaRemovedRequest1 inValue = new GetSpecificResidentCareAreaRemovedRequest1();
            inValue.GetSpecificResidentCareAreaRemovedRequest = GetSpecificResidentCareAreaRemovedRequest;
            return ((ResidentPort)(this)).GetSpecificResidentCareAreaRemovedAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCountOfInitialPoolResidentsforEventAndStaffResponse1 ResidentPort.GetCountOfInitialPoolResidentsforEventAndStaff(GetCountOfInitialPoolResidentsforEventAndStaffRequest1 request) {
            return base.Channel.GetCountOfInitialPoolResidentsforEventAndStaff(request);
        }
        
        public GetCountOfInitialPoolResidentsforEventAndStaffResponse GetCountOfInitialPoolResidentsforEventAndStaff(GetCountOfInitialPoolResidentsforEventAndStaffRequest GetCountOfInitialPoolResidentsforEventAndStaffRequest) {
            GetCountOfInitialPoolResidentsforEventAndStaffRequest1 inValue = new GetCountOfInitialPoolResidentsforEventAndStaffRequest1();
            inValue.GetCountOfInitialPoolResidentsforEventAndStaffRequest = GetCountOfInitialPoolResidentsforEventAndStaffRequest;
            GetCountOfInitialPoolResidentsforEventAndStaffResponse1 retVal = ((ResidentPort)(this)).GetCountOfInitialPoolResidentsforEventAndStaff(inValue);
            return retVal.GetCountOfInitialPoolResidentsforEventAndStaffResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCountOfInitialPoolResidentsforEventAndStaffResponse1> ResidentPort.GetCountOfInitialPoolResidentsforEventAndStaffAsync(GetCountOfInitialPoolResidentsforEventAndStaffRequest1 request) {
            return base.Channel.GetCountOfInitialPoolResidentsforEventAndStaffAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCountOfInitialPoolResidentsforEventAndStaffResponse1> GetCountOfInitialPoolResidentsforEventAndStaffAsync(GetCountOfInitialPoolResidentsforEventAndStaffRequest GetCountOfInitialPoolResidentsforEventAndStaffRequest) {
            GetCountOfInitialPoolResidentsforEventAndStaffRequest1 inValue = new GetCountOfInitialPoolResidentsforEventAndStaffRequest1();
            inValue.GetCountOfInitialPoolResidentsforEventAndStaffRequest = GetCountOfInitialPoolResidentsforEventAndStaffRequest;
            return ((ResidentPort)(this)).GetCountOfInitialPoolResidentsforEventAndStaffAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetResidentsForEventAndInvestigateSwitchResponse ResidentPort.GetResidentsForEventAndInvestigateSwitch(GetResidentsForEventAndInvestigateSwitchRequest1 request) {
            return base.Channel.GetResidentsForEventAndInvestigateSwitch(request);
        }
        
        public Resident[] GetResidentsForEventAndInvestigateSwitch(GetResidentsForEventAndInvestigateSwitchRequest GetResidentsForEventAndInvestigateSwitchRequest) {
            GetResidentsForEventAndInvestigateSwitchRequest1 inValue = new GetResidentsForEventAndInvestigateSwitchRequest1();
            inValue.GetResidentsForEventAndInvestigateSwitchRequest = GetResidentsForEventAndInvestigateSwitchRequest;
            GetResidentsForEventAndInvestigateSwitchResponse retVal = ((ResidentPort)(this)).GetResidentsForEventAndInvestigateSwitch(inValue);
            return retVal.GetResidentsForEventAndInvestigateSwitchResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetResidentsForEventAndInvestigateSwitchResponse> ResidentPort.GetResidentsForEventAndInvestigateSwitchAsync(GetResidentsForEventAndInvestigateSwitchRequest1 request) {
            return base.Channel.GetResidentsForEventAndInvestigateSwitchAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetResidentsForEventAndInvestigateSwitchResponse> GetResidentsForEventAndInvestigateSwitchAsync(GetResidentsForEventAndInvestigateSwitchRequest GetResidentsForEventAndInvestigateSwitchRequest) {
            GetResidentsForEventAndInvestigateSwitchRequest1 inValue = new GetResidentsForEventAndInvestigateSwitchRequest1();
            inValue.GetResidentsForEventAndInvestigateSwitchRequest = GetResidentsForEventAndInvestigateSwitchRequest;
            return ((ResidentPort)(this)).GetResidentsForEventAndInvestigateSwitchAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveResidentSurveyorRemovedResponse1 ResidentPort.SaveResidentSurveyorRemoved(SaveResidentSurveyorRemovedRequest1 request) {
            return base.Channel.SaveResidentSurveyorRemoved(request);
        }
        
        public SaveResidentSurveyorRemovedResponse SaveResidentSurveyorRemoved(SaveResidentSurveyorRemovedRequest SaveResidentSurveyorRemovedRequest) {
            SaveResidentSurveyorRemovedRequest1 inValue = new SaveResidentSurveyorRemovedRequest1();
            inValue.SaveResidentSurveyorRemovedRequest = SaveResidentSurveyorRemovedRequest;
            SaveResidentSurveyorRemovedResponse1 retVal = ((ResidentPort)(this)).SaveResidentSurveyorRemoved(inValue);
            return retVal.SaveResidentSurveyorRemovedResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveResidentSurveyorRemovedResponse1> ResidentPort.SaveResidentSurveyorRemovedAsync(SaveResidentSurveyorRemovedRequest1 request) {
            return base.Channel.SaveResidentSurveyorRemovedAsync(request);
        }
        
        public System.Threading.Tasks.Task<SaveResidentSurveyorRemovedResponse1> SaveResidentSurveyorRemovedAsync(SaveResidentSurveyorRemovedRequest SaveResidentSurveyorRemovedRequest) {
            SaveResidentSurveyorRemovedRequest1 inValue = new SaveResidentSurveyorRemovedRequest1();
            inValue.SaveResidentSurveyorRemovedRequest = SaveResidentSurveyorRemovedRequest;
            return ((ResidentPort)(this)).SaveResidentSurveyorRemovedAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFinalSampleForUnnecessaryMedicationsResponse ResidentPort.GetFinalSampleForUnnecessaryMedications(GetFinalSampleForUnnecessaryMedicationsRequest1 request) {
            return base.Channel.GetFinalSampleForUnnecessaryMedications(request);
        }
        
        public Resident[] GetFinalSampleForUnnecessaryMedications(GetFinalSampleForUnnecessaryMedicationsRequest GetFinalSampleForUnnecessaryMedicationsRequest) {
            GetFinalSampleForUnnecessaryMedicationsRequest1 inValue = new GetFinalSampleForUnnecessaryMedicationsRequest1();
            inValue.GetFinalSampleForUnnecessaryMedicationsRequest = GetFinalSampleForUnnecessaryMedicationsRequest;
            GetFinalSampleForUnnecessaryMedicationsResponse retVal = ((ResidentPort)(this)).GetFinalSampleForUnnecessaryMedications(inValue);
            return retVal.GetFinalSampleForUnnecessaryMedicationsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetFinalSampleForUnnecessaryMedicationsResponse> ResidentPort.GetFinalSampleForUnnecessaryMedicationsAsync(GetFinalSampleForUnnecessaryMedicationsRequest1 request) {
            return base.Channel.GetFinalSampleForUnnecessaryMedicationsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetFinalSampleForUnnecessaryMedicationsResponse> GetFinalSampleForUnnecessaryMedicationsAsync(GetFinalSampleForUnnecessaryMedicationsRequest GetFinalSampleForUnnecessaryMedicationsRequest) {
            GetFinalSampleForUnnecessaryMedicationsRequest1 inValue = new GetFinalSampleForUnnecessaryMedicationsRequest1();
            inValue.GetFinalSampleForUnnecessaryMedicationsRequest = GetFinalSampleForUnnecessaryMedicationsRequest;
            return ((ResidentPort)(this)).GetFinalSampleForUnnecessaryMedicationsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResetResidentSurveyorRemovedResponse1 ResidentPort.ResetResidentSurveyorRemoved(ResetResidentSurveyorRemovedRequest1 request) {
            return base.Channel.ResetResidentSurveyorRemoved(request);
        }
        
        public ResetResidentSurveyorRemovedResponse ResetResidentSurveyorRemoved(ResetResidentSurveyorRemovedRequest ResetResidentSurveyorRemovedRequest) {
            ResetResidentSurveyorRemovedRequest1 inValue = new ResetResidentSurveyorRemovedRequest1();
            inValue.ResetResidentSurveyorRemovedRequest = ResetResidentSurveyorRemovedRequest;
            ResetResidentSurveyorRemovedResponse1 retVal = ((ResidentPort)(this)).ResetResidentSurveyorRemoved(inValue);
            return retVal.ResetResidentSurveyorRemovedResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ResetResidentSurveyorRemovedResponse1> ResidentPort.ResetResidentSurveyorRemovedAsync(ResetResidentSurveyorRemovedRequest1 request) {
            return base.Channel.ResetResidentSurveyorRemovedAsync(request);
        }
        
        public System.Threading.Tasks.Task<ResetResidentSurveyorRemovedResponse1> ResetResidentSurveyorRemovedAsync(ResetResidentSurveyorRemovedRequest ResetResidentSurveyorRemovedRequest) {
            ResetResidentSurveyorRemovedRequest1 inValue = new ResetResidentSurveyorRemovedRequest1();
            inValue.ResetResidentSurveyorRemovedRequest = ResetResidentSurveyorRemovedRequest;
            return ((ResidentPort)(this)).ResetResidentSurveyorRemovedAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInterviewDocumentsForAllResidentsByFacilityTaskResponse1 ResidentPort.GetInterviewDocumentsForAllResidentsByFacilityTask(GetInterviewDocumentsForAllResidentsByFacilityTaskRequest1 request) {
            return base.Channel.GetInterviewDocumentsForAllResidentsByFacilityTask(request);
        }
        
        public GetInterviewDocumentsForAllResidentsByFacilityTaskResponse GetInterviewDocumentsForAllResidentsByFacilityTask(GetInterviewDocumentsForAllResidentsByFacilityTaskRequest GetInterviewDocumentsForAllResidentsByFacilityTaskRequest) {
            GetInterviewDocumentsForAllResidentsByFacilityTaskRequest1 inValue = new GetInterviewDocumentsForAllResidentsByFacilityTaskRequest1();
            inValue.GetInterviewDocumentsForAllResidentsByFacilityTaskRequest = GetInterviewDocumentsForAllResidentsByFacilityTaskRequest;
            GetInterviewDocumentsForAllResidentsByFacilityTaskResponse1 retVal = ((ResidentPort)(this)).GetInterviewDocumentsForAllResidentsByFacilityTask(inValue);
            return retVal.GetInterviewDocumentsForAllResidentsByFacilityTaskResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetInterviewDocumentsForAllResidentsByFacilityTaskResponse1> ResidentPort.GetInterviewDocumentsForAllResidentsByFacilityTaskAsync(GetInterviewDocumentsForAllResidentsByFacilityTaskRequest1 request) {
            return base.Channel.GetInterviewDocumentsForAllResidentsByFacilityTaskAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetInterviewDocumentsForAllResidentsByFacilityTaskResponse1> GetInterviewDocumentsForAllResidentsByFacilityTaskAsync(GetInterviewDocumentsForAllResidentsByFacilityTaskRequest GetInterviewDocumentsForAllResidentsByFacilityTaskRequest) {
            GetInterviewDocumentsForAllResidentsByFacilityTaskRequest1 inValue = new GetInterviewDocumentsForAllResidentsByFacilityTaskRequest1();
            inValue.GetInterviewDocumentsForAllResidentsByFacilityTaskRequest = GetInterviewDocumentsForAllResidentsByFacilityTaskRequest;
            return ((ResidentPort)(this)).GetInterviewDocumentsForAllResidentsByFacilityTaskAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetResidentsForEventAndAssignedSurveyorResponse ResidentPort.GetResidentsForEventAndAssignedSurveyor(GetResidentsForEventAndAssignedSurveyorRequest1 request) {
            return base.Channel.GetResidentsForEventAndAssignedSurveyor(request);
        }
        
        public Resident[] GetResidentsForEventAndAssignedSurveyor(GetResidentsForEventAndAssignedSurveyorRequest GetResidentsForEventAndAssignedSurveyorRequest) {
            GetResidentsForEventAndAssignedSurveyorRequest1 inValue = new GetResidentsForEventAndAssignedSurveyorRequest1();
            inValue.GetResidentsForEventAndAssignedSurveyorRequest = GetResidentsForEventAndAssignedSurveyorRequest;
            GetResidentsForEventAndAssignedSurveyorResponse retVal = ((ResidentPort)(this)).GetResidentsForEventAndAssignedSurveyor(inValue);
            return retVal.GetResidentsForEventAndAssignedSurveyorResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetResidentsForEventAndAssignedSurveyorResponse> ResidentPort.GetResidentsForEventAndAssignedSurveyorAsync(GetResidentsForEventAndAssignedSurveyorRequest1 request) {
            return base.Channel.GetResidentsForEventAndAssignedSurveyorAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetResidentsForEventAndAssignedSurveyorResponse> GetResidentsForEventAndAssignedSurveyorAsync(GetResidentsForEventAndAssignedSurveyorRequest GetResidentsForEventAndAssignedSurveyorRequest) {
            GetResidentsForEventAndAssignedSurveyorRequest1 inValue = new GetResidentsForEventAndAssignedSurveyorRequest1();
            inValue.GetResidentsForEventAndAssignedSurveyorRequest = GetResidentsForEventAndAssignedSurveyorRequest;
            return ((ResidentPort)(this)).GetResidentsForEventAndAssignedSurveyorAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSampleMenuForEventResponse ResidentPort.GetSampleMenuForEvent(GetSampleMenuForEventRequest1 request) {
            return base.Channel.GetSampleMenuForEvent(request);
        }
        
        public SampleMenuItem[] GetSampleMenuForEvent(GetSampleMenuForEventRequest GetSampleMenuForEventRequest) {
            GetSampleMenuForEventRequest1 inValue = new GetSampleMenuForEventRequest1();
            inValue.GetSampleMenuForEventRequest = GetSampleMenuForEventRequest;
            GetSampleMenuForEventResponse retVal = ((ResidentPort)(this)).GetSampleMenuForEvent(inValue);
            return retVal.GetSampleMenuForEventResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSampleMenuForEventResponse> ResidentPort.GetSampleMenuForEventAsync(GetSampleMenuForEventRequest1 request) {
            return base.Channel.GetSampleMenuForEventAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSampleMenuForEventResponse> GetSampleMenuForEventAsync(GetSampleMenuForEventRequest GetSampleMenuForEventRequest) {
            GetSampleMenuForEventRequest1 inValue = new GetSampleMenuForEventRequest1();
            inValue.GetSampleMenuForEventRequest = GetSampleMenuForEventRequest;
            return ((ResidentPort)(this)).GetSampleMenuForEventAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdResponse1 ResidentPort.GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorId(GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest1 request) {
            return base.Channel.GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorId(request);
        }
        
        public GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdResponse GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorId(GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest) {
            GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest1 inValue = new GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest1();
            inValue.GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest = GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest;
            GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdResponse1 retVal = ((ResidentPort)(this)).GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorId(inValue);
            return retVal.GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdResponse1> ResidentPort.GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdAsync(GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest1 request) {
            return base.Channel.GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdResponse1> GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdAsync(GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest) {
            GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest1 inValue = new GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest1();
            inValue.GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest = GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest;
            return ((ResidentPort)(this)).GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResidentHasInitialPoolDataResponse1 ResidentPort.ResidentHasInitialPoolData(ResidentHasInitialPoolDataRequest1 request) {
            return base.Channel.ResidentHasInitialPoolData(request);
        }
        
        public ResidentHasInitialPoolDataResponse ResidentHasInitialPoolData(ResidentHasInitialPoolDataRequest ResidentHasInitialPoolDataRequest) {
            ResidentHasInitialPoolDataRequest1 inValue = new ResidentHasInitialPoolDataRequest1();
            inValue.ResidentHasInitialPoolDataRequest = ResidentHasInitialPoolDataRequest;
            ResidentHasInitialPoolDataResponse1 retVal = ((ResidentPort)(this)).ResidentHasInitialPoolData(inValue);
            return retVal.ResidentHasInitialPoolDataResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ResidentHasInitialPoolDataResponse1> ResidentPort.ResidentHasInitialPoolDataAsync(ResidentHasInitialPoolDataRequest1 request) {
            return base.Channel.ResidentHasInitialPoolDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<ResidentHasInitialPoolDataResponse1> ResidentHasInitialPoolDataAsync(ResidentHasInitialPoolDataRequest ResidentHasInitialPoolDataRequest) {
            ResidentHasInitialPoolDataRequest1 inValue = new ResidentHasInitialPoolDataRequest1();
            inValue.ResidentHasInitialPoolDataRequest = ResidentHasInitialPoolDataRequest;
            return ((ResidentPort)(this)).ResidentHasInitialPoolDataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResetResidentCareAreaRemovedResponse1 ResidentPort.ResetResidentCareAreaRemoved(ResetResidentCareAreaRemovedRequest1 request) {
            return base.Channel.ResetResidentCareAreaRemoved(request);
        }
        
        public ResetResidentCareAreaRemovedResponse ResetResidentCareAreaRemoved(ResetResidentCareAreaRemovedRequest ResetResidentCareAreaRemovedRequest) {
            ResetResidentCareAreaRemovedRequest1 inValue = new ResetResidentCareAreaRemovedRequest1();
            inValue.ResetResidentCareAreaRemovedRequest = ResetResidentCareAreaRemovedRequest;
            ResetResidentCareAreaRemovedResponse1 retVal = ((ResidentPort)(this)).ResetResidentCareAreaRemoved(inValue);
            return retVal.ResetResidentCareAreaRemovedResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ResetResidentCareAreaRemovedResponse1> ResidentPort.ResetResidentCareAreaRemovedAsync(ResetResidentCareAreaRemovedRequest1 request) {
            return base.Channel.ResetResidentCareAreaRemovedAsync(request);
        }
        
        public System.Threading.Tasks.Task<ResetResidentCareAreaRemovedResponse1> ResetResidentCareAreaRemovedAsync(ResetResidentCareAreaRemovedRequest ResetResidentCareAreaRemovedRequest) {
            ResetResidentCareAreaRemovedRequest1 inValue = new ResetResidentCareAreaRemovedRequest1();
            inValue.ResetResidentCareAreaRemovedRequest = ResetResidentCareAreaRemovedRequest;
            return ((ResidentPort)(this)).ResetResidentCareAreaRemovedAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCountOfNonOffsiteComplaintResidentsforEventResponse1 ResidentPort.GetCountOfNonOffsiteComplaintResidentsforEvent(GetCountOfNonOffsiteComplaintResidentsforEventRequest1 request) {
            return base.Channel.GetCountOfNonOffsiteComplaintResidentsforEvent(request);
        }
        
        public GetCountOfNonOffsiteComplaintResidentsforEventResponse GetCountOfNonOffsiteComplaintResidentsforEvent(GetCountOfNonOffsiteComplaintResidentsforEventRequest GetCountOfNonOffsiteComplaintResidentsforEventRequest) {
            GetCountOfNonOffsiteComplaintResidentsforEventRequest1 inValue = new GetCountOfNonOffsiteComplaintResidentsforEventRequest1();
            inValue.GetCountOfNonOffsiteComplaintResidentsforEventRequest = GetCountOfNonOffsiteComplaintResidentsforEventRequest;
            GetCountOfNonOffsiteComplaintResidentsforEventResponse1 retVal = ((ResidentPort)(this)).GetCountOfNonOffsiteComplaintResidentsforEvent(inValue);
            return retVal.GetCountOfNonOffsiteComplaintResidentsforEventResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCountOfNonOffsiteComplaintResidentsforEventResponse1> ResidentPort.GetCountOfNonOffsiteComplaintResidentsforEventAsync(GetCountOfNonOffsiteComplaintResidentsforEventRequest1 request) {
            return base.Channel.GetCountOfNonOffsiteComplaintResidentsforEventAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCountOfNonOffsiteComplaintResidentsforEventResponse1> GetCountOfNonOffsiteComplaintResidentsforEventAsync(GetCountOfNonOffsiteComplaintResidentsforEventRequest GetCountOfNonOffsiteComplaintResidentsforEventRequest) {
            GetCountOfNonOffsiteComplaintResidentsforEventRequest1 inValue = new GetCountOfNonOffsiteComplaintResidentsforEventRequest1();
            inValue.GetCountOfNonOffsiteComplaintResidentsforEventRequest = GetCountOfNonOffsiteComplaintResidentsforEventRequest;
            return ((ResidentPort)(this)).GetCountOfNonOffsiteComplaintResidentsforEventAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveResidentSurveyorSortsResponse1 ResidentPort.SaveResidentSurveyorSorts(SaveResidentSurveyorSortsRequest1 request) {
            return base.Channel.SaveResidentSurveyorSorts(request);
        }
        
        public SaveResidentSurveyorSortsResponse SaveResidentSurveyorSorts(SaveResidentSurveyorSortsRequest SaveResidentSurveyorSortsRequest) {
            SaveResidentSurveyorSortsRequest1 inValue = new SaveResidentSurveyorSortsRequest1();
            inValue.SaveResidentSurveyorSortsRequest = SaveResidentSurveyorSortsRequest;
            SaveResidentSurveyorSortsResponse1 retVal = ((ResidentPort)(this)).SaveResidentSurveyorSorts(inValue);
            return retVal.SaveResidentSurveyorSortsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveResidentSurveyorSortsResponse1> ResidentPort.SaveResidentSurveyorSortsAsync(SaveResidentSurveyorSortsRequest1 request) {
            return base.Channel.SaveResidentSurveyorSortsAsync(request);
        }
        
        public System.Threading.Tasks.Task<SaveResidentSurveyorSortsResponse1> SaveResidentSurveyorSortsAsync(SaveResidentSurveyorSortsRequest SaveResidentSurveyorSortsRequest) {
            SaveResidentSurveyorSortsRequest1 inValue = new SaveResidentSurveyorSortsRequest1();
            inValue.SaveResidentSurveyorSortsRequest = SaveResidentSurveyorSortsRequest;
            return ((ResidentPort)(this)).SaveResidentSurveyorSortsAsync(inValue);
        }
    }
}
