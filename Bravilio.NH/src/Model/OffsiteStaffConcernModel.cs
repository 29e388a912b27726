/*
 * Holds one staff concern entry as bindable properties. Each setter stores the value and raises a
 * change notification named after the property, but only when the new value differs. Assigning an
 * equal value therefore notifies nothing. There are no derived values or validation.
 */
using System;

namespace Bravilio.NH.Model
{
    public class OffsiteStaffConcernModel : AuditedModel
    {
        #region Fields
        /// <summary>
        /// Quarter and Year start as empty strings while the other string fields start as null, so
        /// a fresh model reads "" for these two and null for the rest.
        /// </summary>
        private String quarter = ""; //----Meta-data
        private String year = ""; //----Meta-data
        private string staffConcernId;
        private string eventId;
        private string concernCd;
        private string concernText;
        /// <summary>
        /// Starts false, so assigning false to a fresh model is treated as no change and raises
        /// nothing.
        /// </summary>
        private bool concernSw;
        #endregion

        #region Construction
        public OffsiteStaffConcernModel()
        {
        }
        #endregion

        #region Properties
        public string StaffConcernId
        {
            get { return staffConcernId; }
            set
            {
                // Strings compare by value here, so assigning a different instance with the same
                // text is also ignored and fires no PropertyChanged.
                if (staffConcernId != value)
                {
                    staffConcernId = value;
                    RaisePropertyChanged("StaffConcernId");
                }
            }
        }
        public string EventId
        {
            get { return eventId; }
            set
            {
                if (eventId != value)
                {
                    eventId = value;
                    RaisePropertyChanged("EventId");
                }
            }
        }
        public string ConcernCd
        {
            get { return concernCd; }
            set
            {
                if (concernCd != value)
                {
                    concernCd = value;
                    RaisePropertyChanged("ConcernCd");
                }
            }
        }
        public string ConcernText
        {
            get { return concernText; }
            set
            {
                if (concernText != value)
                {
                    concernText = value;
                    RaisePropertyChanged("ConcernText");
                }
            }
        }
        public bool ConcernSw
        {
            get { return concernSw; }
            set
            {
                if (concernSw != value)
                {
                    concernSw = value;
                    RaisePropertyChanged("ConcernSw");
                }
            }
        }
        public string Quarter
        {
            get { return quarter; }
            set
            {
                if (quarter != value)
                {
                    quarter = value;
                    RaisePropertyChanged("Quarter");
                }
            }
        }
        public string Year
        {
            get { return year; }
            set
            {
                if (year != value)
                {
                    year = value;
                    RaisePropertyChanged("Year");
                }
            }
        }
        #endregion
    }
}
