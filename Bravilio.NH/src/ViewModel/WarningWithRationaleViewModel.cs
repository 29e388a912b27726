/*
 * Holds the state of a dialog that asks for a rationale before warnings are overridden, in one of
 * two modes chosen by IncludeDropList: free text only, or a drop-list selection plus optional
 * description. The caller fills the title, warning, labels and combo items and subscribes to Done.
 * SaveCommand runs SaveRationale, which validates every rule and raises Done only when all pass.
 * The validation rules and the asterisks added by the label getters both depend on
 * IncludeDropList, so the mode decides which field is required and marked.
 */
using Bravilio.NH.Service;
using GalaSoft.MvvmLight;
using MvvmValidation;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Microsoft.Practices.ServiceLocation;
using Bravilio.NH.Model;

namespace Bravilio.NH.ViewModel
{
	class WarningWithRationaleViewModel : ValidatableViewModelBase
    {
        private readonly IFrameNavigationService navigationService;

        private bool _includeDropList;
        private string _other = "";
        private string _title = "";
        private string _warningText = "";
        private string _label1Text = "";
        private string _label2Text = "*Rationale:  ";
		private ObservableCollection<string> _comboItems = new ObservableCollection<string>();
        private string _selectedItem = "";
        private int _otherTxtWidth = 256;

        public event Action Done;

        public WarningWithRationaleViewModel(IFrameNavigationService navigationService)
        {
            Done += new Action(() => { }); // Initialize so we don't have to deal with null

            this.navigationService = navigationService;
            SaveCommand = new ViewCommand(o =>
            {
                SaveRationale(o);
            });

            // The rules read the properties only when they run, so later changes to
            // IncludeDropList or SelectedItem take effect at the next validation.
            ConfigureValidationRules();
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    RaisePropertyChanged("Title");
                }
            }
        }

        public string WarningText
        {
            get
            {
                return _warningText;
            }
            set
            {
                if (_warningText != value)
                {
                    _warningText = value;
                    RaisePropertyChanged("WarningText");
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
                // Ignoring null keeps _other a non-null string, so the rules only ever see empty
                // or filled text.
                if (value == null)
                    return;

                if (_other != value)
                {
                    _other = value;
                    RaisePropertyChanged("OtherText");

                    // Validating by property name re-runs both OtherText rules as the user types;
                    // the SelectedItem rule waits until save.
                    Validator.Validate("OtherText");
                }
            }
        }

        public string Label1Text
        {
            get
            {
                // In drop-list mode the first label gets a required-field asterisk, written back
                // into the field so it persists; the first-character check stops it growing on
                // repeated reads, e.g. "Reason" becomes "*Reason" once.
                if ( _label1Text != "" && _label1Text.Substring(0,1) != "*" && IncludeDropList )
                {
                    _label1Text = "*" + _label1Text;
                }

                return _label1Text;
            }
            set
            {
                if (_label1Text != value)
                {
                    _label1Text = value;
                    RaisePropertyChanged("Label1Text");
                }
            }
        }

        public string Label2Text
        {
            get
            {
                // Mirrors Label1Text for free-text mode; the default value already starts with
                // "*", so only a value set without one is changed.
                if ( _label2Text != "" && _label2Text.Substring(0,1) != "*" && ! IncludeDropList )
                {
                    _label2Text = "*" + _label2Text;
                }

                return _label2Text;
            }
            set
            {
                if (_label2Text != value)
                {
                    _label2Text = value;
                    RaisePropertyChanged("Label2Text");
                }
            }
        }

        public bool IncludeDropList
        {
            get
            {
                return _includeDropList;
            }
            set
            {
                if (_includeDropList != value)
                {
                    _includeDropList = value;
                    RaisePropertyChanged("IncludeDropList");
                }
            }
        }

        public string SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                if (_selectedItem != value)
                {
                    _selectedItem = value;
                    RaisePropertyChanged("SelectedItem");
                }
            }
        }

        public ObservableCollection<string> ComboItems
        {
            get
            {
                return _comboItems;
            }
            set
            {
                if (_comboItems != value)
                {
                    _comboItems = value;
                    RaisePropertyChanged("ComboItems");
                }
            }
        }
        
        public int OtherTxtWidth
        {
            get
            {
                return _otherTxtWidth;
            }
            set
            {
                if (_otherTxtWidth != value)
                {
                    _otherTxtWidth = value;
                    RaisePropertyChanged("OtherTxtWidth");
                }
            }
        }

        public ICommand SaveCommand { get; set; }

        private void SaveRationale(object o)
        {
            // When validation fails Done is not raised, and the errors stay on the validator for
            // display.
            if (CanSave())
            {
                Done();
            }
        }

        private bool CanSave()
        {
            // ValidateAll also runs the SelectedItem rule, which no property change triggers.
            Validator.ValidateAll();

            var result = Validator.GetResult();

            return result.IsValid;
        }

        private void ConfigureValidationRules()
        {
            // Outside drop-list mode the free text is the rationale and must be non-empty.
            Validator.AddRule(() => OtherText,
            () => RuleResult.Assert(
                (!String.IsNullOrEmpty(OtherText) || IncludeDropList),
                "Rationale is required to override the warnings."));

            // In drop-list mode a selection is required; outside it this rule always passes.
            Validator.AddRule(() => SelectedItem,
            () => RuleResult.Assert(
                (!String.IsNullOrEmpty(SelectedItem) || ! IncludeDropList),
                "Rationale is required."));

            // The match is a case-sensitive substring test: with an empty description, "Other"
            // fails and "Staffing" passes.
            Validator.AddRule(() => OtherText,
            () => RuleResult.Assert(
                (!String.IsNullOrEmpty(OtherText) || SelectedItem.IndexOf("Other") < 0 || ! IncludeDropList),
                "Description is required when Other is selected."));
        }

    }
}
