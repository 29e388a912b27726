/*
 * Collects a required rationale text for an identified concern and writes it into the interview
 * reason object supplied by the caller. The caller sets ResidentInterviewReason, and the view
 * binds OtherText and SaveCommand. A save runs validation first, and only a valid save copies the
 * text and raises Done so the caller can move on. The validation rule is registered once in the
 * constructor through the Validator inherited from the validatable base.
 */
#region

using System;
using System.Windows;
using System.Windows.Input;
using Bravilio.Common;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Microsoft.Practices.ServiceLocation;
using MvvmValidation;
using Sys = System.Windows.MessageBox;
#endregion

namespace Bravilio.NH.ViewModel
{
    internal class SelectICRationaleViewModel : ValidatableViewModelBase
    {
        private readonly IFrameNavigationService navigationService;
        private string _other = "";
        private ResidentInterviewReasonModel _residentInterviewReason;
        private string _title = "Select Identified Concern Rationale";
        

        /// <summary>
        /// Starts with an empty handler so it can be invoked without a null check.
        /// </summary>
        public event Action Done = () => { };

        #region Public Properties

        public string Title
        {
            get
            {
                return _title;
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
                // A null from the binding is ignored, leaving the previous text in place.
                if (value == null)
                {
                    return;
                }

                if (_other != value)
                {
                    _other = value;
                    RaisePropertyChanged("OtherText");
                    // Revalidates on each change so the required-text error appears or clears as
                    // the user types.
                    Validator.Validate("OtherText");
                }
            }
        }


        public ResidentInterviewReasonModel ResidentInterviewReason
        {
            get
            {
                return _residentInterviewReason;
            }

            set
            {
                if (_residentInterviewReason == value)
                {
                    return;
                }

                _residentInterviewReason = value;
                RaisePropertyChanged("ResidentInterviewReason");
            }
        }

        public ICommand SaveCommand { get; set; }

        #endregion Public Properties

        public SelectICRationaleViewModel(IFrameNavigationService navigationService)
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
                // ResidentInterviewReason must already be set by the caller, because the text is
                // written straight into that object and not saved through a service here.
                ResidentInterviewReason.ReasonOtherText = OtherText;
                Done();
            }
        }

        private bool CanSave()
        {            
            // ValidateAll runs every rule, even for fields never edited, so an untouched empty box
            // still blocks the save.
            Validator.ValidateAll();
            return Validator.GetResult().IsValid;
        }

        #endregion Public

        #region Public Validation

        private void ConfigureValidationRules()
        {
            Validator.AddRule(() => OtherText,
                () => RuleResult.Assert(!string.IsNullOrEmpty(OtherText), "Rationale is required if Identified Concern is selected."));            
        }

        #endregion Public Validation
    }
}
