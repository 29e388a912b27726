/*
 * Holds one triggered sample area for a resident, which carries a care area type alongside the
 * care area id, description and label, and owns the collection of sample responses recorded for
 * it. Every setter compares with string equality and raises a notification only on a real change,
 * so setting an empty string over null counts as a change. DescriptionLabel has no backing field
 * and is recomputed from the two text fields on each read.
 */
using Bravilio.Common;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Bravilio.NH.Model
{
    public class ResidentTriggeredSampleAreaModel : AuditedModel
    {
        private string ngsResidentId;
        private string careAreaId;
        private string careAreaType;
        private string description;
        private string label;             
        private ObservableCollection<ResidentTriggeredSampleAreaRespModel> sampleResps;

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

        public string CareAreaType
        {
            get { return careAreaType; }
            set
            {
                if (careAreaType != value)
                {
                    careAreaType = value;
                    RaisePropertyChanged("CareAreaType");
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
        /// Gives description unchanged when label is null or empty; otherwise it appends the label
        /// in parentheses, so "Skin" with label "B" reads "Skin (B)". It has no setter and is
        /// computed only when read.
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

        public ObservableCollection<ResidentTriggeredSampleAreaRespModel> SampleResps
        {
            get { return sampleResps; }
            set
            {
                if (sampleResps != value)
                {
                    // Clearing the old collection first empties it for every other reference to
                    // it; assigning the same instance again skips both the clear and the
                    // notification.
                    if (sampleResps != null) { sampleResps.Clear(); }
                    sampleResps = value;
                    RaisePropertyChanged("SampleResps");
                }
            }
        }      
    
    }
}
