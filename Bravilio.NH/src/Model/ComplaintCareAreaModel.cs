/*
 * Holds a complaint's care area id and description as bindable properties, each raising
 * PropertyChanged only when its value actually changes.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;


namespace Bravilio.NH.Model
{
    public class ComplaintCareAreaModel : AuditedModel
    {
        public ComplaintCareAreaModel()
            :base()
        {
        }

        private string description;
        public string Description
        {
            get
            {
                return this.description;
            }

            set
            {
                // String != compares by value, so assigning identical text again raises no event.
                if (this.description != value)
                {
                    this.description = value;
                    RaisePropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Set independently of Description; nothing here keeps the id and its description in step.
        /// </summary>
        private string careAreaId;
        public string CareAreaId
        {
            get
            {
                return this.careAreaId;
            }

            set
            {
                if (this.careAreaId != value)
                {
                    this.careAreaId = value;
                    RaisePropertyChanged("CareAreaId");
                }
            }
        }




    }
}
