/*
 * Groups what one survey team's workload shows: the team record, a list of investigation rows
 * (resident, room, area), the facility task names and three counts. Setters store a value and call
 * RaisePropertyChanged only when it differs from the current one. The counts are set separately
 * from the collections. Nothing in these classes recomputes ResidentCount, InvestigationCount or
 * FacilityTaskCount when Investigations or FacilityTasks change, so whoever fills the model must
 * keep them in step.
 */
namespace Bravilio.NH.Model
{
    using System.Collections.ObjectModel;

    public class NgsSrvyTeamWorkloadModel : AuditedModel
    {
        #region Public Properties and Declarations

        private NgsSrvyTeamModel ngsSrvyTeam;
        /// <summary>
        /// This field has no access modifier, and neither do the three counts below, so all of them
        /// are private by the C# default.
        /// </summary>
        ObservableCollection<WorkloadInvestigationModel> investigations;
        private string[] facilityTasks;
        int residentCount, investigationCount, facilityTaskCount;

        public NgsSrvyTeamModel NgsSrvyTeam
        {
            get
            {
                return ngsSrvyTeam;
            }
            set
            {
                if (ngsSrvyTeam != value)
                {
                    ngsSrvyTeam = value;
                    RaisePropertyChanged("NgsSrvyTeam");
                }
            }
        }

        public ObservableCollection<WorkloadInvestigationModel> Investigations
        {
            get
            {
                return investigations;
            }
            set
            {
                if (this.investigations != value)
                {
                    // The outgoing collection is emptied before it is replaced, so any code still
                    // holding the old instance, such as something that read Investigations
                    // earlier, sees it become empty. Passing the same instance skips this because
                    // the != check fails first.
                    this.investigations?.Clear();
                    this.investigations = value;
                    RaisePropertyChanged("Investigations");
                }
            }
        }

        public string[] FacilityTasks
        {
            get
            {
                return facilityTasks;
            }
            set
            {
                // Arrays compare by reference here. Assigning a new array with identical contents
                // still notifies, while editing elements of the current array in place does not.
                if (facilityTasks != value)
                {
                    facilityTasks = value;
                    RaisePropertyChanged("FacilityTasks");
                }
            }
        }

        public int ResidentCount
        {
            get
            {
                return residentCount;
            }
            set
            {
                if (residentCount != value)
                {
                    residentCount = value;
                    RaisePropertyChanged("ResidentCount");
                }
            }
        }

        public int InvestigationCount
        {
            get
            {
                return investigationCount;
            }
            set
            {
                if (investigationCount != value)
                {
                    investigationCount = value;
                    RaisePropertyChanged("InvestigationCount");
                }
            }
        }

        public int FacilityTaskCount
        {
            get
            {
                return facilityTaskCount;
            }
            set
            {
                if (facilityTaskCount != value)
                {
                    facilityTaskCount = value;
                    RaisePropertyChanged("FacilityTaskCount");
                }
            }
        }

        #endregion Public Properties and Declarations
    }

    /// <summary>
    /// One row of the workload investigation list; each of its three string setters notifies only
    /// on a real change of value.
    /// </summary>
    public class WorkloadInvestigationModel : AuditedModel
    {
        #region Public Properties and Declarations

        private string resident, room, investigationArea;

        public string Resident
        {
            get
            {
                return resident;
            }
            set
            {
                if (resident != value)
                {
                    resident = value;
                    RaisePropertyChanged("Resident");
                }
            }
        }

        public string Room
        {
            get
            {
                return room;
            }
            set
            {
                if (room != value)
                {
                    room = value;
                    RaisePropertyChanged("Room");
                }
            }
        }

        public string InvestigationArea
        {
            get
            {
                return investigationArea;
            }
            set
            {
                if (investigationArea != value)
                {
                    investigationArea = value;
                    RaisePropertyChanged("InvestigationArea");
                }
            }
        }

        #endregion Public Properties and Declarations
    }
}
