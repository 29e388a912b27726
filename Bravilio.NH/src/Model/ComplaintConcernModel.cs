/*
 * Holds one complaint concern and its detail text as bindable properties that notify the view only
 * on a real change.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Bravilio.NH.Model
{
    public class ComplaintConcernModel : AuditedModel
    {
        private string concern;

        private string concernDetail;

        public ComplaintConcernModel()
            :base()
        {
        }

        public string Concern
        {
            get
            {
                return this.concern;
            }
            set
            {
                // Value comparison of strings: reassigning the same text, or null over null,
                // raises nothing.
                if (this.concern != value)
                {
                    this.concern = value;
                    RaisePropertyChanged("Concern");
                }
            }
        }

        public string ConcernDetail
        {
            get
            {
                return this.concernDetail;
            }
            set
            {
                // Independent of Concern; changing one never raises the other's event.
                if (this.concernDetail != value)
                {
                    this.concernDetail = value;
                    RaisePropertyChanged("ConcernDetail");
                }
            }
        }
    }
}
