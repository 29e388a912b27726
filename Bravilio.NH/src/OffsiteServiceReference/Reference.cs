namespace Bravilio.NH.OffsiteServiceReference {
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.surveyvendor.example/ws/offsite")]
    public partial class OffsitePrepSurvey {
        
        private string ngsSurveyIdField;
        
        private string eventIdField;
        
        private float versionNumField;
        
        private System.Nullable<System.DateTime> prevSurveyDateField;
        
        private string administratorNameField;
        
        private string ombudsmanPhoneNumberField;
        
        private string ombudsmanNameField;
        
        private string ombudsmanConcernField;
        
        private System.Nullable<System.DateTime> ombudsmanContactedDateField;
        
        private string oscar3RepeatDeficienciesField;
        
        private string federalWaiversVariancesField;
        
        private string abuseSwitchField;
        
        private string previousComplaintField;
        
        private string previousFRIField;
        
        private string prevSurveyResultsField;
        
        private string activeEnforcementsField;
        
        private string unitAssignmentsField;
        
        private OffsiteComplaintDetail[] offsiteComplaintDetailsField;
        
        private OffsiteComplaintResident[] offsiteComplaintResidentsField;
        
        private string relatedSurveyIdField;
        
        private System.Nullable<System.DateTime> saExitDateField;
        
        private int saFacilityCensusField;
        
        private int numOfInitialPoolResidentsField;
        
        private int recommendedInitialPoolSizeField;
        
        private int surveyTeamSizeField;
        
        private int recommendedSurveyTeamSizeField;
        
        private string initialPoolConcernSwitchField;
        
        private string initialPoolConcernsField;
        
        private ResidentName[] unAssignedOffsiteResidentsField;
        
        private ResidentName[] complaintAndFRIResidentsField;
        
        private string transmissionBasedPrecautionSwitchField;
        
        private string transmissionBasedPrecautionResidentIdField;
        
        private string tbpTeamMeetingResponseField;
        
        private string staffConcernsSwitchField;
        
        private string staffNotesField;
        
        private string staffWaiversSwitchField;
        
        private string staffWaiversField;
        
        private OffsiteComplaintDetail[] offsiteComplaintDetailsROCompField;
        
        private OffsiteComplaintResident[] offsiteComplaintResidentsROCompField;
        
        private OffsiteStaffConcern[] offsiteStaffConcernsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsSurveyId {
            get {
                return this.ngsSurveyIdField;
            }
            set {
                this.ngsSurveyIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public float versionNum {
            get {
                return this.versionNumField;
            }
            set {
                this.versionNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=3)]
        public System.Nullable<System.DateTime> prevSurveyDate {
            get {
                return this.prevSurveyDateField;
            }
            set {
                this.prevSurveyDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string administratorName {
            get {
                return this.administratorNameField;
            }
            set {
                this.administratorNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ombudsmanPhoneNumber {
            get {
                return this.ombudsmanPhoneNumberField;
            }
            set {
                this.ombudsmanPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ombudsmanName {
            get {
                return this.ombudsmanNameField;
            }
            set {
                this.ombudsmanNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string ombudsmanConcern {
            get {
                return this.ombudsmanConcernField;
            }
            set {
                this.ombudsmanConcernField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=8)]
        public System.Nullable<System.DateTime> ombudsmanContactedDate {
            get {
                return this.ombudsmanContactedDateField;
            }
            set {
                this.ombudsmanContactedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string oscar3RepeatDeficiencies {
            get {
                return this.oscar3RepeatDeficienciesField;
            }
            set {
                this.oscar3RepeatDeficienciesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string federalWaiversVariances {
            get {
                return this.federalWaiversVariancesField;
            }
            set {
                this.federalWaiversVariancesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string abuseSwitch {
            get {
                return this.abuseSwitchField;
            }
            set {
                this.abuseSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string previousComplaint {
            get {
                return this.previousComplaintField;
            }
            set {
                this.previousComplaintField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string previousFRI {
            get {
                return this.previousFRIField;
            }
            set {
                this.previousFRIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string prevSurveyResults {
            get {
                return this.prevSurveyResultsField;
            }
            set {
                this.prevSurveyResultsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string activeEnforcements {
            get {
                return this.activeEnforcementsField;
            }
            set {
                this.activeEnforcementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string unitAssignments {
            get {
                return this.unitAssignmentsField;
            }
            set {
                this.unitAssignmentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("offsiteComplaintDetails", Order=17)]
        public OffsiteComplaintDetail[] offsiteComplaintDetails {
            get {
                return this.offsiteComplaintDetailsField;
            }
            set {
                this.offsiteComplaintDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("offsiteComplaintResidents", Order=18)]
        public OffsiteComplaintResident[] offsiteComplaintResidents {
            get {
                return this.offsiteComplaintResidentsField;
            }
            set {
                this.offsiteComplaintResidentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string relatedSurveyId {
            get {
                return this.relatedSurveyIdField;
            }
            set {
                this.relatedSurveyIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=20)]
        public System.Nullable<System.DateTime> saExitDate {
            get {
                return this.saExitDateField;
            }
            set {
                this.saExitDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public int saFacilityCensus {
            get {
                return this.saFacilityCensusField;
            }
            set {
                this.saFacilityCensusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public int numOfInitialPoolResidents {
            get {
                return this.numOfInitialPoolResidentsField;
            }
            set {
                this.numOfInitialPoolResidentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public int recommendedInitialPoolSize {
            get {
                return this.recommendedInitialPoolSizeField;
            }
            set {
                this.recommendedInitialPoolSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public int surveyTeamSize {
            get {
                return this.surveyTeamSizeField;
            }
            set {
                this.surveyTeamSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public int recommendedSurveyTeamSize {
            get {
                return this.recommendedSurveyTeamSizeField;
            }
            set {
                this.recommendedSurveyTeamSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string initialPoolConcernSwitch {
            get {
                return this.initialPoolConcernSwitchField;
            }
            set {
                this.initialPoolConcernSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string initialPoolConcerns {
            get {
                return this.initialPoolConcernsField;
            }
            set {
                this.initialPoolConcernsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("unAssignedOffsiteResidents", Order=28)]
        public ResidentName[] unAssignedOffsiteResidents {
            get {
                return this.unAssignedOffsiteResidentsField;
            }
            set {
                this.unAssignedOffsiteResidentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("complaintAndFRIResidents", Order=29)]
        public ResidentName[] complaintAndFRIResidents {
            get {
                return this.complaintAndFRIResidentsField;
            }
            set {
                this.complaintAndFRIResidentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string transmissionBasedPrecautionSwitch {
            get {
                return this.transmissionBasedPrecautionSwitchField;
            }
            set {
                this.transmissionBasedPrecautionSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string transmissionBasedPrecautionResidentId {
            get {
                return this.transmissionBasedPrecautionResidentIdField;
            }
            set {
                this.transmissionBasedPrecautionResidentIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string tbpTeamMeetingResponse {
            get {
                return this.tbpTeamMeetingResponseField;
            }
            set {
                this.tbpTeamMeetingResponseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string staffConcernsSwitch {
            get {
                return this.staffConcernsSwitchField;
            }
            set {
                this.staffConcernsSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string staffNotes {
            get {
                return this.staffNotesField;
            }
            set {
                this.staffNotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string staffWaiversSwitch {
            get {
                return this.staffWaiversSwitchField;
            }
            set {
                this.staffWaiversSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string staffWaivers {
            get {
                return this.staffWaiversField;
            }
            set {
                this.staffWaiversField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("offsiteComplaintDetailsROComp", Order=37)]
        public OffsiteComplaintDetail[] offsiteComplaintDetailsROComp {
            get {
                return this.offsiteComplaintDetailsROCompField;
            }
            set {
                this.offsiteComplaintDetailsROCompField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("offsiteComplaintResidentsROComp", Order=38)]
        public OffsiteComplaintResident[] offsiteComplaintResidentsROComp {
            get {
                return this.offsiteComplaintResidentsROCompField;
            }
            set {
                this.offsiteComplaintResidentsROCompField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("offsiteStaffConcerns", Order=39)]
        public OffsiteStaffConcern[] offsiteStaffConcerns {
            get {
                return this.offsiteStaffConcernsField;
            }
            set {
                this.offsiteStaffConcernsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.surveyvendor.example/ws/offsite")]
    public partial class OffsiteComplaintDetail {
        
        private string intakeIdField;
        
        private string resIdField;
        
        private string algIdField;
        
        private string investIdField;
        
        private string cmpTypeField;
        
        private string cmpSubTypeField;
        
        private string complNameField;
        
        private string relationshipField;
        
        private string residentFirstNameField;
        
        private string residentLastNameField;
        
        private string residentRoomField;
        
        private string typeDescriptionField;
        
        private string subDescriptionField;
        
        private string ngsResidentIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string intakeId {
            get {
                return this.intakeIdField;
            }
            set {
                this.intakeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string resId {
            get {
                return this.resIdField;
            }
            set {
                this.resIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string algId {
            get {
                return this.algIdField;
            }
            set {
                this.algIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string investId {
            get {
                return this.investIdField;
            }
            set {
                this.investIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string cmpType {
            get {
                return this.cmpTypeField;
            }
            set {
                this.cmpTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string cmpSubType {
            get {
                return this.cmpSubTypeField;
            }
            set {
                this.cmpSubTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string complName {
            get {
                return this.complNameField;
            }
            set {
                this.complNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string relationship {
            get {
                return this.relationshipField;
            }
            set {
                this.relationshipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string residentFirstName {
            get {
                return this.residentFirstNameField;
            }
            set {
                this.residentFirstNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string residentLastName {
            get {
                return this.residentLastNameField;
            }
            set {
                this.residentLastNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string residentRoom {
            get {
                return this.residentRoomField;
            }
            set {
                this.residentRoomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string typeDescription {
            get {
                return this.typeDescriptionField;
            }
            set {
                this.typeDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string subDescription {
            get {
                return this.subDescriptionField;
            }
            set {
                this.subDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.surveyvendor.example/ws/offsite")]
    public partial class OffsiteStaffConcern {
        
        private string staffConcernIdField;
        
        private string eventIdField;
        
        private string concernCdField;
        
        private string quarterField;
        
        private string yearField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string staffConcernId {
            get {
                return this.staffConcernIdField;
            }
            set {
                this.staffConcernIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string concernCd {
            get {
                return this.concernCdField;
            }
            set {
                this.concernCdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string quarter {
            get {
                return this.quarterField;
            }
            set {
                this.quarterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.surveyvendor.example/ws/offsite")]
    public partial class ResidentName {
        
        private string lastNameField;
        
        private string firstNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.surveyvendor.example/ws/offsite")]
    public partial class CareArea {
        
        private string careAreaIdField;
        
        private string careAreaDescField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string careAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string careAreaDesc {
            get {
                return this.careAreaDescField;
            }
            set {
                this.careAreaDescField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.surveyvendor.example/ws/offsite")]
    public partial class OffsiteComplaintAllegation {
        
        private string intakeIdField;
        
        private string algIdField;
        
        private string typeDescriptionField;
        
        private string subDescriptionField;
        
        private string concernDetailField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string intakeId {
            get {
                return this.intakeIdField;
            }
            set {
                this.intakeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string algId {
            get {
                return this.algIdField;
            }
            set {
                this.algIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string typeDescription {
            get {
                return this.typeDescriptionField;
            }
            set {
                this.typeDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string subDescription {
            get {
                return this.subDescriptionField;
            }
            set {
                this.subDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string concernDetail {
            get {
                return this.concernDetailField;
            }
            set {
                this.concernDetailField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.surveyvendor.example/ws/offsite")]
    public partial class OffsiteComplaintResident {
        
        private string intakeIdField;
        
        private string resIdField;
        
        private string investIdField;
        
        private string cmpTypeField;
        
        private string cmpSubTypeField;
        
        private string complNameField;
        
        private string relationshipField;
        
        private string phoneField;
        
        private string residentFirstNameField;
        
        private string residentLastNameField;
        
        private string residentRoomField;
        
        private System.Nullable<System.DateTime> dateOfAdmissionField;
        
        private string saNotesField;
        
        private string roNotesField;
        
        private string coNotesField;
        
        private string ngsResidentIdField;
        
        private string assignedSurveyorField;
        
        private string initialPoolStatusField;
        
        private int offsiteSwitchField;
        
        private System.Nullable<int> dischargeSwitchField;
        
        private string closedRecordTypeField;
        
        private OffsiteComplaintAllegation[] offsiteComplaintAllegationsField;
        
        private CareArea[] careAreasField;
        
        private string[] facilityTasksField;
        
        private string[] investigationsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string intakeId {
            get {
                return this.intakeIdField;
            }
            set {
                this.intakeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string resId {
            get {
                return this.resIdField;
            }
            set {
                this.resIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string investId {
            get {
                return this.investIdField;
            }
            set {
                this.investIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string cmpType {
            get {
                return this.cmpTypeField;
            }
            set {
                this.cmpTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string cmpSubType {
            get {
                return this.cmpSubTypeField;
            }
            set {
                this.cmpSubTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string complName {
            get {
                return this.complNameField;
            }
            set {
                this.complNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string relationship {
            get {
                return this.relationshipField;
            }
            set {
                this.relationshipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string residentFirstName {
            get {
                return this.residentFirstNameField;
            }
            set {
                this.residentFirstNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string residentLastName {
            get {
                return this.residentLastNameField;
            }
            set {
                this.residentLastNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string residentRoom {
            get {
                return this.residentRoomField;
            }
            set {
                this.residentRoomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=11)]
        public System.Nullable<System.DateTime> dateOfAdmission {
            get {
                return this.dateOfAdmissionField;
            }
            set {
                this.dateOfAdmissionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string saNotes {
            get {
                return this.saNotesField;
            }
            set {
                this.saNotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string roNotes {
            get {
                return this.roNotesField;
            }
            set {
                this.roNotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string coNotes {
            get {
                return this.coNotesField;
            }
            set {
                this.coNotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string assignedSurveyor {
            get {
                return this.assignedSurveyorField;
            }
            set {
                this.assignedSurveyorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string initialPoolStatus {
            get {
                return this.initialPoolStatusField;
            }
            set {
                this.initialPoolStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public int OffsiteSwitch {
            get {
                return this.offsiteSwitchField;
            }
            set {
                this.offsiteSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<int> DischargeSwitch {
            get {
                return this.dischargeSwitchField;
            }
            set {
                this.dischargeSwitchField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string ClosedRecordType {
            get {
                return this.closedRecordTypeField;
            }
            set {
                this.closedRecordTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("offsiteComplaintAllegations", Order=21)]
        public OffsiteComplaintAllegation[] offsiteComplaintAllegations {
            get {
                return this.offsiteComplaintAllegationsField;
            }
            set {
                this.offsiteComplaintAllegationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("careAreas", Order=22)]
        public CareArea[] careAreas {
            get {
                return this.careAreasField;
            }
            set {
                this.careAreasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("facilityTasks", Order=23)]
        public string[] facilityTasks {
            get {
                return this.facilityTasksField;
            }
            set {
                this.facilityTasksField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("investigations", Order=24)]
        public string[] investigations {
            get {
                return this.investigationsField;
            }
            set {
                this.investigationsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.surveyvendor.example/ws/offsite")]
    public partial class SaveOffsitePrepSurveyResponse {
        
        private OffsitePrepSurvey offsitePrepSurveyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OffsitePrepSurvey offsitePrepSurvey {
            get {
                return this.offsitePrepSurveyField;
            }
            set {
                this.offsitePrepSurveyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveOffsitePrepSurveyRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.surveyvendor.example/ws/offsite", Order=0)]
        public SaveOffsitePrepSurveyRequest SaveOffsitePrepSurveyRequest;
        
        public SaveOffsitePrepSurveyRequest1() {
        }
        
        public SaveOffsitePrepSurveyRequest1(SaveOffsitePrepSurveyRequest SaveOffsitePrepSurveyRequest) {
            this.SaveOffsitePrepSurveyRequest = SaveOffsitePrepSurveyRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveOffsitePrepSurveyResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.surveyvendor.example/ws/offsite", Order=0)]
        public SaveOffsitePrepSurveyResponse SaveOffsitePrepSurveyResponse;
        
        public SaveOffsitePrepSurveyResponse1() {
        }
        
        public SaveOffsitePrepSurveyResponse1(SaveOffsitePrepSurveyResponse SaveOffsitePrepSurveyResponse) {
            this.SaveOffsitePrepSurveyResponse = SaveOffsitePrepSurveyResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.surveyvendor.example/ws/offsite")]
    public partial class RemoveOffsiteStaffConcernRequest {
        
        private OffsiteStaffConcern offsiteStaffConcernField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OffsiteStaffConcern offsiteStaffConcern {
            get {
                return this.offsiteStaffConcernField;
            }
            set {
                this.offsiteStaffConcernField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.surveyvendor.example/ws/offsite")]
    public partial class RemoveOffsiteStaffConcernResponse {
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RemoveOffsiteStaffConcernRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.surveyvendor.example/ws/offsite", Order=0)]
        public RemoveOffsiteStaffConcernRequest RemoveOffsiteStaffConcernRequest;
        
        public RemoveOffsiteStaffConcernRequest1() {
        }
        
        public RemoveOffsiteStaffConcernRequest1(RemoveOffsiteStaffConcernRequest RemoveOffsiteStaffConcernRequest) {
            this.RemoveOffsiteStaffConcernRequest = RemoveOffsiteStaffConcernRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RemoveOffsiteStaffConcernResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.surveyvendor.example/ws/offsite", Order=0)]
        public RemoveOffsiteStaffConcernResponse RemoveOffsiteStaffConcernResponse;
        
        public RemoveOffsiteStaffConcernResponse1() {
        }
        
        public RemoveOffsiteStaffConcernResponse1(RemoveOffsiteStaffConcernResponse RemoveOffsiteStaffConcernResponse) {
            this.RemoveOffsiteStaffConcernResponse = RemoveOffsiteStaffConcernResponse;
        }
    }
}
