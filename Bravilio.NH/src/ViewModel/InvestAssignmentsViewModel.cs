/*
 * Builds the view state for a screen that assigns surveyors to investigation rows for the current
 * App.EventId, and saves changes back through services found with ServiceLocator. The Levels
 * getter reloads the assignments, sorts them by the chosen SelectedSort, and groups them into a
 * three-deep tree of Level nodes. NodeInvestigations then filters the same data down to the rows
 * under the selected node. SurveyorValidate writes a multi-select combo's choices to one row, or
 * to every batch-marked row, and raises Levels so the tree is rebuilt. OnNavigateTo must run
 * before SelectedLevel is set or SurveyorValidate runs, since both use the batch list it creates.
 */
namespace Bravilio.NH.ViewModel
{
    using Bravilio.Common.Controls;
    using Bravilio.NH.Service;
    using Bravilio.NH.ViewModel.Converters;
    using GalaSoft.MvvmLight;
    using Microsoft.Practices.ServiceLocation;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    /// <summary>
    /// Each property getter below fetches fresh data from the services, so reading Levels,
    /// Investigations or NodeInvestigations costs a service call every time and discards earlier
    /// results.
    /// </summary>
    public class InvestAssignmentsViewModel : ViewModelBase
    {
        private readonly IFrameNavigationService navigationService;
        /// <summary>
        /// Static, so every instance shares one list; the constructor clears and refills it so a
        /// new instance does not add the three entries again.
        /// </summary>
        public static ObservableCollection<string> sortValues = new ObservableCollection<string>();

        /// <summary>
        /// Static, so the chosen sort carries over to later instances of this view model instead of
        /// going back to the default.
        /// </summary>
        private static string _selectedSort;
        /// <summary>
        /// Rows marked through ByResidentCommand; when it is non-empty, SurveyorValidate applies
        /// one selection to all of them. OnNavigateTo creates it, and the SelectedLevel setter and
        /// SurveyorValidate both clear it.
        /// </summary>
        private List<Model.InvestigateAssignModel> _selectedInvestigationsList;
        /// <summary>
        /// Rows shown for the selected tree node, rebuilt by NodeInvestigations and read by
        /// SurveyorValidate to find every row of a marked resident.
        /// </summary>
        private List<Model.InvestigateAssignModel> _nodeInvestigationsList;
        private Level _selectedLevel;
        private Model.NgsSurveyModel _ngsSurvey;
        /// <summary>
        /// Replaced by both the Levels getter and the Investigations getter; _setInvestAllSurveyors
        /// stamps the staff dictionary onto whatever list was loaded last.
        /// </summary>
        private List<Model.InvestigateAssignModel> _investigationsList;
        private bool _levelsDirty;

        /// <summary>
        /// A tree node whose LevelType is "Surveyor", "Resident" or "Investigation". LevelId holds
        /// that entity's id, which NodeInvestigations uses to filter rows and the Levels getter
        /// uses to find the node again after a rebuild.
        /// </summary>
        public class Level
        {
            private bool _isSelected;

            private bool _isExpanded;

            /// <summary>
            /// -1 means the depth has not been computed yet; TreeLevel replaces it on first read.
            /// </summary>
            private int _treelevel = -1;

            public Level(string name, string leveltype, string levelid, string rectype)
            {
                Name = name;
                LevelType = leveltype;
                RecType = rectype;
                LevelId = levelid;
                IsSelected = false;
                IsExpanded = false;
                SubLevels = new List<Level>();
            }

            public string Name { get; set; }

            public string LevelType { get; set; }

            public string RecType { get; set; }

            public string LevelId { get; set; }                              

            /// <summary>
            /// Level raises no change events, so these flags are plain fields; the Levels getter
            /// sets them on freshly built nodes before it returns the tree.
            /// </summary>
            public bool IsSelected
            {
                get
                {
                    return _isSelected;
                }

                set
                {
                    if (_isSelected == value)
                    {
                        return;
                    }

                    _isSelected = value;
                }
            }

            public bool IsExpanded
            {
                get
                {
                    return _isExpanded;
                }

                set
                {
                    if (_isExpanded == value)
                    {
                        return;
                    }

                    _isExpanded = value;
                }
            }

            public Level Parent { get; set; }

            public List<Level> SubLevels { get; set; }

            /// <summary>
            /// Setting Parent here is what lets NodeInvestigations walk up from a node, and lets
            /// the selection restore compare parent ids.
            /// </summary>
            public void AddChild(Level t)
            {
                t.Parent = this;
                SubLevels.Add(t);
            }

            /// <summary>
            /// Depth is counted from the root and cached on first read, for example 0 for a
            /// surveyor node, 1 for its resident and 2 for an investigation under that resident.
            /// Changing Parent after the first read does not update the cached value.
            /// </summary>
            public int TreeLevel
            {
                get
                {
                    if (_treelevel == -1)
                    {
                        _treelevel = Parent != null ? Parent.TreeLevel + 1 : 0;
                    }

                    return (_treelevel);
                }
            }
        }

        /// <summary>
        /// Top-level nodes of the tree as last built by the Levels getter; cleared and refilled on
        /// every read.
        /// </summary>
        private List<Level> _levels = new List<Level>();

        /// <summary>
        /// The survey record is fetched once here and is not reloaded; sort options and the default
        /// sort are set up before any binding reads Levels.
        /// </summary>
        public InvestAssignmentsViewModel(
         IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;

            // Commands.
            this.SurveyorValidateCommand = new ViewCommand(o => this.SurveyorValidate(o));
            this.ByResidentCommand = new ViewCommand(o => this.ByResident(o));

            // Clearing first keeps the shared static list at exactly three entries however many
            // instances are constructed.
            sortValues.Clear();
            sortValues.Add("Name");
            sortValues.Add("Surveyor");
            sortValues.Add("Investigative Area");

            ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetNgsSrvyTeamForEventId(App.EventId);

            // Only applies when no sort has been chosen in this process; a previously chosen sort
            // is kept.
            if (_selectedSort == null)
            {
                _selectedSort = "Surveyor";
            }
            _ngsSurvey = ServiceLocator.Current.GetInstance<INgsSurveyService>().GetNgsSurvey(App.EventId);
        }

        /// <summary>
        /// A new empty batch list on every navigation means rows marked during an earlier visit are
        /// not applied to later saves.
        /// </summary>
        public override void OnNavigateTo(ViewModelParameters parameters)
        {
            if (_selectedInvestigationsList != null)
            {
                _selectedInvestigationsList?.Clear();
            }

            this._selectedInvestigationsList = new List<Model.InvestigateAssignModel>();
            base.OnNavigateTo(parameters); // Must call.
        }

        public Model.NgsSurveyModel NgsSurvey
        {
            get
            {
                return _ngsSurvey;
            }
        }

        /// <summary>
        /// Changing the node empties the batch list, because marked rows belong to the previous
        /// node's row set, and raising NodeInvestigations makes the grid reload rows for the new
        /// node.
        /// </summary>
        public Level SelectedLevel
        {
            get
            {
                return _selectedLevel;
            }

            set
            {
                if (_selectedLevel == value)
                {
                    return;
                }

                _selectedLevel = value;
                _selectedInvestigationsList.Clear();

                RaisePropertyChanged("NodeInvestigations");
                RaisePropertyChanged("SelectedLevel"); // Notify the View.
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from the service on every read. It sorts the rows by
        /// SelectedSort and walks them in order, opening a new top node or child node whenever the
        /// grouping value changes. It then tries to re-select and re-expand the nodes that were
        /// selected and expanded before the rebuild.
        /// </summary>
        public ObservableCollection<Level> Levels
        {
            get
            {
                Helpers.UiServices.SetBusyState();

                // Expanded top nodes must be captured before _levels is cleared, since the rebuilt
                // nodes are new objects with IsExpanded false.
                List<Level> expandedLevels = new List<Level>(_levels.FindAll(i => i.IsExpanded));
                // Placeholder nodes with empty names; the checks for a non-empty name later tell
                // "no group opened yet" apart from a real group that needs closing.
                Level currlev = new Level("", "", "", "");
                Level chillev = new Level("", "", "", "");
                Level assignlev = new Level("", "", "", "");

                if (_investigationsList != null)
                {
                    _investigationsList?.Clear();
                }

                if (_levels != null)
                {
                    _levels?.Clear();
                }

                _investigationsList = new List<Model.InvestigateAssignModel>();
                foreach (Model.InvestigateAssignModel thisinvest in ServiceLocator.Current.GetInstance<IInvestigateService>().GetInvestigationAssignments(App.EventId))
                {
                    _investigationsList.Add(thisinvest);
                }
                // sort
                if (_selectedSort == "Name")
                {
                    // Rows with a non-blank ResidentName sort before blank ones; ties break on
                    // InvestigateName, then on AssignedSurveyorName. The grouping loop depends on
                    // this, because it only starts a new group when the key differs from the
                    // previous row's.
                    _investigationsList.Sort((x, y) => (x?.ResidentName != null && x?.ResidentName.Trim().Length != 0) ? (y?.ResidentName != null && y?.ResidentName.Trim().Length != 0) ? (x.ResidentName != y.ResidentName ? x.ResidentName.CompareTo(y.ResidentName) : x.InvestigateName != y.InvestigateName ? x.InvestigateName.CompareTo(y.InvestigateName) : x.AssignedSurveyorName.CompareTo(y.AssignedSurveyorName)) : (-1) :
                        (y?.ResidentName != null && y?.ResidentName.Trim().Length != 0) ? (1) : x.InvestigateName != y.InvestigateName ? x.InvestigateName.CompareTo(y.InvestigateName) : x.AssignedSurveyorName.CompareTo(y.AssignedSurveyorName));
                }
                else if (_selectedSort == "Surveyor")
                {
                    // Rows with a non-blank surveyor name come first, ordered by surveyor, then
                    // resident, then investigation; rows with a blank or null surveyor name go
                    // last, ordered by resident and then investigation.
                    _investigationsList.Sort((x, y) => (x?.AssignedSurveyorName != null && x?.AssignedSurveyorName.Trim().Length != 0)
                            ? (y?.AssignedSurveyorName != null && y?.AssignedSurveyorName.Trim().Length != 0)
                                        ? (x.AssignedSurveyorName != y.AssignedSurveyorName
                                                ? x.AssignedSurveyorName.CompareTo(y.AssignedSurveyorName)
                                                : x.ResidentName != y.ResidentName
                                                  ? string.Compare(x.ResidentName, y.ResidentName)
                                                  : x.InvestigateName.CompareTo(y.InvestigateName))
                                        : (-1)
                            : ((y?.AssignedSurveyorName != null && y?.AssignedSurveyorName.Trim().Length != 0)
                                  ? (1) : x.ResidentName != y.ResidentName
                                           ? string.Compare(x.ResidentName, y.ResidentName)
                                           : x.InvestigateName.CompareTo(y.InvestigateName)));
                }
                else if (_selectedSort == "Investigative Area")
                {
                    // Same pattern keyed on InvestigateName first, then resident, then surveyor;
                    // rows with a blank investigation name go last.
                    _investigationsList.Sort((x, y) => (x?.InvestigateName != null && x?.InvestigateName.Trim().Length != 0)
                        ? (y?.InvestigateName != null && y?.InvestigateName.Trim().Length != 0)
                                    ? (x.InvestigateName != y.InvestigateName
                                            ? x.InvestigateName.CompareTo(y.InvestigateName)
                                            : x.ResidentName != y.ResidentName
                                              ? string.Compare(x.ResidentName, y.ResidentName)
                                              : x.AssignedSurveyorName.CompareTo(y.AssignedSurveyorName))
                                    : (-1)
                        : ((y?.InvestigateName != null && y?.InvestigateName.Trim().Length != 0)
                              ? (1) : x.ResidentName != y.ResidentName
                                       ? string.Compare(x.ResidentName, y.ResidentName)
                                       : x.AssignedSurveyorName.CompareTo(y.AssignedSurveyorName)));
                }
                // currGroup is the key of the open top node and subGroup the key of its open
                // child; both start empty, so the first row always opens a new group.
                string currGroup = "";
                string subGroup = "";
                // Set when any row in the current "Investigative Area" group has Complaint 1, so
                // the top node's name can be marked when the group closes.
                bool complaint = false;
                foreach (Model.InvestigateAssignModel si in this._investigationsList)
                {
                    if (_selectedSort == "Surveyor")
                    {
                        // The key combines name and workload, so two rows with the same surveyor
                        // name but a different workload value start separate groups.
                        if (currGroup != si.AssignedSurveyorName + " - " + si.AssignedSurveyorWorkload)
                        {
                            if (currlev.Name != "")
                            {
                                int asscnt = 0;
                                foreach (Level t in currlev.SubLevels)
                                {
                                    // Each resident child is renamed with its investigation count,
                                    // for example "ResidentA" with two leaves becomes "ResidentA -
                                    // 2".
                                    t.Name = t.Name + " - " + t.SubLevels.Count();
                                    asscnt += t.SubLevels.Count();
                                }
                                // Only a group whose composed name is exactly " Not Assigned - "
                                // gets the total appended, for example children with 2 and 1
                                // leaves give " Not Assigned - 3". Other surveyor names already
                                // end in their workload.
                                if (currlev.Name == " Not Assigned - ")
                                {
                                    currlev.Name = currlev.Name + asscnt;
                                }
                                this._levels.Add(currlev);
                                // Resetting subGroup makes a resident that also appears under the
                                // next surveyor get its own child node there.
                                subGroup = "";
                            }
                            currlev = new Level(si.AssignedSurveyorName + " - " + si.AssignedSurveyorWorkload, "Surveyor", si.AssignedSurveyorId, si.InvestType);
                            currGroup = currlev.Name;
                        }
                        // chillev is only replaced when the resident changes, so consecutive rows
                        // of one resident add their leaves to the same child.
                        if (subGroup != si.ResidentName)
                        {
                            chillev = new Level(si.ResidentName, "Resident", si.ResidentID, si.InvestType);
                            subGroup = chillev.Name;
                            currlev.AddChild(chillev);
                        }
                        string complaintText = "";
                        if (si.Complaint == 1)
                        {
                            complaintText = " (COMP)";
                        }
                        // The leaf carries the investigation id, which NodeInvestigations combines
                        // with its parent resident and grandparent surveyor ids.
                        assignlev = new Level(si.InvestigateName + complaintText, "Investigation", si.InvestigateID, si.InvestType);
                        chillev.AddChild(assignlev);
                    }
                    else if (_selectedSort == "Name")
                    {
                        if (currGroup != si.ResidentName)
                        {
                            if (currlev.Name != "")
                            {
                                // A resident's top node is renamed with its count of distinct
                                // investigation children, for example "ResidentA - 3".
                                currlev.Name = currlev.Name + " - " + currlev.SubLevels.Count();
                                _levels.Add(currlev);
                                subGroup = "";
                            }
                            currlev = new Level(si.ResidentName, "Resident", si.ResidentID, si.InvestType);
                            currGroup = currlev.Name;
                        }
                        // subGroup holds the raw InvestigateName, without " (COMP)" attached, so
                        // it is compared like for like and rows of one investigation share one
                        // child.
                        if (subGroup != si.InvestigateName)
                        {
                            string complaintText = "";
                            if (si.Complaint == 1)
                            {
                                complaintText = " (COMP)";
                            }
                            chillev = new Level(si.InvestigateName + complaintText, "Investigation", si.InvestigateID, si.InvestType);
                            subGroup = si.InvestigateName;
                            currlev.AddChild(chillev);
                        }
                        // Every row adds one surveyor leaf under the current investigation child.
                        assignlev = new Level(si.AssignedSurveyorName + " - " + si.AssignedSurveyorWorkload, "Surveyor", si.AssignedSurveyorId, si.InvestType);
                        chillev.AddChild(assignlev);
                    }
                    else if (_selectedSort == "Investigative Area")
                    {
                        if (currGroup != si.InvestigateName)
                        {
                            if (currlev.Name != "")
                            {
                                string complaintText = "";
                                if (complaint)
                                {
                                    complaintText = " (COMP)";
                                }

                                complaint = false;
                                // The flag is reset before the new group opens, so a Complaint on
                                // the next group's rows cannot mark this one, for example "AreaX
                                // (COMP) - 4".
                                currlev.Name = currlev.Name + complaintText + " - " + currlev.SubLevels.Count();
                                _levels.Add(currlev);
                                subGroup = "";
                            }
                            currlev = new Level(si.InvestigateName, "Investigation", si.InvestigateID, si.InvestType);
                            currGroup = currlev.Name;
                        }

                        // This check runs after the previous group was closed, so the row's flag
                        // counts toward the group it belongs to.
                        if (si.Complaint == 1)
                        {
                            complaint = true;
                        }

                        if (subGroup != si.ResidentName)
                        {
                            chillev = new Level(si.ResidentName, "Resident", si.ResidentID, si.InvestType);
                            subGroup = chillev.Name;
                            currlev.AddChild(chillev);
                        }
                        assignlev = new Level(si.AssignedSurveyorName + " - " + si.AssignedSurveyorWorkload, "Surveyor", si.AssignedSurveyorId, si.InvestType);
                        chillev.AddChild(assignlev);
                    }
                }
                // The loop only closes a group when the next one starts, so the last open group is
                // closed and added here, using the same naming as in the loop.
                if (_selectedSort == "Surveyor")
                {
                    if (currlev.Name != "")
                    {
                        int asscnt = 0;
                        foreach (Level t in currlev.SubLevels)
                        {
                            t.Name = t.Name + " - " + t.SubLevels.Count();
                            asscnt += t.SubLevels.Count();
                        }
                        if (currlev.Name == " Not Assigned - ")
                        {
                            currlev.Name = currlev.Name + asscnt;
                        }
                        this._levels.Add(currlev);
                    }
                }
                else if (_selectedSort == "Investigative Area")
                {
                    if (currlev.Name != "")
                    {
                        string complaintText = "";
                        if (complaint)
                        {
                            complaintText = " (COMP)";
                        }
                        currlev.Name = currlev.Name + complaintText + " - " + currlev.SubLevels.Count();
                        this._levels.Add(currlev);
                    }
                }
                else
                {
                    if (currlev.Name != "")
                    {
                        currlev.Name = currlev.Name + " - " + currlev.SubLevels.Count();
                        this._levels.Add(currlev);
                    }
                }
                // now, their should be a surveyor level for all surveyors, so show surveyors with no assignments appropriately
                if (_selectedSort == "Surveyor")
                {
                    // Team members are fetched again for this pass; nodes added here come after
                    // all the sorted groups.
                    foreach (Model.NgsSrvyTeamModel srv in ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetNgsSrvyTeamForEventId(App.EventId))
                    {
                        // A member gets an extra "Name - 0" top node, with no children, only when
                        // no loaded row lists their StaffId among its AssignedSurveyors.
                        if (_investigationsList.FindAll(i => i.AssignedSurveyors.Count > 0 && i.AssignedSurveyors.Where(s => s.SurveyorID.Equals(srv.StaffId)).Count() > 0).Count() == 0)
                        {
                            currlev = new Level(srv.SurveyorName + " - 0", "Surveyor", srv.StaffId, "I");
                            this._levels.Add(currlev);
                        }
                    }
                }

                // Preserve selected item.
                Level origSelLevel = _selectedLevel;
                // Cleared so the lookups below start from nothing; the old node is kept in
                // origSelLevel only for its ids.
                _selectedLevel = null;
                if (origSelLevel == null)
                {
                    // With no earlier selection the first top node is chosen; this branch does not
                    // set its IsSelected or IsExpanded flags.
                    _selectedLevel = this._levels.Count > 0 ? this._levels[0] : null;
                }
                else
                {
                    // Old and new nodes are different objects, so a match needs the same LevelId
                    // and either no parent on both or parents with the same LevelId.
                    Level findLevel = _levels.Find(i => i.LevelId.Equals(origSelLevel.LevelId) && ((i.Parent == null && origSelLevel.Parent == null) || (i.Parent != null && origSelLevel.Parent != null && i.Parent.LevelId.Equals(origSelLevel.Parent.LevelId))));

                    if (findLevel != null)
                    {
                        _selectedLevel = findLevel;
                    }
                    else
                    {
                        // Only top nodes and their direct children are searched, so a previously
                        // selected third-level node is not found and the fallback below applies.
                        foreach (Level lev in _levels)
                        {
                            findLevel = lev.SubLevels.Find(i => i.LevelId.Equals(origSelLevel.LevelId) && ((i.Parent == null && origSelLevel.Parent == null) || (i.Parent != null && origSelLevel.Parent != null && i.Parent.LevelId.Equals(origSelLevel.Parent.LevelId))));

                            if (findLevel != null)
                            {
                                _selectedLevel = findLevel;
                                break;
                            }
                        }
                    }

                    // For example, after a sort change the old node's parent ids no longer match,
                    // so the first top node is selected instead.
                    if (_selectedLevel == null)
                    {
                        _selectedLevel = this._levels.Count > 0 ? this._levels[0] : null;
                    }

                    // Expanding the selected node and up to two ancestors keeps it visible in the
                    // rebuilt tree.
                    if (_selectedLevel != null)
                    {
                        _selectedLevel.IsSelected = true;
                        _selectedLevel.IsExpanded = true;
                        if (_selectedLevel.Parent != null)
                        {
                            _selectedLevel.Parent.IsExpanded = true;
                            if (_selectedLevel.Parent.Parent != null)
                            {
                                _selectedLevel.Parent.Parent.IsExpanded = true;
                            }
                        }
                    }
                }

                foreach (Level lev in expandedLevels)
                {
                    // Only top-level expansion survives a rebuild; a node expanded at a deeper
                    // level is matched against nothing here and stays collapsed.
                    Level expandtop = _levels.Find(i => i.LevelId.Equals(lev.LevelId) && ((i.Parent == null && lev.Parent == null)));
                    if (expandtop != null)
                    {
                        expandtop.IsExpanded = true;
                    }
                }

                // The getter sets _selectedLevel directly instead of using the setter, so it
                // raises the change itself and also refreshes the two row lists built from the
                // same data.
                RaisePropertyChanged("SelectedLevel");

                RaisePropertyChanged("Investigations");
                RaisePropertyChanged("NodeInvestigations");
                // A new collection is returned on each read; it shares its nodes with _levels.
                return new ObservableCollection<Level>(_levels);
            }
        }

        /// <summary>
        /// Lists the rows under the selected node. The node's id and those of up to two ancestors
        /// each fill the resident, investigation or surveyor filter that matches their LevelType;
        /// set filters are applied in turn, then consecutive duplicates are dropped.
        /// </summary>
        public ObservableCollection<Model.InvestigateAssignModel> NodeInvestigations
        {
            get
            {
                if (_nodeInvestigationsList != null)
                {
                    _nodeInvestigationsList?.Clear();
                }
                _nodeInvestigationsList = new List<Model.InvestigateAssignModel>();
                List<Model.InvestigateAssignModel> invests = ServiceLocator.Current.GetInstance<IInvestigateService>().GetInvestigationAssignments(App.EventId);

                if (_selectedLevel != null)
                {
                    string surveyor = null;
                    string resident = null;
                    string invest = null;

                    // Ancestors are read after the node itself, so an ancestor of the same
                    // LevelType would override the node's own id.
                    if (_selectedLevel.LevelType == "Surveyor")
                    {
                        surveyor = _selectedLevel.LevelId;
                    }
                    else if (_selectedLevel.LevelType == "Resident")
                    {
                        resident = _selectedLevel.LevelId;
                    }
                    else if (_selectedLevel.LevelType == "Investigation")
                    {
                        invest = _selectedLevel.LevelId;
                    }
                    if (_selectedLevel.Parent != null)
                    {
                        if (_selectedLevel.Parent.LevelType == "Surveyor")
                        {
                            surveyor = _selectedLevel.Parent.LevelId;
                        }
                        else if (_selectedLevel.Parent.LevelType == "Resident")
                        {
                            resident = _selectedLevel.Parent.LevelId;
                        }
                        else if (_selectedLevel.Parent.LevelType == "Investigation")
                        {
                            invest = _selectedLevel.Parent.LevelId;
                        }
                        if (_selectedLevel.Parent.Parent != null)
                        {
                            if (_selectedLevel.Parent.Parent.LevelType == "Surveyor")
                            {
                                surveyor = _selectedLevel.Parent.Parent.LevelId;
                            }
                            else if (_selectedLevel.Parent.Parent.LevelType == "Resident")
                            {
                                resident = _selectedLevel.Parent.Parent.LevelId;
                            }
                            else if (_selectedLevel.Parent.Parent.LevelType == "Investigation")
                            {
                                invest = _selectedLevel.Parent.Parent.LevelId;
                            }
                        }
                    }
                    // The filters narrow one after another, for example a surveyor leaf under
                    // ResidentA under AreaX keeps only ResidentA's AreaX rows assigned to that
                    // surveyor.
                    if (resident != null)
                    {
                        invests = invests.FindAll(thisinvest => thisinvest.ResidentID.Equals(resident));
                    }
                    if (invest != null)
                    {
                        invests = invests.FindAll(thisinvest => thisinvest.InvestigateID.Equals(invest));
                    }
                    if (surveyor != null)
                    {
                        // A surveyor filter of "0" also keeps rows that have no assigned surveyors
                        // at all.
                        invests = invests.FindAll(thisinvest => thisinvest.AssignedSurveyors.Where(i => i.SurveyorID.Equals(surveyor)).Count() > 0 || (thisinvest.AssignedSurveyors.Count() == 0 && surveyor == "0"));
                    }
                    // Sorting happens only when a node is selected; with none selected, the rows
                    // keep the service order and no filter applies.
                    invests.Sort((x, y) => (x.ResidentName != y.ResidentName ? (x?.ResidentName != null ? (y?.ResidentName != null ? x.ResidentName.CompareTo(y.ResidentName) : (-1)) : 1) : x.InvestigateName.CompareTo(y.InvestigateName)));
                }

                string lastRes = null;
                string lastInv = null;
                foreach (Model.InvestigateAssignModel thisinvest in invests)
                {
                    // Only consecutive rows are compared, so service rows (R1, I1), (R1, I1), (R1,
                    // I2) reduce to (R1, I1) and (R1, I2). Identical pairs that are not adjacent
                    // would both stay.
                    if ((lastRes == null || lastInv == null) || (lastRes != thisinvest.ResidentID || lastInv != thisinvest.InvestigateID))
                    {
                        _nodeInvestigationsList.Add(thisinvest);
                        lastRes = thisinvest.ResidentID;
                        lastInv = thisinvest.InvestigateID;
                    }
                }

                // Each shown row gets the staff dictionary that feeds its surveyor multi-select.
                this._setNodeInvestAllSurveyors();
                return new ObservableCollection<Model.InvestigateAssignModel>(_nodeInvestigationsList);
            }
        }

        /// <summary>
        /// The complete row list for the event, unfiltered, sorted by resident and then
        /// investigation, with the staff dictionary attached to each row.
        /// </summary>
        public ObservableCollection<Model.InvestigateAssignModel> Investigations
        {
            get
            {
                if (_investigationsList != null)
                {
                    _investigationsList?.Clear();
                }
                _investigationsList = new List<Model.InvestigateAssignModel>();
                foreach (Model.InvestigateAssignModel thisinvest in ServiceLocator.Current.GetInstance<IInvestigateService>().GetInvestigationAssignments(App.EventId))
                {
                    _investigationsList.Add(thisinvest);
                }
                // Rows with a null ResidentName go after named ones; rows with the same resident
                // are ordered by InvestigateName.
                _investigationsList.Sort((x, y) => (x.ResidentName != y.ResidentName ? (x?.ResidentName != null ? (y?.ResidentName != null ? x.ResidentName.CompareTo(y.ResidentName) : (-1)) : 1) : x.InvestigateName.CompareTo(y.InvestigateName)));
                this._setInvestAllSurveyors();
                return new ObservableCollection<Model.InvestigateAssignModel>(_investigationsList);
            }
        }

        public ObservableCollection<string> SortValues
        {
            get
            {
                return sortValues;
            }
        }

        /// <summary>
        /// The setter changes the static value shared by all instances.
        /// </summary>
        public string SelectedSort
        {
            get
            {
                return InvestAssignmentsViewModel._selectedSort;
            }

            set
            {
                if (InvestAssignmentsViewModel._selectedSort == value)
                {
                    return;
                }

                InvestAssignmentsViewModel._selectedSort = value;
                // Dropping the selection makes the rebuilt tree select its first top node, because
                // old node ids no longer fit the new grouping.
                _selectedLevel = null;

                // Raising Levels makes the binding re-read the getter, which rebuilds the tree for
                // the new sort.
                RaisePropertyChanged("Levels");
                RaisePropertyChanged("Investigations");
                RaisePropertyChanged("NodeInvestigations");
            }
        }

        /// <summary>
        /// Tied to App.IsLeader, so only a leader session gets the enabled state.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return App.IsLeader;
            }
        }

        public bool IsSurveyorEnabled
        {
            get
            {
                return (true);
            }
        }

        public System.Windows.Input.ICommand ByResidentCommand
        {
            get; set;
        }

        public System.Windows.Input.ICommand SurveyorValidateCommand
        {
            get; set;
        }

        /// <summary>
        /// Called with the MultiSelectComboBox itself: its DataContext is the edited row, and the
        /// values in SelectedItems are taken as surveyor ids. The new surveyor list is either the
        /// combo's choices or, for rows with data, the choices plus those surveyors, and it is
        /// saved through the service that matches the row's InvestType.
        /// </summary>
        private void SurveyorValidate(object o)
        {
            Model.InvestigateAssignModel sim = (Model.InvestigateAssignModel)((MultiSelectComboBox)o).DataContext;
            Dictionary<string, object> selectedStaff = ((MultiSelectComboBox)o).SelectedItems;
            List<string> aprimaries = new List<string>();
            Helpers.UiServices.SetBusyState();

            // When rows are marked, the combo's choices are applied to every shown row of each
            // marked resident instead of only the row the combo belongs to.
            if (_selectedInvestigationsList.Count() > 0)
            {
                string skipnote = "";
                foreach (Model.InvestigateAssignModel item in _selectedInvestigationsList)
                {
                    // Matches on ResidentID only, so every investigation of a marked resident
                    // among the shown rows gets the same surveyor list.
                    foreach (Model.InvestigateAssignModel thisinvest in _nodeInvestigationsList.FindAll(thisinvest => thisinvest.ResidentID.Equals(item.ResidentID)))
                    {
                        bool primaryOnList = false;

                        // Rebuilt for each row, since the surveyors kept for having data differ
                        // from row to row.
                        aprimaries = new List<string>();

                        foreach (KeyValuePair<string, object> ss in selectedStaff)
                        {
                            if (ss.Value.ToString() == thisinvest.PrimarySurveyorId)
                            {
                                primaryOnList = true;
                            }

                            aprimaries.Add(ss.Value.ToString());
                        }

                        // For InvestType "F", the primary surveyor is cleared when the chosen list
                        // leaves them out; other types skip this step.
                        if (!primaryOnList)
                        {
                            if (thisinvest.InvestType == "F")
                            {
                                ServiceLocator.Current.GetInstance<IFacilityTaskService>().SavePrimarySurveyor(thisinvest.EventID, thisinvest.InvestigateID, null);
                            }
                        }
                        string noteAdd = "";
                        // Surveyors left out of the selection but with HasData are added back, so
                        // the saved list still contains them, and their names are gathered for the
                        // message.
                        foreach (Model.Surveyor surv in thisinvest.AssignedSurveyors)
                        {
                            if (!aprimaries.Contains(surv.SurveyorID))
                            {
                                if (surv.HasData)
                                {
                                    aprimaries.Add(surv.SurveyorID);
                                    if (noteAdd != "")
                                    {
                                        noteAdd = noteAdd + ", ";
                                    }
                                    noteAdd = noteAdd + surv.SurveyorName;
                                }
                            }
                        }
                        if (noteAdd != "")
                        {
                            if (skipnote != "")
                            {
                                skipnote = skipnote + "\r\n";
                            }
                            skipnote = skipnote + "The following surveyors cannot be removed from " + thisinvest.InvestigateName + " for " + thisinvest.ResidentName + " as they have data:  " + noteAdd;
                        }

                        // "I" rows save through the investigation service; any other type saves
                        // through the facility task service, whose result marshal converts to the
                        // row's surveyor type.
                        if (thisinvest.InvestType == "I")
                        {
                            thisinvest.AssignedSurveyors = ServiceLocator.Current.GetInstance<IInvestigateService>().SaveInvestigationAssignedSurveyors(App.EventId, thisinvest.InvestigateID, thisinvest.ResidentID, aprimaries);
                        }
                        else
                        {
                            thisinvest.AssignedSurveyors = marshal(ServiceLocator.Current.GetInstance<IFacilityTaskService>().SaveFacilityTaskAssignedSurveyors(App.EventId, thisinvest.InvestigateID, aprimaries));
                        }
                    }
                }
                // Marked rows are cleared after the save so the next combo change applies only to
                // its own row unless rows are marked again.
                _selectedInvestigationsList.Clear();
                // Notes from all rows are joined with line breaks and shown in a single message
                // after the loop.
                if (skipnote != "")
                {
                    Window.ScrollableMessage smsg = new Window.ScrollableMessage();
                    smsg.OtherText = skipnote;
                    smsg.Title = "Error";
                    smsg.Show();
                }
            }
            else
            {
                // Single-row path: the same steps as above, applied only to the combo's own row.
                aprimaries = new List<string>();
                bool primaryOnList = false;

                foreach (KeyValuePair<string, object> ss in selectedStaff)
                {
                    if (ss.Value.ToString() == sim.PrimarySurveyorId)
                    {
                        primaryOnList = true;
                    }
                    aprimaries.Add(ss.Value.ToString());
                }

                if (!primaryOnList)
                {
                    if (sim.InvestType == "F")
                    {
                        ServiceLocator.Current.GetInstance<IFacilityTaskService>().SavePrimarySurveyor(sim.EventID, sim.InvestigateID, null);
                    }
                }
                string noteAdd = "";
                foreach (Model.Surveyor surv in sim.AssignedSurveyors)
                {
                    if (!aprimaries.Contains(surv.SurveyorID))
                    {
                        if (surv.HasData)
                        {
                            aprimaries.Add(surv.SurveyorID);
                            if (noteAdd != "")
                            {
                                noteAdd = noteAdd + ", ";
                            }
                            noteAdd = noteAdd + surv.SurveyorName;
                        }
                    }
                }
                if (noteAdd != "")
                {
                    Window.ScrollableMessage smsg = new Window.ScrollableMessage();
                    smsg.OtherText = "The following surveyors cannot be removed from " + sim.InvestigateName + " for " + sim.ResidentName + " as they have data:  " + noteAdd;
                    smsg.Title = "Error";
                    smsg.Show();
                }
                if (sim.InvestType == "I")
                {
                    sim.AssignedSurveyors = ServiceLocator.Current.GetInstance<IInvestigateService>().SaveInvestigationAssignedSurveyors(App.EventId, sim.InvestigateID, sim.ResidentID, aprimaries);
                }
                else
                {
                    sim.AssignedSurveyors = marshal(ServiceLocator.Current.GetInstance<IFacilityTaskService>().SaveFacilityTaskAssignedSurveyors(App.EventId, sim.InvestigateID, aprimaries));
                }
                // The combo is reset from the list the service returned, so it also shows the
                // surveyors that were kept because they have data.
                InvestStaffToMultiSelect myitem = new InvestStaffToMultiSelect();
                ((MultiSelectComboBox)o).DisplayInControl();
                ((MultiSelectComboBox)o).SelectedItems = (Dictionary<string, object>)myitem.Convert(sim.AssignedSurveyors, typeof(Dictionary<string, object>), null, System.Globalization.CultureInfo.CurrentCulture);
            }
            // Raising Levels rebuilds the tree, so workload counts and group names reflect the new
            // assignments.
            this.RaisePropertyChanged("SelectedLevel");
            this.RaisePropertyChanged("Levels");
        }

        /// <summary>
        /// Refreshes the tree and both row lists only when _levelsDirty is set, and resets the flag
        /// first so one change causes one refresh.
        /// </summary>
        public void RefreshLevels()
        {
            if (_levelsDirty)
            {
                _levelsDirty = false;
                RaisePropertyChanged("Levels");
                RaisePropertyChanged("Investigations");
                RaisePropertyChanged("NodeInvestigations");
            }
        }

        /// <summary>
        /// Toggles a row's batch mark; the list and the row's AssignByResidentSelected flag stay in
        /// step as long as the flag is only changed here.
        /// </summary>
        private void ByResident(object o)
        {
            Model.InvestigateAssignModel sim = (Model.InvestigateAssignModel)o;
            sim.AssignByResidentSelected = !sim.AssignByResidentSelected;
            if (sim.AssignByResidentSelected)
            {
                _selectedInvestigationsList.Add(sim);
            }
            else
            {
                _selectedInvestigationsList.Remove(sim);
            }
        }

        /// <summary>
        /// Converts the facility task service's surveyor list into the surveyor type the row uses;
        /// a null collection gives an empty one.
        /// </summary>
        private ObservableCollection<Model.Surveyor> marshal(ObservableCollection<Model.FacilityTaskModel.Surveyor> observableCollection)
        {
            int count = observableCollection == null ? 0 : observableCollection.Count;
            ObservableCollection<Model.Surveyor> surveyors = new ObservableCollection<Model.Surveyor>();
            for (int i = 0; i < count; i++)
            {
                surveyors.Add(marshal(observableCollection[i]));
            }
            return surveyors;
        }

        /// <summary>
        /// FacTaskID goes into InvestigateID, so facility task rows and investigation rows share
        /// one surveyor type.
        /// </summary>
        private Model.Surveyor marshal(Model.FacilityTaskModel.Surveyor surveyor)
        {
            return new Model.Surveyor()
            {
                EventId = surveyor.EventId,
                SurveyorID = surveyor.SurveyorID,
                SurveyorName = surveyor.SurveyorName,
                Notes = surveyor.Notes,
                HasData = surveyor.HasData,
                InvestigateID = surveyor.FacTaskID,
                IsLeader = surveyor.IsLeader,
            };
        }

        /// <summary>
        /// Builds one dictionary for the surveyor multi-select from the event's team and sets it on
        /// every row of _investigationsList, so all rows share the same instance.
        /// </summary>
        private void _setInvestAllSurveyors()
        {
            Dictionary<string, object> allstaff = new Dictionary<string, object>();

            foreach (Model.NgsSrvyTeamModel staff in ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetNgsSrvyTeamForEventId(App.EventId))
            {
                // The key is StaffId, a hyphen, and the part of SurveyorName before the first
                // comma, for example id "12" with "Surname, Given" gives key "12-Surname". The
                // value is the id followed by a suffix that depends on App.IsLeader and
                // App.StaffId.
                if (App.IsLeader)
                {
                    // A name with no comma is used whole. Two staff members with the same id and
                    // surname text give a duplicate key, and Add then throws.
                    allstaff.Add(staff.StaffId + "-" + staff.SurveyorName.Split(',')[0], staff.StaffId + "~0~0");
                }
                else if (App.StaffId == staff.StaffId)
                {
                    // A non-leader gets the same suffix as a leader only for their own staff
                    // entry.
                    allstaff.Add(staff.StaffId + "-" + staff.SurveyorName.Split(',')[0], staff.StaffId + "~0~0");
                }
                else
                {
                    // All other team members get this different suffix when the session user is
                    // not a leader.
                    allstaff.Add(staff.StaffId + "-" + staff.SurveyorName.Split(',')[0], staff.StaffId + "~1~0");
                }
            }
            foreach (Model.InvestigateAssignModel invest in _investigationsList)
            {
                invest.AllStaff = allstaff;
            }
        }

        /// <summary>
        /// Same dictionary construction as _setInvestAllSurveyors, but it sets the result on the
        /// node rows that NodeInvestigations built, not the full list.
        /// </summary>
        private void _setNodeInvestAllSurveyors()
        {
            Dictionary<string, object> allstaff = new Dictionary<string, object>();

            foreach (Model.NgsSrvyTeamModel staff in ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetNgsSrvyTeamForEventId(App.EventId))
            {
                if (App.IsLeader)
                {
                    allstaff.Add(staff.StaffId + "-" + staff.SurveyorName.Split(',')[0], staff.StaffId + "~0~0");
                }
                else if (App.StaffId == staff.StaffId)
                {
                    allstaff.Add(staff.StaffId + "-" + staff.SurveyorName.Split(',')[0], staff.StaffId + "~0~0");
                }
                else
                {
                    allstaff.Add(staff.StaffId + "-" + staff.SurveyorName.Split(',')[0], staff.StaffId + "~1~0");
                }
            }
            foreach (Model.InvestigateAssignModel invest in _nodeInvestigationsList)
            {
                invest.AllStaff = allstaff;
            }
        }
    }
}
