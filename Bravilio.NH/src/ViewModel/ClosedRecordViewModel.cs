/*
 * Drives a closed record sample screen that lists residents and lets residents be selected or
 * deselected for closed record review. Each selected resident can be given an area of
 * investigation code, and the sample can be finalized. The constructor builds the filter choices
 * and the area code list from lookup values; which codes are kept depends on
 * App.SurveyVersionNumber. Navigation loads the survey record, whose ClosedRecordSampleStatus and
 * App.IsLeader decide the enabled and visibility properties. Every resident change is saved
 * through the resident service at once. Residents is fetched anew on each read, so raising its
 * change notice is how the list refreshes. The filter choice, filter list, area list and
 * deselection rationale are static and shared by all instances.
 */
using Bravilio.NH.Helpers;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Bravilio.NH.Window;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Bravilio.NH.ViewModel
{
    public class ClosedRecordViewModel : ViewModelBase
    {
        /// <summary>
        /// Static, so the chosen filter survives across instances and later visits; it is set to
        /// the candidates filter only while still null.
        /// </summary>
        private static string _selectedObject;
        private List<ClosedRecordResidentModel> _residents;
        private readonly IFrameNavigationService navigationService;
        
        public ClosedRecordViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;

            FinalizeCRCommand = new ViewCommand(delegate (object o) { FinalizeClicked(o); });
            CRRSelectionCommand = new ViewCommand(delegate (object o) { CRRSelectionChanged(o); });
            AreaValidateCommand = new ViewCommand(delegate (object o) { AreaValidate(o); });

            // filterValues is static; clearing first stops each new instance from adding the two
            // entries again.
            filterValues.Clear();
            filterValues.Add("All Residents");
            filterValues.Add("Closed Record Candidates");

            if (_selectedObject == null)
            {
                _selectedObject = "Closed Record Candidates";
            }

            lookupValues = ServiceLocator.Current.GetInstance<ILookupValueService>().GetLookupValuesForTableAndColumnAndAllowedType("NGS_RSDNT", "CLSD_REC_RVW_CD", null);
            // areaList is static too, so it is cleared and rebuilt by each constructor.
            areaList.Clear();
            // A blank first entry lets the combo show no area; choosing it saves an empty review
            // code, which FinalizeClicked treats as missing.
            areaList.Add("", "");

            foreach (LookupValueModel lookupValue in lookupValues)
            {
                // Below 6.00, codes 01, 02 and 03 are kept; from 6.00 on, codes 01, 02, 10 and 11
                // are kept. For example, at 5.5 a lookup value "10" is dropped.
                if (App.SurveyVersionNumber < 6.00F)
                {
                    if (lookupValue.Value == "01" || lookupValue.Value == "02" || lookupValue.Value == "03")
                    {
                        areaList.Add(lookupValue.Value, lookupValue.ValDesc);
                    }
                }
                else
                {
                    if (lookupValue.Value == "01" || lookupValue.Value == "02" ||
                        lookupValue.Value == "10" || lookupValue.Value == "11")
                    {
                        areaList.Add(lookupValue.Value, lookupValue.ValDesc);
                    }
                }
            }
        }

        private NgsSurveyModel _ngsSurvey;

        /// <summary>
        /// IsEnabled, FinalizedVisibility and ButtonVisibility read _ngsSurvey without a null
        /// check, so they need this navigation to have run.
        /// </summary>
        public override void OnNavigateTo(ViewModelParameters parameters)
        {
            base.OnNavigateTo(parameters);
            _Init();
        }


        private void _Init()
        {
            this._ngsSurvey = ServiceLocator.Current.GetInstance<INgsSurveyService>()
                .GetNgsSurvey(App.EventId);
        }

        

        /// <summary>
        /// Each read queries the service for the current filter, sorts the result and returns a new
        /// collection.
        /// </summary>
        public ObservableCollection<ClosedRecordResidentModel> Residents
        {
            get
            {
                if (_residents!=null)
                _residents.Clear();
                if (_selectedObject == "Closed Record Candidates")
                {
                    _residents = ServiceLocator.Current.GetInstance<IResidentService>()
                        .GetClosedRecordCandidatesForEvent(App.EventId, false);
                }
                else
                {
                    _residents = ServiceLocator.Current.GetInstance<IResidentService>()
                        .GetAllIncClosedResidentsForEvent(App.EventId, false);
                }


                if (_residents != null)
                {
                    // Entries whose FullName is null, or that are null themselves, sort last; the
                    // rest use string CompareTo. For example, "Smith", null, "Adams" becomes
                    // "Adams", "Smith", null.
                    _residents.Sort(delegate(ClosedRecordResidentModel x, ClosedRecordResidentModel y)
                    {
                        if (x?.FullName == null)
                        {
                            return y?.FullName == null ? 0 : 1;
                        }
                        else
                        {
                            if (y?.FullName == null)
                            {
                                return -1;
                            }
                            else
                            {
                                return x.FullName.CompareTo(y.FullName);
                            }
                        }
                    });
                }



                return new ObservableCollection<ClosedRecordResidentModel>(_residents);
            }
        }

        public static ObservableCollection<String> filterValues = new ObservableCollection<String>();

        public ObservableCollection<String> FilterValues
        {
            get { return filterValues; }
        }


        public string SelectedObject
        {
            get { return _selectedObject; }
            set
            {
                if (_selectedObject == value)
                {
                    return;
                }
                _selectedObject = value;

                // The Residents getter refetches with the new filter when the binding reads it
                // again.
                RaisePropertyChanged("Residents");
            }
        }


        public bool IsEnabled
        {
            get
            {
                return (App.IsLeader && _ngsSurvey.ClosedRecordSampleStatus != "F");
            }
        }

        public string FinalizedVisibility
        {
            get
            {
                return (App.IsLeader && _ngsSurvey.ClosedRecordSampleStatus == "F") ? "Visible" : "Collapsed";
            }
        }

        /// <summary>
        /// The finalize button shows only to a leader while the status is null. Any status other
        /// than null or "F" hides both this button and the finalized marker.
        /// </summary>
        public string ButtonVisibility
        {
            get
            {
                return (App.IsLeader && _ngsSurvey.ClosedRecordSampleStatus == null) ? "Visible" : "Collapsed";
            }
        }
        private static Dictionary<string, string> areaList = new Dictionary<string, string>();
        private LookupValuesList lookupValues;

        public Dictionary<string, string> AreaList
        {
            get { return areaList; }
        }
        public ICommand FinalizeCRCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Handler for the finalize button
        /// </summary>
        /// <param name="o"></param>
        private void FinalizeClicked(object o)
        {
            //See if we have any AOI defined without a review code
            bool needReviewCode = false;
            // Candidates are read fresh from the service, not from the displayed list. A single
            // selected resident with a null or empty review code blocks finalizing.
            foreach (ClosedRecordResidentModel resident in ServiceLocator.Current.GetInstance<IResidentService>()
                        .GetClosedRecordCandidatesForEvent(App.EventId, false))
            {
                if ((resident.ClosedRecordSelectedSwitch == 1 && (resident.ClosedRecordReviewCode == null || resident.ClosedRecordReviewCode.Length <= 0)))
                {
                    needReviewCode = true;
                }
            }
            if (needReviewCode)
            {
                MessageBox.Show("Unable to finalize closed record sample until all selected residents have an Area of Investigation identified.", "Error");
                return;
            }
            UiServices.SetBusyState();
            Boolean blNoResults = false;


            // The trigger runs before the status is saved, so the status is only stored once the
            // trigger has returned null.
            string results = ServiceLocator.Current.GetInstance<IInvestigateService>()
                .TriggerClosedRecordInvestigations(App.EventId);
            // Finalizing only succeeds when the trigger returns null. Any returned error text is
            // reported as a failure and the status stays unchanged.
            if (results == null)
            {
                blNoResults = true;
            }
            if (blNoResults == false)
            {
                MessageBox.Show("Unable to finalize closed record sample at this time.", "Error");
            }
            else
            {
                // Saving "F" makes IsEnabled false and FinalizedVisibility "Visible".
                _ngsSurvey.ClosedRecordSampleStatus = "F";//Finalized
                ServiceLocator.Current.GetInstance<INgsSurveyService>().SaveNgsSurvey(_ngsSurvey);
                MessageBox.Show("Closed record sample successfully Finalized.", "Information");
            }
            // These notices are raised whether finalizing succeeded or not.
            RaisePropertyChanged("Residents");
            RaisePropertyChanged("ButtonVisibility");
            RaisePropertyChanged("FinalizedVisibility");
        }


        public ICommand AreaValidateCommand
        {
            get;
            set;
        }
        /// <summary>
        /// Handler for the area of investigation selection
        /// </summary>
        /// <param name="o"></param>
        private void AreaValidate(object o)
        {
            // The command parameter must be the ComboBox itself. Its DataContext is the resident
            // row, and its SelectedItem is a pair from AreaList whose key is trimmed. With no
            // selection, an empty code is saved.
            ClosedRecordResidentModel model = (ClosedRecordResidentModel)((ComboBox)o).DataContext;//ClosedRecordResidModel
            String strKey = "";
            if (((ComboBox)o).SelectedItem != null)
            {
                strKey = ((KeyValuePair<string, string>)((ComboBox)o).SelectedItem).Key.Trim();
                String strValue = ((KeyValuePair<string, string>)((ComboBox)o).SelectedItem).Value;
            }

            model.ClosedRecordReviewCode = strKey;

            ServiceLocator.Current.GetInstance<IResidentService>().SaveClosedRecordResident(model);

            // Refetches the list so the saved code shows.
            RaisePropertyChanged("Residents");
        }

        public ICommand CRRSelectionCommand
        {
            get;
            set;
        }

        /// <summary>
        /// These static fields carry the rationale from the dialog's Done handler back to
        /// CRRSelectionChanged; both are reset before each dialog so an earlier entry is not
        /// reused.
        /// </summary>
        private static string _removalText = "";
        private static bool _removalRatonaleSaved = false;
        /// <summary>
        /// Toggles the resident's selection. Deselecting a resident the system sampled requires a
        /// rationale: if the dialog closes without Done, the selection is put back to 1. Otherwise
        /// the entered text becomes the selected reason. Deselecting any other resident clears the
        /// review code. The resident is saved on every path, including the restored one.
        /// </summary>
        private void CRRSelectionChanged(object o)
        {
            ClosedRecordResidentModel resident = (ClosedRecordResidentModel)o;
            if (resident.ClosedRecordSelectedSwitch == 1)
            {
                resident.ClosedRecordSelectedSwitch = 0;

                if (resident.SampleSystemSelectedSwitch == 1)
                {
                    _removalText = "";
                    _removalRatonaleSaved = false;
                    // ShowDialog blocks, so the flag read afterwards shows whether Done ran during
                    // the dialog.
                    ShowEnterRationale(resident.FullName);
                    if (_removalRatonaleSaved == false)
                        resident.ClosedRecordSelectedSwitch = 1;
                    else
                    {
                        resident.ClosedRecordSelectedReason = _removalText;
                    }
                }
                else
                {     //This resident is removed  - clear the review code
                    resident.ClosedRecordReviewCode = null;
                }
            }


            else
                resident.ClosedRecordSelectedSwitch = 1;

            ServiceLocator.Current.GetInstance<IResidentService>().SaveClosedRecordResident(resident);

        }


        private void ShowEnterRationale(String inResName)
        {
            WarningWithRationale enterRationale = new WarningWithRationale();
            WarningWithRationaleViewModel vm = new WarningWithRationaleViewModel(this.navigationService);
            vm.Title = "Enter Closed Record Review Deselection Rationale";
            vm.WarningText = "Please enter the rationale for deselecting this resident, " + inResName + " for closed record review.";
            vm.Label2Text = "Rationale:  ";
            vm.IncludeDropList = false;
            vm.OtherTxtWidth = 100;
            // The handler captures the window so it can read the dialog's view model and close it.
            vm.Done += delegate() { EnterRationaleSaveandClose(enterRationale); };
            enterRationale.DataContext = vm;
            enterRationale.Owner = Application.Current.MainWindow;
            enterRationale.ShowDialog();
        }
        /// <summary>
        /// Close ends the modal loop, but ShowDialog returns only after this handler finishes, so
        /// the flag set below is seen by CRRSelectionChanged. An empty rationale still counts as
        /// saved.
        /// </summary>
        public void EnterRationaleSaveandClose(WarningWithRationale enterRationale)
        {
            _removalText = ((WarningWithRationaleViewModel)enterRationale.DataContext).OtherText;
            enterRationale.Close();
            _removalRatonaleSaved = true;
            if (App.IsAccessibilityEnabled)
            {
                MessageBox.Show("Resident has been deselected.", "Information");
            }
            
        }

    }
}
