namespace Zallenix.MDS30.MDS_Assessments {
    
    /// <summary>
    /// Arguments of the web reference's getAssessmentsCompleted event. The service is not called
    /// here; the result is not read.
    /// </summary>
    public partial class getAssessmentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getAssessmentsCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
