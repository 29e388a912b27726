/*
 * Lets the user pick a coded reason for one of four actions on a resident: removing them from the
 * initial pool, adding them to Closed Record Review, having the regional office add them to the
 * initial pool, or replacing them in the sample. The Initial, AddCRR, ROAddIP and ShowCRRRemove
 * flags pick the mode and drive Title and Description. Setting Offsite then rebuilds the reason
 * list from lookup values, so those flags must be set before it. Saving validates, resets any
 * stored removal record, stores the new reason unless the clear option was chosen, and raises
 * Done.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Bravilio.Common;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Microsoft.Practices.ServiceLocation;
using MvvmValidation;
using Sys = System.Windows.MessageBox;
using Zallenix.Core;
using Bravilio.NH.Window;

#endregion


namespace Bravilio.NH.ViewModel
{
    internal class SelectRemovalReasonViewModel : ValidatableViewModelBase
    {
        private readonly IFrameNavigationService navigationService;
        /// <summary>
        /// Static, so all instances share one list; it stays null until the Offsite setter first
        /// runs, and each Offsite set replaces it for every instance.
        /// </summary>
        private static Dictionary<string, string> reasonList = null;

        private bool _roAddIP = false;
        private bool _showCRRRemove = false;
        private string _reason = "";
        private string _other = "";
        private string _residentName = "";
        private bool bOffsite = true;
        private bool _initial = true;
        /// <summary>
        /// _initial and _addCRR both default to true, and Initial is tested first everywhere, so a
        /// caller must set Initial to false for the Closed Record mode to take effect.
        /// </summary>
        private bool _addCRR = true;
        private ResidentSurveyorRemovedModel _residentSurveyorRemoved;        
        private string _title = "Select Resident Removal Reason";

        public event Action Done = () => { };

        #region Public Properties

        public string Title
        {
            get
            {
                // Checks the mode flags in the order Initial, AddCRR, ROAddIP; the first true one
                // wins, and when none is true the removal title is used.
                if (Initial)
                {
                    _title = "Select Resident Removal Reason";
                }
                else if (AddCRR)
                {
                    _title = "Select Closed Record Reason";
                }
                else if (ROAddIP)
                {
                    _title = "SA Initial Pool Inclusion";
                }
                else
                {
                    _title = "Select Resident Removal Reason";
                }
                return _title;
            }
        }

        public string Description
        {
            get
            {
                // Uses the same flag order as Title; the name comes from the
                // ResidentSurveyorRemoved setter, so it is empty until that setter has run.
                if (Initial)
                {
                    return "Please indicate the reason why " + _residentName + " is being removed from the initial pool.";
                }
                else if (AddCRR)
                {
                    return "Please indicate the reason why " + _residentName + " is being added to Closed Record Review.";
                }
                else if (ROAddIP)
                {
                    return "Should the SA have included " + _residentName + " in the initial pool?";
                }
                else
                {
                    return "Please indicate the reason why " + _residentName + " is being replaced in the sample.";
                }
            }
        }

        public bool Initial
        {
            get
            {
                return _initial;
            }
            set
            {
                _initial = value;
                RaisePropertyChanged("Initial");
            }
        }
        public bool AddCRR
        {
            get
            {
                return _addCRR;
            }
            set
            {
                _addCRR = value;
                RaisePropertyChanged("AddCRR");               
            }
        }

        public bool ROAddIP
        {
            get
            {
                return _roAddIP;
            }
            set
            {
                _roAddIP = value;
                RaisePropertyChanged("ROAddIP");
            }
        }

        public bool ShowCRRRemove
        {
            get
            {
                return _showCRRRemove;
            }
            set
            {
                _showCRRRemove = value;
                RaisePropertyChanged("ShowCRRRemove");
            }
        }

        public bool Offsite
        {
            get
            {
                return bOffsite;
            }
            set
            {
                bOffsite = value;

                // Rebuilds the whole list on each set, reading the mode flags as they are at that
                // moment; changing those flags later does not refresh the list until Offsite is
                // set again.
                var lookupValues =
                ServiceLocator.Current.GetInstance<ILookupValueService>().GetLookupValuesForTableAndColumnAndAllowedType("NGS_RSDNT_RMVD_SRVYR", "RMV_RSN_CD", null);
                reasonList = new Dictionary<string, string>();

                string tempKey = "";
                string tempVal = "";


                if (ShowCRRRemove)
                {
                    // A single-space key marks the Clear Closed Record choice; SaveResident treats
                    // that key as clear-only and saves no new reason.
                    reasonList.Add(" ", "Clear Closed Record");
                }

                //tricky, but using Extra to determine if Reason is available to both Initial Pool removal, CRR remove and Repalcements
                foreach (LookupValueModel lookupValue in lookupValues)
                {
                    if (Initial)
                    {
                        if ((lookupValue.Value == "04" && !Offsite)
                            || lookupValue.Value != "04")
                        {
                            if (lookupValue.Extra.IndexOf("I") >= 0)
                            {
                                reasonList.Add(lookupValue.Value, lookupValue.ValDesc);
                            }
                        }
                    }
                    else
                    {
                        if (AddCRR) //for adding resident to CRR                        
                        {
                            if (lookupValue.Extra.IndexOf("I") >= 0)
                            {
                                if (lookupValue.Value == "01" || lookupValue.Value == "02" || lookupValue.Value == "10" || lookupValue.Value == "11")
                                {
                                    reasonList.Add(lookupValue.Value, lookupValue.ValDesc);
                                }
                            }
                        }
                        else
                        {
                            if (ROAddIP) //for Regional Office to add resident to IP
                            {
                                // The regional office and replacement modes hold back code "04" in
                                // tempKey and tempVal instead of adding it in lookup order; if
                                // more than one "04" row matches, the last one is kept.
                                if (lookupValue.Extra.IndexOf("R") >= 0 && lookupValue.Value != "04")
                                {
                                    reasonList.Add(lookupValue.Value, lookupValue.ValDesc);
                                }
                                else
                                {
                                    if (lookupValue.Extra.IndexOf("R") >= 0 && lookupValue.Value == "04")
                                    {
                                        tempKey = lookupValue.Value;
                                        tempVal = lookupValue.ValDesc;
                                    }
                                }
                            }
                            else //for removing resident from sample for non-initial pool                         
                            {
                                if (lookupValue.Extra.IndexOf("S") >= 0 && lookupValue.Value != "04")
                                {
                                    reasonList.Add(lookupValue.Value, lookupValue.ValDesc);
                                }
                                else
                                {
                                    if (lookupValue.Extra.IndexOf("S") >= 0 && lookupValue.Value == "04")
                                    {
                                        tempKey = lookupValue.Value;
                                        tempVal = lookupValue.ValDesc;
                                    }
                                }
                            }
                        }
                    }
                }

                        // Prunes by survey version after the loop: version 6 or later drops "03",
                        // and earlier versions drop "10" and "11"; Remove on an absent key does
                        // nothing.
                        if (App.SurveyVersionNumber >= 6)
                        {
                            reasonList.Remove("03");
                        }
                        else
                        {
                            reasonList.Remove("10");
                            reasonList.Remove("11");
                        }

                // The held-back "04" entry is added only after the loop and the version pruning,
                // and never in initial pool mode, which adds "04" inline instead.
                if (!Initial && tempKey != "")
                    {
                        reasonList.Add(tempKey, tempVal);
                    }

                RaisePropertyChanged("Offsite");
            }
        }

        public string Reason
        {
            get
            {
                return _reason;
            }

            set
            {
                // A null from the binding is ignored; a change revalidates Reason so the
                // required-reason error updates at once.
                if (value == null)
                {
                    return;
                }

                if (_reason != value)
                {
                    _reason = value;
                    RaisePropertyChanged("Reason");
                    Validator.Validate("Reason");
                }
            }
        }

        public string OtherText
        {
            get
            {
                return _other;
            }

            set
            {
                if (value == null)
                {
                    return;
                }

                if (_other != value)
                {
                    _other = value;
                    RaisePropertyChanged("OtherText");
                    Validator.Validate("OtherText");
                }
            }
        }

        public Dictionary<string, string> ReasonList
        {
            get
            {
                return reasonList;
            }
        }

        public ResidentSurveyorRemovedModel ResidentSurveyorRemoved
        {
            get
            {
                return _residentSurveyorRemoved;
            }

            set
            {
                if (_residentSurveyorRemoved == value)
                {
                    return;
                }
                string errorText = "";
                _residentSurveyorRemoved = value;

                // Looks up the resident to get the name shown in Description; a non-empty error
                // text is shown in a non-modal ScrollableMessage window.
                var resident = ServiceLocator.Current.GetInstance<IResidentService>().GetResident(_residentSurveyorRemoved.NgsResidentId, out errorText);

                if (errorText != "" && errorText != null)
                {
                    ScrollableMessage winer = new ScrollableMessage() { OtherText = errorText, Title = "Error" };
                    winer.Show();
                }

                _residentName = resident.FullName;
                RaisePropertyChanged("_residentSurveyorRemoved");
            }
        }

        public ICommand SaveCommand { get; set; }

        #endregion Public Properties

        public SelectRemovalReasonViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;

            SaveCommand = new ViewCommand(o => SaveResident(o));
            ConfigureValidationRules();
        }


        #region Public Methods
        private void SaveResident(object o)
        {
            if (CanSave())
            {
                // Fetches any removal record already stored for this resident, event and current
                // staff member and resets it before the new reason is saved.
                var model = ServiceLocator.Current.GetInstance<IResidentService>().GetSpecificResidentSurveyorRemoved(_residentSurveyorRemoved.NgsResidentId, _residentSurveyorRemoved.EventId, App.StaffId);

                if (model != null)
                {
                    ServiceLocator.Current.GetInstance<IResidentService>().ResetResidentSurveyorRemoved(model);
                }

                // The single-space key is the Clear Closed Record entry, so picking it leaves only
                // the reset above; any other code is written onto ResidentSurveyorRemoved with the
                // text and staff id, then saved.
                if (Reason != " ")
                {
                    ResidentSurveyorRemoved.ReasonRemovedCode = Reason;
                    ResidentSurveyorRemoved.OtherText = OtherText;
                    ResidentSurveyorRemoved.StaffId = App.StaffId;

                    ServiceLocator.Current.GetInstance<IResidentService>().SaveResidentSurveyorRemoved(ResidentSurveyorRemoved);
                }
                // Done fires after every valid save, including a clear.
                Done();
            }
        }

        private bool CanSave()
        {            
            // Runs all rules, so Reason and both OtherText rules are checked even if the user
            // touched neither field.
            Validator.ValidateAll();
            return Validator.GetResult().IsValid;
        }

        #endregion Public

        #region Public Validation

        private void ConfigureValidationRules()
        {
            // The clear option's single space is not empty, so it passes this rule.
            Validator.AddRule(() => Reason,
                () => RuleResult.Assert(!string.IsNullOrEmpty(Reason), "Reason is required"));

            // Each OtherText rule fails only when the text is empty and Reason is its code; for
            // example, Reason "08" with empty text fails the second rule, while Reason "01" with
            // empty text passes both.
            Validator.AddRule(() => OtherText,
                () => RuleResult.Assert(!string.IsNullOrEmpty(OtherText)|| Reason!="04", "Description is required if Other is selected."));

            Validator.AddRule(() => OtherText,
                () => RuleResult.Assert(!string.IsNullOrEmpty(OtherText) || Reason != "08", "Description is required ."));
        }
        #endregion Public Validation
    }
}
