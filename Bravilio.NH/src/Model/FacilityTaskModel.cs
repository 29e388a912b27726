/*
 * Holds the in-memory state of one survey task together with the nested record types that hang off
 * it: assigned surveyors, probe questions with answer options and staff responses, cited tags,
 * residents, medication storage and administration counts, and checklist entries. Every nested
 * type derives from AuditedModel and keeps values in private fields behind properties. Most
 * setters assign only when the value differs, but only some of them raise change notifications for
 * the bound view; the rest change silently. Several getters compute their result on each read from
 * other members, so those members have to be set first, such as AssignedSurveyors before AllStaff
 * or PrimarySurveyor, and FacilityTask before Attribute3. Probes and residents also reach services
 * through ServiceLocator when they are built or read, so the locator must be configured before
 * then.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Bravilio.NH.Service;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Practices.ServiceLocation;

namespace Bravilio.NH.Model {
    /// <summary>
    /// Model for one facility task in a survey event: its assigned surveyors, probe questions with
    /// responses and cited tags, residents, med storage and med admin counts. Setters compare
    /// before assigning, so writing the same value again raises no change event.
    /// </summary>
    public class FacilityTaskModel : AuditedModel {
        // task data
        private string _m_NgsID;
        private string _m_eventID;
        private string _m_id;
        private string _m_name;
        /// <summary>
        /// Completion is held as an int rather than a bool; TaskCompleted exposes it unchanged,
        /// with no range check, so any integer can be stored.
        /// </summary>
        private int _m_done;
        /// <summary>
        /// The explicit 0 matches the int default, so a new task reads Complaint as 0 until it is
        /// set.
        /// </summary>
        private int _m_complaint = 0;
        private string _m_intakeIdList;
        private string _m_trigrdTaskRsn;
        private bool _m_taskDeleted;
        private string _m_taskDeletedRsn;

        /// <summary>
        /// Both AllStaff and PrimarySurveyor enumerate this list without a null check, so it stays
        /// null until AssignedSurveyors is set and either getter throws before then.
        /// </summary>
        private ObservableCollection<Surveyor> _m_surveyorList;
        /// <summary>
        /// Values are typed as object but AllStaff casts each one to string, so a non-string value
        /// makes that getter throw InvalidCastException.
        /// </summary>
        private Dictionary<string, object> _m_allStaff;
        private string _m_PrimarySurveyorId;
        /// <summary>
        /// Null is a distinct state here: CitedTags returns null for it, while an empty map still
        /// produces a XAML section.
        /// </summary>
        private Dictionary<string, string> _m_citedTags;
        /// <summary>
        /// Starts true, so a newly built task reads as enabled until IsEnabled is set to false.
        /// </summary>
        private bool _m_enabled = true;
        private bool _m_hasTaskSpecificData = false;
        private ObservableCollection<Probe> _m_probeList;
        /// <summary>
        /// The explicit null matches the default; Residents and HasResidents are set independently,
        /// so nothing here derives one from the other.
        /// </summary>
        private ObservableCollection<Resident> _m_residentList = null;
        private bool _m_hasResidents = false;
        private bool _m_hasMatrix;
        private bool _m_hasLocales;

        //FX Special Data
        private MedStorage _m_MedStorage;

        private MedAdmin _m_medAdmin;
        private string _m_medAdminErrorRateLabel;

        private string _m_use;

        private string _m_instructions;
        private string _m_investDoc;
        private string _m_staffInvDoc;
        private string _m_allInvestDoc;
        
        /// <summary>
        /// Stored as a short with no range check; CompletionDay accepts any short value and raises
        /// no change event.
        /// </summary>
        private short _m_completionDay;

        /// <summary>
        /// Leaves every collection and nested object null, including AssignedSurveyors, Probes,
        /// Residents, MedStorageData and MedAdminData, so callers must assign them before any code
        /// enumerates or dereferences them.
        /// </summary>
        public FacilityTaskModel() {
        }

        public string NgsFacilityTaskId {
            get { return _m_NgsID; }
            set {
                if (_m_NgsID != value) {
                    _m_NgsID = value;
                    RaisePropertyChanged("NgsFacilityTaskId");
                }
            }
        }
        /// <summary>
        /// Unlike NgsFacilityTaskId, this setter raises no change event, so a view bound to EventID
        /// keeps showing the old value if it changes after binding.
        /// </summary>
        public string EventID {
            get { return _m_eventID; }
            set {
                if (_m_eventID != value) {
                    _m_eventID = value;
                }
            }
        }
        /// <summary>
        /// Also silent on change; ShowResidentList reads this value, but neither this setter nor
        /// HasResidents raises a change for ShowResidentList, so the view has to re-read it after
        /// either one changes.
        /// </summary>
        public string FacilityTaskID {
            get { return _m_id; }
            set {
                if (_m_id != value) {
                    _m_id = value;
                }
            }
        }
        public string FacilityTaskName {
            get { return _m_name; }
            set {
                if (_m_name != value) {
                    _m_name = value;
                    RaisePropertyChanged("FacilityTaskName");
                }
            }
        }
        public int TaskCompleted {
            get { return _m_done; }
            set {
                if (_m_done != value) {
                    _m_done = value;
                    RaisePropertyChanged("TaskCompleted");
                }
            }
        }
        public int Complaint {
            get { return _m_complaint; }
            set {
                if (_m_complaint != value) {
                    _m_complaint = value;
                    RaisePropertyChanged("Complaint");
                }
            }
        }

        /// <summary>
        /// Held as one string, not a collection; nothing in this class splits or validates it.
        /// </summary>
        public string IntakeIdList {
            get { return _m_intakeIdList; }
            set {
                if (_m_intakeIdList != value) {
                    _m_intakeIdList = value;
                    RaisePropertyChanged("IntakeIdList");
                }
            }
        }
        /// <summary>
        /// This setter and the TaskDeleted and TaskDeletedRsn setters below raise no change events,
        /// so their values are only seen by code that reads them after the change.
        /// </summary>
        public string TriggeredTaskReason {
            get { return _m_trigrdTaskRsn; }
            set {
                if (_m_trigrdTaskRsn != value) {
                    _m_trigrdTaskRsn = value;
                }
            }
        }
        public bool TaskDeleted {
            get { return _m_taskDeleted; }
            set {
                if (_m_taskDeleted != value) {
                    _m_taskDeleted = value;
                }
            }
        }
        public string TaskDeletedRsn {
            get { return _m_taskDeletedRsn; }
            set {
                if (_m_taskDeletedRsn != value) {
                    _m_taskDeletedRsn = value;
                }
            }
        }

        /// <summary>
        /// Replacing the collection raises no change event for it or for PrimarySurveyor and
        /// AllStaff, which are derived from it; a view must re-read those after a swap. Adding to
        /// or removing from the same collection changes what those getters return on the next read.
        /// </summary>
        public ObservableCollection<Surveyor> AssignedSurveyors {
            get { return _m_surveyorList; }
            set {
                if (_m_surveyorList != value) {
                    _m_surveyorList = value;
                }
            }
        }
        /// <summary>
        /// Builds a new dictionary on every get, so edits to the returned map never reach the
        /// stored one. Each stored value must be a string, because of the casts. Both the stored
        /// map and AssignedSurveyors must be set before this is read.
        /// </summary>
        public Dictionary<string, object> AllStaff {
            get {
                // The capacity of 10 is only an initial size; the map grows as needed for any
                // number of staff entries.
                var employees = new Dictionary<string, object>(10);
                foreach (var entry in _m_allStaff) {
                    // desc starts as the unchanged text, so an entry with no matching surveyor, or
                    // whose first match has no data, is copied as is. For example, stored {"A":
                    // "Jones 12"} and one surveyor with ID "12" and HasData true gives {"A":
                    // "Jones 12~1"}; with HasData false it stays "Jones 12".
                    var desc = (string)entry.Value;
                    // A surveyor whose SurveyorID is null makes Contains throw
                    // ArgumentNullException, so every assigned surveyor needs an ID before
                    // AllStaff is read.
                    foreach (var surveyor in _m_surveyorList) {
                        // A surveyor matches when its SurveyorID appears anywhere inside the staff
                        // text; this is a substring test, not an equality test.
                        if (((string)entry.Value).Contains(surveyor.SurveyorID)) {
                            if (surveyor.HasData) {
                                // Appends "~1" when the matching surveyor has data, so "Smith 123"
                                // becomes "Smith 123~1". The break stops at the first surveyor
                                // whose ID matches, whether or not it has data.
                                desc = entry.Value + "~1";
                            }
                            break;
                        }
                    }
                    // Add cannot collide here, because the keys come from a dictionary and are
                    // therefore unique.
                    employees.Add(entry.Key, desc);
                }
                return employees;
            }
            set {
                // Stores the caller's map by reference; later edits the caller makes to that map
                // show up on the next read of AllStaff.
                if (_m_allStaff != value) {
                    _m_allStaff = value;
                }
            }
        }
        /// <summary>
        /// Accepts an ID that no assigned surveyor has; PrimarySurveyor then reads null while this
        /// property still returns the ID.
        /// </summary>
        public String PrimarySurveyorId {
            get { return _m_PrimarySurveyorId; }
            set {
                if (_m_PrimarySurveyorId != value) {
                    _m_PrimarySurveyorId = value;
                    // Raises PrimarySurveyor as well, because that property is derived from this
                    // ID.
                    RaisePropertyChanged("PrimarySurveyorId");
                    RaisePropertyChanged("PrimarySurveyor");
                }
            }
        }
        /// <summary>
        /// Resolved from the assigned surveyors by ID on each read. Returns null when no ID is set
        /// or no assigned surveyor has that ID.
        /// </summary>
        public Surveyor PrimarySurveyor {
            get {
                if (null != _m_PrimarySurveyorId) {
                    // When several assigned surveyors share the ID, the first in list order is
                    // returned. The list must be non-null here, because FirstOrDefault is called
                    // on it directly.
                    return _m_surveyorList.FirstOrDefault(item => item.SurveyorID == _m_PrimarySurveyorId);
                }
                return null;
            }
            set {
                // A null value is ignored, so this property cannot clear the primary surveyor. Use
                // PrimarySurveyorId for that.
                if (null != value && _m_PrimarySurveyorId != value.SurveyorID) {
                    _m_PrimarySurveyorId = value.SurveyorID;
                    // Only the ID is stored, not the object passed in, so the next read returns
                    // whichever list entry has that ID. That may be a different instance, or null
                    // if value is not in AssignedSurveyors.
                    RaisePropertyChanged("PrimarySurveyor");
                    RaisePropertyChanged("PrimarySurveyorId");
                }
            }
        }
        /// <summary>
        /// Write-only; the map is read through CitedTags. Each key is a tag code and each value is
        /// the staff ID that cited it.
        /// </summary>
        public Dictionary<string, string> CitedTagList {
            // Assigning a new map raises no change event for CitedTags, so a bound view keeps the
            // old text until the property is read again.
            set {
                if (_m_citedTags != value) {
                    _m_citedTags = value;
                }
            }
        }
        public string CitedTags {
            get {
                if (_m_citedTags == null) { return null; }
                // Capacity 10 is only a starting size; the builder grows for any number of tags.
                var tagStr = new StringBuilder(10);
                // Copies into a SortedDictionary so tags always show in key order under the
                // default string comparer, whatever order the source map has.
                var sortedMap = new SortedDictionary<string, string>(_m_citedTags);
                // Worked example: map {"880": "S1", "0686": "S2"} with App.StaffId "S2" sorts to
                // "0686", "880" and builds "<Span FontWeight=\"Bold\">F686</Span>, F880, " before
                // the trailing separator is removed.
                foreach (var key in sortedMap.Keys)
                {
                    // Drops only one leading '0' and prefixes "F", so key "0686" shows as "F686"
                    // and "880" as "F880". An empty key would throw here, because First() needs at
                    // least one character.
                    var display = "F" + (('0').Equals(key.First()) ? key.Substring(1) : key);
                    // A tag shows in bold when the map's value for it equals the current
                    // App.StaffId, which marks the tags this staff member cited.
                    if (App.StaffId.Equals(sortedMap[key]))
                    {
                        tagStr.Append("<Span FontWeight=\"Bold\">").Append(display).Append("</Span>");
                    }
                    else
                    {
                        tagStr.Append(display);
                    }
                    tagStr.Append(", ");
                }
                // Removes the trailing ", " left after the last tag. The guard keeps Remove from
                // running on an empty builder.
                if (0 < tagStr.Length) {
                    // Cuts the last two characters, so "F686, F880, " becomes "F686, F880".
                    tagStr.Remove(tagStr.Length - 2, 2);
                }
                // The result is a XAML FlowDocument Section, so the binding target must parse
                // XAML. An empty map still gives a Section with an empty Paragraph; only a null
                // map gives null.
                return "<Section xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"><Paragraph>" + tagStr + "</Paragraph></Section>";
            }
            
        }

        /// <summary>
        /// Silent setter, like HasMatrix and HasLocales below; these flags are plain stored values
        /// and nothing in this class sets them from the task's data.
        /// </summary>
        public bool HasTaskSpecificData {
            get { return _m_hasTaskSpecificData; }
            set {
                if (_m_hasTaskSpecificData != value) {
                    _m_hasTaskSpecificData = value;
                }
            }
        }

        /// <summary>
        /// Raises a change only when the whole MedStorage object is replaced; edits to that
        /// object's own counts raise events on it, not on this task.
        /// </summary>
        public MedStorage MedStorageData {
            get { return _m_MedStorage; }
            set {
                if (_m_MedStorage != value) {
                    _m_MedStorage = value;
                    RaisePropertyChanged("MedStorageData");
                }
            }
        }
        public MedAdmin MedAdminData {
            get { return _m_medAdmin; }
            set {
                if (_m_medAdmin != value) {
                    _m_medAdmin = value;
                    RaisePropertyChanged("MedAdminData");
                }
            }
        }
        /// <summary>
        /// Kept on the task rather than on MedAdmin, so replacing MedAdminData leaves this label
        /// unchanged.
        /// </summary>
        public String ErrorRateLabel {
            get { return _m_medAdminErrorRateLabel; }
            set {
                if (_m_medAdminErrorRateLabel != value) {
                    _m_medAdminErrorRateLabel = value;
                    RaisePropertyChanged("ErrorRateLabel");
                }
            }
        }

        public string Use {
            get { return _m_use; }
            set {
                if (_m_use != value) {
                    _m_use = value;
                }
            }
        }
        public string Instructions {
            get { return _m_instructions; }
            set {
                if (_m_instructions != value) {
                    _m_instructions = value;
                }
            }
        }
        /// <summary>
        /// Only this documentation property raises a change event; StaffInvestigativeDocumentation
        /// and AllInvestigativeDocumentation below change silently.
        /// </summary>
        public string InvestigativeDocumentation {
            get { return _m_investDoc; }
            set {
                if (_m_investDoc != value) {
                    _m_investDoc = value;
                    RaisePropertyChanged("InvestigativeDocumentation");
                }
            }
        }
        public String StaffInvestigativeDocumentation {
            get { return _m_staffInvDoc; }
            set {
                if (_m_staffInvDoc != value) {
                    _m_staffInvDoc = value;
                }
            }
        }
        public string AllInvestigativeDocumentation {
            get { return _m_allInvestDoc; }
            set {
                if (_m_allInvestDoc != value) {
                    _m_allInvestDoc = value;
                }
            }
        }

        /// <summary>
        /// Starts true from its field initializer, and only a real change of value raises
        /// IsEnabled.
        /// </summary>
        public bool IsEnabled {
            get { return _m_enabled; }
            set {
                if (_m_enabled != value) {
                    _m_enabled = value;
                    RaisePropertyChanged("IsEnabled");
                }
            }
        }

        /// <summary>
        /// Null until assigned; each Probe in the list reads a personnel setting when it is
        /// constructed, not when it is added here.
        /// </summary>
        public ObservableCollection<Probe> Probes {
            get { return _m_probeList; }
            set {
                if (_m_probeList != value) {
                    _m_probeList = value;
                }
            }
        }
        public ObservableCollection<Resident> Residents {
            get { return _m_residentList; }
            set {
                if (_m_residentList != value) {
                    _m_residentList = value;
                }
            }
        }
        /// <summary>
        /// Not derived from Residents; a non-empty list with this flag false is still hidden by
        /// ShowResidentList, and changing the flag raises no event for either property.
        /// </summary>
        public bool HasResidents {
            get { return _m_hasResidents; }
            set {
                if (_m_hasResidents != value) {
                    _m_hasResidents = value;
                }
            }
        }
        public bool HasMatrix {
            get { return _m_hasMatrix; }
            set {
                if (_m_hasMatrix != value) {
                    _m_hasMatrix = value;
                }
            }
        }
        /// <summary>
        /// The resident list stays hidden for the MEDADMIN task even when residents exist.
        /// FacilityTaskID is read only when HasResidents is true, and it must not be null then.
        /// </summary>
        public bool ShowResidentList {
            get {
                // string.Equals is ordinal and case-sensitive: HasResidents true with
                // FacilityTaskID "COUNCIL" gives true, "MEDADMIN" gives false, and "medadmin"
                // gives true. With HasResidents false the && short-circuits and FacilityTaskID is
                // not read.
                return HasResidents && !FacilityTaskID.Equals("MEDADMIN");
            }
        }
        public bool HasLocales {
            get { return _m_hasLocales; }
            set {
                if (_m_hasLocales != value) {
                    _m_hasLocales = value;
                }
            }
        }

        public short CompletionDay {
            get { return _m_completionDay; }
            set {
                if (_m_completionDay != value) {
                    _m_completionDay = value;
                }
            }
        }

        //---------- Data Structures
        public class Surveyor : AuditedModel {
            /// <summary>
            /// No Surveyor setter raises a change event, so edits to a Surveyor after it is bound
            /// do not refresh the view on their own.
            /// </summary>
            private string _m_eventID;
            private string _m_taskID;
            private string _m_surveyorID;
            private string _m_surveyorName;
            private bool _m_surveyorLeaderSW;
            private string _m_notes;
            /// <summary>
            /// Residents and locales for this surveyor are held as single strings here, not as
            /// lists, and nothing in this class parses them.
            /// </summary>
            private string _m_residentList;
            private string _m_localeList;
            /// <summary>
            /// The owning task's AllStaff reads this flag through HasData to decide whether to
            /// append "~1" to a matching staff entry.
            /// </summary>
            private bool _m_hasData;

            public Surveyor() {
            }

            public string EventId {
                get { return _m_eventID; }
                set {
                    if (_m_eventID != value) {
                        _m_eventID = value;
                    }
                }
            }
            public string FacTaskID {
                get { return _m_taskID; }
                set {
                    if (_m_taskID != value) {
                        _m_taskID = value;
                    }
                }
            }
            /// <summary>
            /// AllStaff matches this ID by substring and PrimarySurveyor matches it by equality, so
            /// changing it after assignment changes both which staff entry is marked and which
            /// surveyor resolves as primary.
            /// </summary>
            public string SurveyorID {
                get { return _m_surveyorID; }
                set {
                    if (_m_surveyorID != value) {
                        _m_surveyorID = value;
                    }
                }
            }
            public string SurveyorName {
                get { return _m_surveyorName; }
                set {
                    if (_m_surveyorName != value) {
                        _m_surveyorName = value;
                    }
                }
            }
            public bool IsLeader {
                get { return _m_surveyorLeaderSW; }
                set {
                    if (_m_surveyorLeaderSW != value) {
                        _m_surveyorLeaderSW = value;
                    }
                }
            }
            public string Notes {
                get { return _m_notes; }
                set {
                    if (_m_notes != value) {
                        _m_notes = value;
                    }
                }
            }
            public string ResidentStringList {
                get { return _m_residentList; }
                set {
                    if (_m_residentList != value) {
                        _m_residentList = value;
                    }
                }
            }
            public string LocalStringList {
                get { return _m_localeList; }
                set {
                    if (_m_localeList != value) {
                        _m_localeList = value;
                    }
                }
            }
            public Boolean HasData {
                get { return _m_hasData;  }
                set {
                    if (_m_hasData != value) {
                        _m_hasData = value;
                    }
                }
            }
        }

        /// <summary>
        /// One question of the task, with this staff member's response, other staff responses, and
        /// the answer and severity option groups.
        /// </summary>
        public class Probe : AuditedModel {
            private string _m_taskID;
            private string _m_probeID;
            /// <summary>
            /// Starts as a space character, so an unset probe type reads as ' ' rather than '\0'.
            /// </summary>
            private char _m_type = ' ';
            private string _m_question;
            private string _m_instructions;
            /// <summary>
            /// Both responses start as empty Response objects, so Response and
            /// ResidentCouncilResponse read non-null until something assigns null to them.
            /// </summary>
            private Response _m_response = new Response();
            private Response _m_resCouncilResponse = new Response();
            /// <summary>
            /// This list and the three option groups below stay null until assigned; nothing in
            /// Probe creates them.
            /// </summary>
            private ObservableCollection<Response> _m_otherStaffResponses;
            private ObservableCollection<AnswerGroupItem> _m_ansGrp;
            private ObservableCollection<AnswerGroupItem> _m_sevGrp;
            private ObservableCollection<AnswerGroupItem> _m_resCnclGroup;
            private string _m_highestResponseCd;
            private string _m_AllResponseCd;
            private string _m_highestResCnclResponseCd;
            private ObservableCollection<Response.Tag> _m_highestTagList;
            private string _m_probeNotes;
            private string _m_staffProbeNotes;
            private string _m_AllSurveyorNotes;
            /// <summary>
            /// Protected fields, so a derived class can write them directly and skip the IsExpanded
            /// and IsVisible change events.
            /// </summary>
            protected Boolean _isExpanded;
            /// <summary>
            /// Starts visible; only a real change through IsVisible raises the IsVisible event.
            /// </summary>
            protected bool _isVisible = true;
            

            /// <summary>
            /// Reads the "ProbeExpander" personnel setting on every construction, so a service
            /// locator must be set up before any Probe is created.
            /// </summary>
            public Probe()
            {
                // GetSetting runs once per Probe, so building many probes repeats the lookup.
                // GetInstance throws if no IPersonnelService is registered with the locator.
                var probeExpanderSetting = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting("ProbeExpander");
                if (probeExpanderSetting != null)
                {
                    // The probe starts expanded when the setting contains "Expand" anywhere; with
                    // no setting at all it also starts expanded.
                    _isExpanded = probeExpanderSetting.Contains("Expand");
                }
                else
                {
                    _isExpanded = true;
                }
            }
            public string FacilityTaskID {
                get { return _m_taskID; }
                set {
                    if (_m_taskID != value) {
                        _m_taskID = value;
                    }
                }
            }
            public string ProbeID {
                get { return _m_probeID; }
                set {
                    if (_m_probeID != value) {
                        _m_probeID = value;
                    }
                }
            }
            public char Type {
                get { return _m_type; }
                set {
                    if (_m_type != value) {
                        _m_type = value;
                    }
                }
            }
            public string Question {
                get { return _m_question; }
                set {
                    if (_m_question != value) {
                        _m_question = value;
                    }
                }
            }
            public string Instructions {
                get { return _m_instructions; }
                set {
                    if (_m_instructions != value) {
                        _m_instructions = value;
                    }
                }
            }
            /// <summary>
            /// Replacing the Response raises a change, while ResidentCouncilResponse below does
            /// not; edits made inside either Response raise events on that Response.
            /// </summary>
            public Response Response {
                get { return _m_response; }
                set {
                    if (_m_response != value) {
                        _m_response = value;
                        RaisePropertyChanged("Response");
                    }
                }
            }
            public Response ResidentCouncilResponse {
                get { return _m_resCouncilResponse; }
                set {
                    if (_m_resCouncilResponse != value) {
                        _m_resCouncilResponse = value;
                    }
                }
            }
            public ObservableCollection<Response> OtherStaffResponses {
                get { return _m_otherStaffResponses; }
                set {
                    if (_m_otherStaffResponses != value) {
                        _m_otherStaffResponses = value;
                    }
                }
            }

            public ObservableCollection<AnswerGroupItem> AnswerGroup {
                get { return _m_ansGrp; }
                set {
                    if (_m_ansGrp != value) {
                        _m_ansGrp = value;
                    }
                }
            }
            public ObservableCollection<AnswerGroupItem> SeverityGroup {
                get { return _m_sevGrp; }
                set {
                    if (_m_sevGrp != value) {
                        _m_sevGrp = value;
                    }
                }
            }
            public ObservableCollection<AnswerGroupItem> ResidentCouncilGroup {
                get { return _m_resCnclGroup; }
                set {
                    if (_m_resCnclGroup != value) {
                        _m_resCnclGroup = value;
                    }
                }
            }
            /// <summary>
            /// Stored as given; nothing in Probe computes the highest code from OtherStaffResponses
            /// or from Response, and this setter is silent, unlike AllResponseCD below.
            /// </summary>
            public string HighestResponseCD {
                get { return _m_highestResponseCd; }
                set {
                    if (_m_highestResponseCd != value) {
                        _m_highestResponseCd = value;
                    }
                }
            }
            public string AllResponseCD {
                get { return _m_AllResponseCd; }
                set {
                    if (_m_AllResponseCd != value) {
                        _m_AllResponseCd = value;
                        RaisePropertyChanged("AllResponseCD");
                    }
                }
            }
            public string HighestResidentCouncilResponseCD {
                get { return _m_highestResCnclResponseCd; }
                set {
                    if (_m_highestResCnclResponseCd != value) {
                        _m_highestResCnclResponseCd = value;
                    }
                }
            }

            /// <summary>
            /// Null until assigned; nothing in Probe fills it from the responses' tag lists.
            /// </summary>
            public ObservableCollection<Response.Tag> HighestTags {
                get { return _m_highestTagList; }
                set {
                    if (_m_highestTagList != value) {
                        _m_highestTagList = value;
                    }
                }
            }
            /// <summary>
            /// Notes raises a change, but StaffNotesHolder and AllSurveyorNotes below change
            /// silently.
            /// </summary>
            public string Notes {
                get { return _m_probeNotes; }
                set {
                    if (_m_probeNotes != value) {
                        _m_probeNotes = value;
                        RaisePropertyChanged("Notes");
                    }
                }
            }
            public String StaffNotesHolder {
                get { return _m_staffProbeNotes; }
                set {
                    if (_m_staffProbeNotes != value) {
                        _m_staffProbeNotes = value;
                    }
                }
            }
            public String AllSurveyorNotes {
                get { return _m_AllSurveyorNotes; }
                set {
                    if (_m_AllSurveyorNotes != value) {
                        _m_AllSurveyorNotes = value;
                    }
                }
            }
            /// <summary>
            /// An auto-property, so it has no equality check and raises no change event.
            /// </summary>
            public String Behavior { get; set; }
            //VP questions
            public Boolean IsPBJ {
                get {
                    // Queries the offsite service on every read, keyed by App.EventId; nothing is
                    // kept on the probe, and no change event fires when the survey's switch
                    // changes.
                    var offsiteModel = ServiceLocator.Current.GetInstance<IOffsiteService>().GetSurveyCached(App.EventId);
                    if (null == offsiteModel)
                    {
                        return false;
                    }
                    // The switch must be exactly "Y"; "y", null or any other value gives false.
                    if (!"Y".Equals(offsiteModel.StaffConcernsSwitch))
                    {
                        return false;
                    }
                    // Only the COUNCIL task's probe "11" qualifies, and only after both checks
                    // above pass. For example COUNCIL/"11" with switch "Y" gives true, and
                    // COUNCIL/"12" or INFECTION/"11" give false.
                    if ("COUNCIL".Equals(FacilityTaskID) && "11".Equals(ProbeID)) return true;
                    return false;
                }
            }
            /// <summary>
            /// The starting value comes from the ProbeExpander setting read in the constructor;
            /// later changes go through this setter and raise IsExpanded.
            /// </summary>
            public Boolean IsExpanded
            {
                get { return _isExpanded; }
                set
                {
                    if (_isExpanded != value)
                    {
                        _isExpanded = value;
                        RaisePropertyChanged("IsExpanded");
                    }
                }
            }
            public Boolean IsVisible
            {
                get { return _isVisible; }
                set
                {
                    if (_isVisible != value)
                    {
                        _isVisible = value;
                        RaisePropertyChanged("IsVisible");
                    }
                }
            }
        }

        /// <summary>
        /// One selectable answer for a probe; TagDisplay gives the tag text shown beside it.
        /// </summary>
        public class AnswerGroupItem : AuditedModel {
            private string _m_TaskID;
            private string _m_probeID;
            private string _m_appGrpID;
            private string _m_dbGrpID;
            private string _m_answerID;
            private string _m_label;
            private string _m_itemValue;
            /// <summary>
            /// Only IsChecked and IsEnabled raise change events in this class; the other setters
            /// are silent.
            /// </summary>
            private bool _m_isChecked;
            private bool _m_tagRequired;
            /// <summary>
            /// Tags are held as a plain array, so changing an element in place raises nothing and
            /// shows on the next TagDisplay read.
            /// </summary>
            private string[] _m_tags;
            /// <summary>
            /// Starts enabled, matching the task-level IsEnabled default.
            /// </summary>
            private bool _m_isEnabled = true;

            public AnswerGroupItem() {
            }

            public string FacilityTaskID {
                get { return _m_TaskID; }
                set {
                    if (_m_TaskID != value) {
                        _m_TaskID = value;
                    }
                }
            }
            public string ProbeID {
                get { return _m_probeID; }
                set {
                    if (_m_probeID != value) {
                        _m_probeID = value;
                    }
                }
            }
            public string AppGroupID {
                get { return _m_appGrpID; }
                set {
                    if (_m_appGrpID != value) {
                        _m_appGrpID = value;
                    }
                }
            }
            public string DbGroupID {
                get { return _m_dbGrpID; }
                set {
                    if (_m_dbGrpID != value) {
                        _m_dbGrpID = value;
                    }
                }
            }
            public string AnswerID {
                get { return _m_answerID; }
                set {
                    if (_m_answerID != value) {
                        _m_answerID = value;
                    }
                }
            }
            public string Label {
                get { return _m_label; }
                set {
                    if (_m_label != value) {
                        _m_label = value;
                    }
                }
            }
            public string ItemValue {
                get { return _m_itemValue; }
                set {
                    if (_m_itemValue != value) {
                        _m_itemValue = value;
                    }
                }
            }
            public bool IsChecked {
                get { return _m_isChecked; }
                set {
                    if (_m_isChecked != value) {
                        _m_isChecked = value;
                        RaisePropertyChanged("IsChecked");
                    }
                }
            }
            public bool TagRequired {
                get { return _m_tagRequired; }
                set {
                    if (_m_tagRequired != value) {
                        _m_tagRequired = value;
                    }
                }
            }
            /// <summary>
            /// Setting TagList, ItemValue or TagRequired raises no change for TagDisplay, which is
            /// computed from all three, so a view bound to TagDisplay must re-read it.
            /// </summary>
            public string[] TagList {
                get { return _m_tags; }
                set {
                    if (_m_tags != value) {
                        _m_tags = value;
                    }
                }
            }
            public string TagDisplay {
                get {
                    string rtnStr = null;
                    // Only an item whose value is "00" and that needs a tag shows tag text; for
                    // every other item this returns null.
                    if ("00".Equals(_m_itemValue) && TagRequired) {
                        rtnStr = "SELECT";
                        // With exactly one tag, shows that tag as "F" plus the code with one
                        // leading '0' dropped, so "0689" becomes "F689". With no tags or with
                        // several, it stays "SELECT".
                        if (null != _m_tags && 1 == _m_tags.Length) {
                            // The single tag must be non-null and non-empty, because First() on it
                            // needs a character. For example TagList ["880"] gives "F880" and
                            // ["0880"] gives "F880".
                            rtnStr = "F" + (('0').Equals(_m_tags.First().First()) ? _m_tags.First().Substring(1) : _m_tags.First());
                        }
                    }
                    return rtnStr;
                }
            }
            public bool IsEnabled {
                get { return _m_isEnabled; }
                set {
                    if (_m_isEnabled != value) {
                        _m_isEnabled = value;
                        RaisePropertyChanged("IsEnabled");
                    }
                }
            }
        }

        /// <summary>
        /// Medication administration totals. Both counts stay within 0..999, and each has a string
        /// form for text entry.
        /// </summary>
        public class MedAdmin : AuditedModel {
            /// <summary>
            /// The key starts as an empty string rather than null.
            /// </summary>
            private string _m_medAdminPK = "";
            private int _m_medAdminTotalCount;
            private int _m_medAdminErrorCount;
            /// <summary>
            /// Null until set; the percentage is never computed from the two counts in this class.
            /// </summary>
            private float? _m_medAdminErrorPercentage;
            private string _m_medAdminDoc;

            public MedAdmin() {
            }

            public string MedAdminPrimaryKey {
                get { return _m_medAdminPK; }
                set {
                    if (_m_medAdminPK != value) {
                        _m_medAdminPK = value;
                        RaisePropertyChanged("MedAdminPrimaryKey");
                    }
                }
            }
            /// <summary>
            /// The equality check runs on the raw value before the clamp, so with 999 stored,
            /// setting 1500 stores 1500, clamps it back to 999 and still raises both events.
            /// </summary>
            public Int32 MedAdminTotalCount {
                get { return _m_medAdminTotalCount; }
                set {
                    if (_m_medAdminTotalCount != value) {
                        _m_medAdminTotalCount = value;
                        // Clamps to the range 0..999 after storing, so 1500 is kept as 999 and -3
                        // as 0. Change events fire for both the int and the string form, so a
                        // bound text box shows the clamped value.
                        if (999 < _m_medAdminTotalCount) {
                            _m_medAdminTotalCount = 999;
                        }
                        else if (0 > _m_medAdminTotalCount) {
                            _m_medAdminTotalCount = 0;
                        }
                        RaisePropertyChanged("MedAdminTotalCount");
                        RaisePropertyChanged("MedAdminTotalCountStr");
                    }
                }
            }
            public string MedAdminTotalCountStr {
                get { return _m_medAdminTotalCount.ToString(); }
                set {
                    Int32 iVal;
                    // TryParse uses the current culture and returns false on null or text such as
                    // "12a", which then counts as 0.
                    if (!Int32.TryParse(value, out iVal)) {
                        iVal = 0;
                    }
                    // Goes through the int property so the 0..999 clamp and its change events also
                    // apply to typed text. Text that does not parse counts as 0.
                    if (MedAdminTotalCount != iVal) {
                        // Example: text "1500" parses to 1500, differs from the stored value, and
                        // the int setter clamps it, so the text property then reads "999".
                        MedAdminTotalCount = iVal;
                    }
                }
            }
            public Int32 MedAdminErrorCount {
                get { return _m_medAdminErrorCount; }
                set {
                    if (_m_medAdminErrorCount != value) {
                        _m_medAdminErrorCount = value;
                        // Same 0..999 clamp as the total count: 1200 is stored as 999 and -1 as 0.
                        if (999 < _m_medAdminErrorCount) {
                            _m_medAdminErrorCount = 999;
                        }
                        else if (0 > _m_medAdminErrorCount) {
                            _m_medAdminErrorCount = 0;
                        }
                        RaisePropertyChanged("MedAdminErrorCount");
                        RaisePropertyChanged("MedAdminErrorCountStr");
                    }
                }
            }
            public string MedAdminErrorCountStr {
                get { return _m_medAdminErrorCount.ToString(); }
                set {
                    Int32 iVal;
                    // Text that does not parse becomes 0 rather than leaving the previous error
                    // count.
                    if (!Int32.TryParse(value, out iVal)) {
                        iVal = 0;
                    }
                    if (MedAdminErrorCount != iVal) {
                        // Goes through the int setter, so typed text gets the same 0..999 clamp
                        // and both change events.
                        MedAdminErrorCount = iVal;
                    }
                }
            }
            /// <summary>
            /// No range check, so values above 100 or below 0 are kept as given.
            /// </summary>
            public float? MedAdminErrorPercentage {
                get { return _m_medAdminErrorPercentage; }
                set {
                    if (_m_medAdminErrorPercentage != value) {
                        _m_medAdminErrorPercentage = value;
                        // Raises the string form too, so text bound to MedAdminErrorPercentageStr
                        // refreshes when the number is set directly.
                        RaisePropertyChanged("MedAdminErrorPercentage");
                        RaisePropertyChanged("MedAdminErrorPercentageStr");
                    }
                }
            }
            public string MedAdminErrorPercentageStr {
                // A null percentage gives an empty string here, because ToString on an empty
                // Nullable returns "".
                get { return _m_medAdminErrorPercentage.ToString(); }
                set {
                    float iVal;
                    // Text that does not parse sets the percentage to 0, not null, so clearing the
                    // box stores 0.
                    if (!float.TryParse(value, out iVal)) {
                        iVal = 0;
                    }
                    // A null percentage differs from every number, so typing unparsable text into
                    // an empty box stores 0 and raises both events.
                    if (MedAdminErrorPercentage != iVal) {
                        MedAdminErrorPercentage = iVal;
                    }
                }
            }
            /// <summary>
            /// Raises only MedAdminDoc; nothing else in MedAdmin is derived from it.
            /// </summary>
            public string MedAdminDoc {
                get { return _m_medAdminDoc; }
                set {
                    if (_m_medAdminDoc != value) {
                        _m_medAdminDoc = value;
                        RaisePropertyChanged("MedAdminDoc");
                    }
                }
            }

            /// <summary>
            /// These six totals are auto-properties with no change events, and they are held as
            /// text separate from the numeric counts above; nothing here keeps the two in step.
            /// </summary>
            public string AllSurveyorsTotals { get; set; }
            public string StaffSurveyorsTotals { get; set; }
            public string AllSurveyorsErrorCount { get; set; }
            public string StaffSurveyorsErrorCount { get; set; }
            public string AllSurveyorsErrorPercent { get; set; }
            public string StaffSurveyorsErrorPercent { get; set; }
        }

        /// <summary>
        /// One staff member's answer code for a probe, with the tags cited under it.
        /// </summary>
        public class Response : AuditedModel {
            private string _m_ngsDefnFacTskResponseID;
            private string _m_eventID;
            private string _m_taskID;
            private string _m_probeID;
            private string _m_staffiD;
            private string _m_surveyorName;
            private string _m_groupID;
            private string _m_responseCD;
            /// <summary>
            /// Kept as the text "false"/"true" rather than a bool; this is the default until set.
            /// </summary>
            private string _m_multiTag = "false";
            /// <summary>
            /// Null until assigned; a Response built by Probe's field initializers starts with no
            /// tag list.
            /// </summary>
            private ObservableCollection<Tag> _m_tagList;

            public Response() {
            }

            public string NgsDefnFacTskResponseID {
                get { return _m_ngsDefnFacTskResponseID; }
                set {
                    if (_m_ngsDefnFacTskResponseID != value) {
                        _m_ngsDefnFacTskResponseID = value;
                    }
                }
            }
            /// <summary>
            /// EventID, ResponseCD and MultiTag are the only Response setters that raise change
            /// events; the rest change silently.
            /// </summary>
            public string EventID {
                get { return _m_eventID; }
                set {
                    if (_m_eventID != value) {
                        _m_eventID = value;
                        RaisePropertyChanged("EventID");
                    }
                }
            }
            public string TaskID {
                get { return _m_taskID; }
                set {
                    if (_m_taskID != value) {
                        _m_taskID = value;
                    }
                }
            }
            public string ProbeID {
                get { return _m_probeID; }
                set {
                    if (_m_probeID != value) {
                        _m_probeID = value;
                    }
                }
            }
            public string StaffID {
                get { return _m_staffiD; }
                set {
                    if (_m_staffiD != value) {
                        _m_staffiD = value;
                    }
                }
            }

            public string SurveyorName {
                get { return _m_surveyorName; }
                set
                {
                    if (_m_surveyorName != value)
                    {
                        _m_surveyorName = value;
                    }
                }
            }
            public string GroupID {
                get { return _m_groupID; }
                set {
                    if (_m_groupID != value) {
                        _m_groupID = value;
                    }
                }
            }
            public string ResponseCD {
                get { return _m_responseCD; }
                set {
                    if (_m_responseCD != value) {
                        _m_responseCD = value;
                        RaisePropertyChanged("ResponseCD");
                    }
                }
            }
            /// <summary>
            /// Compared as text, so "False" and "false" count as different values and switching
            /// between them raises a change.
            /// </summary>
            public string MultiTag {
                get { return _m_multiTag; }
                set {
                    if (_m_multiTag != value) {
                        _m_multiTag = value;
                        RaisePropertyChanged("MultiTag");
                    }
                }
            }
            public ObservableCollection<Tag> Tags {
                get { return _m_tagList; }
                set {
                    if (_m_tagList != value) {
                        _m_tagList = value;
                    }
                }
            }

            /// <summary>
            /// One cited tag under a response, with its severity.
            /// </summary>
            public class Tag : AuditedModel {
                private string _m_ngsDefnFacTskResponseTagID;
                private string _m_eventID;
                private string _m_taskID;
                private string _m_probeID;
                private string _m_staffiD;
                private string _m_groupID;
                private string _m_responseCD;
                private string _m_tag;
                /// <summary>
                /// Defaults to 0, which SeverityStr shows as "0"; no range check is applied when it
                /// is set.
                /// </summary>
                private int _m_severity;

                public Tag() {
                }

                public string NgsDefnFacTaskResponseTagID {
                    get { return _m_ngsDefnFacTskResponseTagID; }
                    set {
                        if (_m_ngsDefnFacTskResponseTagID != value) {
                            _m_ngsDefnFacTskResponseTagID = value;
                        }
                    }
                }
                public string EventID {
                    get { return _m_eventID; }
                    set {
                        if (_m_eventID != value) {
                            _m_eventID = value;
                        }
                    }
                }
                public string TaskID {
                    get { return _m_taskID; }
                    set {
                        if (_m_taskID != value) {
                            _m_taskID = value;
                        }
                    }
                }
                public string ProbeID {
                    get { return _m_probeID; }
                    set {
                        if (_m_probeID != value) {
                            _m_probeID = value;
                        }
                    }
                }
                public string StaffID {
                    get { return _m_staffiD; }
                    set {
                        if (_m_staffiD != value) {
                            _m_staffiD = value;
                        }
                    }
                }
                public string GroupID {
                    get { return _m_groupID; }
                    set {
                        if (_m_groupID != value) {
                            _m_groupID = value;
                        }
                    }
                }
                public string ResponseCD {
                    get { return _m_responseCD; }
                    set {
                        if (_m_responseCD != value) {
                            _m_responseCD = value;
                        }
                    }
                }
                public string TagCD {
                    get { return _m_tag; }
                    set {
                        if (_m_tag != value) {
                            _m_tag = value;
                        }
                    }
                }
                /// <summary>
                /// Setting Severity raises no change event for itself or for SeverityStr, which is
                /// computed from it on each read.
                /// </summary>
                public int Severity {
                    get { return _m_severity; }
                    set {
                        if (_m_severity != value) {
                            _m_severity = value;
                        }
                    }
                }
                /// <summary>
                /// The severity as text for display; 0 shows as "0".
                /// </summary>
                public string SeverityStr {
                    get { return _m_severity.ToString(); }
                }
            }
        }

        /// <summary>
        /// A resident looked at in this task. For INFECTION and ARBTRTN, Attribute3 is backed by a
        /// multi-select of lookup codes.
        /// </summary>
        public class Resident : AuditedModel {
            private string _m_eventID;
            private string _m_task;
            private string _m_id;
            private string _m_fName;
            private string _m_mName;
            private string _m_lName;
            private string _m_room;
            private Int32 _m_srvyRsdntNum;
            private DateTime? _m_admitDate;
            private string _m_bimsScore;
            private string _m_residentOtherType;
            private string _m_attribute2;
            private string _m_attribute3;
            private string _m_attribute4;
            private string _m_attribute5;
            /// <summary>
            /// Capacity 3 matches the three fixed choices the constructor adds.
            /// </summary>
            private Dictionary<string, string> _m_residentOtherTypes = new Dictionary<string, string>(3);
            /// <summary>
            /// Starts as an empty map, not null, so for INFECTION or ARBTRTN residents Attribute3
            /// reads as an empty string before anything is selected.
            /// </summary>
            private Dictionary<string, object> _residentMultiTypeSelection = new Dictionary<string, object>();
            /// <summary>
            /// Stays null until the first read of ResidentMultiTypeSource for a matching task; only
            /// the INFECTION and ARBTRTN branches there assign it.
            /// </summary>
            private Dictionary<string, object> _residentMultiTypeSource;
            private Int32 _m_complaint = 0;

            public Resident() {
                // Fixed choices whose keys equal their display text; the dictionary is created
                // once per resident and is read-only through ResidentOtherTypes.
                _m_residentOtherTypes.Add("President", "President");
                _m_residentOtherTypes.Add("Attends meetings regularly", "Attends meetings regularly");
                _m_residentOtherTypes.Add("Doesn't attend meetings regularly", "Doesn't attend meetings regularly");
            }

            public string EventID {
                get { return _m_eventID; }
                set {
                    if (_m_eventID != value) {
                        _m_eventID = value;
                    }
                }
            }
            public string FacilityTask {
                get { return _m_task; }
                set {
                    if (_m_task != value) {
                        _m_task = value;
                    }
                }
            }
            public string NgsResidentID {
                get { return _m_id; }
                set {
                    if (_m_id != value) {
                        _m_id = value;
                    }
                }
            }
            public string FirstName {
                get { return _m_fName; }
                set {
                    if (_m_fName != value) {
                        _m_fName = value;
                    }
                }
            }
            public string MiddleName {
                get { return _m_mName; }
                set {
                    if (_m_mName != value) {
                        _m_mName = value;
                    }
                }
            }
            public string LastName {
                get { return _m_lName; }
                set {
                    if (_m_lName != value) {
                        _m_lName = value;
                    }
                }
            }
            /// <summary>
            /// Formatted as "Last, First Middle", for example "Doe, Jane A". With no middle name
            /// the result ends in a space.
            /// </summary>
            public string FullName {
                // String concatenation treats a null part as empty, so a resident with no last
                // name gives text starting with ", ".
                get { return this.LastName + ", " + this.FirstName + " " + this.MiddleName; }
            }
            public string Room {
                get { return _m_room; }
                set {
                    if (_m_room != value) {
                        _m_room = value;
                    }
                }
            }
            public Int32 SurveyResidentNum {
                get { return _m_srvyRsdntNum; }
                set {
                    if (_m_srvyRsdntNum != value) {
                        _m_srvyRsdntNum = value;
                    }
                }
            }

            public DateTime? AdmissionDate {
                get { return _m_admitDate; }
                set {
                    // Null always clears the date. DateTime.MinValue is ignored and keeps the
                    // previous date, so a default date from a data source never shows as an
                    // admission date.
                    if (!value.HasValue || (_m_admitDate != value && DateTime.MinValue != value)) {
                        // Traces: with 1 March stored, setting MinValue keeps 1 March; setting
                        // null clears it; setting 2 March replaces it. No change event fires in
                        // any case, including for AdmitDateStr.
                        _m_admitDate = value;
                    }
                }
            }
            public string AdmitDateStr {
                get {
                    if (_m_admitDate.HasValue) {
                        // Formatted with the current culture's short date pattern.
                        return _m_admitDate.Value.ToShortDateString();
                    }
                    else {
                        // A missing date shows as an empty string rather than null, so a bound
                        // text box stays blank.
                        return "";
                    }
                }
            }

            public string BimsScore {
                get { return _m_bimsScore; }
                set {
                    if (_m_bimsScore != value) {
                        _m_bimsScore = value;
                    }
                }
            }
            /// <summary>
            /// Returns the live dictionary created in the constructor, not a copy; the property
            /// itself has no setter.
            /// </summary>
            public Dictionary<string, string> ResidentOtherTypes {
                get { return _m_residentOtherTypes; }
            }
            public string ResidentOtherType {
                get { return _m_residentOtherType; }
                set {
                    if (_m_residentOtherType != value) {
                        _m_residentOtherType = value;
                    }
                }
            }
            public string Attribute2 {
                get { return _m_attribute2; }
                set {
                    if (_m_attribute2 != value) {
                        _m_attribute2 = value;
                    }
                }
            }
            /// <summary>
            /// Filled lazily only for the INFECTION and ARBTRTN tasks, then cached for the life of
            /// the resident; FacilityTask must be set before the first read. Keys are the lookup
            /// descriptions and values are the codes. Two lookup rows with the same description
            /// would make Add throw. For other tasks this stays null and is checked again on each
            /// read.
            /// </summary>
            public Dictionary<string, object> ResidentMultiTypeSource {
                get {
                    if (_residentMultiTypeSource == null) {
                        // == on strings compares values ordinally, so the task name must match
                        // exactly, including case.
                        if (_m_task == "INFECTION") {
                            var lookUpValues = ServiceLocator.Current.GetInstance<ILookupValueService>().GetLookupValuesForTableAndColumnAndAllowedType("NGS_FACTSK_RSDNTS", "INFECTION_REASON", null);
                            _residentMultiTypeSource = new Dictionary<string, object>(lookUpValues.Count);
                            foreach (var value in lookUpValues) {
                                // Each description becomes the key and its code the value, so the
                                // map reads description to code, the same shape used for the
                                // selection.
                                _residentMultiTypeSource.Add(value.ValDesc, value.Value);
                            }
                        }
                        else if (_m_task == "ARBTRTN") {
                            var lookUpValues = ServiceLocator.Current.GetInstance<ILookupValueService>().GetLookupValuesForTableAndColumnAndAllowedType("NGS_FACTSK_RSDNTS", "ARBTRTN_REASON", null);
                            _residentMultiTypeSource = new Dictionary<string, object>(lookUpValues.Count);
                            foreach (var value in lookUpValues) {
                                _residentMultiTypeSource.Add(value.ValDesc, value.Value);
                            }
                        }
                    }
                    // Returns null for any other task or when FacilityTask is null, because
                    // neither branch runs and the field is left unset.
                    return _residentMultiTypeSource;
                }
            }
            /// <summary>
            /// Replacing the selection raises its own event but none for Attribute3, which is
            /// computed from it.
            /// </summary>
            public Dictionary<string, object> ResidentMultiTypeSelection {
                get { return _residentMultiTypeSelection; }
                set {
                    if (value != _residentMultiTypeSelection) {
                        _residentMultiTypeSelection = value;
                        RaisePropertyChanged("ResidentMultiTypeSelection");
                    }
                }
            }
            public string Attribute3 {
                get {
                    // For INFECTION and ARBTRTN the value is built from the selected codes joined
                    // by commas, such as "A,B", and the stored field is not used.
                    if (FacilityTask.Equals("INFECTION") || FacilityTask.Equals("ARBTRTN")) {
                        // Codes are joined in the selection's enumeration order; selection
                        // {"Fever": "X", "Cough": "Y"} gives "X,Y".
                        return string.Join(",", _residentMultiTypeSelection.Values);
                    }
                    else {
                        return _m_attribute3;
                    }
                }
                set {
                    // For INFECTION and ARBTRTN the check compares against the stored field, which
                    // that branch never writes; so while the field is still null, assigning null
                    // is skipped entirely.
                    if (_m_attribute3 != value) {
                        // Rebuilds the selection from the codes found in the text. This is a
                        // substring test, so a code matches wherever it appears inside value. A
                        // null value would throw once the source has entries. This setter raises
                        // no change event for the selection.
                        if (FacilityTask.Equals("INFECTION") || FacilityTask.Equals("ARBTRTN")) {
                            // Clearing first means the selection holds only codes found in the new
                            // text; any earlier picks that are missing from value are dropped.
                            _residentMultiTypeSelection.Clear();
                            foreach (var kv in ResidentMultiTypeSource) {
                                // Example: source codes "F" and "FL" with value "FL" select both
                                // entries, because "FL" contains "F". A code that is not a string
                                // becomes null through as, and Contains then throws.
                                if (value.Contains(kv.Value as String)) {
                                    // Add cannot collide, because the selection was just cleared
                                    // and the keys come from the source dictionary.
                                    _residentMultiTypeSelection.Add(kv.Key, kv.Value);
                                }
                            }
                        }
                        else {
                            _m_attribute3 = value;
                        }
                    }
                }
            }
            public string Attribute4 {
                get { return _m_attribute4; }
                set {
                    if (_m_attribute4 != value) {
                        _m_attribute4 = value;
                    }
                }
            }
            public string Attribute5 {
                get { return _m_attribute5; }
                set {
                    if (_m_attribute5 != value) {
                        _m_attribute5 = value;
                    }
                }
            }
            /// <summary>
            /// Raises Complaint on change, unlike most Resident setters.
            /// </summary>
            public Int32 Complaint {
                get { return _m_complaint; }
                set {
                    if (_m_complaint != value) {
                        _m_complaint = value;
                        RaisePropertyChanged("Complaint");
                    }
                }
            }
            /// <summary>
            /// These four auto-properties have no equality check and raise no change events; they
            /// hold whatever is assigned.
            /// </summary>
            public Boolean ROC_existsInSA { get; set; }
            public string Tag { get; set; }
            public string Severity { get; set; }
            public string Surveyor { get; set; }
        }

        /// <summary>
        /// Medication storage room and cart counts recorded by one surveyor.
        /// </summary>
        public class MedStorage : AuditedModel {
            private string _m_eventID;
            private string _m_surveyorID;
            private Int32 _m_numRooms;
            private Int32 _m_numCarts;
            private String _m_displayStr;

            public MedStorage() {
            }

            public string EventID {
                get { return _m_eventID; }
                set {
                    if (_m_eventID != value) {
                        _m_eventID = value;
                    }
                }
            }
            public string SurveyorID {
                get { return _m_surveyorID; }
                set {
                    if (_m_surveyorID != value) {
                        _m_surveyorID = value;
                    }
                }
            }
            public Int32 NumStorageRooms {
                get { return _m_numRooms; }
                set {
                    if (_m_numRooms != value) {
                        _m_numRooms = value;
                        RaisePropertyChanged("NumStorageRooms");
                    }
                }
            }
            public Int32 NumMedCarts {
                get { return _m_numCarts; }
                set {
                    if (_m_numCarts != value) {
                        _m_numCarts = value;
                        RaisePropertyChanged("NumMedCarts");
                    }
                }
            }
            /// <summary>
            /// Set directly and raises its own event; nothing here rebuilds it from NumStorageRooms
            /// or NumMedCarts, so the text and the counts can differ until the display is assigned
            /// again.
            /// </summary>
            public String MedStorageDisplay {
                get { return _m_displayStr; }
                set {
                    if (_m_displayStr != value) {
                        _m_displayStr = value;
                        RaisePropertyChanged("MedStorageDisplay");
                    }
                }
            }
        }

        /// <summary>
        /// One checklist entry for a task; every setter raises a change event.
        /// </summary>
        public class TaskMatrix : AuditedModel {
            private string _m_NgsMatrixID;
            private string _m_eventID;
            private string _m_TaskID;
            private string _m_matrixID;
            private string _m_surveyorID;
            private string _m_matrixName;
            /// <summary>
            /// Both switches are plain ints with no range check.
            /// </summary>
            private int _m_defaultSelectSwitch;
            private int _m_selectSwitch;

            public TaskMatrix() {
            }

            public string NgsTaskMatrixId {
                get { return _m_NgsMatrixID; }
                set {
                    if (_m_NgsMatrixID != value) {
                        _m_NgsMatrixID = value;
                        RaisePropertyChanged("NgsTaskMatrixId");
                    }
                }
            }
            public string EventId {
                get { return _m_eventID; }
                set {
                    if (_m_eventID != value) {
                        _m_eventID = value;
                        RaisePropertyChanged("EventId");
                    }
                }
            }
            public string FacilityTaskID {
                get { return _m_TaskID; }
                set {
                    if (_m_TaskID != value) {
                        _m_TaskID = value;
                        RaisePropertyChanged("FacilityTaskID");
                    }
                }
            }
            public string MatrixID {
                get { return _m_matrixID; }
                set {
                    if (_m_matrixID != value) {
                        _m_matrixID = value;
                        RaisePropertyChanged("MatrixID");
                    }
                }
            }
            public string SurveyorID {
                get { return _m_surveyorID; }
                set {
                    if (_m_surveyorID != value) {
                        _m_surveyorID = value;
                        RaisePropertyChanged("SurveyorID");
                    }
                }
            }
            public string MatrixName {
                get { return _m_matrixName; }
                set {
                    if (_m_matrixName != value) {
                        _m_matrixName = value;
                        RaisePropertyChanged("MatrixName");
                    }
                }
            }
            public int DefaultSelectSwitch {
                get { return _m_defaultSelectSwitch; }
                set {
                    if (_m_defaultSelectSwitch != value) {
                        _m_defaultSelectSwitch = value;
                        RaisePropertyChanged("DefaultSelectSwitch");
                    }
                }
            }
            /// <summary>
            /// Independent of DefaultSelectSwitch; nothing in TaskMatrix copies the default into
            /// this value or resets one from the other.
            /// </summary>
            public int SelectSwitch {
                get { return _m_selectSwitch; }
                set {
                    if (_m_selectSwitch != value) {
                        _m_selectSwitch = value;
                        RaisePropertyChanged("SelectSwitch");
                    }
                }
            }
        }
    }
}
