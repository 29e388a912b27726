/*
 * Holds one surveyor's row in a survey team for data transfer: event, staff, name, leader flag,
 * notes, block number and server details. All of these are bindable properties that raise
 * PropertyChanged only when the value changes. IsCurrentStaffId is computed on each read by
 * comparing the row's staff id with App.StaffId, and it never raises a change event itself.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Practices.ServiceLocation;
using Bravilio.NH.Service;

namespace Bravilio.NH.Model
{
    public class DataTransferTeamModel : AuditedModel
    {
        private string eventId;
        private string staffId;
        private string surveyorName;
        /// <summary>
        /// Stored as an int, unlike UseMachineSwitch, which is kept as a string.
        /// </summary>
        private int leaderSwitch;
        private string notes;
        /// <summary>
        /// Nullable, so "no block number" is distinct from 0.
        /// </summary>
        private int? surveyorBlockNum;

		private string ngsSrvyTeamId;
		private string aseServerName;
		private string aseServerIP;
        private string useMachineSwitch;

        public DataTransferTeamModel()
            : base()
        {
        }

        public string EventId
        {
            get
            {
                return this.eventId;
            }

            set
            {
                if (this.eventId != value)
                {
                    this.eventId = value;
                    RaisePropertyChanged("EventId");
                }
            }
        }

        public string StaffId
        {
            get
            {
                return this.staffId;
            }

            set
            {
                if (this.staffId != value)
                {
                    this.staffId = value;
                    RaisePropertyChanged("StaffId");
                }
            }
        }

        public string SurveyorName
        {
            get
            {
                return this.surveyorName;
            }

            set
            {
                if (this.surveyorName != value)
                {
                    this.surveyorName = value;
                    RaisePropertyChanged("SurveyorName");
                }
            }
        }

        public int LeaderSwitch
        {
            get
            {
                return this.leaderSwitch;
            }

            set
            {
                if (this.leaderSwitch != value)
                {
                    this.leaderSwitch = value;
                    RaisePropertyChanged("LeaderSwitch");
                }
            }
        }

        public string Notes
        {
            get
            {
                return this.notes;
            }

            set
            {
                if (this.notes != value)
                {
                    this.notes = value;
                    RaisePropertyChanged("Notes");
                }
            }
        }

        public int? SurveyorBlockNum
        {
            get
            {
                return this.surveyorBlockNum;
            }

            set
            {
                // Lifted comparison on int?: null to null is unchanged, while null to 0 counts as
                // a change and raises the event.
                if (this.surveyorBlockNum != value)
                {
                    this.surveyorBlockNum = value;
                    RaisePropertyChanged("SurveyorBlockNum");
                }
            }
        }

		public string NgsSrvyTeamId
		{
			get
			{
				return this.ngsSrvyTeamId;
			}

			set
			{
				if (this.ngsSrvyTeamId != value)
				{
					this.ngsSrvyTeamId = value;
					RaisePropertyChanged("NgsSrvyTeamId");
				}
			}
		}

		/// <summary>
		/// Server name and IP are separate strings; setting one never updates or checks the other.
		/// </summary>
		public string AseServerName
		{
			get
			{
				return this.aseServerName;
			}

			set
			{
				if (this.aseServerName != value)
				{
					this.aseServerName = value;
					RaisePropertyChanged("AseServerName");
				}
			}
		}

		public string AseServerIP
		{
			get
			{
				return this.aseServerIP;
			}

			set
			{
				if (this.aseServerIP != value)
				{
					this.aseServerIP = value;
					RaisePropertyChanged("AseServerIP");
				}
			}
		}
        /// <summary>
        /// Re-evaluated on every read against App.StaffId. A change to StaffId raises only
        /// "StaffId", so a bound view is not told this value may have changed.
        /// </summary>
        public bool IsCurrentStaffId
        {
            get
            {
                return this.staffId == App.StaffId;
            }
        }

        public string UseMachineSwitch
        {
            get
            {
                return this.useMachineSwitch;
            }
            set
            {
                // Plain string comparison, so "1" and " 1" count as different values.
                if(this.useMachineSwitch != value)
                {
                    this.useMachineSwitch = value;
                    RaisePropertyChanged("UseMachineSwitch");
                }
            }

        }
    }
}
