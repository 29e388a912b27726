namespace Bravilio.NH.FacilityTaskServiceReference {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/facilitytask")]
    public partial class SaveFacilityTaskAssignedSurveyorsRequest {
        
        private string eventIdField;
        
        private string taskIdField;
        
        private string[] staffIdsField;
        
        private string lastUpdateLeaderSwitchField;
        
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
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("staffIds", Order=2)]
        public string[] staffIds {
            get {
                return this.staffIdsField;
            }
            set {
                this.staffIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string lastUpdateLeaderSwitch {
            get {
                return this.lastUpdateLeaderSwitchField;
            }
            set {
                this.lastUpdateLeaderSwitchField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/facilitytask")]
    public partial class FacilityTaskDefnUseAndInstructions {
        
        private string useField;
        
        private string instructionsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string use {
            get {
                return this.useField;
            }
            set {
                this.useField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string instructions {
            get {
                return this.instructionsField;
            }
            set {
                this.instructionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/facilitytask")]
    public partial class FacTaskMatrix {
        
        private string ngsFactskMatrixIdField;
        
        private string eventIdField;
        
        private string taskIdField;
        
        private string matrixIdField;
        
        private string matrixNameField;
        
        private string defaultSelectSwitchField;
        
        private string selectSwitchField;
        
        private string staffIdField;
        
        private int sortOrderField;
        
        private long revisionNumField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private string createdByField;
        
        private System.Nullable<System.DateTime> lastUpdatedDateField;
        
        private string lastUpdatedByField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsFactskMatrixId {
            get {
                return this.ngsFactskMatrixIdField;
            }
            set {
                this.ngsFactskMatrixIdField = value;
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
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string matrixId {
            get {
                return this.matrixIdField;
            }
            set {
                this.matrixIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string matrixName {
            get {
                return this.matrixNameField;
            }
            set {
                this.matrixNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string defaultSelectSwitch {
            get {
                return this.defaultSelectSwitchField;
            }
            set {
                this.defaultSelectSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string selectSwitch {
            get {
                return this.selectSwitchField;
            }
            set {
                this.selectSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int sortOrder {
            get {
                return this.sortOrderField;
            }
            set {
                this.sortOrderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<System.DateTime> createdDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<System.DateTime> lastUpdatedDate {
            get {
                return this.lastUpdatedDateField;
            }
            set {
                this.lastUpdatedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string lastUpdatedBy {
            get {
                return this.lastUpdatedByField;
            }
            set {
                this.lastUpdatedByField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/facilitytask")]
    public partial class MedAdminData {
        
        private string ngsFactskSurveyorIdField;
        
        private string eventIdField;
        
        private string staffIdField;
        
        private System.Nullable<int> medAdminTotalCountField;
        
        private System.Nullable<int> medAdminErrorCountField;
        
        private System.Nullable<float> medAdminErrorPercentageField;
        
        private System.Nullable<int> allSurveyorsTotalCountField;
        
        private System.Nullable<int> allSurveyorsErrorCountField;
        
        private System.Nullable<float> allSurveyorsErrorPercentageField;
        
        private string medAdminDocField;

        private long revisionNumField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string ngsFactskSurveyorId {
            get {
                return this.ngsFactskSurveyorIdField;
            }
            set {
                this.ngsFactskSurveyorIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 3)]
        public System.Nullable<int> medAdminTotalCount {
            get {
                return this.medAdminTotalCountField;
            }
            set {
                this.medAdminTotalCountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 4)]
        public System.Nullable<int> medAdminErrorCount {
            get {
                return this.medAdminErrorCountField;
            }
            set {
                this.medAdminErrorCountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 5)]
        public System.Nullable<float> medAdminErrorPercentage {
            get {
                return this.medAdminErrorPercentageField;
            }
            set {
                this.medAdminErrorPercentageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 6)]
        public System.Nullable<int> allSurveyorsTotalCount {
            get {
                return this.allSurveyorsTotalCountField;
            }
            set {
                this.allSurveyorsTotalCountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 7)]
        public System.Nullable<int> allSurveyorsErrorCount {
            get {
                return this.allSurveyorsErrorCountField;
            }
            set {
                this.allSurveyorsErrorCountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 8)]
        public System.Nullable<float> allSurveyorsErrorPercentage {
            get {
                return this.allSurveyorsErrorPercentageField;
            }
            set {
                this.allSurveyorsErrorPercentageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public string medAdminDoc {
            get {
                return this.medAdminDocField;
            }
            set {
                this.medAdminDocField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
    }
}
