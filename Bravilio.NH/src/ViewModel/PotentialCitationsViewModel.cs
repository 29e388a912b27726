/*
 * Drives the potential-citations screen. On navigation it asks the potential-citation service to
 * load tags and selects a placeholder "EMPTY" tag, which the commands treat as "nothing selected".
 * Tags is rebuilt from the service on every read and filtered by FilterCited, so raising "Tags" is
 * how the filter and commands refresh the view. Each command looks up its service when it runs.
 * The alternative-tag command opens a picker, checks the choice, saves through the save-tag
 * command and rebuilds the service's tag tree.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using Zallenix.Core;
using Bravilio.NH.Model;
using Bravilio.NH.PotentialCitationServiceReference;
using Bravilio.NH.Service;
using Bravilio.NH.Window;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Practices.ServiceLocation;
using Application = System.Windows.Application;
using ServiceLocator = Microsoft.Practices.ServiceLocation.ServiceLocator;

namespace Bravilio.NH.ViewModel {
  public class PotentialCitationsViewModel : ViewModelBase {
    private readonly IFrameNavigationService navigationService;
    protected PotentialCitationTagModel _selectedTag;
    /// <summary>
    /// Placeholder compared by reference to mean "no tag selected"; it stays null until
    /// OnNavigateTo runs.
    /// </summary>
    protected PotentialCitationTagModel _emptyTag;
    private ViewCommand _saveTagCommand;
    private ViewCommand _saveResidentCommand;
    private ViewCommand _selectAlternativeTagCommand;
    private ViewCommand _refreshTagsCommand;
    /// <summary>
    /// "All" turns filtering off; any other value, empty included, must match a tag's CitedCode.
    /// </summary>
    protected string _filterCited = "All";

    public PotentialCitationsViewModel(IFrameNavigationService navigationService) {
      this.navigationService = navigationService;

      // Hidden IJ fields are reset before saving so stale dates or a stale singular-event flag are
      // not persisted; RaiseAllPropertyChanged then refreshes every binding on the tag.
      _saveTagCommand = new ViewCommand((o) => {
        if (SelectedTag == _emptyTag) return;
        if (!SelectedTag.IsShowIJControls) {
          SelectedTag.IJStartDate = null;
          SelectedTag.IJEndDate = null;
        }
        if (!SelectedTag.IsShowIJSingularEvent) {
          SelectedTag.IsSingularEvent = false;
        }
        ServiceLocator.Current.GetInstance<IPotentialCitationService>()
                      .SaveTag(SelectedTag);
        SelectedTag.RaiseAllPropertyChanged();
      });

      // The parameter must be a PotentialCitationResidentModel; anything else, including null, is
      // ignored.
      _saveResidentCommand = new ViewCommand((o) => {
        var resident = o as PotentialCitationResidentModel;
        if (resident == null) return;
        ServiceLocator.Current.GetInstance<IPotentialCitationService>()
                      .SaveResident(resident);
        resident.RaiseAllPropertyChangedOnTag();

      });

      _selectAlternativeTagCommand = new ViewCommand((o) => {
        if (SelectedTag == _emptyTag) return;
        var findTag = new TagPickerNoCite();
        // Preselects the current alternative tag so the picker opens with it checked.
        if (!string.IsNullOrEmpty(SelectedTag.ReasonNotCitedTag)) {
          findTag.SelectedTags = new List<string>(1) {SelectedTag.ReasonNotCitedTag};
        }
        findTag.Title = "Choose the Alternative Tag";
        findTag.NumberOfTagsThatMayBeSelected = 1;
        findTag.Owner = System.Windows.Application.Current.MainWindow;
       
        findTag.ShowDialog();
        // DialogResult is nullable, so only an explicit false counts as a cancel; a null result
        // continues as if accepted.
        if (findTag.DialogResult == false) {
          if (App.IsAccessibilityEnabled) {
            MessageBox.Show("Action has been canceled.", "Information");
          }
          return;
        }
        // Picking nothing clears the alternative tag to "". A picked id must pass the service's
        // move-target check and differ from the tag's own id, or the command stops without saving.
        if (findTag.SelectedTags.Count > 0) {
          var tagId = findTag.SelectedTags[0];
          var valid = ServiceLocator.Current.GetInstance<IPotentialCitationService>()
                                     .IsTagAValidMoveTarget(tagId);
          if (!valid) {
            MessageBox.Show("This tag can not be moved to the selected tag.", "Error");
            return;
          }
          if (tagId == SelectedTag.TagID) {
            MessageBox.Show("A tag can not be moved to itself.", "Error");
            return;
          }
          SelectedTag.ReasonNotCitedTag = tagId;
        }
        else {
          SelectedTag.ReasonNotCitedTag = "";
        }
        if (App.IsAccessibilityEnabled) {
          MessageBox.Show("Alternative Tag has been saved.", "Information");
        }
        // Saving through the save-tag command applies the same hidden-field clearing; the tree is
        // rebuilt before "Tags" is raised so the view reads the updated tree.
        _saveTagCommand.Execute(SelectedTag);
        ServiceLocator.Current.GetInstance<IPotentialCitationService>()
                      .BuildTagTree();
        RaisePropertyChanged("Tags");
      });

      _refreshTagsCommand = new ViewCommand((o) => {
                                              RaisePropertyChanged("Tags");
                                            });
    }

    public override void OnNavigateTo(ViewModelParameters parameters) {
      base.OnNavigateTo(parameters);

      // Each navigation reloads tags and creates a fresh placeholder, resetting the selection.
      ServiceLocator.Current
                    .GetInstance<IPotentialCitationService>()
                    .LoadTags();
      _emptyTag = new PotentialCitationTagModel(new PotentialCitation(), new SurveyCategory[0]);
      _emptyTag.SOAPTag.tagId = "EMPTY";
      _selectedTag = _emptyTag;
    }

    #region Bindable Properites and Commands

    public string Title {
      get {
        string result = "Potential Citations";
        if (!IsLeader) result += " - Read Only";
        return result;
      }
    }

    public bool IsLeader {
      get { return App.IsLeader; }
    }

    public string FilterCited {
      get {
        return _filterCited;
      }
      set {
        if (_filterCited != value) {
          _filterCited = value;
          RaisePropertyChanged("FilterCited");
          RaisePropertyChanged("Tags");
        }
      }
    }

    public ObservableCollection<LookupValueModel> NotCitedReasonsLookup {
      get {
        return ServiceLocator.Current.GetInstance<ILookupValueService>()
                  .GetLookupValuesForTableAndColumnAndAllowedType("NGS_PTNTL_CITE",
                                                                  "NOT_CITED_RSN_CD",
                                                                  null)
                  .Values;
      }
    }

    public ObservableCollection<PotentialCitationTagModel> Tags {
      get {
        var allTags = ServiceLocator.Current
                                    .GetInstance<IPotentialCitationService>()
                                    .GetTags();
        // With FilterCited "" a tag with a null or empty CitedCode is kept; otherwise codes must
        // be equal, so "All" is the only value that skips filtering.
        if (FilterCited == "All") {
          return allTags;
        }
        // A new collection is built on each read, so changes to it never reach the service's
        // collection.
        var filteredTags = new ObservableCollection<PotentialCitationTagModel>();
        foreach (var tag in allTags) {
          if (tag.CitedCode == FilterCited ||
              (string.IsNullOrEmpty(tag.CitedCode) &&
              string.IsNullOrEmpty(FilterCited))) {
            filteredTags.Add(tag);
          }
        }
        return filteredTags;
      }
    }

    public PotentialCitationTagModel SelectedTag {
      // Falls back to the placeholder when the selection is set to null.
      get { return _selectedTag ?? _emptyTag; }
      set {
        if (_selectedTag != value) {
          _selectedTag = value;
          RaisePropertyChanged("SelectedTag");
        }
      }
    }

    public string MedAdminRateText {
      get {
        string result = null;
        // The service is expected to fill this request object for the current event and the
        // "MEDADMIN" task; this runs on every read. Example: totals 25, errors 2, percent 8 give
        // "25 opportunities… 2 of the 25… rate of 8%."
        var x = new FacilityTaskModel();
        x.EventID = App.EventId;
        x.FacilityTaskID = "MEDADMIN";
        ServiceLocator.Current.GetInstance<IFacilityTaskService>()
                      .GetFacilityTaskCEs(x);
        if (x.MedAdminData != null) {
          result = String.Format(
            "{0} opportunities of medication administration were observed and {1} of the {0} medications were not administered in accordance with physician’s orders, resulting in a medication error rate of {2}%.",
            x.MedAdminData.AllSurveyorsTotals,
            x.MedAdminData.AllSurveyorsErrorCount,
            x.MedAdminData.AllSurveyorsErrorPercent);
        }
        // Null when the service supplies no MedAdminData.
        return result;
      }
    }

    public ViewCommand SaveTagCommand {
      get { return _saveTagCommand; }
    }

    public ViewCommand SaveResidentCommand {
      get { return _saveResidentCommand; }
    }

    public ViewCommand SelectAlternativeTagCommand {
      get { return _selectAlternativeTagCommand; }
    }

    public ViewCommand RefreshTagsCommand {
      get { return _refreshTagsCommand; }
    }

    #endregion Bindable Properites and Commands
  }
}
