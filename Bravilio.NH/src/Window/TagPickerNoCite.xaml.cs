/*
 * Lets the user tick tags in a dialog and returns their names through SelectedTags. Each Tag from
 * the tags service is wrapped in a DisplayTag that carries a selection flag, and the list is shown
 * through a TagPickerNoCiteDataModel set as DataContext. _selectedTags keeps the ticked tags
 * between searches: SelectSelectedTags reads the ticks from the shown list before DisplayTags
 * replaces it. When OnlyTheseTags is non-empty, the search bar is hidden and only those tags are
 * offered. SelectedTags and OnlyTheseTags must be set before the window loads, because OnLoaded
 * builds the first list from them.
 */
using Bravilio.Common.Controls;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Bravilio.NH.TagsServiceReference;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;

namespace Bravilio.NH.Window
{
    /// <summary>
    /// Interaction logic for the Tag Picker window
    /// </summary>
    public partial class TagPickerNoCite
    {
        #region DisplayTag
        /// <summary>
        /// Pairs a service Tag with a selection flag; both setters raise a change notification only
        /// when the value differs, and TagDetails is compared by reference rather than by content.
        /// </summary>
        public class DisplayTag : AuditedModel
        {
            #region Variables
            protected Tag _tagDetails;
            protected bool _isSelected;
            #endregion Variables

            #region Constructors
            public DisplayTag(Tag inTag)
            {
                this.TagDetails = inTag;
            }
            #endregion Constructors

            #region Properties
            public Tag TagDetails
            {
                get { return this._tagDetails; }
                set
                {
                    if (ReferenceEquals(this._tagDetails, value) == false)
                    {
                        this._tagDetails = value;
                        this.RaisePropertyChanged("TagDetails");
                    }
                }
            }
            public bool IsSelected
            {
                get { return this._isSelected; }
                set
                {
                    if (this._isSelected != value)
                    {
                        this._isSelected = value;
                        this.RaisePropertyChanged("IsSelected");
                    }
                }
            }
            #endregion Properties
        }
        #endregion DisplayTag
    
        #region TagPickerEdieDataModel
        /// <summary>
        /// DataContext of the window; IsModifiable starts true, and the Tags setter announces a
        /// change only when a different collection instance is assigned.
        /// </summary>
        public class TagPickerNoCiteDataModel : AuditedModel
        {
            #region Variables
            protected bool _isModifiable = true;
            protected string _cornerLabel;
            protected ObservableCollection<DisplayTag> _tags = new ObservableCollection<DisplayTag>();
            #endregion Variables

            #region Properties
            public bool IsModifiable
            {
                get { return this._isModifiable; }
                set
                {
                    if (this._isModifiable != value)
                    {
                        this._isModifiable = value;
                        this.RaisePropertyChanged("IsModifiable");
                    }
                }
            }
            public string CornerLabel
            {
                get { return this._cornerLabel; }
                set
                {
                    if (this._cornerLabel != value)
                    {
                        this._cornerLabel = value;
                        this.RaisePropertyChanged("CornerLabel");
                    }
                }
            }
            public ObservableCollection<DisplayTag> Tags
            {
                get { return this._tags; }
                set
                {
                    if (ReferenceEquals(this._tags, value) == false)
                    {
                        this._tags = value;
                        this.RaisePropertyChanged("Tags");
                    }
                }
            }
            #endregion Properties
        }
        #endregion TagPickerEdieDataModel

        #region Variables
        protected TagPickerNoCiteDataModel _dataModel;
        /// <summary>
        /// Tags ticked so far, kept across searches; SelectSelectedTags rebuilds it from the shown
        /// list and DisplayTags puts it back into the next list.
        /// </summary>
        protected List<DisplayTag> _selectedTags;
        /// <summary>
        /// When non-empty, the picker shows exactly these tags and ignores the search string.
        /// </summary>
        protected List<DisplayTag> _onlyTheseTags;
        #endregion Variables

        #region Constructors
        public TagPickerNoCite()
            : base()
        {
            _dataModel = new TagPickerNoCiteDataModel();
            _dataModel.CornerLabel = "Search:";
            DataContext = _dataModel;
            _selectedTags = new List<DisplayTag>();
            _onlyTheseTags = new List<DisplayTag>();
            InitializeComponent();
        }
        #endregion Constructors

        #region methods
        /// <summary>
        /// The search bar is hidden in restricted mode because DisplayTags ignores the search text
        /// there; the first list is built with an empty search string.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (_onlyTheseTags.Count > 0)
                SearchBar.Visibility = Visibility.Collapsed;
            DisplayTags(string.Empty);
        }
        #endregion Methods

        #region Properties
        public bool IsModifiable
        {
            get { return _dataModel.IsModifiable; }
            set { _dataModel.IsModifiable = value; }
        }

        /// <summary>
        /// The collection of tags that are selected
        /// </summary>
        public List<string> SelectedTags
        {
            get 
            {
                // Names come out in the order of _selectedTags, which DisplayTags sorts
                // alphabetically in search mode.
                List<string> tags = new List<string>(_selectedTags.Count);
                foreach (DisplayTag tag in _selectedTags)
                {
                    tags.Add(tag.TagDetails.tag);
                }
                return tags; 
            }
            set
            {
                // Replaces the current selection and makes one tags-service lookup per name; value
                // must not be null because value.Count is read first.
                _selectedTags = new List<DisplayTag>(value.Count);
                foreach (string tag in value)
                {
                    Tag tagName  = ServiceLocator.Current.GetInstance<ITagsService>().GetTagDetail(tag);
                    DisplayTag displayTag = new DisplayTag(tagName);
                    displayTag.IsSelected = true;
                    _selectedTags.Add(displayTag);
                }
            }
        }
        /// <summary>
        /// Used to limit which tags are visible to a user so they chose only
        /// tags that may apply in the case of medications.
        /// </summary>
        public List<string> OnlyTheseTags
        {
            get
            {
                List<string> tags = new List<string>(_onlyTheseTags.Count);
                foreach (DisplayTag tag in _onlyTheseTags)
                {
                    tags.Add(tag.TagDetails.tag);
                }
                return tags;
            }
            set
            {
                // Replaces the restricted list with fresh, unticked DisplayTags, one service
                // lookup per name; value must not be null.
                _onlyTheseTags = new List<DisplayTag>(value.Count);
                foreach (string tag in value)
                {
                    Tag tagName = ServiceLocator.Current.GetInstance<ITagsService>().GetTagDetail(tag);
                    DisplayTag displayTag = new DisplayTag(tagName);
                    displayTag.IsSelected = false;
                    _onlyTheseTags.Add(displayTag);
                }
            }
        }
        /// <summary>
        /// A value of zero or less means no limit, because the check at Save only applies when this
        /// is positive.
        /// </summary>
        public int NumberOfTagsThatMayBeSelected { get; set; }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Repopulates the displayed list of Tags based on the current search string
        /// </summary>
        protected void DisplayTags(string inSearchString)
        {
            // Restricted mode reuses the DisplayTag object from _selectedTags when the names
            // match, so its tick carries over; with OnlyTheseTags {A, B} and SelectedTags {B}, the
            // list shows a fresh unticked A and the ticked B object.
            if (_onlyTheseTags.Count > 0)
            {
                ObservableCollection<DisplayTag> displayTags = new ObservableCollection<DisplayTag>();
                foreach (DisplayTag tag in _onlyTheseTags)
                {
                    DisplayTag previouslySelectedTag = _selectedTags.FirstOrDefault(item => item.TagDetails.tag == tag.TagDetails.tag);
                    if (previouslySelectedTag != null)
                        displayTags.Add(previouslySelectedTag);
                    else
                        displayTags.Add(tag);
                }
                _dataModel.Tags = displayTags;
            }
            else
            {
                // Search mode puts the sorted selected tags first, then adds each search result
                // not already selected; with selected {C, A} and results {A, B}, the list becomes
                // A, C, B.
                List<Tag> tags = ServiceLocator.Current.GetInstance<ITagsService>().SearchTags(inSearchString);
                List<DisplayTag> displayTags = new List<DisplayTag>(tags.Count);
                // Sort the selected tags alphabetically and put them at the
                // head of the list
                _selectedTags.Sort(delegate(DisplayTag first, DisplayTag second)
                {
                    // string.CompareTo uses a culture-sensitive comparison, and a null tag name on
                    // the left side would throw here.
                    return first.TagDetails.tag.CompareTo(second.TagDetails.tag);
                });
                displayTags.AddRange(_selectedTags);
                // Go through the list of available tags and convert any of them that are
                // not in the list of selected tags to the DisplayTag type and add them
                // to the resulting list
                foreach (Tag tag in tags)
                {
                    if (_selectedTags.FirstOrDefault(item => item.TagDetails.tag == tag.tag) == null)
                        displayTags.Add(new DisplayTag(tag));
                }
                // A new collection is always assigned, so the Tags setter's reference check always
                // passes and raises the change notification.
                _dataModel.Tags = new ObservableCollection<DisplayTag>(displayTags);
            }
        }
        /// <summary>
        /// Builds a list of tags that are currently selected
        /// </summary>
        protected void SelectSelectedTags()
        {
            // In search mode every selected tag is in the shown list, so a tag leaves the
            // selection only when unticked; in restricted mode, selected tags outside
            // OnlyTheseTags are not shown and so are dropped here.
            _selectedTags.Clear();
            foreach (DisplayTag tag in _dataModel.Tags)
            {
                if (tag.IsSelected == true)
                    _selectedTags.Add(tag);
            }
        }
        /// <summary>
        /// Handles the search box event
        /// </summary>
        private void OnSearch(object sender, RoutedEventArgs e)
        {
            SearchEventArgs args = e as SearchEventArgs;
            if (args == null)
            {
                return;
            }
            // Ticks must be read before DisplayTags replaces the list, or the ticks made in the
            // current list would be lost.
            SelectSelectedTags();
            DisplayTags(args.Keyword);
        }
        /// <summary>
        /// Handles the user clicking one of the two dialog buttons we have
        /// </summary>
        private void OnClickButton(object sender, RoutedEventArgs e)
        {
            // Runs for both buttons, so _selectedTags reflects the current ticks even on Cancel,
            // and the limit check counts what is ticked right now.
            SelectSelectedTags();
            if (sender == this.SaveButton)
            {
                // With a limit of 2 and three tags ticked, the message is shown and the method
                // returns before Close, so the dialog stays open for the user to untick.
                if (NumberOfTagsThatMayBeSelected > 0 && _selectedTags.Count > NumberOfTagsThatMayBeSelected)
                {
                    MessageBox.Show("You may not select more than " + NumberOfTagsThatMayBeSelected.ToString() + " tag(s).");
                    return;
                }
                DialogResult = true;
            }
            else
            {
                DialogResult = false;
            }
            Close();
        }
        /// <summary>
        /// Handles the user click on the Tag Details link
        /// </summary>
        private void OnViewTag(object sender, RoutedEventArgs e)
        {
            Hyperlink link = sender as Hyperlink;
            if (link == null)
            {
                return;
            }

            // Opens the tag viewer as a modal dialog owned by the main window, passing the link's
            // CommandParameter.
            new TagViewer(link.CommandParameter) { Owner = Application.Current.MainWindow }.ShowDialog();
        }
        #endregion Methods

        /// <summary>
        /// Event handler for pressing Enter on the search box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void searchControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The base preview handling runs first, so Return is intercepted only after it.
            base.OnPreviewKeyDown(e);

            // NOTE: We do not want to complete the (default) action taken when pressing Enter in the search box
            //       Therefore, we want to perform a manual search (i.e. mimic the Search button click event)
            //         and set the e.Handled property to true when pressing Enter
            if (e.Key == Key.Return)
            {
                searchControl.RaiseSearchEvent();
                e.Handled = true;
            }
        }
    }
}
