namespace Zallenix.MDS30.MDS_Assessments {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void getAssessmentsCompletedEventHandler(object sender, getAssessmentsCompletedEventArgs e);
}
