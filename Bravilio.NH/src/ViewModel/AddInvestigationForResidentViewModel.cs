/*
 * Gathers the input for adding investigations to a resident: a resident id, a staff member, the
 * investigation areas to add, and whether complaint investigations are included. The constructor
 * builds the staff pick list from the current event's survey team. The SourceList getter queries
 * the investigation service on every read, so raising its change after SelectedResidentId or
 * IncludeCmp changes makes the view fetch fresh choices. SaveCommand runs the validation rules and
 * raises Done only when every rule passes; the class writes nothing itself.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Collections.ObjectModel;

using Bravilio.NH.Service;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;

using MvvmValidation;

using System.Windows.Input;

using Microsoft.Practices.ServiceLocation;

using Bravilio.NH.Model;

namespace Bravilio.NH.ViewModel
{
    class AddInvestigationForResidentViewModel : ValidatableViewModelBase
    {
        /// <summary>
        /// Starts with an empty handler so Done() can be called without a null check even when
        /// nothing has subscribed.
        /// </summary>
        public event Action Done = () => { };
        readonly IFrameNavigationService navigationService;
        bool _includeCmp = false;
        string _title = "";
        string _descText = "";
        Dictionary<string, object> _sourceList = new Dictionary<string, object>();
        Dictionary<string, string> _resList = new Dictionary<string, string>();
        Dictionary<string, object> _selectedList = new Dictionary<string, object>();
        string _selectedResident = "";
        string _selectedStaff = Bravilio.NH.App.StaffId;
        /// <summary>
        /// Static, so it is shared by every instance; each constructor replaces it, and every
        /// instance's StaffList then shows the list built by the most recent constructor.
        /// </summary>
        static Dictionary<string, string> staffList;
        public AddInvestigationForResidentViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;
            SaveCommand = new ViewCommand(o => SaveRationale(o));

            List<NgsSrvyTeamModel> srvyTeamList = ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetNgsSrvyTeamForEventId(App.EventId);
            staffList = new Dictionary<string, string>();
            foreach (NgsSrvyTeamModel teamModel in srvyTeamList)
            {
                // Keeps only the text before the first comma, so StaffId "S12" with name "Smith,
                // Ann" becomes "S12-Smith". A name with no comma, or with a comma at position 0,
                // is kept whole. A repeated StaffId makes Add throw.
                if (teamModel.SurveyorName.IndexOf(",") > 0)
                {
                    staffList.Add(teamModel.StaffId, teamModel.StaffId + "-" + teamModel.SurveyorName.Substring(0, teamModel.SurveyorName.IndexOf(",")));
                }
                else
                {
                    staffList.Add(teamModel.StaffId, teamModel.StaffId + "-" + teamModel.SurveyorName);
                }
            }
            ConfigureValidationRules();
        }
        public string Title
        {
            get { return this._title; }
            set
            {
                if (this._title != value)
                {
                    this._title = value;
                    RaisePropertyChanged("Title");
                }
            }
        }
        public string DescText
        {
            get { return this._descText; }
            set
            {
                if (this._descText != value)
                {
                    this._descText = value;
                    RaisePropertyChanged("DescText");
                }
            }
        }

        public bool IncludeCmp
        {
            get { return this._includeCmp; }
            set
            {
                if (this._includeCmp != value)
                {
                    this._includeCmp = value;
                    RaisePropertyChanged("IncludeCmp");
                    RaisePropertyChanged("SourceList");
                }
            }
        }

        public Dictionary<string, string> StaffList
        {
            get { return staffList; }
        }
        public Dictionary<string, object> SourceList
        {
            get {
                // The same dictionary instance is cleared and refilled on each read; with no
                // resident selected it stays empty.
                _sourceList.Clear();
                if (this._selectedResident != "")
                {
                    List<ResidentGroupModel> investList = new List<ResidentGroupModel>();
                    investList = ServiceLocator.Current.GetInstance<IInvestigateService>().GetAbsentInvestigationsByResident(App.EventId, this._selectedResident);
                    if (_includeCmp)
                    {
                        ResidentGroupModel cmpModel = ServiceLocator.Current.GetInstance<IInvestigateService>().GetInvestigationForResident(App.EventId, this._selectedResident);
                        // With no absent investigations, the complaint group is added as is when
                        // it exists.
                        if (investList.Count == 0 && cmpModel != null)
                        {
                            investList.Add(cmpModel);
                        }
                        else {
                            if (cmpModel != null)
                            {
                                ResidentGroupModel residentModel;
                                // Merges complaints only into the absent-investigation group whose
                                // resident id matches the complaint group. If there is no match,
                                // the complaint investigations are left out.
                                residentModel = investList.Find(delegate (ResidentGroupModel i) { return i.Resident.NgsResidentId.Equals(cmpModel.Resident.NgsResidentId); });
                                if (residentModel != null)
                                {
                                   
                                    foreach (InvestigateModel invModel in cmpModel.Investigations)
                                    {
                                        // Only entries flagged Complaint == 1 are merged; the
                                        // complaint group's other investigations are skipped.
                                        if (invModel.Complaint == 1)
                                        {
                                            residentModel.Investigations.Add(invModel);
                                        }
                                    }
                                   
                                   
                                    // Replaces the collection with a new one ordered by
                                    // InvestigateName, so the appended complaints are interleaved
                                    // by name rather than left at the end.
                                    residentModel.Investigations = new ObservableCollection<InvestigateModel>(residentModel.Investigations.OrderBy(i => i.InvestigateName));
                                }
                            }
                        }
                    }
                    foreach (ResidentGroupModel model in investList)
                    {
                        foreach (InvestigateModel invModel in model.Investigations)
                        {
                            // Keyed by name with the id as value; two investigations sharing a
                            // name across the list make Add throw.
                            _sourceList.Add(invModel.InvestigateName, invModel.InvestigateID);
                        }
                    }
                }
                return _sourceList;
            }
            set {
                if (this._sourceList != value)
                {
                    this._sourceList = value;
                    RaisePropertyChanged("SourceList");
                }
            }
        }

        public Dictionary<string, object> SelectedList
        {
            get {  return this._selectedList; }
            set
            {
                if (this._selectedList!= value)
                {
                    this._selectedList = value;
                    RaisePropertyChanged("SelectedList");
                }
            }
        }
        

        public string SelectedResidentId {
            get { return this._selectedResident; }
            set {
                // A changed resident also raises SourceList, so the view re-reads its choices for
                // the new resident.
                if (!this._selectedResident.Equals(value))
                {
                    this._selectedResident = value;
                    RaisePropertyChanged("SelectedResidentId");
                    RaisePropertyChanged("SourceList");
                }
            }
        }

        public string SelectedStaffId
        {
            get { return this._selectedStaff; }
            set
            {
                if (!this._selectedStaff.Equals(value))
                {
                    this._selectedStaff = value;
                    RaisePropertyChanged("SelectedStaffId");
                }
            }
        }

        public ICommand SaveCommand { get; set; }

        private void SaveRationale(object o)
        {
            // Done fires only after every rule passes; when validation fails nothing is raised.
            if (CanSave())
            {
                Done();
               
            }
        }
        bool CanSave()
        {
            // Runs every configured rule before reading the combined result.
            Validator.ValidateAll();
            return Validator.GetResult().IsValid;
        }
        private void ConfigureValidationRules()
        {
         
            Validator.AddRule(() => SelectedResidentId,
              () => RuleResult.Assert(SelectedResidentId.Length > 0, "A resident must be selected."));

            // Passes with nothing selected when complaints are included, because complaint
            // investigations then count as the chosen areas.
            Validator.AddRule(() => SelectedList, () =>
              RuleResult.Assert
              (
                  (SelectedList.Count >0 || this._includeCmp), "At least one investigation Area must be selected to save."
              ));

           

          }
    }
}
