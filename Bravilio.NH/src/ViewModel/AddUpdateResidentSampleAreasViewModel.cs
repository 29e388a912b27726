/*
 * Lets the user edit which care areas a resident is sampled for, with an optional reason for
 * inclusion. The constructor loads every care area from the interview service and builds the
 * selectable list. The Resident setter then takes snapshots of the resident's care areas that
 * later steps read. Two multi-select combo boxes pass their selections through the two validate
 * commands, which add or remove care areas and their responses in memory. SaveCommand validates,
 * writes each response, asks extra questions in a comparative survey, saves the resident and
 * raises Done.
 */
using Bravilio.Common.Controls;
using Bravilio.NH.InterviewServiceReference;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Bravilio.NH.Window;
using GalaSoft.MvvmLight;
using Microsoft.Practices.ServiceLocation;
using MvvmValidation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Bravilio.NH.ViewModel {
    /// <summary>
    /// Validation rules are registered in the constructor, so Validator has them before any setter
    /// calls Validate.
    /// </summary>
    class AddUpdateResidentSampleAreasViewModel : ValidatableViewModelBase {
        #region Fields
        private readonly IFrameNavigationService navigationService;
        /// <summary>
        /// Static, so one dictionary is shared by all instances, and each constructor replaces it.
        /// Keys are descriptions and values are care area ids, so two care areas with the same
        /// description would make Add throw.
        /// </summary>
        private static Dictionary<string, object> careAreaList;
        private bool _reasonRequired; //EE-1224
        private string _other = "";
        /// <summary>
        /// Set only by the Resident setter. Later adds and removes on Resident.CareAreas do not
        /// change which entries it holds, so SaveResident can compare against it.
        /// </summary>
        ObservableCollection<ResidentTriggeredCareAreaModel> _casBefore;
        /// <summary>
        /// Exposed as CompCareAreas. CareAreasValidate adds to it and removes from it alongside
        /// Resident.CareAreas, but keeps entries that have a CMP response.
        /// </summary>
        ObservableCollection<ResidentTriggeredCareAreaModel> _casForComp;
        /// <summary>
        /// Used as the InterviewType of each response that CareAreasValidate creates.
        /// </summary>
        private string _interviewtype = "SM";
        /// <summary>
        /// These three fields are written by SelectCARemovalReasonSaveandClose and read by
        /// CareAreasValidate after the removal-reason dialog returns.
        /// </summary>
        public string _caAnswer = "";
        public string _caRemovalReason = "";
        public bool _caRemovalReasonSaved = false;
        /// <summary>
        /// Supplied through CareAreas. CareAreasValidate looks up the removed area's id here to
        /// decide whether to ask for a reason and reads its Numerator for the warning.
        /// </summary>
        private ObservableCollection<SampleCareAreaModel> _careAreas;
        private ResidentModel _resident;
        private string _title = "Add/Update Resident Care Areas";

        #endregion

        #region Instantiation       
        /// <summary>
        /// Starts with an empty handler, so Done() can be called with no null check. It is raised
        /// only after a valid save.
        /// </summary>
        public event Action Done = () => { };

        public AddUpdateResidentSampleAreasViewModel(IFrameNavigationService navigationService) {
            this.navigationService = navigationService;
            SaveCommand = new ViewCommand((o) => SaveResident(o));
            CareAreasValidateCommand = new ViewCommand((o) => CareAreasValidate(o));
            CompCareAreasValidateCommand = new ViewCommand((o) => CompCareAreasValidate(o));

            // The sort and the filter below decide which care areas the selection list offers.
            List<CareAreaModel> careArea = ServiceLocator.Current.GetInstance<IInterviewService>().GetAllCareAreas();
            // Null descriptions sort after every non-null one. Two null descriptions compare as
            // equal.
            careArea.Sort((x, y) =>  (x?.Description != null ? (y?.Description != null ? x.Description.CompareTo(y.Description) : -1) : (y?.Description != null ? 1 : 0)));

            careAreaList = new Dictionary<string, object>();
            
            foreach(CareAreaModel cAM in careArea) {
                // An area qualifies if any probe's first answer has care area id DFLT, or the
                // probe's id is in the fixed list. Answers[0] is read, so each probe needs at
                // least one answer.
                bool hasSevere = false;
                foreach(CareAreaProbeModel cap in cAM.CareAreaProbeModels) {
                    if (cap.Answers[0].careAreaId == "DFLT" || cap.CareAreaId == "CA036" || cap.CareAreaId == "CA032" || cap.CareAreaId == "CA035" || cap.CareAreaId == "CA050" || cap.CareAreaId == "CA023" || cap.CareAreaId == "CA062") {
                        hasSevere = true;
                    }
                }
                // The non-short-circuit & gives the same result as &&. A qualifying area whose id
                // is one of the seven listed, for example CA007, is still left out.
                if (hasSevere & (!cAM.CareAreaId.Equals("CA007") & !cAM.CareAreaId.Equals("CA008") & !cAM.CareAreaId.Equals("CA010") & !cAM.CareAreaId.Equals("CA013") & !cAM.CareAreaId.Equals("CA043") & !cAM.CareAreaId.Equals("CA066") & !cAM.CareAreaId.Equals("CA067"))) {
                    careAreaList.Add(cAM.Description, cAM.CareAreaId);
                }
            }
            
            // The rules are lambdas that run at validation time. They read Resident.CareAreas, so
            // Resident must be set before any validation runs.
            ConfigureValidationRules();
        }

        public string Title {
            get { return _title; }
        }

        public string Description {
            get {
                return ReasonRequired 
                    ? "Please modify the care areas for this resident as needed and include the reason why this resident is being included in the sample." //EE-1224
                    : "Please modify the care areas for this resident as needed.";
            }
        }
        #endregion

        #region Bindable Properties

        /// <summary>
        /// EE-1224 - Controls whether a reason for sampling resident is required or not
        /// </summary>
        public bool ReasonRequired {
            get { return _reasonRequired; }
            // Also raises Description and ReasonVisible, because both are computed from this flag
            // and have no setters of their own.
            set {
                if(_reasonRequired == value) return;
                _reasonRequired = value;
                RaisePropertyChanged(nameof(ReasonRequired));
                RaisePropertyChanged(nameof(Description));
                RaisePropertyChanged(nameof(ReasonVisible));
            }
        }

        /// <summary>
        /// Hidden keeps the element's layout space, unlike Collapsed.
        /// </summary>
        public Visibility ReasonVisible => ReasonRequired ? Visibility.Visible : Visibility.Hidden;

        public ResidentModel Resident {
            get { return _resident; }
            // Expects a non-null value whose CareAreas is not null. Assigning a different resident
            // retakes both snapshots, which discards earlier edits to _casForComp.
            set {
                if(_resident == value) return;
                _resident = value;
                _casBefore = new ObservableCollection<ResidentTriggeredCareAreaModel>(_resident.CareAreas);
                _casForComp = new ObservableCollection<ResidentTriggeredCareAreaModel>(_resident.CareAreas);
                _title = "Add/Update Care Areas for Resident #" + _resident.SurveyResidentNum;
                RaisePropertyChanged(nameof(Resident));
            }
        }

        public ObservableCollection<SampleCareAreaModel> CareAreas {
            get { return _careAreas; }
            set {
                if(_careAreas == value)
                    return;
                _careAreas = value;
            }
        }

        public ObservableCollection<ResidentTriggeredCareAreaModel> CompCareAreas {
            get {
                return _casForComp;
            }
            set {
                if (_casForComp == value) return;
                _casForComp = value;
            }
        }

        /// <summary>
        /// Text of the reason for inclusion
        /// </summary>
        public string OtherText {
            get { return _other; }
            set {
                //ignore null values from the converter
                if(value == null) return;

                // Validates only when the text changes. CanSave runs ValidateAll anyway, so
                // unchanged text is still checked on save.
                if(_other != value) {
                    _other = value;
                    RaisePropertyChanged(nameof(OtherText));
                    Validator.Validate(nameof(OtherText));
                }
            }
        }

        public string InterviewType {
            get { return _interviewtype; }
            set {
                //ignore null values from the converter
                if (value == null) return;

                if (_interviewtype != value) {
                    _interviewtype = value;
                    RaisePropertyChanged(nameof(InterviewType));
                }
            }
        }

        public Dictionary<string, object> CareAreaList => careAreaList;

        public ICommand SaveCommand { get; set; }

        #endregion

        #region Action
        /// <summary>
        /// When validation fails, nothing is saved and Done is not raised.
        /// </summary>
        private void SaveResident(object o) {
            if(CanSave()) {
                //EE-1224 Save the reason
                if(ReasonRequired) {
                    Resident.SampleSelectedReason = OtherText;
                }
                // Every response of every care area is saved on its own, and the resident is saved
                // after all of them.
                foreach(var rtcam in Resident.CareAreas) {
                    foreach(var rtcarm in rtcam.InterviewResps) {
                        ServiceLocator.Current.GetInstance<IResidentService>()
                            .SaveSingleCareAreasResponse(rtcarm, true);
                        // In a comparative survey, a response counts as existing if _casBefore has
                        // an area with the same id holding a response with the same AnswerId. For
                        // example, an area that was present with answer 02 and kept is not asked
                        // about, but a newly added area with answer 02 is. One Yes/No question is
                        // asked for each such response, and the answer is stored as "1" or "0".
                        if (App.IsROComparativeSurvey) {   
                            bool isCAInSA = false;
                            if (_casBefore.Any(x => (x.CareAreaId == rtcam.CareAreaId) && x.InterviewResps.Any(y=>y.AnswerId == rtcarm.AnswerId) )) {
                                isCAInSA = true;                                
                            }
                            if (!isCAInSA) {
                                if (rtcarm.AnswerId == "02") {
                                    string presentDuringSA = "";
                                    if (MessageBox.Show("Was the concern for " + rtcam.Description + " present during the SA survey?", "Present during SA Survey?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                                        presentDuringSA = "1";
                                    else
                                        presentDuringSA = "0";

                                    InterviewROCompareResponse response = new InterviewROCompareResponse();
                                    response.presentDuringSASurveyResponse = presentDuringSA;
                                    response.ngsResidentId = rtcarm.NgsResidentId;
                                    response.careAreaId = rtcarm.CareAreaId;
                                    response.eventId = App.EventId;
                                    response.interviewType = rtcarm.InterviewType;
                                    response.surveyorId = rtcarm.SurveyorId;
                                    ServiceLocator.Current.GetInstance<IInterviewService>().SaveROCompare(response);
                                }
                            }
                        }
                    }
                }

                // Runs after the responses are written. OtherText is copied to the resident only
                // when ReasonRequired is true.
                ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(Resident, false);
                
                

                Done();
            }
        }

        private bool CanSave() {
            // ValidateAll runs both rules, so the care area count and the reason are checked even
            // when neither field was edited.
            Validator.ValidateAll();
            return Validator.GetResult().IsValid;
        }

        #endregion

        #region Helper Methods
        private void ConfigureValidationRules() {
            // The rule is keyed to CareAreaList but checks Resident.CareAreas. A resident with
            // zero care areas fails it. The second rule passes when the text is non-empty or no
            // reason is required; for example, ReasonRequired true with OtherText "" fails.
            Validator.AddRule(() => CareAreaList,
                              () => RuleResult.Assert(Resident.CareAreas.Count > 0, "At lease 1 Care Area is required"));

            Validator.AddRule(() => OtherText,
                              () => RuleResult.Assert(!String.IsNullOrEmpty(OtherText) || !ReasonRequired, "Reason for Inclusion is required")); //EE-1224
        }

        #endregion

        /// <summary>
        /// Runs from the child dialog's Done event. The flag and values it sets stay on this
        /// instance after the dialog closes; the flag is reset before each dialog opens.
        /// </summary>
        public void SelectCARemovalReasonSaveandClose(SelectCARemovalReason selectRemovalReason) {
            // Casts the dialog's DataContext, which CareAreasValidate sets to a
            // SelectCARemovalReasonViewModel. The flag is set last, after the dialog closes.
            _caAnswer = ((SelectCARemovalReasonViewModel)selectRemovalReason.DataContext).Answer;
            _caRemovalReason = ((SelectCARemovalReasonViewModel)selectRemovalReason.DataContext).Reason;
            selectRemovalReason.Close();
            _caRemovalReasonSaved = true;
        }
        

        #region ICommands
        public ICommand CareAreasValidateCommand { get; set; }
        /// <summary>
        /// Receives the care area combo box, whose SelectedItems map descriptions to ids, and
        /// reconciles Resident.CareAreas with it. If the resident has no areas, every selection
        /// becomes a new area. Otherwise unselected areas are removed first, then selected areas
        /// not yet present are added.
        /// </summary>
        private void CareAreasValidate(object o) {
            string answer = "";
            Dictionary<string, object> selectedItems = ((MultiSelectComboBox)o).SelectedItems;
            if (Resident.CareAreas.Count == 0 || Resident.CareAreas == null) {
                List<ResidentTriggeredCareAreaModel> careAreasAdded = new List<ResidentTriggeredCareAreaModel>();
                foreach (var item in selectedItems) {                    
                    // Each new area gets one response with answer 02 and the current interview
                    // type.
                    answer = "02";
                    ResidentTriggeredCareAreaRespModel cara = new ResidentTriggeredCareAreaRespModel() { AnswerId = answer, CareAreaId = item.Value.ToString(), EventId = App.EventId, SurveyorId = App.StaffId, NgsResidentId = Resident.NgsResidentId, InterviewType = _interviewtype };  
                    //Remove any Care Area Record for Non Assessed Care Area
                    ResidentCareAreaRemovedModel rcarm = ServiceLocator.Current.GetInstance<IResidentService>().GetSpecificResidentCareAreaRemoved(Resident.NgsResidentId, App.EventId, item.Value.ToString());
                    // Choosing an area again clears any removal record stored for it earlier.
                    if (rcarm != null) {
                        ServiceLocator.Current.GetInstance<IResidentService>().ResetResidentCareAreaRemoved(rcarm);
                    }
                    // The same response collection is given to both new entries. A response added
                    // through one entry therefore also shows in the other.
                    ObservableCollection<ResidentTriggeredCareAreaRespModel> cares = new ObservableCollection<ResidentTriggeredCareAreaRespModel>();
                    cares.Add(cara);               
                    careAreasAdded.Add(new ResidentTriggeredCareAreaModel() { CareAreaId = item.Value.ToString(), Description = item.Key.ToString(), InterviewResps = cares});
                    _casForComp.Add(new ResidentTriggeredCareAreaModel() { CareAreaId = item.Value.ToString(), Description = item.Key.ToString(), InterviewResps = cares });
                }
                // Replaces the collection object itself, so _casBefore, taken from the old
                // collection, keeps its entries.
                Resident.CareAreas = new ObservableCollection<ResidentTriggeredCareAreaModel>(careAreasAdded);
            }
            else {
                // Collects the ids of current areas whose id matches no selected value.
                List<string> careAreasDeleted = new List<string>();
                foreach (var item in Resident.CareAreas) {
                    bool exists = false;
                    foreach (var selected in selectedItems) {
                        if (selected.Value.ToString() == item.CareAreaId) {
                            exists = true;
                        }
                    }
                    if (!exists) {
                        careAreasDeleted.Add(item.CareAreaId);
                    }
                }
                foreach (var item in careAreasDeleted) {
                    List<ResidentTriggeredCareAreaRespModel> careAreaResponsesDeleted = new List<ResidentTriggeredCareAreaRespModel>();
                    List<ResidentTriggeredCareAreaModel> deletingCareArea = new List<ResidentTriggeredCareAreaModel>(Resident.CareAreas);
                    ResidentTriggeredCareAreaModel deletedCareArea = deletingCareArea.Find(it => it.CareAreaId == item);

                    // Removing inside foreach is allowed here only because break leaves the loop
                    // straight away. A complaint area that stays is kept in _casForComp.
                    foreach (var conRemove in _casForComp)
                    {
                        if (conRemove.CareAreaId == deletedCareArea.CareAreaId && !(deletedCareArea.InterviewResps != null && deletedCareArea.InterviewResps.Any(i => i.InterviewType == "CMP")))
                        {
                            _casForComp.Remove(conRemove);
                            break;
                        }
                    }
                    
                    if (deletedCareArea.InterviewResps != null) {
                        // An area with any CMP response is not removed at all. The message is
                        // shown and the loop moves on to the next id.
                        int qs = deletedCareArea.InterviewResps.Where(i => i.InterviewType == "CMP").Count();
                        if (qs > 0)
                        {
                            MessageBox.Show("Complaint/FRI Care Areas: " + deletedCareArea.Description + " may not be removed.", "Error");
                            continue;
                        }
                        // Stays true only if no response has an NgsInterviewResponseId.
                        bool newfield = true;
                        foreach(ResidentTriggeredCareAreaRespModel respM in deletedCareArea.InterviewResps) {
                            if (respM.NgsInterviewResponseId != null) {
                                newfield = false;
                            }
                        }
                        ResidentCareAreaRemovedModel rcarm = ServiceLocator.Current.GetInstance<IResidentService>().GetSpecificResidentCareAreaRemoved(Resident.NgsResidentId, App.EventId, deletedCareArea.CareAreaId);
                     
                        MessageBoxResult result = MessageBoxResult.Yes;
                        // A reason is asked for only when the area is in _careAreas, at least one
                        // response has an NgsInterviewResponseId, and no removal record exists for
                        // it yet.
                        bool askReason = (_careAreas.Where(c=>c.CareAreaId.Equals(deletedCareArea.CareAreaId)).Count() > 0) && (newfield == false) && rcarm == null;
                        // EE-1230: a single SM response skips the question
                        if (askReason && deletedCareArea.InterviewResps.Count == 1 && deletedCareArea.InterviewResps[0].InterviewType == "SM")
                        {
                            askReason = false;
                        }
                        if (askReason)
                        {
                            SampleCareAreaModel tmp = _careAreas.First(c => c.CareAreaId.Equals(deletedCareArea.CareAreaId));
                            // The warning shows only when Numerator is 1 and the id is not CA056.
                            // No is the default. Answering No skips the dialog and leaves the
                            // responses as they are, so the area stays.
                            if (tmp?.Numerator == 1 && deletedCareArea.CareAreaId != "CA056")
                            { 
                                result = MessageBox.Show("You do not have any sampled residents for " + deletedCareArea.Description + ", do you wish to continue?", "Warning",
                                System.Windows.MessageBoxButton.YesNo, MessageBoxImage.None, System.Windows.MessageBoxResult.No);
                            }
                            if (result == MessageBoxResult.Yes)
                            {
                                // The dialog is modal. Its Done handler stores the chosen answer
                                // and reason, then closes it.
                                SelectCARemovalReason removalReasonView = new SelectCARemovalReason();
                                SelectCARemovalReasonViewModel viewModel = new SelectCARemovalReasonViewModel(navigationService);
                                viewModel.Done += () => SelectCARemovalReasonSaveandClose(removalReasonView);
                                viewModel.ResidentCareAreaRemoved = new ResidentCareAreaRemovedModel() { NgsResidentId = deletedCareArea.NgsResidentId, EventId = App.EventId, CareAreaId = item };
                                removalReasonView.DataContext = viewModel;
                                removalReasonView.Owner = Application.Current.MainWindow;
                                _caRemovalReasonSaved = false;
                                removalReasonView.ShowDialog();
                                // The saved flag is reset before the dialog opens, so only a
                                // result saved in this dialog applies. Only reason "01" writes
                                // the chosen answer. Any other
                                // reason leaves the responses unchanged, which keeps the area.
                                if (_caRemovalReasonSaved && _caRemovalReason == "01") {
                                    foreach (var respM in deletedCareArea.InterviewResps) {
                                        respM.AnswerId = _caAnswer;
                                        if (respM.NgsInterviewResponseId == null) {
                                            careAreaResponsesDeleted.Add(respM);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no reason asked, every answer is cleared. Responses without an
                            // NgsInterviewResponseId are queued for removal, and the others stay
                            // with an empty AnswerId.
                            foreach (var respM in deletedCareArea.InterviewResps) {
                                respM.AnswerId = "";
                                if (respM.NgsInterviewResponseId == null) {
                                    careAreaResponsesDeleted.Add(respM);
                                }
                            }
                        }

                        if (careAreaResponsesDeleted.Count > 0) {
                            foreach (var respM in careAreaResponsesDeleted) {
                                deletedCareArea.InterviewResps.Remove(respM);
                            }
                        }
                        // The area is dropped only when no responses remain. For example, an area
                        // with one stored and one new response loses the new one, keeps the
                        // cleared stored one, and stays listed.
                        if (deletedCareArea.InterviewResps.Count == 0) {
                            Resident.CareAreas.Remove(deletedCareArea);                           
                        }
                    }
                    
                }
                // Adds each selected id that Resident.CareAreas lacks, after the removals above,
                // with one 02 response shared with _casForComp.
                foreach (var item in selectedItems) {
                    List<ResidentTriggeredCareAreaModel> compare = new List<ResidentTriggeredCareAreaModel>(Resident.CareAreas);
                    if (!compare.Exists(it => it.CareAreaId == item.Value.ToString())) {
                        answer = "02";
                        ResidentTriggeredCareAreaRespModel cara = new ResidentTriggeredCareAreaRespModel() { AnswerId = answer, CareAreaId = item.Value.ToString(), EventId = App.EventId, SurveyorId = App.StaffId, NgsResidentId = Resident.NgsResidentId, InterviewType = _interviewtype };
                        //Remove any Care Area Record for Non Assessed Care Area
                        ResidentCareAreaRemovedModel rcarm = ServiceLocator.Current.GetInstance<IResidentService>().GetSpecificResidentCareAreaRemoved(Resident.NgsResidentId, App.EventId, item.Value.ToString());
                        if(rcarm != null) {
                            ServiceLocator.Current.GetInstance<IResidentService>().ResetResidentCareAreaRemoved(rcarm);
                        }
                        ObservableCollection<ResidentTriggeredCareAreaRespModel> cares = new ObservableCollection<ResidentTriggeredCareAreaRespModel>();
                        cares.Add(cara);
                        Resident.CareAreas.Add(new ResidentTriggeredCareAreaModel() { CareAreaId = item.Value.ToString(), Description = item.Key.ToString(), InterviewResps = cares });
                        _casForComp.Add(new ResidentTriggeredCareAreaModel() { CareAreaId = item.Value.ToString(), Description = item.Key.ToString(), InterviewResps = cares });
                    }
                }                
            }            
            // _casForComp was edited in place, so this makes bindings read CompCareAreas again.
            RaisePropertyChanged(nameof(CompCareAreas));            
        }

        public ICommand CompCareAreasValidateCommand { get; set; }
        /// <summary>
        /// Receives the comparison combo box and reconciles CMP responses with its selection. It
        /// only visits areas already on the resident, so selecting an area the resident lacks
        /// changes nothing here.
        /// </summary>
        private void CompCareAreasValidate(object o) {
            List<string> careAreas = new List<string>();
            Dictionary<string, object> selectedItems = ((MultiSelectComboBox)o).SelectedItems;
            foreach (var itemInResident in Resident.CareAreas) {
                bool found = false;
                bool isComp = false;
                if (itemInResident.InterviewResps.Where(i => i.InterviewType.Equals("CMP")).Count() > 0) {
                    isComp = true;
                }
                foreach (var CA in selectedItems) {
                    if (CA.Value.ToString() == itemInResident.CareAreaId) {
                        found = true;
                    }
                }
                // A selected area that has no CMP response gets one with answer 02. The resident
                // gets reason code 05, added only if absent, so repeated selections add no
                // duplicate.
                if(!found & isComp) { 
                    careAreas.Add(itemInResident.CareAreaId);
                }
                if (found && !isComp) {
                    ResidentTriggeredCareAreaRespModel cara = new ResidentTriggeredCareAreaRespModel() { AnswerId = "02", CareAreaId = itemInResident.CareAreaId, EventId = App.EventId, SurveyorId = App.StaffId, NgsResidentId = Resident.NgsResidentId, InterviewType = "CMP" };
                    itemInResident.InterviewResps.Add(cara);

                    List<ResidentInterviewReasonModel> residentReason = new List<ResidentInterviewReasonModel>(Resident.ResidentInterviewReasons);
                    if (!residentReason.Exists(it => it.ReasonInterviewedCode == "05")) {
                        Resident.ResidentInterviewReasons.Add(new ResidentInterviewReasonModel { EventId = App.EventId, ReasonInterviewedCode = "05", NgsResidentId = Resident.NgsResidentId });
                    }
                }
            }            
            // For each deselected area, CMP answers are cleared, and those without an
            // NgsInterviewResponseId are removed. The area entry itself and _casForComp stay as
            // they are, even when no responses remain.
            foreach(string careArea in careAreas) {
                List<ResidentTriggeredCareAreaRespModel> careAreaResponsesDeleted = new List<ResidentTriggeredCareAreaRespModel>();
                List<ResidentTriggeredCareAreaModel> deletingCareArea = new List<ResidentTriggeredCareAreaModel>(Resident.CareAreas);
                ResidentTriggeredCareAreaModel deletedCareArea = deletingCareArea.Find(it => it.CareAreaId == careArea);                
                if (deletedCareArea.InterviewResps != null) {
                    foreach (var icar in deletedCareArea.InterviewResps) {
                        if (icar.InterviewType.Equals("CMP")) {
                            icar.AnswerId = "";
                            if (icar.NgsInterviewResponseId == null) {
                                careAreaResponsesDeleted.Add(icar);
                            }
                        }
                    }

                    if (careAreaResponsesDeleted.Count > 0) {
                        foreach (var respM in careAreaResponsesDeleted) {
                            deletedCareArea.InterviewResps.Remove(respM);
                        }
                    }
                }
            }            
        }
        #endregion
    }
}
