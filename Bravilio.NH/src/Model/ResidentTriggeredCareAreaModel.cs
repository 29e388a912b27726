/*
 * Holds one triggered care area for a resident: its identifiers, description and label, plus the
 * collection of interview responses recorded against it. Each setter writes its field and raises a
 * change notification only when the new value differs by string equality, so assigning the same
 * value again stays silent. DescriptionLabel is not stored but built from description and label on
 * every read.
 */
using Bravilio.Common;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Bravilio.NH.Model
{
    public class ResidentTriggeredCareAreaModel : AuditedModel
    {
        private string ngsResidentId;        
        private string careAreaId;
        private string description; 
        private string label;
        private ObservableCollection<ResidentTriggeredCareAreaRespModel> interviewResps;

        public string NgsResidentId
        {
            get { return ngsResidentId; }
            set
            {
                if (ngsResidentId != value)
                {
                    ngsResidentId = value;
                    RaisePropertyChanged("NgsResidentId");
                }
            }
        }
       
        public string CareAreaId
        {
            get { return careAreaId; }
            set
            {
                if (careAreaId != value)
                {
                    careAreaId = value;
                    RaisePropertyChanged("CareAreaId");
                }
            }
        }

        public string Description
        {
            get { return description; }
            set
            {
                if (description != value)
                {
                    description = value;
                    RaisePropertyChanged("Description");
                }
            }
        }

        public string Label
        {
            get { return label; }
            set
            {
                if (label != value)
                {
                    label = value;
                    RaisePropertyChanged("Label");
                }
            }
        }

        /// <summary>
        /// Built on each read: description alone when label is null or empty, otherwise description
        /// followed by the label in parentheses, so Description "Falls" with Label "A" gives "Falls
        /// (A)"; a null description with that label gives " (A)".
        /// </summary>
        public string DescriptionLabel
        {
            get
            {
                string aDescriptionLabel = description;

                if (label != "" && label != null)
                {
                    aDescriptionLabel = aDescriptionLabel + " (" + label + ")";
                }

                return aDescriptionLabel;
            }
        }

        public ObservableCollection<ResidentTriggeredCareAreaRespModel> InterviewResps
        {
            get { return interviewResps; }
            set
            {
                if (interviewResps != value)
                {
                    // The outgoing collection is emptied before it is replaced, so any other
                    // holder of that same instance sees it become empty; pass a fresh instance if
                    // the old items must survive.
                    if (interviewResps != null) { interviewResps.Clear(); }
                    interviewResps = value;
                    RaisePropertyChanged("InterviewResps");
                }
            }
        }

    }
}
