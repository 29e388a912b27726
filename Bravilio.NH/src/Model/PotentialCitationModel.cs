/*
 * Builds and drives a tree of potential citations for display and editing. A tag node wraps one
 * service citation record. Its constructor groups the record's response entries into care-area
 * nodes holding resident nodes, and builds a category list from the survey categories plus any
 * codes the record still carries. A moved-tags group, when present, sits at index 0 of the same
 * child collection. Tag properties read and write the service record directly and raise
 * notifications for each dependent property; residents refresh their tag through
 * RaiseAllPropertyChangedOnTag, and categories share the record's citationTypes string.
 */
using Bravilio.NH.PotentialCitationServiceReference;
using Bravilio.NH.Service;
using Zallenix.Core;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bravilio.NH.Model
{
    /// <summary>
    /// Base for every node in the tree. Nodes start expanded and unselected, and both flags notify
    /// only on an actual change.
    /// </summary>
    public class PotentialCitationTreeNodeModel : AuditedModel
    {
        #region Fields
        protected bool _isExpanded = true;
        protected bool _isSelected;
        #endregion

        #region Static members ... i.e. "Tree Control"
        /// <summary>
        /// Index 0 holds an empty string, so indices 1 through 4 hold the four descriptions and
        /// index 0 yields a blank entry.
        /// </summary>
        public static string[] Severities = new string[] { "", "No actual harm with potential for minimal harm", "No actual harm with potential for more than minimal harm that is not immediate jeopardy", "Actual harm that is not immediate jeopardy", "Immediate jeopardy to resident health or safety" };
        #endregion

        #region Construction
        public PotentialCitationTreeNodeModel()
        {
        }
        #endregion

        #region Properties
        #region Tree Control
        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                if (_isExpanded != value)
                {
                    _isExpanded = value;
                    RaisePropertyChanged("IsExpanded");
                }
            }
        }
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    RaisePropertyChanged("IsSelected");
                }
            }
        }
        /// <summary>
        /// Defaults to false; the tag and resident nodes override it to true, so care-area groups
        /// and the moved-tags group stay unselectable.
        /// </summary>
        public virtual bool IsSelectable
        {
            get
            {
                return false;
            }
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Most properties read and write fields of the wrapped service record directly, so edits land
    /// in that record and nothing is copied back separately.
    /// </summary>
    public class PotentialCitationTagModel : PotentialCitationTreeNodeModel
    {
        #region Fields
        protected PotentialCitation _SOAPTag;
        protected ObservableCollection<PotentialCitationTreeNodeModel> _careAreas;
        protected ObservableCollection<CitationCategory> _citationCategories;
        #endregion

        #region Construction
        /// <summary>
        /// inCategories is enumerated without a null check, so callers must pass at least an empty
        /// array.
        /// </summary>
        public PotentialCitationTagModel(PotentialCitation inTag, SurveyCategory[] inCategories)
        {
            _SOAPTag = inTag;

            // Collect all care areas / residents into the tree view control
            if (_SOAPTag.ResponseTags != null)
            {
                // Key is the care area description, value is the wrapper for that care area's residents
                SortedDictionary<String, PotentialCitationCareAreaModel> lTagStack = new SortedDictionary<string, PotentialCitationCareAreaModel>();

                // Grouping by description through a SortedDictionary orders the care areas by
                // description with the default string comparer, whatever order the responses
                // arrive in.
                foreach (ResponseTag lResTag in _SOAPTag.ResponseTags)
                {
                    // Affix this potential citation to the associated care area/tag
                    String lInvestigationDescription = lResTag.investigationDescription;
                    if (lInvestigationDescription == null)
                    {
                        // A null description goes into an "Unknown" group, and a real description
                        // spelled "Unknown" shares that same group.
                        lInvestigationDescription = "Unknown";
                    }
                    if (!lTagStack.ContainsKey(lInvestigationDescription))
                    {
                        lTagStack[lInvestigationDescription] = new PotentialCitationCareAreaModel(this, lInvestigationDescription);
                    }
                    PotentialCitationCareAreaModel lLabel = lTagStack[lInvestigationDescription];

                    PotentialCitationResidentModel lCitation = new PotentialCitationResidentModel(lLabel, lResTag);
                    lLabel.Residents.Add(lCitation);
                }
                // Care areas enter the collection in the dictionary's key order.
                _careAreas = new ObservableCollection<PotentialCitationTreeNodeModel>(lTagStack.Values.ToList());

                // Order each care area's residents by name
                foreach (PotentialCitationCareAreaModel lCareArea in _careAreas)
                {
                    // This must run before anything reads Residents, because OrderResidentsByName
                    // swaps in a new collection instead of reordering the existing one.
                    lCareArea.OrderResidentsByName();
                }
            }
            else
            {
                // No residents to display
                _careAreas = new ObservableCollection<PotentialCitationTreeNodeModel>();
            }

            // Initialize the citation categories...
            _citationCategories = new ObservableCollection<CitationCategory>();
            // One CitationCategory per survey category, kept in the order supplied.
            foreach (SurveyCategory lCategory in inCategories)
            {
                CitationCategory lSampledCategory = new CitationCategory(this, lCategory);
                _citationCategories.Add(lSampledCategory);
            }

            // Add any additional deleted categories in
            if (!String.IsNullOrEmpty(_SOAPTag.citationTypes))
            {
                // citationTypes is read as a string of one-character codes, and any code the
                // survey does not offer gets a placeholder category so its checked state still
                // shows. Placeholders join _citationCategories as they are made, so a repeated
                // unknown code adds only one entry: codes "AXX" with survey categories A and B
                // yield A, B, X.
                for (int lStackCount = 0; lStackCount < _SOAPTag.citationTypes.Length; ++lStackCount)
                {
                    String lChar = _SOAPTag.citationTypes[lStackCount].ToString();
                    Boolean lMatched = false;
                    foreach (CitationCategory lCategory in _citationCategories)
                    {
                        if (lCategory.CategoryCode == lChar)
                        {
                            lMatched = true;
                            break;
                        }
                    }
                    if (!lMatched)
                    {
                        SurveyCategory lCategory = new SurveyCategory();
                        lCategory.survCateg = lChar;
                        lCategory.description = "(Removed From Survey)";
                        CitationCategory lSampledCategory = new CitationCategory(this, lCategory);
                        _citationCategories.Add(lSampledCategory);
                    }
                }
            }
        }
        #endregion
       
        #region Properties
        /// <summary>
        /// Replacing the record raises only SOAPTag. The care areas built in the constructor keep
        /// the earlier record's responses, while categories read citationTypes through whichever
        /// record is current.
        /// </summary>
        public PotentialCitation SOAPTag
        {
            get
            {
                return _SOAPTag;
            }
            set
            {
                if (_SOAPTag != value)
                {
                    _SOAPTag = value;
                    RaisePropertyChanged("SOAPTag");
                }
            }
        }

        /// <summary>
        /// Tag nodes can be selected, unlike the care-area and moved-tags groups.
        /// </summary>
        public override bool IsSelectable
        {
            get
            {
                return true;
            }
        }

        public ObservableCollection<PotentialCitationTreeNodeModel> CareAreas
        {
            get
            {
                return _careAreas;
            }
        }

        // Moved tag housekeeping
        public void AddMovedTag(PotentialCitationTagModel inTag)
        {
            // When the moved-tags group exists, it always sits at index 0 of the care areas. This
            // method, CleanMovedTags and IsParentToMovedTag all locate it by that position.
            PotentialCitationMovedTagsModel lContainer;
            // Find existing moved tags, create if necessary
            if (_careAreas.Count > 0 && _careAreas[0] is PotentialCitationMovedTagsModel)
            {
                lContainer = _careAreas[0] as PotentialCitationMovedTagsModel;
            }
            else
            {
                // No moved tags, create a new moved tags group
                lContainer = new PotentialCitationMovedTagsModel(this);
                // Inserting at 0 keeps the group ahead of every care area.
                _careAreas.Insert(0, lContainer);
            }
            // Add the moved tag, if it has not already been moved
            if (lContainer.Tags.FirstOrDefault(item => item == inTag) == null)
            {
                // The check above compares references, so a tag already listed is not added twice
                // and the order is then left untouched.
                lContainer.Tags.Add(inTag);
                // OrderTagsByID reorders the Tags collection in place, so bound views see the new
                // order.
                lContainer.OrderTagsByID();
            }
        }
        /// <summary>
        /// Drops every moved tag whose ReasonNotCitedTag no longer names this tag, then removes the
        /// group once it is empty. AddMovedTag never removes entries, so this is the only path that
        /// shrinks the group.
        /// </summary>
        public void CleanMovedTags()
        {
            PotentialCitationMovedTagsModel lContainer = null;
            if (_careAreas.Count > 0)
            {
                lContainer = _careAreas[0] as PotentialCitationMovedTagsModel;
            }
            if (lContainer == null)
            {
                // No moved Tags, ignore this request
                return;
            }

            // Build list of removed tags (can't modify lContainer.Tags inside the foreach...)
            System.Collections.Generic.List<PotentialCitationTagModel> lRemoved = new System.Collections.Generic.List<PotentialCitationTagModel>();
            foreach (PotentialCitationTagModel lTag in lContainer.Tags)
            {
                // Comparison is on raw tag ids, not the F-prefixed display form; a child whose
                // target is "0552" stays under a parent whose TagID is "0552".
                if (lTag.ReasonNotCitedTag != this.TagID)
                {
                    // This tag is no longer moved to this tag...
                    lRemoved.Add(lTag);
                }
            }
            foreach (PotentialCitationTagModel lTag in lRemoved)
            {
                lContainer.Tags.Remove(lTag);
            }

            // Removing the emptied group makes IsParentToMovedTag false again, which unlocks the
            // not-cited reason and the cited control that depend on it.
            if (lContainer.Tags.Count == 0)
            {
                // No more moved tags, clean up
                _careAreas.Remove(lContainer);
            }
            else
            {
                // Maintain current order of remaining moved tags
                lContainer.OrderTagsByID();
            }
        }
        /// <summary>
        /// True whenever the group is at index 0. AddMovedTag always adds to a group it creates,
        /// and CleanMovedTags removes the group once empty, so a present group holds at least one
        /// tag.
        /// </summary>
        public bool IsParentToMovedTag
        {
            get
            {
                PotentialCitationMovedTagsModel lContainer = null;
                if (_careAreas.Count > 0)
                {
                    lContainer = _careAreas[0] as PotentialCitationMovedTagsModel;
                }
                if (lContainer == null)
                {
                    return false;
                }
                return true;
            }
        }

        // Raise to the PotentialCitaionTagControlViewModel that its PotentialCitationTagControl
        // is to refresh all of its values.  MovePotentialCitationViewModel references will raise
        // their PotentialCitationTagModel parents.
        public void RaiseAllPropertyChanged()
        {
            RaisePropertyChanged("IsCitedControlEnabled");
            RaisePropertyChanged("MaxSeverity");
            RaisePropertyChanged("IsSubstandardCare");
            RaisePropertyChanged("CitedCode");
            RaisePropertyChanged("CitedStatus");
            RaisePropertyChanged("ReasonNotCited");
            RaisePropertyChanged("IsReasonNotCitedEnabled");
            RaisePropertyChanged("ReasonNotCitedTag");
            RaisePropertyChanged("ReasonNotCitedTagDisplay");
            RaisePropertyChanged("IsReasonNotCitedTagShown");
            RaisePropertyChanged("ReasonNotCitedAdditional");
            RaisePropertyChanged("IsReasonNotCitedAdditionalTextShown");
            RaisePropertyChanged("SS");
            RaisePropertyChanged("IsShowCitedControls");
            RaisePropertyChanged("IsShowIJControls");
            RaisePropertyChanged("IsShowIJSingularEvent");
            RaisePropertyChanged("IJStartDate");
            RaisePropertyChanged("IJEndDate");
            RaisePropertyChanged("ValidationErrors");
            RaisePropertyChanged("ValidationWarnings");
            // Categories raise only IsChecked, which lets them pick up citationTypes changes made
            // directly on the record.
            foreach (CitationCategory lCategory in _citationCategories)
            {
                lCategory.RaiseAllPropertyChanged();
            }
        }

        public String TagID
        {
            get
            {
                return _SOAPTag.tagId;
            }
        }
        /// <summary>
        /// Strips only one leading zero: "0552" gives "F552", "0055" gives "F055", and "999V" gives
        /// "F999V". TagID must be non-empty, since First is called on it.
        /// </summary>
        public String TagDisplay
        {
            get
            {
                // Convert the tag's display from "0552" to "F552" 
                return "F" + ('0'.Equals(TagID.First()) ? TagID.Substring(1) : TagID);
            }
        }
        /// <summary>
        /// Matches the display form, so both "999V" and "0999V" count.
        /// </summary>
        public Boolean Is999V
        {
            get
            {
                if (TagDisplay != null && TagDisplay.Equals("F999V"))
                {
                    return (true);
                }
                return (false);
            }
        }
        public String TagDescription
        {
            get
            {
                return _SOAPTag.tagTitle;
            }
        }
        /// <summary>
        /// Severities compare by their first character only, starting from a space, which sorts
        /// below digits and letters; residents with "2" and "3" give "3". Only care-area nodes are
        /// inspected, so moved tags never count. For F999V the result is "N/A" once any care area
        /// exists, and with no care areas it stays " ".
        /// </summary>
        public String MaxSeverity
        {
            get
            {
                // Calculate the maximum severity for any of this tag's residents
                String lHighSeverity = " ";
                foreach (PotentialCitationTreeNodeModel lLabel in CareAreas)
                {
                    PotentialCitationCareAreaModel lCareArea = lLabel as PotentialCitationCareAreaModel;
                    if (lCareArea != null)
                    {
                        if (TagDisplay == "F999V")
                        {
                           // The 999V is a special case, we want to show N/A
                           lHighSeverity = "N/A";
                        }
                        else
                        {

                            foreach (PotentialCitationResidentModel lResident in lCareArea.Residents)
                            {
                                if (lResident.Severity[0] > lHighSeverity[0])
                                {
                                    lHighSeverity = lResident.Severity;
                                }
                            }
                        }
                    }
                }

                return lHighSeverity;
            }
        }
        /// <summary>
        /// Only the exact string "1" counts; null or "0" read false.
        /// </summary>
        public Boolean IsSubstandardCare
        {
            get
            {
                return _SOAPTag.substandardQualityCareFlag == "1";
            }
        }

        /// <summary>
        /// Raw switch string, expected as "1", "0" or unset. The setter notifies every property
        /// whose result reads it.
        /// </summary>
        public String CitedCode
        {
            get
            {
                return _SOAPTag.includeInCitationSwitch;
            }
            set
            {
                if (_SOAPTag.includeInCitationSwitch != value)
                {
                    _SOAPTag.includeInCitationSwitch = value;

                    RaisePropertyChanged("CitedCode");
                    RaisePropertyChanged("CitedStatus");
                    RaisePropertyChanged("IsCitedControlEnabled");
                    RaisePropertyChanged("IsShowCitedControls");
                    RaisePropertyChanged("IsShowIJControls");
                    RaisePropertyChanged("IsShowIJSingularEvent");
                }
            }
        }
        /// <summary>
        /// Example: a parent with moved children is locked while cited ("1") but editable when set
        /// to "0"; a tag that has itself been moved is locked regardless of its code.
        /// </summary>
        public Boolean IsCitedControlEnabled
        {
            get
            {
                // Can't control Cited/Not Cited for tags with residents that have been moved from this tag,
                // or for tags that have been moved to other tags
                if ((IsParentToMovedTag && CitedCode == "1") || IsTagMoved)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Examples: switch "0", reason "01" and target "0552" give "MOVED TO TAG F552". Switch "0"
        /// with reason "01" but no target gives "NOT CITED". A null or any other switch value gives
        /// "CITATION UNDECLARED".
        /// </summary>
        public String CitedStatus
        {
            get
            {
                if (_SOAPTag.includeInCitationSwitch == "1")
                {
                    return "CITED";
                }
                else if (_SOAPTag.includeInCitationSwitch == "0")
                {
                    if (ReasonNotCited == "01" && !String.IsNullOrEmpty(ReasonNotCitedTag))
                    {
                        return "MOVED TO TAG " + ReasonNotCitedTagDisplay;
                    }
                    return "NOT CITED";
                }
                else
                {
                    return "CITATION UNDECLARED";
                }
            }
        }
        /// <summary>
        /// Changing the reason wipes the additional text but keeps moveToTagID, so a chosen target
        /// tag survives a reason change.
        /// </summary>
        public String ReasonNotCited
        {
            get
            {
                return _SOAPTag.notCitedReasonCode;
            }
            set
            {
                if (_SOAPTag.notCitedReasonCode != value)
                {
                    _SOAPTag.notCitedReasonCode = value;

                    // Clear out other not cited context...
                    _SOAPTag.notCitedReasonAdditionalText = "";

                    RaisePropertyChanged("ReasonNotCited");
                    RaisePropertyChanged("ReasonNotCitedAdditional");
                    RaisePropertyChanged("IsReasonNotCitedAdditionalTextShown");
                    RaisePropertyChanged("IsReasonNotCitedTagShown");
                    RaisePropertyChanged("ValidationErrors");
                }
            }
        }
        /// <summary>
        /// The reason is locked once it has either additional text or a target tag, so those must
        /// be cleared before the reason can change. It is also locked while this tag parents moved
        /// tags.
        /// </summary>
        public Boolean IsReasonNotCitedEnabled
        {
            get
            {
                // Can't change "Not Cited Reason" once it has been populated with any context
                if (!String.IsNullOrWhiteSpace(ReasonNotCited))
                {
                    if (!String.IsNullOrWhiteSpace(ReasonNotCitedAdditional) ||
                        !String.IsNullOrWhiteSpace(ReasonNotCitedTag))
                    {
                        return false;
                    }
                }
                if (IsParentToMovedTag)
                {
                    // Can't assign a "not cited reason" if the parent tag has any residents that have been moved to a different tag
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Same test CitedStatus uses for its moved wording, checked on the raw fields. Reason "01"
        /// is the only code treated as a move.
        /// </summary>
        public Boolean IsTagMoved
        {
            get
            {
                if (_SOAPTag.includeInCitationSwitch == "0" &&
                    _SOAPTag.notCitedReasonCode == "01" &&
                    !String.IsNullOrEmpty(_SOAPTag.moveToTagID))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Setting a target calls neither AddMovedTag nor CleanMovedTags, so the moved-tags groups
        /// change only when those methods are invoked separately.
        /// </summary>
        public String ReasonNotCitedTag
        {
            get
            {
                return _SOAPTag.moveToTagID;
            }
            set
            {
                if (_SOAPTag.moveToTagID != value)
                {
                    _SOAPTag.moveToTagID = value;
                    RaisePropertyChanged("ReasonNotCitedTag");
                    RaisePropertyChanged("ReasonNotCitedTagDisplay");
                }
            }
        }
        /// <summary>
        /// Same single-leading-zero rule as TagDisplay, returning an empty string for a null or
        /// empty target.
        /// </summary>
        public String ReasonNotCitedTagDisplay
        {
            get
            {
                if (String.IsNullOrEmpty(ReasonNotCitedTag))
                {
                    return "";
                }
                // Convert the tag's display from "0552" to "F552" 
                return "F" + ('0'.Equals(ReasonNotCitedTag.First()) ? ReasonNotCitedTag.Substring(1) : ReasonNotCitedTag);
            }
        }
        /// <summary>
        /// Each read asks the lookup service for the not-cited reason codes. A reason absent from
        /// that list, or whose Extra is not "SHOWTAG", hides the tag box.
        /// </summary>
        public Boolean IsReasonNotCitedTagShown
        {
            get
            {
                // Handle the case where both a tag and additional not cited context may be populated
                if (String.IsNullOrEmpty(ReasonNotCited))
                {
                    return false;
                }
                LookupValuesList lReasonsCodes = ServiceLocator.Current.GetInstance<ILookupValueService>().GetLookupValuesForTableAndColumnAndAllowedType("NGS_PTNTL_CITE", "NOT_CITED_RSN_CD", null);
                if (lReasonsCodes.Keys.Contains(ReasonNotCited) && lReasonsCodes[ReasonNotCited].Extra == "SHOWTAG")
                {
                    // Show text box for entering selected tag value
                    return true;
                }
                return false;
            }
        }
        public String ReasonNotCitedAdditional
        {
            get
            {
                return _SOAPTag.notCitedReasonAdditionalText;
            }
            // The setter refreshes IsReasonNotCitedEnabled because entering text here locks the
            // reason.
            set
            {
                if (_SOAPTag.notCitedReasonAdditionalText != value)
                {
                    _SOAPTag.notCitedReasonAdditionalText = value;
                    RaisePropertyChanged("CitedStatus");
                    RaisePropertyChanged("ReasonNotCitedAdditional");
                    RaisePropertyChanged("IsReasonNotCitedEnabled");
                    RaisePropertyChanged("ValidationErrors");
                    RaisePropertyChanged("IsShowCitedControls");
                }
            }
        }
        /// <summary>
        /// Mirrors IsReasonNotCitedTagShown with the "SHOWOTHER" marker. One Extra value cannot
        /// equal both markers, so at most one of the two boxes shows for a given reason.
        /// </summary>
        public Boolean IsReasonNotCitedAdditionalTextShown
        {
            get
            {
                // Handle the case where both a tag and additional not cited context may be populated
                if (String.IsNullOrEmpty(ReasonNotCited))
                {
                    return false;
                }
                LookupValuesList lReasonsCodes = ServiceLocator.Current.GetInstance<ILookupValueService>().GetLookupValuesForTableAndColumnAndAllowedType("NGS_PTNTL_CITE", "NOT_CITED_RSN_CD", null);
                if (lReasonsCodes.Keys.Contains(ReasonNotCited) && lReasonsCodes[ReasonNotCited].Extra == "SHOWOTHER")
                {
                    // Show text box for entering "other" custom value
                    return true;
                }
                return false;
            }
        }

        #region Scope/Severity
        /// <summary>
        /// This calculates the Scope Severity value. Note that unsetting it cannot be done, and to set it entails 
        /// also setting the severity and scope.
        /// </summary>
        public string SS
        {
            get
            {
                // Both numbers must be present; otherwise SS reads as an empty string.
                if (!_SOAPTag.scopeNum.HasValue || !_SOAPTag.severity.HasValue) { return ""; }

                // Trailing padding from the calculation is trimmed before callers such as
                // IsShowIJControls index into the result.
                return Utility.CalculateScopeSeverity(Convert.ToString(_SOAPTag.scopeNum), Convert.ToString(_SOAPTag.severity)).TrimEnd();
            }
            set
            {
                Int32 lScope = 0;
                Int32 lSeverity = 0;
                if (!String.IsNullOrEmpty(value))
                {
                    // Letters A to L run three per severity: index/3+1 gives severity and
                    // index%3+1 gives scope. "E" is index 4, giving severity 2 and scope 2; "J" is
                    // index 9, giving severity 4 and scope 1. An empty, null or unknown value
                    // leaves both at 0.
                    Int32 lStackCount = "ABCDEFGHIJKL".IndexOf(value);
                    if (lStackCount >= 0)
                    {
                        lSeverity = (lStackCount / 3) + 1;
                        lScope = (lStackCount % 3) + 1;
                    }
                }
                // Lifted nullable comparison: a null stored value always differs from the local
                // int, so the first assignment writes and notifies.
                if (lScope != _SOAPTag.scopeNum || lSeverity != _SOAPTag.severity)
                {
                    _SOAPTag.scopeNum = lScope;
                    _SOAPTag.severity = lSeverity;
                    RaisePropertyChanged("SS");
                    RaisePropertyChanged("ValidationErrors");
                    RaisePropertyChanged("IsShowIJControls");
                    RaisePropertyChanged("IsShowIJSingularEvent");
                }
            }
        }
        #endregion

        #region Immediate Jeopardy
        public Boolean IsShowIJControls
        {
            get
            {
                // Show the IJ Start/End fields when its in IJ + Potential Harm
                if (CitedCode == "1" && SS.Length>0 && SS[0] >= 'J')
                {
                    return true;
                }
                return false;
            }
        }

        public Boolean IsShowIJSingularEvent
        {
            get
            {
                // Only the exact single letters "G" or "J" show the singular-event controls, and
                // only while the tag is cited.
                if ( CitedCode == "1")
                {
                    // Want the singular controls show when IJ Potential Harm Level = G in addition to J
                    if (SS.Equals("G") || SS.Equals("J"))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public Boolean IsShowCitedControls
        {
            get
            {
                if ( CitedCode == "1")
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        // Opening statement is a rich, html-based text box
        public String OpeningStatement
        {
            get
            {
                return _SOAPTag.openingStatement;
            }
            set
            {
                if (_SOAPTag.openingStatement != value)
                {
                    _SOAPTag.openingStatement = value;
                    RaisePropertyChanged("OpeningStatement");
                }
            }
        }

        /// <summary>
        /// The IJ dates are stored as given; the class neither checks start against end nor clears
        /// them when the IJ controls hide.
        /// </summary>
        public DateTime? IJStartDate
        {
            get
            {
                return _SOAPTag.IJStartDate;
            }
            set
            {
                if (_SOAPTag.IJStartDate != value)
                {
                    _SOAPTag.IJStartDate = value;
                    RaisePropertyChanged("IJStartDate");
                }
            }
        }

        public DateTime? IJEndDate
        {
            get
            {
                return _SOAPTag.IJEndDate;
            }
            set
            {
                if (_SOAPTag.IJEndDate != value)
                {
                    _SOAPTag.IJEndDate = value;
                    RaisePropertyChanged("IJEndDate");
                }
            }
        }
        public Boolean IsSingularEvent
        {
            get
            {
                return _SOAPTag.isSingularEvent;
            }
            set
            {
                if (_SOAPTag.isSingularEvent != value)
                {
                    _SOAPTag.isSingularEvent = value;
                    RaisePropertyChanged("IsSingularEvent");
                }
            }
        }

        public ObservableCollection<CitationCategory> CitationCategories
        {
            get
            {
                return _citationCategories;
            }
        }

        /// <summary>
        /// Each read copies the record's list into a new collection, so edits to the returned
        /// collection are not written back. Raising ValidationErrors makes bound views fetch a
        /// fresh copy.
        /// </summary>
        public ObservableCollection<String> ValidationErrors
        {
            get
            {
                if (_SOAPTag.validationErrors == null)
                {
                    return new ObservableCollection<String>();
                }
                return new ObservableCollection<String>(_SOAPTag.validationErrors);
            }
        }

        public ObservableCollection<String> ValidationWarnings
        {
            get
            {
                if (_SOAPTag.validationWarnings == null)
                {
                    return new ObservableCollection<String>();
                }
                return new ObservableCollection<String>(_SOAPTag.validationWarnings);
            }
        }
        #endregion

        #region Inner Classes
        /// <summary>
        /// The checked state lives only in the parent record's citationTypes string, not in this
        /// object, so several categories of the same tag share one string.
        /// </summary>
        public class CitationCategory : AuditedModel
        {
            protected SurveyCategory _SOAPCategory;
            protected PotentialCitationTagModel _parentTag;

            public CitationCategory(PotentialCitationTagModel inTag, SurveyCategory inCategory)
            {
                _parentTag = inTag;
                _SOAPCategory = inCategory;
            }

            public void RaiseAllPropertyChanged()
            {
                RaisePropertyChanged("IsChecked");
            }

            public String CategoryCode
            {
                get
                {
                    return _SOAPCategory.survCateg;
                }
            }
            public String Description
            {
                get
                {
                    // A placeholder for code X reads "X-(Removed From Survey)".
                    return _SOAPCategory.survCateg + "-" + _SOAPCategory.description;
                }
            }
            /// <summary>
            /// Uses substring matching on the code string.
            /// </summary>
            public Boolean IsChecked
            {
                get
                {
                    if (_parentTag.SOAPTag.citationTypes == null)
                    {
                        return false;
                    }
                    return _parentTag.SOAPTag.citationTypes.Contains(_SOAPCategory.survCateg);
                }
                // Checking appends the code and unchecking removes every occurrence: from "AB",
                // checking C gives "ABC", then unchecking B gives "AC". Only IsChecked is raised,
                // so the parent tag sends no notifications of its own.
                set
                {
                    // Start from empty citation types if none are set yet
                    if (_parentTag.SOAPTag.citationTypes == null)
                    {
                        _parentTag.SOAPTag.citationTypes = "";
                    }
                    if (_parentTag.SOAPTag.citationTypes.Contains(_SOAPCategory.survCateg) != value)
                    {
                        if (value)
                        {
                            _parentTag.SOAPTag.citationTypes += _SOAPCategory.survCateg;
                        }
                        else
                        {
                            _parentTag.SOAPTag.citationTypes = _parentTag.SOAPTag.citationTypes.Replace(_SOAPCategory.survCateg, "");
                        }
                        RaisePropertyChanged("IsChecked");
                    }
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Group node placed at index 0 of a tag's care areas to list the tags moved onto that tag.
    /// </summary>
    public class PotentialCitationMovedTagsModel : PotentialCitationTreeNodeModel
    {
        #region Fields
        protected PotentialCitationTagModel _parentNode;
        protected ObservableCollection<PotentialCitationTagModel> _movedTags;
        #endregion

        #region Construction
        public PotentialCitationMovedTagsModel(PotentialCitationTagModel inParent)
        {
            _parentNode = inParent;
            _movedTags = new ObservableCollection<PotentialCitationTagModel>();
        }
        #endregion
        
        #region Properties

        /// <summary>
        /// Reorders in place with Move, so bound views keep the same instance. With ids 0600, 0552,
        /// 0580: step 0 moves 0552 from 1 to 0, giving 0552, 0600, 0580; step 1 moves 0580 from 2
        /// to 1, ending 0552, 0580, 0600.
        /// </summary>
        public void OrderTagsByID()
        {
            List<PotentialCitationTagModel> lSorted = _movedTags.OrderBy(tag => tag.TagID).ToList();
            for (int lIndex = 0; lIndex < lSorted.Count; ++lIndex)
            {
                int lOldIndex = _movedTags.IndexOf(lSorted[lIndex]);
                if (lOldIndex != lIndex)
                {
                    _movedTags.Move(lOldIndex, lIndex);
                }
            }
        }

        public PotentialCitationTagModel ParentNode
        {
            get
            {
                return _parentNode;
            }
        }
        public ObservableCollection<PotentialCitationTagModel> Tags
        {
            get
            {
                return _movedTags;
            }
        }
        public String Name
        {
            get
            {
                return "Moved Tags";
            }
        }
        #endregion
    }

    /// <summary>
    /// Holds the residents that share one investigation description under a tag.
    /// </summary>
    public class PotentialCitationCareAreaModel : PotentialCitationTreeNodeModel
    {
        #region Fields
        protected PotentialCitationTagModel _parentNode;
        protected String _name;
        protected ObservableCollection<PotentialCitationResidentModel> _residents;
        #endregion

        #region Construction
        public PotentialCitationCareAreaModel(PotentialCitationTagModel inParent, String inName)
        {
            _parentNode = inParent;
            _name = inName;
            _residents = new ObservableCollection<PotentialCitationResidentModel>();
        }
        #endregion

        #region Properties
        public void OrderResidentsByName()
        {
            // Builds a new sorted collection and swaps it in. Any reference previously taken from
            // Residents keeps the old order and no longer sees later additions.
            _residents = new ObservableCollection<PotentialCitationResidentModel>(_residents.OrderBy(res => res.Name));
        }

        public PotentialCitationTagModel ParentNode
        {
            get
            {
                return _parentNode;
            }
        }
        public ObservableCollection<PotentialCitationResidentModel> Residents
        {
            get
            {
                return _residents;
            }
        }
        public String Name
        {
            get
            {
                return _name;
            }
        }
        #endregion
    }

    /// <summary>
    /// This is a class that wrappers the SOAP-supplied ResponseTag for ease of 
    /// control.
    /// </summary>
    public class PotentialCitationResidentModel : PotentialCitationTreeNodeModel 
    {
        #region Fields
        protected PotentialCitationCareAreaModel _parentNode;
        protected ResponseTag _SOAPResident;
        #endregion

        #region Construction
        /// <summary>
        /// The constructor only stores both arguments; adding this node to the parent's Residents
        /// is left to the caller.
        /// </summary>
        public PotentialCitationResidentModel(PotentialCitationCareAreaModel inParent, ResponseTag inResident)
        {
            _parentNode = inParent;
            _SOAPResident = inResident;
        }
        #endregion

        #region Properties
        public override bool IsSelectable
        {
            get
            {
                return true;
            }
        }
        public PotentialCitationCareAreaModel ParentNode
        {
            get
            {
                return _parentNode;
            }
        }

        // Refreshes all the dependent properties of this resident's parent tag
        public void RaiseAllPropertyChangedOnTag()
        {
            // Walks resident to care area to tag. Parent links are set only in constructors and
            // have no setters, so the chain reaches the tag that built this node.
            _parentNode.ParentNode.RaiseAllPropertyChanged();
        }

        public ResponseTag SOAPResident
        {
            get
            {
                return _SOAPResident;
            }
            set
            {
                if (_SOAPResident != value)
                {
                    _SOAPResident = value;
                    RaisePropertyChanged("SOAPResident");
                }
            }
        }
        public Boolean IsIncludeInCitation
        {
            get
            {
                // Reads true only for "1". The setter writes "1" or "0", so a null or other stored
                // value becomes one of those on the first differing assignment.
                return _SOAPResident.includeInCitationSwitch == "1";
            }
            set
            {
                // Be strict about it...force to T/F
                String lValue = value ? "1" : "0";
                if (_SOAPResident.includeInCitationSwitch != lValue)
                {
                    _SOAPResident.includeInCitationSwitch = lValue;
                    RaisePropertyChanged("IsIncludeInCitation");
                }
            }
        }

        public String Name
        {
            get
            {
                String lResidentNumber = _SOAPResident.residentName;
                // A residentNum of 0 means no number is shown: name "Resident A" with number 12
                // gives "Resident A (12)", while number 0 leaves the name as is.
                if (_SOAPResident.residentNum != 0)
                {
                    lResidentNumber += " (" + _SOAPResident.residentNum + ")";
                }
                return lResidentNumber;
            }
        }
        public String SurveyorName
        {
            get
            {
                // The staff id is always appended in parentheses, even when it is empty.
                return _SOAPResident.surveyorName + " (" + _SOAPResident.staffId + ")";
            }
        }

        public String Severity
        {
            get
            {
                String lSeverity = _SOAPResident.severity.ToString();
                // Compares against "999V" without the F prefix, while the tag checks its display
                // form "F999V"; both paths yield "N/A". MaxSeverity looks only at this string's
                // first character.
                if (_SOAPResident.tagId == "999V")
                {
                    lSeverity = "N/A";
                }
                return lSeverity;
            }
        }

        public FedStatePotentialCitationOverlap AlsoInStateSurvey
        {
            get
            {
                return _SOAPResident.alsoInStateSurvey;
            }
        }
        public Boolean IsComp
        {
            get
            {
                return _SOAPResident.isComp;
            }
        }
        #endregion
    }
}
