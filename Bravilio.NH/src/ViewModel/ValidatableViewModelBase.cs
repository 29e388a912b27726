/*
 * Gives view models MvvmValidation rules that WPF bindings can display, by wrapping a
 * ValidationHelper in a NotifyDataErrorInfoAdapter and exposing it through INotifyDataErrorInfo.
 * Derived classes add rules to Validator and call Validate or ValidateAll, and the adapter then
 * reports errors, HasErrors and ErrorsChanged.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Bravilio.NH.Service;
using Microsoft.Practices.ServiceLocation;
using MvvmValidation;

namespace Bravilio.NH.ViewModel
{
    public abstract class ValidatableViewModelBase : ViewModelBase, INotifyDataErrorInfo
    {
        /// <summary>
        /// Created in the constructor, which runs before a derived constructor's body, so derived
        /// constructors can add rules to it straight away.
        /// </summary>
        protected ValidationHelper Validator { get; }

        private NotifyDataErrorInfoAdapter NotifyDataErrorInfoAdapter { get; }

        protected ValidatableViewModelBase()
        {
            Validator = new ValidationHelper();
            NotifyDataErrorInfoAdapter = new NotifyDataErrorInfoAdapter(Validator);

            NotifyDataErrorInfoAdapter.ErrorsChanged += OnErrorsChanged;
        }

        private void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            // Will pass INotifyPropertyChanged notification through to the outside world.
            RaisePropertyChanged(e.PropertyName);
        }

        public IEnumerable GetErrors(string propertyName)
        {
            return NotifyDataErrorInfoAdapter.GetErrors(propertyName);
        }


        public bool HasErrors
        {
            get
            {
                return NotifyDataErrorInfoAdapter.HasErrors;
            }
        }

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            // Subscribers attach directly to the adapter's event, so this class keeps no handler
            // list of its own.
            add
            {
                NotifyDataErrorInfoAdapter.ErrorsChanged += value;
            }
            remove
            {
                NotifyDataErrorInfoAdapter.ErrorsChanged -= value;
            }
        }
    }
}
