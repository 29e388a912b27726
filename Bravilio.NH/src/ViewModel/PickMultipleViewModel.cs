/*
 * Lets the user choose several entries from SourceList into SelectedList and confirms the choice
 * through SaveCommand. Saving runs every validation rule and raises the Done event only when they
 * pass; when DataRequired is true the single rule demands at least one selected entry. Changing
 * DataRequired rebuilds the rules, so the requirement can be switched after construction. Title,
 * DescText and LabelText are display text, and LabelText is returned with a leading asterisk.
 */
using Bravilio.NH.Service;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight;
using MvvmValidation;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Bravilio.NH.ViewModel
{
    class PickMultipleViewModel: ValidatableViewModelBase
    {
        private string _title = "";
        private string _descText = "";
        private string _labelText = "";
        private bool _dataRequired = true;
        public ICommand SaveCommand
        {
            get;
            set;
        }
        /// <summary>
        /// Initialised with an empty handler so SaveRationale can invoke it with no subscriber
        /// attached.
        /// </summary>
        public event Action Done = delegate { };
        private Dictionary<string, object> _sourceList = new Dictionary<string, object>();
        private Dictionary<string, object> _selectedList = new Dictionary<string, object>();

        private readonly IFrameNavigationService navigationService;

        public PickMultipleViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;

            SaveCommand = new ViewCommand((o) =>
            {
                SaveRationale(o);
            });
            // Rules are built at construction from the default DataRequired of true.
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
        public string DescText
        {
            get
            {
                return _descText;
            }
            set
            {

                if (_descText != value)
                {
                    _descText = value;
                    RaisePropertyChanged("DescText");
                }
            }
        }

        public string LabelText
        {
            get
            {
                // A non-empty label gets one leading asterisk: "Reason" becomes "*Reason", and
                // later reads see the asterisk and leave it. The getter stores the prefixed value
                // without raising a change notification; an empty label stays empty.
                if (_labelText != "" && _labelText.Substring(0, 1) != "*")
                {
                    _labelText = "*" + _labelText;
                }
                return _labelText;
            }
            set
            {

                if (_labelText != value)
                {
                    _labelText = value;
                    RaisePropertyChanged("LabelText");
                }
            }
        }

        public Dictionary<string, object> SourceList
        {
            get
            {
                return _sourceList;
            }
            set
            {
                if (_sourceList != value)
                {
                    _sourceList = value;
                    RaisePropertyChanged("SourceList");
                }
            }
        }

        public Dictionary<string, object> SelectedList
        {
            get
            {
                return _selectedList;
            }
            set
            {
                if (_selectedList != value)
                {
                    _selectedList = value;
                    RaisePropertyChanged("SelectedList");
                }
            }
        }

        public bool DataRequired
        {
            get
            {
                return _dataRequired;
            }
            set
            {
                if (_dataRequired != value)
                {
                    _dataRequired = value;
                    // Rules are rebuilt before the change is announced, so the next save uses the
                    // new requirement.
                    ConfigureValidationRules();
                    RaisePropertyChanged("DataRequired");
                }
            }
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
            // ValidateAll runs first so GetResult reflects the current SelectedList, not an
            // earlier check.
            Validator.ValidateAll();
            var result = Validator.GetResult();
            return result.IsValid;
        }

        private void ConfigureValidationRules()
        {
            // All rules are cleared first so repeated calls do not stack duplicate rules.
            Validator.RemoveAllRules();
            if(DataRequired == true)
            {
                // The rule reads the SelectedList property when it runs, so a dictionary replaced
                // through the setter is still the one checked.
                Validator.AddRule(() => SelectedList, () =>
                {
                    return RuleResult.Assert(SelectedList.Count > 0, "At least one item must be selected to save.");
                });
            }
           
        }
    }
}
