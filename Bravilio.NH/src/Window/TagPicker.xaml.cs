/*
 * Dialog that lets the user tick tags and give each one a severity. The tags come either from
 * searching the tags service or from a fixed list supplied by the caller. The caller sets
 * SelectedTags, and optionally OnlyTheseTags, before the window loads; both setters fetch each
 * tag's details from the tags service. On load and on every search, DisplayTags rebuilds the bound
 * Tags collection, and SelectCitedTags first copies the ticks from the current view into
 * _selectedTags so they survive the rebuild. Save succeeds only if every ticked tag has a
 * severity, after which the caller reads SelectedTags back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Microsoft.Practices.ServiceLocation;
using Bravilio.Common.Controls;
using Bravilio.NH.Helpers;
using Bravilio.NH.Service;
using Bravilio.NH.TagsServiceReference;
using Bravilio.NH.Model;

namespace Bravilio.NH.Window
{
    /// <summary>
    /// Interaction logic for TagPicker.xaml
    /// </summary>
    public partial class TagPicker : BaseWindow
    {
        #region Types

        /// <summary>
        /// Row wrapper around a service Tag that holds the user's tick and severity; Severity is
        /// kept as text and only parsed to an int when SelectedTags is read.
        /// </summary>
        public class DisplayTag : AuditedModel
        {
            public DisplayTag(Tag inTag)
            {
                TagDetails = inTag;
            }

            protected Tag _tagDetails;
            public Tag TagDetails
            {
                get { return _tagDetails; }
                set
                {
                    if (_tagDetails != value)
                    {
                        _tagDetails = value;
                        RaisePropertyChanged("TagDetails");
                    }
                }
            }

            protected bool _isCited;
            public bool IsCited
            {
                get { return _isCited; }
                set
                {
                    if (_isCited != value)
                    {
                        _isCited = value;
                        RaisePropertyChanged("IsCited");
                    }
                }
            }

            protected string _severity;
            public string Severity
            {
                get { return _severity; }
                set
                {
                    if (_severity != value)
                    {
                        _severity = value;
                        RaisePropertyChanged("Severity");
                    }
                }
            }
        }

        /// <summary>
        /// Serves as the window's DataContext; Tags is replaced wholesale rather than edited, and
        /// the setter's change notification is what makes the grid show the new rows.
        /// </summary>
        public class TagPickerDataModel : AuditedModel
        {
            protected bool _isModifiable = true;
            public bool IsModifiable
            {
                get { return _isModifiable; }
                set
                {
                    if (_isModifiable != value)
                    {
                        _isModifiable = value;
                        RaisePropertyChanged("IsModifiable");
                    }
                }
            }

            protected string _cornerLabel;
            public string CornerLabel
            {
                get { return _cornerLabel; }
                set
                {
                    if (_cornerLabel != value)
                    {
                        _cornerLabel = value;
                        RaisePropertyChanged("CornerLabel");
                    }
                }
            }

            protected ObservableCollection<DisplayTag> _tags = new ObservableCollection<DisplayTag>();
            public ObservableCollection<DisplayTag> Tags
            {
                get { return _tags; }
                set
                {
                    if (_tags != value)
                    {
                        _tags = value;
                        RaisePropertyChanged("Tags");
                    }
                }
            }
        }

        #endregion Types

        #region Data

        protected TagPickerDataModel   _dataModel;
        /// <summary>
        /// Tags the user has ticked, as of the last SelectCitedTags call or as set by the caller;
        /// kept across searches.
        /// </summary>
        protected List<DisplayTag>  _selectedTags;
        /// <summary>
        /// When non-empty, the picker is in fixed-list mode: there is no search and only these tags
        /// are shown.
        /// </summary>
        protected List<DisplayTag>  _onlyTheseTags;

        #endregion Data

        #region Construction

        public TagPicker()
        {
            _dataModel = new TagPickerDataModel();
            _dataModel.CornerLabel = "Search:";

            DataContext = _dataModel;

            _selectedTags = new List<DisplayTag>(0);
            _onlyTheseTags = new List<DisplayTag>(0);

            InitializeComponent();
        }

        #endregion Construction

        #region Event Handlers

        /// <summary>
        /// The caller has set the properties by now, so fixed-list mode is known here; in that mode
        /// the search bar is hidden and focus moves to the first focusable element, then the grid
        /// is filled using an empty search string.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if(_onlyTheseTags.Count > 0)
            {
                SearchBar.Visibility = Visibility.Hidden;
                searchControl.Focusable = false;
                MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
            }

            DisplayTags("");
        }

        #endregion Event Handlers

        #region Properties

        public bool IsModifiable { get { return _dataModel.IsModifiable; } set { _dataModel.IsModifiable = value; } }

        public List<TagSeverity> SelectedTags
        {
            get
            {
                List<TagSeverity> retVal = new List<TagSeverity>(_selectedTags.Count);

                TagSeverity tag = new TagSeverity();
                foreach (DisplayTag displayTag in _selectedTags)
                {
                    tag.TagID = displayTag.TagDetails.tag;
                    // A severity that is empty or not a number becomes 0, since TryParse sets its
                    // output to 0 on failure.
                    int.TryParse(displayTag.Severity, out tag.Severity);

                    retVal.Add(tag);
                }

                return retVal;
            }
            set
            {
                // Replaces any earlier selection; each entry costs one GetTagDetail call and
                // arrives already ticked, with its severity as text.
                _selectedTags = new List<DisplayTag>(value.Count);

                foreach (TagSeverity tag in value)
                {
                    DisplayTag displayTag = new DisplayTag(ServiceLocator.Current.GetInstance<ITagsService>().GetTagDetail(tag.TagID));
                    displayTag.IsCited = true;
                    displayTag.Severity = tag.Severity.ToString();

                    _selectedTags.Add(displayTag);
                }
            }
        }

        public List<string> OnlyTheseTags
        {
            get
            {
                List<string> retVal = new List<string>(_onlyTheseTags.Count);
                foreach (DisplayTag tag in _onlyTheseTags)
                {
                    retVal.Add(tag.TagDetails.tag);
                }

                return retVal;
            }
            set
            {
                // Rows built here start unticked; DisplayTags swaps in the matching selected row
                // wherever one exists.
                _onlyTheseTags = new List<DisplayTag>(value.Count);

                foreach (string tag in value)
                {
                    DisplayTag displayTag = new DisplayTag(ServiceLocator.Current.GetInstance<ITagsService>().GetTagDetail(tag));
                    displayTag.IsCited = false;

                    _onlyTheseTags.Add(displayTag);
                }
            }
        }
        #endregion Properties

        #region Functions

        protected void DisplayTags(string inSearchString)
        {
            UiServices.SetBusyState();

            if(_onlyTheseTags.Count > 0)
            {
                // This is a grid the user cannot search, it is just the tags that
                // need to be displayed, so lets select them for the user anticipating
                // the most commonality in results so cutting down on clicks
                ObservableCollection<DisplayTag>  tags = new ObservableCollection<DisplayTag>();
                foreach (DisplayTag tag in _onlyTheseTags)
                {
                    // Does valid selected tag exist?
                    DisplayTag found = _selectedTags.FirstOrDefault(item => item.TagDetails.tag == tag.TagDetails.tag);

                    // Using the selected row itself, not the fixed one, keeps its tick and
                    // severity visible. For example, with fixed tags X and Y and X already
                    // selected with severity 2, the grid shows X ticked with 2 and Y unticked.
                    if (found != null)
                        tags.Add(found);
                    else
                        tags.Add(tag);
                }

                _dataModel.Tags = tags;
            }
            else
            {
                List<Tag>   tags = ServiceLocator.Current.GetInstance<ITagsService>().SearchTags(inSearchString);
                List<DisplayTag> displayTags = new List<DisplayTag>(tags.Count);

                // This is important, we want to keep all the selected tags at the top even if they get placed
                // back into alphebtical order by the user searching for terms
                _selectedTags.Sort(delegate(DisplayTag first, DisplayTag second) { return first.TagDetails.tag.CompareTo(second.TagDetails.tag); });

                displayTags.AddRange(_selectedTags);

                foreach (Tag tag in tags)
                {
                    // Skips results already shown among the selected rows, so no tag appears
                    // twice. With selected B and A and search results A and C, the grid reads A,
                    // B, C: A and B sorted on top, then C.
                    if (_selectedTags.FirstOrDefault(item => item.TagDetails.tag == tag.tag) == null)
                    {
                        displayTags.Add(new DisplayTag(tag));
                    }
                }

                _dataModel.Tags = new ObservableCollection<DisplayTag>(displayTags);
            }
        }

        /// <summary>
        /// Rebuilds the selection from the rows currently displayed, so it must run before the Tags
        /// collection is replaced. In fixed-list mode, a selected tag that is not in the fixed list
        /// is never displayed and is therefore dropped here.
        /// </summary>
        protected void SelectCitedTags()
        {
            // Select all the tags that the user thinks are cited from multiple searches
            _selectedTags.Clear();
            foreach (DisplayTag item in _dataModel.Tags)
            {
                if (item.IsCited)
                    _selectedTags.Add(item);
            }
        }

        #endregion Functions

        #region Event Handlers

        private void OnSearch(object sender, RoutedEventArgs e)
        {
            SearchEventArgs searchEvent = e as SearchEventArgs;

            if (null == searchEvent)
                return;

            // Ticks made in the current results are captured before DisplayTags replaces them.
            SelectCitedTags();

            DisplayTags(searchEvent.Keyword);
        }

        private void OnClickButton(object sender, RoutedEventArgs e)
        {
            // Both buttons refresh the selection; for Save, this refreshed list is what the
            // severity check and the caller then see.
            SelectCitedTags();

            if (sender == SaveButton)
            {
                // The severity must be set or this should not have closed
                foreach (DisplayTag item in _selectedTags)
                {
                    // Unticked rows are not checked. A failed check leaves the dialog open with
                    // the user's ticks intact.
                    if(item.Severity == null || item.Severity == "")
                    {
                        MessageBox.Show("Can not save because tag " + item.TagDetails.tag + " does not have a set severity.");
                        return;
                    }               
                }

                DialogResult = true;
            }
            else
            {
                DialogResult = false;
            }

            Close();
        }

        private void OnViewTag(object sender, RoutedEventArgs e)
        {
            Hyperlink hyperLink = sender as Hyperlink;

            if (null == hyperLink)
                return;

            // The parameter may be a tag id string or a Tag; TagViewer accepts either.
            new TagViewer(hyperLink.CommandParameter) { Owner = Application.Current.MainWindow }.ShowDialog();
        }
        #endregion Event Handlers
    }
}
