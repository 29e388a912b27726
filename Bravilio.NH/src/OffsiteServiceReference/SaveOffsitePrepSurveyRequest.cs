namespace Bravilio.NH.OffsiteServiceReference {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/offsite")]
    public class SaveOffsitePrepSurveyRequest {
        
        private OffsitePrepSurvey offsitePrepSurveyField;
        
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
}
