/*
 * Describes one investigation with its identifiers, labels, completion counts, deletion state,
 * instruction and documentation texts, associated groups, cited tags, assigned surveyors and
 * probes. Nested classes carry the parts. A Probe holds a question, its answer and severity item
 * collections, a Response of its own and further responses. A Response holds its Tag records.
 * AnswerGroupItem derives a tag label from its value and tag list, and Tag exposes its severity as
 * text. Each setter in all of these stores a new value and raises a change notice only when
 * object.Equals sees a difference. The two derived properties raise no notice of their own.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bravilio.NH.Model {
    /// <summary>
    /// Model for one investigation of a resident in a survey event: its assigned surveyors, probe
    /// questions (CEs) with responses and cited tags, instructions and documentation.
    /// </summary>
    public class InvestigateModel : AuditedModel {
        /// <summary>
        /// The collections and dictionaries of this model are null until assigned, and each is
        /// compared by reference. Only replacing one raises its notice; in-place edits are reported
        /// by the collection's own events, or not at all for a Dictionary.
        /// </summary>
        private ObservableCollection<Instruction> _m_AdditionalInstructions;
        private string _m_AllInvestigativeDocumentation;
        private Dictionary<string, object> _m_AllStaff;
        private ObservableCollection<Surveyor> _m_AssignedSurveyors;
        private InvestigationGroupModel _m_AssociatedInvestIdGroup;
        private ResidentGroupModel _m_AssociatedResidentGroup;
        /// <summary>
        /// Adding a tag to this dictionary in place raises nothing; to notify CitedTagList, assign
        /// a new dictionary.
        /// </summary>
        private Dictionary<string, string> _m_CitedTagList;
        private int _m_Complaint;
        private string _m_EventID;
        private string _m_Instructions;
        /// <summary>
        /// These int counts default to 0 and compare by value. Nothing here bounds them or ties
        /// them to Probes or ResidentID.
        /// </summary>
        private int _m_InvestCompleted;
        private bool _m_InvestDeleted;
        private string _m_InvestDeletedRsn;
        private string _m_InvestigateID;
        private string _m_InvestigateName;
        private string _m_InvestigativeDocumentation;
        /// <summary>
        /// Starts true, unlike the other bools, so a new investigation reports IsEnabled true
        /// before anything sets it. Setting true again raises nothing.
        /// </summary>
        private bool _m_IsEnabled = true;
        private string _m_NgsInvestigateId;
        private ObservableCollection<OtherConsideration> _m_OtherConsiderations;
        /// <summary>
        /// Holds the nested Probe class below, not CareAreaProbeModel.
        /// </summary>
        private ObservableCollection<Probe> _m_Probes;
        private string _m_ResInvestLabel;
        private int _m_ResidentCompleted;
        private string _m_ResidentID;
        private InvestResidentModel _m_ResidentInfo;
        private string _m_ResidentLabel;
        /// <summary>
        /// String is the same type as string and compares by value like the other text fields.
        /// </summary>
        private String _m_StaffInvestigativeDocumentation;
        private string _m_TriggeredInvestReason;
        private string _m_Use;

        public InvestigateModel() {
        }

        /// <summary>
        /// Replacing the collection raises AdditionalInstructions; adding an Instruction to it
        /// raises only the collection's own event.
        /// </summary>
        public ObservableCollection<Instruction> AdditionalInstructions {
            get { return _m_AdditionalInstructions; }
            set {
                if (!Equals(_m_AdditionalInstructions, value)) {
                    _m_AdditionalInstructions = value;
                    RaisePropertyChanged("AdditionalInstructions");
                }
            }
        }

        /// <summary>
        /// AllInvestigativeDocumentation, InvestigativeDocumentation and
        /// StaffInvestigativeDocumentation are three separate texts; none is assembled from the
        /// others here.
        /// </summary>
        public string AllInvestigativeDocumentation {
            get { return _m_AllInvestigativeDocumentation; }
            set {
                if (!Equals(_m_AllInvestigativeDocumentation, value)) {
                    _m_AllInvestigativeDocumentation = value;
                    RaisePropertyChanged("AllInvestigativeDocumentation");
                }
            }
        }

        /// <summary>
        /// Compared by reference like every dictionary here; edits to entries raise no AllStaff
        /// notice.
        /// </summary>
        public Dictionary<string, object> AllStaff {
            get { return _m_AllStaff; }
            set {
                if (!Equals(_m_AllStaff, value)) {
                    _m_AllStaff = value;
                    RaisePropertyChanged("AllStaff");
                }
            }
        }

        public ObservableCollection<Surveyor> AssignedSurveyors {
            get { return _m_AssignedSurveyors; }
            set {
                if (!Equals(_m_AssignedSurveyors, value)) {
                    _m_AssignedSurveyors = value;
                    RaisePropertyChanged("AssignedSurveyors");
                }
            }
        }

        /// <summary>
        /// Compared by reference unless the group type overrides Equals, so another instance with
        /// the same contents still raises the notice.
        /// </summary>
        public InvestigationGroupModel AssociatedInvestIdGroup {
            get { return _m_AssociatedInvestIdGroup; }
            set {
                if (!Equals(_m_AssociatedInvestIdGroup, value)) {
                    _m_AssociatedInvestIdGroup = value;
                    RaisePropertyChanged("AssociatedInvestIdGroup");
                }
            }
        }

        public ResidentGroupModel AssociatedResidentGroup {
            get { return _m_AssociatedResidentGroup; }
            set {
                if (!Equals(_m_AssociatedResidentGroup, value)) {
                    _m_AssociatedResidentGroup = value;
                    RaisePropertyChanged("AssociatedResidentGroup");
                }
            }
        }

        /// <summary>
        /// Assigning the same dictionary instance raises nothing, even after its entries changed.
        /// </summary>
        public Dictionary<string, string> CitedTagList {
            get { return _m_CitedTagList; }
            set {
                if (!Equals(_m_CitedTagList, value)) {
                    _m_CitedTagList = value;
                    RaisePropertyChanged("CitedTagList");
                }
            }
        }

        /// <summary>
        /// A boxed int compared by value, defaulting to 0.
        /// </summary>
        public int Complaint {
            get { return _m_Complaint; }
            set {
                if (!Equals(_m_Complaint, value)) {
                    _m_Complaint = value;
                    RaisePropertyChanged("Complaint");
                }
            }
        }

        public string EventID {
            get { return _m_EventID; }
            set {
                if (!Equals(_m_EventID, value)) {
                    _m_EventID = value;
                    RaisePropertyChanged("EventID");
                }
            }
        }

        /// <summary>
        /// Instructions is plain text. AdditionalInstructions is a separate collection and is not
        /// built from this text.
        /// </summary>
        public string Instructions {
            get { return _m_Instructions; }
            set {
                if (!Equals(_m_Instructions, value)) {
                    _m_Instructions = value;
                    RaisePropertyChanged("Instructions");
                }
            }
        }

        public int InvestCompleted {
            get { return _m_InvestCompleted; }
            set {
                if (!Equals(_m_InvestCompleted, value)) {
                    _m_InvestCompleted = value;
                    RaisePropertyChanged("InvestCompleted");
                }
            }
        }

        /// <summary>
        /// Setting true clears no other data. InvestDeletedRsn is stored separately, so the caller
        /// sets both.
        /// </summary>
        public bool InvestDeleted {
            get { return _m_InvestDeleted; }
            set {
                if (!Equals(_m_InvestDeleted, value)) {
                    _m_InvestDeleted = value;
                    RaisePropertyChanged("InvestDeleted");
                }
            }
        }

        public string InvestDeletedRsn {
            get { return _m_InvestDeletedRsn; }
            set {
                if (!Equals(_m_InvestDeletedRsn, value)) {
                    _m_InvestDeletedRsn = value;
                    RaisePropertyChanged("InvestDeletedRsn");
                }
            }
        }

        public string InvestigateID {
            get { return _m_InvestigateID; }
            set {
                if (!Equals(_m_InvestigateID, value)) {
                    _m_InvestigateID = value;
                    RaisePropertyChanged("InvestigateID");
                }
            }
        }

        public string InvestigateName {
            get { return _m_InvestigateName; }
            set {
                if (!Equals(_m_InvestigateName, value)) {
                    _m_InvestigateName = value;
                    RaisePropertyChanged("InvestigateName");
                }
            }
        }

        public string InvestigativeDocumentation {
            get { return _m_InvestigativeDocumentation; }
            set {
                if (!Equals(_m_InvestigativeDocumentation, value)) {
                    _m_InvestigativeDocumentation = value;
                    RaisePropertyChanged("InvestigativeDocumentation");
                }
            }
        }

        /// <summary>
        /// Nothing here derives this flag from other state such as InvestDeleted; it changes only
        /// when set.
        /// </summary>
        public bool IsEnabled {
            get { return _m_IsEnabled; }
            set {
                if (!Equals(_m_IsEnabled, value)) {
                    _m_IsEnabled = value;
                    RaisePropertyChanged("IsEnabled");
                }
            }
        }

        public string NgsInvestigateId {
            get { return _m_NgsInvestigateId; }
            set {
                if (!Equals(_m_NgsInvestigateId, value)) {
                    _m_NgsInvestigateId = value;
                    RaisePropertyChanged("NgsInvestigateId");
                }
            }
        }

        public ObservableCollection<OtherConsideration> OtherConsiderations {
            get { return _m_OtherConsiderations; }
            set {
                if (!Equals(_m_OtherConsiderations, value)) {
                    _m_OtherConsiderations = value;
                    RaisePropertyChanged("OtherConsiderations");
                }
            }
        }

        /// <summary>
        /// Replacing the collection raises Probes; a change inside a Probe raises only that Probe's
        /// own notice.
        /// </summary>
        public ObservableCollection<Probe> Probes {
            get { return _m_Probes; }
            set {
                if (!Equals(_m_Probes, value)) {
                    _m_Probes = value;
                    RaisePropertyChanged("Probes");
                }
            }
        }

        /// <summary>
        /// ResInvestLabel and ResidentLabel are independent texts; neither is built from ResidentID
        /// or InvestigateName here.
        /// </summary>
        public string ResInvestLabel {
            get { return _m_ResInvestLabel; }
            set {
                if (!Equals(_m_ResInvestLabel, value)) {
                    _m_ResInvestLabel = value;
                    RaisePropertyChanged("ResInvestLabel");
                }
            }
        }

        public int ResidentCompleted {
            get { return _m_ResidentCompleted; }
            set {
                if (!Equals(_m_ResidentCompleted, value)) {
                    _m_ResidentCompleted = value;
                    RaisePropertyChanged("ResidentCompleted");
                }
            }
        }

        public string ResidentID {
            get { return _m_ResidentID; }
            set {
                if (!Equals(_m_ResidentID, value)) {
                    _m_ResidentID = value;
                    RaisePropertyChanged("ResidentID");
                }
            }
        }

        /// <summary>
        /// Independent of ResidentID; assigning one does not update the other.
        /// </summary>
        public InvestResidentModel ResidentInfo {
            get { return _m_ResidentInfo; }
            set {
                if (!Equals(_m_ResidentInfo, value)) {
                    _m_ResidentInfo = value;
                    RaisePropertyChanged("ResidentInfo");
                }
            }
        }

        public string ResidentLabel {
            get { return _m_ResidentLabel; }
            set {
                if (!Equals(_m_ResidentLabel, value)) {
                    _m_ResidentLabel = value;
                    RaisePropertyChanged("ResidentLabel");
                }
            }
        }

        public String StaffInvestigativeDocumentation {
            get { return _m_StaffInvestigativeDocumentation; }
            set {
                if (!Equals(_m_StaffInvestigativeDocumentation, value)) {
                    _m_StaffInvestigativeDocumentation = value;
                    RaisePropertyChanged("StaffInvestigativeDocumentation");
                }
            }
        }

        public string TriggeredInvestReason {
            get { return _m_TriggeredInvestReason; }
            set {
                if (!Equals(_m_TriggeredInvestReason, value)) {
                    _m_TriggeredInvestReason = value;
                    RaisePropertyChanged("TriggeredInvestReason");
                }
            }
        }

        public string Use {
            get { return _m_Use; }
            set {
                if (!Equals(_m_Use, value)) {
                    _m_Use = value;
                    RaisePropertyChanged("Use");
                }
            }
        }

        /// <summary>
        /// An answer or severity item, the type that Probe.AnswerGroup and Probe.SeverityGroup
        /// hold. Its IDs tie it to a probe, an investigation and two groups. TagDisplay derives a
        /// label from ItemValue, TagRequired and TagList.
        /// </summary>
        public class AnswerGroupItem : AuditedModel {
            private string _m_AnswerID;
            private string _m_AppGroupID;
            private string _m_DbGroupID;
            private string _m_InvestigateID;
            private bool _m_IsChecked;
            /// <summary>
            /// Starts true, so a new item reports enabled until set otherwise.
            /// </summary>
            private bool _m_IsEnabled = true;
            private string _m_ItemValue;
            private string _m_Label;
            private string _m_ProbeID;
            /// <summary>
            /// An array compared by reference: editing elements in place raises nothing. Assign a
            /// new array to notify TagList.
            /// </summary>
            private string[] _m_TagList;
            private bool _m_TagRequired;

            public AnswerGroupItem() {
            }

            public string AnswerID {
                get { return _m_AnswerID; }
                set {
                    if (!Equals(_m_AnswerID, value)) {
                        _m_AnswerID = value;
                        RaisePropertyChanged("AnswerID");
                    }
                }
            }

            /// <summary>
            /// AppGroupID and DbGroupID are separate values, and neither is derived from the other.
            /// </summary>
            public string AppGroupID {
                get { return _m_AppGroupID; }
                set {
                    if (!Equals(_m_AppGroupID, value)) {
                        _m_AppGroupID = value;
                        RaisePropertyChanged("AppGroupID");
                    }
                }
            }

            public string DbGroupID {
                get { return _m_DbGroupID; }
                set {
                    if (!Equals(_m_DbGroupID, value)) {
                        _m_DbGroupID = value;
                        RaisePropertyChanged("DbGroupID");
                    }
                }
            }

            public string InvestigateID {
                get { return _m_InvestigateID; }
                set {
                    if (!Equals(_m_InvestigateID, value)) {
                        _m_InvestigateID = value;
                        RaisePropertyChanged("InvestigateID");
                    }
                }
            }

            /// <summary>
            /// Defaults to false. Checking one item does not uncheck the others; this class keeps
            /// no rule across items of a group.
            /// </summary>
            public bool IsChecked {
                get { return _m_IsChecked; }
                set {
                    if (!Equals(_m_IsChecked, value)) {
                        _m_IsChecked = value;
                        RaisePropertyChanged("IsChecked");
                    }
                }
            }

            public bool IsEnabled {
                get { return _m_IsEnabled; }
                set {
                    if (!Equals(_m_IsEnabled, value)) {
                        _m_IsEnabled = value;
                        RaisePropertyChanged("IsEnabled");
                    }
                }
            }

            /// <summary>
            /// Compared by value. TagDisplay tests it with ordinal equality against "00", so null
            /// or any other value gives no tag text.
            /// </summary>
            public string ItemValue {
                get { return _m_ItemValue; }
                set {
                    if (!Equals(_m_ItemValue, value)) {
                        _m_ItemValue = value;
                        RaisePropertyChanged("ItemValue");
                    }
                }
            }

            public string Label {
                get { return _m_Label; }
                set {
                    if (!Equals(_m_Label, value)) {
                        _m_Label = value;
                        RaisePropertyChanged("Label");
                    }
                }
            }

            public string ProbeID {
                get { return _m_ProbeID; }
                set {
                    if (!Equals(_m_ProbeID, value)) {
                        _m_ProbeID = value;
                        RaisePropertyChanged("ProbeID");
                    }
                }
            }

            public string[] TagList {
                get { return _m_TagList; }
                set {
                    if (!Equals(_m_TagList, value)) {
                        _m_TagList = value;
                        RaisePropertyChanged("TagList");
                    }
                }
            }

            /// <summary>
            /// Defaults to false, so TagDisplay stays null even for value "00" until this is set.
            /// </summary>
            public bool TagRequired {
                get { return _m_TagRequired; }
                set {
                    if (!Equals(_m_TagRequired, value)) {
                        _m_TagRequired = value;
                        RaisePropertyChanged("TagRequired");
                    }
                }
            }

            /// <summary>
            /// Tag text of an answer that needs a tag (value "00"): "F" and the code without one leading
            /// '0' when it has one tag, "TAGS" when it has several, "SELECT" when it has none; null for
            /// every other answer.
            /// </summary>
            public string TagDisplay {
                get {
                    // A null ItemValue causes no exception, because "00".Equals(null) is false and
                    // the getter returns null. TagDisplay raises no notice of its own, and the
                    // ItemValue, TagRequired and TagList setters raise only their own names, so a
                    // bound view must listen to those.
                    if (!"00".Equals(ItemValue) || !TagRequired) {
                        return null;
                    }
                    // With ItemValue "00" and TagRequired true, a TagList of null or [] gives
                    // "SELECT", and ["0123", "0456"] gives "TAGS".
                    if (TagList == null || TagList.Length == 0) {
                        return "SELECT";
                    }
                    if (TagList.Length > 1) {
                        return "TAGS";
                    }
                    string tag = TagList[0];
                    // Only one leading zero is dropped: "0123" gives "F123", "00123" gives
                    // "F0123", "456" gives "F456", and "" gives "F". The single tag must be
                    // non-null, or StartsWith throws.
                    return "F" + (tag.StartsWith("0") ? tag.Substring(1) : tag);
                }
            }
        }

        /// <summary>
        /// A titled block of instruction text, the type that AdditionalInstructions holds.
        /// </summary>
        public class Instruction : AuditedModel {
            private string _m_Instructions;
            private string _m_IsInitiallyVisible;
            private string _m_Title;

            public Instruction() {
            }

            public string Instructions {
                get { return _m_Instructions; }
                set {
                    if (!Equals(_m_Instructions, value)) {
                        _m_Instructions = value;
                        RaisePropertyChanged("Instructions");
                    }
                }
            }

            /// <summary>
            /// Held as a string, not a bool, and this class does not parse it, so callers compare
            /// its text.
            /// </summary>
            public string IsInitiallyVisible {
                get { return _m_IsInitiallyVisible; }
                set {
                    if (!Equals(_m_IsInitiallyVisible, value)) {
                        _m_IsInitiallyVisible = value;
                        RaisePropertyChanged("IsInitiallyVisible");
                    }
                }
            }

            public string Title {
                get { return _m_Title; }
                set {
                    if (!Equals(_m_Title, value)) {
                        _m_Title = value;
                        RaisePropertyChanged("Title");
                    }
                }
            }
        }

        /// <summary>
        /// A title with a type and a value, all plain strings. OtherConsiderations holds these, and
        /// no property constrains another.
        /// </summary>
        public class OtherConsideration : AuditedModel {
            private string _m_Title;
            private string _m_Type;
            private string _m_Value;

            public OtherConsideration() {
            }

            public string Title {
                get { return _m_Title; }
                set {
                    if (!Equals(_m_Title, value)) {
                        _m_Title = value;
                        RaisePropertyChanged("Title");
                    }
                }
            }

            public string Type {
                get { return _m_Type; }
                set {
                    if (!Equals(_m_Type, value)) {
                        _m_Type = value;
                        RaisePropertyChanged("Type");
                    }
                }
            }

            public string Value {
                get { return _m_Value; }
                set {
                    if (!Equals(_m_Value, value)) {
                        _m_Value = value;
                        RaisePropertyChanged("Value");
                    }
                }
            }
        }

        /// <summary>
        /// One probe of the investigation, with its answer and severity item collections, its own
        /// Response, other responses, note texts, visibility flags and a type character. Apart from
        /// Response, which starts as a new Response, every member starts at its default.
        /// </summary>
        public class Probe : AuditedModel {
            private string _m_AllResponseCD;
            private String _m_AllSurveyorNotes;
            private ObservableCollection<AnswerGroupItem> _m_AnswerGroup;
            /// <summary>
            /// CEVisible and IsVisible are separate flags; setting one does not change the other.
            /// </summary>
            private bool _m_CEVisible;
            private bool _m_HasInvest;
            private string _m_HighestResponseCD;
            /// <summary>
            /// Holds the same Tag type that a Response keeps in Tags, but nothing here fills this
            /// collection from any Response.
            /// </summary>
            private ObservableCollection<Response.Tag> _m_HighestTags;
            private string _m_Instructions;
            private string _m_InvestigateID;
            private bool _m_IsVisible;
            private string _m_Notes;
            /// <summary>
            /// Kept apart from Response. Nothing here adds Response to this collection or removes
            /// it.
            /// </summary>
            private ObservableCollection<Response> _m_OtherStaffResponses;
            private string _m_ProbeID;
            private string _m_Question;
            /// <summary>
            /// Initialized so that a new probe's Response is non-null and its fields can be set at
            /// once. The setter still accepts null, after which reading through Response throws.
            /// </summary>
            private Response _m_Response = new Response();
            private ObservableCollection<AnswerGroupItem> _m_SeverityGroup;
            private String _m_StaffNotesHolder;
            private char _m_Type;

            public Probe() {
            }

            public string AllResponseCD {
                get { return _m_AllResponseCD; }
                set {
                    if (!Equals(_m_AllResponseCD, value)) {
                        _m_AllResponseCD = value;
                        RaisePropertyChanged("AllResponseCD");
                    }
                }
            }

            /// <summary>
            /// AllSurveyorNotes, Notes and StaffNotesHolder are three independent texts; none is
            /// copied into another here.
            /// </summary>
            public String AllSurveyorNotes {
                get { return _m_AllSurveyorNotes; }
                set {
                    if (!Equals(_m_AllSurveyorNotes, value)) {
                        _m_AllSurveyorNotes = value;
                        RaisePropertyChanged("AllSurveyorNotes");
                    }
                }
            }

            /// <summary>
            /// Null until assigned. Items added in place raise only the collection's own event, not
            /// AnswerGroup.
            /// </summary>
            public ObservableCollection<AnswerGroupItem> AnswerGroup {
                get { return _m_AnswerGroup; }
                set {
                    if (!Equals(_m_AnswerGroup, value)) {
                        _m_AnswerGroup = value;
                        RaisePropertyChanged("AnswerGroup");
                    }
                }
            }

            public bool CEVisible {
                get { return _m_CEVisible; }
                set {
                    if (!Equals(_m_CEVisible, value)) {
                        _m_CEVisible = value;
                        RaisePropertyChanged("CEVisible");
                    }
                }
            }

            public bool HasInvest {
                get { return _m_HasInvest; }
                set {
                    if (!Equals(_m_HasInvest, value)) {
                        _m_HasInvest = value;
                        RaisePropertyChanged("HasInvest");
                    }
                }
            }

            /// <summary>
            /// HighestResponseCD and AllResponseCD are stored texts; nothing here computes them
            /// from Response or OtherStaffResponses.
            /// </summary>
            public string HighestResponseCD {
                get { return _m_HighestResponseCD; }
                set {
                    if (!Equals(_m_HighestResponseCD, value)) {
                        _m_HighestResponseCD = value;
                        RaisePropertyChanged("HighestResponseCD");
                    }
                }
            }

            public ObservableCollection<Response.Tag> HighestTags {
                get { return _m_HighestTags; }
                set {
                    if (!Equals(_m_HighestTags, value)) {
                        _m_HighestTags = value;
                        RaisePropertyChanged("HighestTags");
                    }
                }
            }

            public string Instructions {
                get { return _m_Instructions; }
                set {
                    if (!Equals(_m_Instructions, value)) {
                        _m_Instructions = value;
                        RaisePropertyChanged("Instructions");
                    }
                }
            }

            /// <summary>
            /// ProbeID and InvestigateID are not pushed down into Response or the answer items;
            /// each object keeps its own copy.
            /// </summary>
            public string InvestigateID {
                get { return _m_InvestigateID; }
                set {
                    if (!Equals(_m_InvestigateID, value)) {
                        _m_InvestigateID = value;
                        RaisePropertyChanged("InvestigateID");
                    }
                }
            }

            public bool IsVisible {
                get { return _m_IsVisible; }
                set {
                    if (!Equals(_m_IsVisible, value)) {
                        _m_IsVisible = value;
                        RaisePropertyChanged("IsVisible");
                    }
                }
            }

            public string Notes {
                get { return _m_Notes; }
                set {
                    if (!Equals(_m_Notes, value)) {
                        _m_Notes = value;
                        RaisePropertyChanged("Notes");
                    }
                }
            }

            public ObservableCollection<Response> OtherStaffResponses {
                get { return _m_OtherStaffResponses; }
                set {
                    if (!Equals(_m_OtherStaffResponses, value)) {
                        _m_OtherStaffResponses = value;
                        RaisePropertyChanged("OtherStaffResponses");
                    }
                }
            }

            public string ProbeID {
                get { return _m_ProbeID; }
                set {
                    if (!Equals(_m_ProbeID, value)) {
                        _m_ProbeID = value;
                        RaisePropertyChanged("ProbeID");
                    }
                }
            }

            public string Question {
                get { return _m_Question; }
                set {
                    if (!Equals(_m_Question, value)) {
                        _m_Question = value;
                        RaisePropertyChanged("Question");
                    }
                }
            }

            /// <summary>
            /// Replacing the Response raises this notice; setting a field on the current Response
            /// raises only that Response's notice.
            /// </summary>
            public Response Response {
                get { return _m_Response; }
                set {
                    if (!Equals(_m_Response, value)) {
                        _m_Response = value;
                        RaisePropertyChanged("Response");
                    }
                }
            }

            public ObservableCollection<AnswerGroupItem> SeverityGroup {
                get { return _m_SeverityGroup; }
                set {
                    if (!Equals(_m_SeverityGroup, value)) {
                        _m_SeverityGroup = value;
                        RaisePropertyChanged("SeverityGroup");
                    }
                }
            }

            public String StaffNotesHolder {
                get { return _m_StaffNotesHolder; }
                set {
                    if (!Equals(_m_StaffNotesHolder, value)) {
                        _m_StaffNotesHolder = value;
                        RaisePropertyChanged("StaffNotesHolder");
                    }
                }
            }

            /// <summary>
            /// A char compared by value, '\0' until set.
            /// </summary>
            public char Type {
                get { return _m_Type; }
                set {
                    if (!Equals(_m_Type, value)) {
                        _m_Type = value;
                        RaisePropertyChanged("Type");
                    }
                }
            }
        }

        /// <summary>
        /// One response to a probe. It carries IDs that tie it to the event, investigation, group,
        /// resident, probe and staff member, plus a response code, a surveyor name, a multi-tag
        /// text and its Tag records.
        /// </summary>
        public class Response : AuditedModel {
            private string _m_EventID;
            private string _m_GroupID;
            private string _m_InvestigateID;
            private string _m_MultiTag;
            private string _m_NgsDefnInvestigateResponseID;
            private string _m_ProbeID;
            private string _m_ResidentID;
            private string _m_ResponseCD;
            private string _m_StaffID;
            private string _m_SurveyorName;
            /// <summary>
            /// Null until assigned, even on the Response created by Probe's field initializer, so a
            /// caller adding tags must assign a collection first.
            /// </summary>
            private ObservableCollection<Tag> _m_Tags;

            public Response() {
            }

            public string EventID {
                get { return _m_EventID; }
                set {
                    if (!Equals(_m_EventID, value)) {
                        _m_EventID = value;
                        RaisePropertyChanged("EventID");
                    }
                }
            }

            public string GroupID {
                get { return _m_GroupID; }
                set {
                    if (!Equals(_m_GroupID, value)) {
                        _m_GroupID = value;
                        RaisePropertyChanged("GroupID");
                    }
                }
            }

            public string InvestigateID {
                get { return _m_InvestigateID; }
                set {
                    if (!Equals(_m_InvestigateID, value)) {
                        _m_InvestigateID = value;
                        RaisePropertyChanged("InvestigateID");
                    }
                }
            }

            /// <summary>
            /// Stored as given. Tags is not rebuilt from this text, and this text is not rebuilt
            /// from Tags.
            /// </summary>
            public string MultiTag {
                get { return _m_MultiTag; }
                set {
                    if (!Equals(_m_MultiTag, value)) {
                        _m_MultiTag = value;
                        RaisePropertyChanged("MultiTag");
                    }
                }
            }

            public string NgsDefnInvestigateResponseID {
                get { return _m_NgsDefnInvestigateResponseID; }
                set {
                    if (!Equals(_m_NgsDefnInvestigateResponseID, value)) {
                        _m_NgsDefnInvestigateResponseID = value;
                        RaisePropertyChanged("NgsDefnInvestigateResponseID");
                    }
                }
            }

            public string ProbeID {
                get { return _m_ProbeID; }
                set {
                    if (!Equals(_m_ProbeID, value)) {
                        _m_ProbeID = value;
                        RaisePropertyChanged("ProbeID");
                    }
                }
            }

            public string ResidentID {
                get { return _m_ResidentID; }
                set {
                    if (!Equals(_m_ResidentID, value)) {
                        _m_ResidentID = value;
                        RaisePropertyChanged("ResidentID");
                    }
                }
            }

            /// <summary>
            /// Compared by value; nothing here checks it against the probe's AnswerGroup items.
            /// </summary>
            public string ResponseCD {
                get { return _m_ResponseCD; }
                set {
                    if (!Equals(_m_ResponseCD, value)) {
                        _m_ResponseCD = value;
                        RaisePropertyChanged("ResponseCD");
                    }
                }
            }

            public string StaffID {
                get { return _m_StaffID; }
                set {
                    if (!Equals(_m_StaffID, value)) {
                        _m_StaffID = value;
                        RaisePropertyChanged("StaffID");
                    }
                }
            }

            public string SurveyorName {
                get { return _m_SurveyorName; }
                set {
                    if (!Equals(_m_SurveyorName, value)) {
                        _m_SurveyorName = value;
                        RaisePropertyChanged("SurveyorName");
                    }
                }
            }

            /// <summary>
            /// Compared by reference; only replacing the collection raises Tags.
            /// </summary>
            public ObservableCollection<Tag> Tags {
                get { return _m_Tags; }
                set {
                    if (!Equals(_m_Tags, value)) {
                        _m_Tags = value;
                        RaisePropertyChanged("Tags");
                    }
                }
            }

            /// <summary>
            /// One cited tag of a response, carrying the same linking IDs as a Response plus a tag
            /// code and an int severity. These are separate copies: setting Response.ResponseCD
            /// does not change its tags' ResponseCD.
            /// </summary>
            public class Tag : AuditedModel {
                private string _m_EventID;
                private string _m_GroupID;
                private string _m_InvestigateID;
                private string _m_NgsDefnInvestigateResponseTagID;
                private string _m_ProbeID;
                private string _m_ResidentID;
                private string _m_ResponseCD;
                private int _m_Severity;
                private string _m_StaffID;
                private string _m_TagCD;

                public Tag() {
                }

                public string EventID {
                    get { return _m_EventID; }
                    set {
                        if (!Equals(_m_EventID, value)) {
                            _m_EventID = value;
                            RaisePropertyChanged("EventID");
                        }
                    }
                }

                public string GroupID {
                    get { return _m_GroupID; }
                    set {
                        if (!Equals(_m_GroupID, value)) {
                            _m_GroupID = value;
                            RaisePropertyChanged("GroupID");
                        }
                    }
                }

                public string InvestigateID {
                    get { return _m_InvestigateID; }
                    set {
                        if (!Equals(_m_InvestigateID, value)) {
                            _m_InvestigateID = value;
                            RaisePropertyChanged("InvestigateID");
                        }
                    }
                }

                public string NgsDefnInvestigateResponseTagID {
                    get { return _m_NgsDefnInvestigateResponseTagID; }
                    set {
                        if (!Equals(_m_NgsDefnInvestigateResponseTagID, value)) {
                            _m_NgsDefnInvestigateResponseTagID = value;
                            RaisePropertyChanged("NgsDefnInvestigateResponseTagID");
                        }
                    }
                }

                public string ProbeID {
                    get { return _m_ProbeID; }
                    set {
                        if (!Equals(_m_ProbeID, value)) {
                            _m_ProbeID = value;
                            RaisePropertyChanged("ProbeID");
                        }
                    }
                }

                public string ResidentID {
                    get { return _m_ResidentID; }
                    set {
                        if (!Equals(_m_ResidentID, value)) {
                            _m_ResidentID = value;
                            RaisePropertyChanged("ResidentID");
                        }
                    }
                }

                public string ResponseCD {
                    get { return _m_ResponseCD; }
                    set {
                        if (!Equals(_m_ResponseCD, value)) {
                            _m_ResponseCD = value;
                            RaisePropertyChanged("ResponseCD");
                        }
                    }
                }

                /// <summary>
                /// Defaults to 0 with no range check, so any int is accepted, including negatives.
                /// </summary>
                public int Severity {
                    get { return _m_Severity; }
                    set {
                        if (!Equals(_m_Severity, value)) {
                            _m_Severity = value;
                            RaisePropertyChanged("Severity");
                        }
                    }
                }

                public string StaffID {
                    get { return _m_StaffID; }
                    set {
                        if (!Equals(_m_StaffID, value)) {
                            _m_StaffID = value;
                            RaisePropertyChanged("StaffID");
                        }
                    }
                }

                /// <summary>
                /// Compared by value, ordinal and case-sensitive; nothing here checks it against an
                /// AnswerGroupItem's TagList.
                /// </summary>
                public string TagCD {
                    get { return _m_TagCD; }
                    set {
                        if (!Equals(_m_TagCD, value)) {
                            _m_TagCD = value;
                            RaisePropertyChanged("TagCD");
                        }
                    }
                }

                /// <summary>
                /// The severity as the answer items carry it (their ItemValue).
                /// </summary>
                public string SeverityStr {
                    // Formatted with int.ToString under the current culture and raises no notice
                    // of its own when Severity changes. Severity 3 gives "3", the default 0 gives
                    // "0", and a negative value uses the culture's negative sign.
                    get { return Severity.ToString(); }
                }
            }
        }
    }
}
