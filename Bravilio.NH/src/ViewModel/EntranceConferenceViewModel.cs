/*
 * Backs the entrance conference screen for the current event. Each navigation to it loads the
 * conference record, stamps a start date if none is stored, builds the save commands and loads the
 * question list. After that, every bound setter and command writes the whole record back through
 * the conference service. The command properties return null until the first navigation has run. A
 * splitter height is saved to and read from per-user settings under one shared key.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Practices.ServiceLocation;

namespace Bravilio.NH.ViewModel
{
    public class EntranceConferenceViewModel : ViewModelBase
    {

        #region Initialization

        private readonly IFrameNavigationService navigationService;
        /// <summary>
        /// The conference record for App.EventId; it is null until OnNavigateTo runs, so the data
        /// properties need navigation first.
        /// </summary>
        private EntranceConferenceModel _entConf;
        protected List<EntranceConferenceQuestionModel> _allQuestions;


        private bool _oldQuestions;

        private ICommand _m_saveNotesCommand;
        private ICommand _m_setDateCommand;
        protected ICommand _m_saveQuestion;

        public EntranceConferenceViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;
        }

        #endregion
        #region Properties to Return an entire Model - used mostly for setting MainWindow Heading 

        public EntranceConferenceModel EntConf
        {
            get { return _entConf; }
        }
        #endregion

        #region Readonly Properties for Data

        public override void OnNavigateTo(ViewModelParameters parameters)
        {
            base.OnNavigateTo(parameters);
            // entrance conference info
            _entConf =
                ServiceLocator.Current.GetInstance<IEntranceConferenceService>().GetEntranceConference(
                    App.EventId);

            string msgs;
            // Equals(null) on the nullable date is true only when no date is stored, so an
            // existing start date is never overwritten here.
            if (_entConf.EntranceConfDate.Equals(null))
            {
                // Passing the time through its default string form drops fractions of a second, so
                // the stored date holds whole seconds.
                DateTime localCurrTime = DateTime.Parse(DateTime.Now.ToString());
                _entConf.EntranceConfDate = localCurrTime;
                ServiceLocator.Current.GetInstance<IEntranceConferenceService>().AddEntranceConference(_entConf);
            }



            // The command parameter is the question row; any other or null parameter is ignored. A
            // non-empty string from the service is an error message and is shown to the user.
            _m_saveQuestion = new ViewCommand(o =>
            {
                EntranceConferenceQuestionModel eqm = o as EntranceConferenceQuestionModel;
                if (eqm == null)
                    return;
                string saveResult = ServiceLocator.Current.GetInstance<IEntranceConferenceService>()
                    .SaveQuestionResponse(eqm.QuestionNumber, eqm.ResponseSwitch);
                if (!String.IsNullOrEmpty(saveResult))
                {
                    MessageBox.Show(Application.Current.MainWindow, saveResult);
                }
            });

            // Writes the current notes text back into the record and saves the whole record, the
            // same save the Notes setter does.
            _m_saveNotesCommand = new ViewCommand(o =>
            {
                _entConf.EntranceConfNotes = Notes;
                ServiceLocator.Current.GetInstance<IEntranceConferenceService>().AddEntranceConference(_entConf);
            });

            _m_setDateCommand = new ViewCommand(o =>
            {
                // Unlike the setter of ECStartDate, this always saves, even when the second is the
                // same as the stored date.
                DateTime localCurrTime = DateTime.Parse(DateTime.Now.ToString());
                _entConf.EntranceConfDate = localCurrTime;
                ServiceLocator.Current.GetInstance<IEntranceConferenceService>().AddEntranceConference(_entConf);
                if(App.IsAccessibilityEnabled)
                    System.Windows.Forms.MessageBox.Show("Date and Time has been set to current date/time.", "Information");
                // The date was changed on the model, not through ECStartDate, so this event is
                // what refreshes the bound date field.
                RaisePropertyChanged("ECStartDate");

            });

            //initialize the questions
            _allQuestions?.Clear();
            // Each navigation replaces the list, so rows from an earlier visit are not kept.
            _allQuestions = null;
            // Any load messages in msgs are shown to the user; Questions may be null if the
            // service returns nothing.
            _allQuestions = ServiceLocator.Current.GetInstance<IEntranceConferenceService>().GetQuestions(out msgs);
            if (!String.IsNullOrEmpty(msgs))
            {
                MessageBox.Show(Application.Current.MainWindow, msgs);
            }
        }

        public bool OldQuestions
        {
            get
            {
                // Versions below 4.0 select the older question set: for example 3.5 gives true and
                // 4.0 gives false.
                if (App.SurveyVersionNumber < 4.0)
                {
                    _oldQuestions = true;
                }
                else
                {
                    _oldQuestions = false;
                }
                return _oldQuestions;
            }
        }

        public string Title
        {
            get
            {
                string ttl = "Entrance Conference";
                if (!App.IsLeader)
                {
                    ttl = ttl + " - Read Only";
                }
                return ttl;
            }
        }

        public string Instructions
        {
            get { return _entConf.EntranceConfInstructions; }
        }

        /// <summary>
        /// ReadOnly and ReadWriteEnabled are always opposites, both set by App.IsLeader.
        /// </summary>
        public bool ReadOnly
        {
            get { return !App.IsLeader; }
        }

        public bool ReadWriteEnabled
        {
            get { return App.IsLeader; }
        }

        public DateTime? ECStartDate
        {
            get { return _entConf.EntranceConfDate; }
            set
            {
                // Saves only on a real change; the setter raises no property change, so it relies
                // on the binding that set the value.
                if (value != _entConf.EntranceConfDate)
                {
                    _entConf.EntranceConfDate = value;
                    ServiceLocator.Current.GetInstance<IEntranceConferenceService>().AddEntranceConference(_entConf);
                }
            }
        }

        public string ArbitationSwitch
        {
            get { return _entConf.ArbitrationSwitch; }
            set
            {
                // Saves the record first, then calls ArbitrationTaskTrigger for the current event,
                // and only when the value changes.
                if (value != _entConf.ArbitrationSwitch)
                {
                    _entConf.ArbitrationSwitch = value;
                    ServiceLocator.Current.GetInstance<IEntranceConferenceService>().AddEntranceConference(_entConf);
                    ServiceLocator.Current.GetInstance<IFacilityTaskService>().ArbitrationTaskTrigger(App.EventId);
                }
            }
        }
        #endregion
        #region List of Questions

        public List<EntranceConferenceQuestionModel> Questions
        {
            get { return _allQuestions; }
        }

        #endregion

        #region Notes

        public string Notes
        {
            get { return _entConf.EntranceConfNotes; }
            set
            {
                // The service is not called when the text is unchanged.
                if (_entConf.EntranceConfNotes != value)
                {
                    _entConf.EntranceConfNotes = value;
                    ServiceLocator.Current.GetInstance<IEntranceConferenceService>().AddEntranceConference(_entConf);
                }
            }
        }
        #endregion

        #region Page Setup Settings
        /// <summary>
        /// Starts as "*" and holds whatever value the view binds to it; the inequality check
        /// compares object references, not values.
        /// </summary>
        private object _m_insSplitterHT = "*";
        public object InsSplitterHT
        {
            get { return _m_insSplitterHT; }
            set
            {
                if (_m_insSplitterHT != value)
                {
                    _m_insSplitterHT = value;
                    RaisePropertyChanged("InsSplitterHT");
                }
            }
        }

        #endregion

        #region Commands

        public ICommand SaveNotesCommand
        {
            get
            {
                return _m_saveNotesCommand;
            }
        }

        public ICommand SetDateCommand
        {
            get
            {
                return _m_setDateCommand;
            }
        }

        public ICommand SaveQuestionCommand
        {
            get { return _m_saveQuestion; }
        }

        #endregion


        #region Splitter Position Set and Save
        /// <summary>
        /// The height is stored as text in the current culture's number format.
        /// </summary>
        public void SaveScrollerPositions(double inInsRowHT)
        {
            ServiceLocator.Current.GetInstance<IPersonnelService>()
                .SaveSetting("EC:insRHt", inInsRowHT.ToString());
        }

        public double getInsSplitterSettingHT()
        {
            string htVal = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting("EC:insRHt");
            // A missing setting or the text "0" gives the default 0.5; a stored "0.35" gives 0.35,
            // read back in the same culture format it was saved in.
            if (htVal != null && !("0".Equals(htVal)))
                return Convert.ToDouble(htVal);
            return 0.5;
        }

        #endregion
    }
}
