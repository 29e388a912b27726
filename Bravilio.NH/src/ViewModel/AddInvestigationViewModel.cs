/*
 * Backs a form for adding investigations to one resident. It lists the residents for the current
 * event, lists the absent investigations the service returns for the chosen resident, and on save
 * checks that a resident and at least one investigation are selected before raising Done. Both
 * lists are rebuilt from the services every time they are read. Changing the selected resident
 * also raises a change for SourceList, so the view re-reads it and the service is queried for the
 * new resident. Saving only validates and signals; nothing is stored here.
 */
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Microsoft.Practices.ServiceLocation;
using MvvmValidation;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Input;

namespace Bravilio.NH.ViewModel
{
    internal class AddInvestigationViewModel : ValidatableViewModelBase
    {
        /// <summary>
        /// The empty delegate lets Done be raised with no subscribers; it is raised only after
        /// validation passes.
        /// </summary>
        public event Action Done = delegate { };

        private readonly IFrameNavigationService navigationService;

        private string _title = "";
        public string Title
        {
            get { return _title; }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    RaisePropertyChanged(nameof(Title));
                }
            }
        }

        private string _descText = "";
        public string DescText
        {
            get { return _descText; }
            set
            {
                if (_descText != value)
                {
                    _descText = value;
                    RaisePropertyChanged(nameof(DescText));
                }
            }
        }

        private Dictionary<string, object> _sourceList = new Dictionary<string, object>();
        public Dictionary<string, object> SourceList
        {
            get
            {
                // The same dictionary is cleared and refilled on each read, so callers get fresh
                // data but share one instance.
                _sourceList.Clear();
                // With no resident selected, the dictionary stays empty and no service call is
                // made.
                if (_selectedResident != "")
                {
                    var locationsList = new List<ResidentGroupModel>();
                    locationsList = ServiceLocator.Current.GetInstance<IInvestigateService>().GetAbsentInvestigationsByResident(App.EventId, _selectedResident);
                    foreach (var group in locationsList)
                    {
                        foreach (InvestigateModel i in group.Investigations)
                        {
                            // Keys are investigation names and values are their IDs, so two
                            // investigations with the same name across groups would make Add
                            // throw.
                            _sourceList.Add(i.InvestigateName, i.InvestigateID);
                        }
                    }
                }
                return _sourceList;
            }
            set
            {
                if (_sourceList != value)
                {
                    _sourceList = value;
                    RaisePropertyChanged(nameof(SourceList));
                }
            }
        }

        private Dictionary<string, string> _resList = new Dictionary<string, string>(); 
        public Dictionary<string, string> ResList
        {
            get
            {
                _resList.Clear();
                var residentsList = new List<ResidentModel>();
                residentsList = ServiceLocator.Current.GetInstance<IResidentService>().GetResidentsForEvent(App.EventId, true);
                List<ClosedRecordResidentModel> crList = new List<ClosedRecordResidentModel>();
                crList = ServiceLocator.Current.GetInstance<IResidentService>().GetClosedRecordCandidatesForEvent(App.EventId, false);
                foreach(ResidentModel r in residentsList)
                {
                    // Keys are resident IDs; residents of the event go in first, so they win over
                    // closed-record candidates with the same ID.
                    _resList.Add(r.NgsResidentId, r.FullName);
                }
                foreach(ClosedRecordResidentModel r in crList)
                {
                    // Closed-record candidates are added only when their ID is not already
                    // present, which avoids a duplicate-key exception.
                    if(!_resList.ContainsKey(r.NgsResidentId))
                        _resList.Add(r.NgsResidentId, r.FullName);
                }
                // Names containing "FACILITY" sort as "00000" and so come before everyone else;
                // for "Adams" and "FACILITY West", "FACILITY West" comes first and the rest follow
                // alphabetically.
                return _resList.OrderBy(x => x.Value.IndexOf("FACILITY") >= 0 ? "00000" : x.Value).ToDictionary(pair => pair.Key, pair => pair.Value);
            }
        }

        private Dictionary<string, object> _selectedList = new Dictionary<string, object>();
        public Dictionary<string, object> SelectedList
        {
            get { return _selectedList; }
            set
            {
                if (_selectedList != value)
                {
                    _selectedList = value;
                    RaisePropertyChanged(nameof(SelectedList));
                }
            }
        }


        private string _selectedResident = "";
        public string SelectedResidentId
        {
            get { return _selectedResident; }
            set
            {
                if (!_selectedResident.Equals(value))
                {
                    _selectedResident = value;
                    RaisePropertyChanged(nameof(SelectedResidentId));
                    // Notifying SourceList makes the view fetch the investigations for the newly
                    // selected resident.
                    RaisePropertyChanged(nameof(SourceList));
                }
            }
        }

        public ICommand SaveCommand { get; set; }

        
        public AddInvestigationViewModel(IFrameNavigationService navigationService)
        {
            // wire up the command(s)
            this.navigationService = navigationService;
            SaveCommand = new ViewCommand(o =>
            {
                SaveRationale(o);
            });

            ConfigureValidationRules();
        }

        private void SaveRationale(object o)
        {
            if (CanSave())
            {
                Done();
            }
        }

        private bool CanSave()
        {
            // Both rules are run so that every invalid field gets its message, not just the first.
            Validator.ValidateAll();
            return Validator.GetResult().IsValid;
        }

        private void ConfigureValidationRules()
        {
            // An empty ID means no resident is selected and fails this rule.
            Validator.AddRule(() => SelectedResidentId,
                () => RuleResult.Assert(SelectedResidentId.Length > 0, "A resident must be selected."));

            // An empty selection fails this rule, so Done cannot be raised without at least one
            // investigation.
            Validator.AddRule(() => SelectedList,
                () => RuleResult.Assert(SelectedList.Count > 0, "At least one investigation Area must be selected to save."));
        }
    }
}
