namespace Bravilio.NH.NgsSrvyTeamServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/ngssrvyteam")]
    public class GetNgsSrvyTeamWorkloadForEventIdRequest {
        private string eventIdField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/ngssrvyteam")]
    public class NgsSrvyTeamThin {
        private string ngsSrvyTeamIdField;
        private string eventIdField;
        private string staffIdField;
        private string surveyorNameField;
        private int leaderSwitchField;
        private System.Nullable<int> surveyorBlockNumField;
        private string useMachineSwitchField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsSrvyTeamId {
            get {
                return this.ngsSrvyTeamIdField;
            }
            set {
                this.ngsSrvyTeamIdField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string surveyorName {
            get {
                return this.surveyorNameField;
            }
            set {
                this.surveyorNameField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int leaderSwitch {
            get {
                return this.leaderSwitchField;
            }
            set {
                this.leaderSwitchField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> surveyorBlockNum {
            get {
                return this.surveyorBlockNumField;
            }
            set {
                this.surveyorBlockNumField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string useMachineSwitch {
            get {
                return this.useMachineSwitchField;
            }
            set {
                this.useMachineSwitchField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/ngssrvyteam")]
    public class WorkloadInvestigation {
        private string residentField;
        private string roomField;
        private string investigationAreaField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string resident {
            get {
                return this.residentField;
            }
            set {
                this.residentField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string room {
            get {
                return this.roomField;
            }
            set {
                this.roomField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string investigationArea {
            get {
                return this.investigationAreaField;
            }
            set {
                this.investigationAreaField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/ngssrvyteam")]
    public class NgsSrvyTeam {
        private string ngsSrvyTeamIdField;
        private string eventIdField;
        private string staffIdField;
        private string surveyorNameField;
        private int leaderSwitchField;
        private System.Nullable<int> surveyorBlockNumField;
        private string notesField;
        private string useMachineSwitchField;
        private long revisionNumField;
        private System.Nullable<System.DateTime> createdDateField;
        private string createdByField;
        private System.Nullable<System.DateTime> lastUpdatedDateField;
        private string lastUpdatedByField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsSrvyTeamId {
            get {
                return this.ngsSrvyTeamIdField;
            }
            set {
                this.ngsSrvyTeamIdField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string surveyorName {
            get {
                return this.surveyorNameField;
            }
            set {
                this.surveyorNameField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int leaderSwitch {
            get {
                return this.leaderSwitchField;
            }
            set {
                this.leaderSwitchField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> surveyorBlockNum {
            get {
                return this.surveyorBlockNumField;
            }
            set {
                this.surveyorBlockNumField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string useMachineSwitch {
            get {
                return this.useMachineSwitchField;
            }
            set {
                this.useMachineSwitchField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<System.DateTime> createdDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<System.DateTime> lastUpdatedDate {
            get {
                return this.lastUpdatedDateField;
            }
            set {
                this.lastUpdatedDateField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string lastUpdatedBy {
            get {
                return this.lastUpdatedByField;
            }
            set {
                this.lastUpdatedByField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/ngssrvyteam")]
    public class NgsSurveyTeamWorkload {
        private NgsSrvyTeam ngsSrvyTeamField;
        private WorkloadInvestigation[] investigationsField;
        private string[] facilityTasksField;
        private int residentCountField;
        private int investigationCountField;
        private int facilityTaskCountField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public NgsSrvyTeam ngsSrvyTeam {
            get {
                return this.ngsSrvyTeamField;
            }
            set {
                this.ngsSrvyTeamField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("investigations", Order=1)]
        public WorkloadInvestigation[] investigations {
            get {
                return this.investigationsField;
            }
            set {
                this.investigationsField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("facilityTasks", Order=2)]
        public string[] facilityTasks {
            get {
                return this.facilityTasksField;
            }
            set {
                this.facilityTasksField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int residentCount {
            get {
                return this.residentCountField;
            }
            set {
                this.residentCountField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int investigationCount {
            get {
                return this.investigationCountField;
            }
            set {
                this.investigationCountField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int facilityTaskCount {
            get {
                return this.facilityTaskCountField;
            }
            set {
                this.facilityTaskCountField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/ngssrvyteam")]
    public class GetNgsSrvyTeamThinRequest {
        private string eventIdField;
        private string staffIdField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/ngssrvyteam")]
    public class GetNgsSrvyTeamThinResponse {
        private NgsSrvyTeamThin ngsSrvyTeamThinField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public NgsSrvyTeamThin ngsSrvyTeamThin {
            get {
                return this.ngsSrvyTeamThinField;
            }
            set {
                this.ngsSrvyTeamThinField = value;
            }
        }
    }
}
