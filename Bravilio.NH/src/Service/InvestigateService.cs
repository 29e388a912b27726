/*
 * Wraps one WCF client, InvestigationPortClient, so the rest of the application can read and save
 * investigations, their CEs (held as probes), answers, cited tags, notes and surveyor assignments.
 * Each public method builds a request, fills its ids from its arguments or from App.EventId and
 * App.StaffId, makes one blocking call on the shared client, and passes the reply through a
 * Marshal overload. The Marshal overloads are picked by argument type and convert both ways
 * between service contracts and application models. They call each other to build nested trees
 * such as investigation, then resident, then indicators. Per-user results, such as which answer is
 * checked or whose citation of a tag is kept, come from comparing against App.StaffId. The client
 * exists from construction until Dispose, and no method may be used after that.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System.ServiceModel;

using Bravilio.NH.Model;
using Bravilio.NH.InvestigationServiceReference;

namespace Bravilio.NH.Service
{
    /// <summary>
    /// Implements IInvestigateService and owns a single InvestigationPortClient for the whole
    /// lifetime of the instance. Every public method sends its request through that one client.
    /// Disposing the instance is the only place the client is closed.
    /// </summary>
    class InvestigateService : Bravilio.NH.Service.IInvestigateService
    {

        /// <summary>
        /// Standard dispose pattern: closes the client through Dispose(true), then tells the
        /// garbage collector to skip the finalizer, because nothing is left for it to release.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs only when Dispose was never called. It passes false, so the finalizer never touches
        /// the client field, which may already have been finalized on its own.
        /// </summary>
        ~InvestigateService()
        {
            Dispose(false);
        }

        /// <summary>
        /// Only the disposing path closes the client and sets the field to null. After that, every
        /// public method on this instance would dereference null, so nothing may be called once
        /// Dispose has run.
        /// </summary>
        protected virtual void Dispose(bool inDisposing)
        {
            if(inDisposing)
            {
                try
                {
                    _m_investPortClient.Close();
                }
                catch (CommunicationException)
                {
                    _m_investPortClient.Abort();
                }
                catch (System.TimeoutException)
                {
                    _m_investPortClient.Abort();
                }
                _m_investPortClient = null;
            }
        }

        /// <summary>
        /// Created by the field initializer before the constructor body runs, and shared by every
        /// request this instance makes.
        /// </summary>
        private InvestigationPortClient _m_investPortClient = new InvestigationPortClient();

        #region Constructors
        /// <summary>
        /// Nothing to set up here, because the field initializer has already built the client.
        /// </summary>
        public InvestigateService()
        {
            
        }
        #endregion

        #region Public API Methods

        /// <summary>
        /// Makes the same GetInvestigationDetail call as the method below but keeps only
        /// allSurveyorsNotes, the combined notes of every surveyor. The event and staff come from
        /// App, so the call is scoped to the current session and user.
        /// </summary>
        public string GetInvestigationNotes(string inInvestigateID, string inResidentID)
        {
            GetInvestigationDetailRequest req = new GetInvestigationDetailRequest();
            req.eventId = App.EventId;
            req.investId = inInvestigateID;
            req.ngsResidentId = inResidentID;
            req.staffId = App.StaffId;

            // The reply is read without null checks, so a reply with no investigationDetail throws
            // NullReferenceException here.
            return _m_investPortClient.GetInvestigationDetail(req).investigationDetail.allSurveyorsNotes;
        }

        /// <summary>
        /// Fills ioInvest in place from one detail call and returns the same object. InvestigateID
        /// and ResidentID must already be set on it. ResidentInfo must not be null, because the
        /// lines below write through it.
        /// </summary>
        public InvestigateModel GetInvestigationDetail(InvestigateModel ioInvest)
        {
            GetInvestigationDetailRequest req = new GetInvestigationDetailRequest();
            req.eventId = App.EventId;
            req.investId = ioInvest.InvestigateID;
            req.ngsResidentId = ioInvest.ResidentID;
            req.staffId = App.StaffId;

            GetInvestigationDetailResponse resp = _m_investPortClient.GetInvestigationDetail(req);
            // The working copy and the staff copy both start from this user's own surveyorNotes,
            // so they are equal right after loading. allSurveyorsNotes carries everyone's notes.
            ioInvest.InvestigativeDocumentation = resp.investigationDetail.surveyorNotes;
            ioInvest.StaffInvestigativeDocumentation = resp.investigationDetail.surveyorNotes;
            ioInvest.AllInvestigativeDocumentation = resp.investigationDetail.allSurveyorsNotes;
            // Resident-level notes follow the same pattern as investigation-level notes: one
            // all-surveyors value, plus two copies of this user's own notes.
            ioInvest.ResidentInfo.AllResidentInvestigativeDocumentation = resp.investigationDetail.investigation.residentInfo.allSurveyorsNotes;
            ioInvest.ResidentInfo.StaffResidentInvestigativeDocumentation = resp.investigationDetail.investigation.residentInfo.surveyorNotes;
            ioInvest.ResidentInfo.ResidentInvestigativeDocumentation = resp.investigationDetail.investigation.residentInfo.surveyorNotes;
            ioInvest.ResInvestLabel = resp.investigationDetail.investigation.investigationLabel;
            ioInvest.ResidentLabel = resp.investigationDetail.investigation.residentLabel;
            // The service sends completion as a string flag. Only the exact text "1" counts as
            // complete, so null, "0" or any other text gives 0.
            ioInvest.InvestCompleted = ("1" == resp.investigationDetail.investigation.investCompletionSwitch) ? 1 : 0;

            // When the reply has no CEs, the existing Probes collection is left as it was rather
            // than cleared. When it has some, a new collection replaces the old one, so earlier
            // probe objects are dropped.
            if (resp.investigationDetail.investigationCEs != null)
            {
               ioInvest.Probes = new ObservableCollection<InvestigateModel.Probe>();
               foreach(var aCE in resp.investigationDetail.investigationCEs)
               {
                  ioInvest.Probes.Add(Marshal(aCE));
               }
            }

            // instrucations is the reply field as named. The same rule applies: a null list keeps
            // the current AdditionalInstructions, and a non-null list replaces them in server
            // order.
            if (resp.investigationDetail.instrucations != null)
            {
                ioInvest.AdditionalInstructions = new ObservableCollection<InvestigateModel.Instruction>();
                foreach (var instruction in resp.investigationDetail.instrucations)
                {
                    ioInvest.AdditionalInstructions.Add(Marshal(instruction));
                }
            }

            // The overload used is chosen by the group's type. A null group leaves the model's
            // current value untouched rather than clearing it.
            if (resp.investigationDetail.associatedInvestIdGroup != null)
            {
                ioInvest.AssociatedInvestIdGroup = Marshal(resp.investigationDetail.associatedInvestIdGroup);
            }

            if (resp.investigationDetail.associatedResidentGroup != null)
            {
                ioInvest.AssociatedResidentGroup = Marshal(resp.investigationDetail.associatedResidentGroup);
            }

            return ioInvest;
        }

       /// <summary>
       /// Fetches the full detail but copies only the completion flag. This lets a caller refresh
       /// the completed state without replacing probes, notes or labels already on the model.
       /// </summary>
       public InvestigateModel RefreshInvestigationCompletion(InvestigateModel ioInvest)
       {
          GetInvestigationDetailRequest req = new GetInvestigationDetailRequest();
          req.eventId = App.EventId;
          req.investId = ioInvest.InvestigateID;
          req.ngsResidentId = ioInvest.ResidentID;
          req.staffId = App.StaffId;

          GetInvestigationDetailResponse resp = _m_investPortClient.GetInvestigationDetail(req);

          ioInvest.InvestCompleted = ("1" == resp.investigationDetail.investigation.investCompletionSwitch) ? 1 : 0;

          return ioInvest;
       }

        /// <summary>
        /// Repeats the detail call and rebuilds only Probes. If the reply has no CEs, the existing
        /// probes stay in place.
        /// </summary>
        public InvestigateModel GetInvestigationCEs(InvestigateModel ioInvest)
        {
            GetInvestigationDetailRequest req = new GetInvestigationDetailRequest();
            req.eventId = App.EventId;
            req.investId = ioInvest.InvestigateID;
            req.ngsResidentId = ioInvest.ResidentID;
            req.staffId = App.StaffId;

            GetInvestigationDetailResponse resp = _m_investPortClient.GetInvestigationDetail(req);

            if (resp.investigationDetail.investigationCEs != null)
            {
                ioInvest.Probes = new ObservableCollection<InvestigateModel.Probe>();
                foreach (var aCE in resp.investigationDetail.investigationCEs)
                {
                    ioInvest.Probes.Add(Marshal(aCE));
                }
            }

            return ioInvest;
        }

        /// <summary>
        /// Uses the inEventId argument rather than App.EventId. It returns null when the service
        /// reports success and the service's errorMessage otherwise, so callers treat a non-null
        /// string as failure.
        /// </summary>
        public string TriggerInvestigations(string inEventId)
        {
           InvestigationsTriggerRequest req = new InvestigationsTriggerRequest();
           req.eventId = inEventId;

           InvestigationsTriggerResponse resp = _m_investPortClient.InvestigationsTrigger(req);

           if(resp.success)
           {
              return null;
           }
           return resp.errorMessage;
        }

        /// <summary>
        /// Same convention as TriggerInvestigations, applied to closed-record investigations: null
        /// means success, and any other value is the service's error text.
        /// </summary>
        public string TriggerClosedRecordInvestigations(string inEventId)
        {
           InvestigationsClosedRecordTriggerRequest req = new InvestigationsClosedRecordTriggerRequest();
           req.eventId = inEventId;

           InvestigationsClosedRecordTriggerResponse resp = _m_investPortClient.InvestigationsClosedRecordTrigger(req);

           if(resp.success)
           {
              return null;
           }

           return resp.errorMessage;
        }

        /// <summary>
        /// Asks the service to move investID's answers from sourceResidentID to
        /// destinationResidentID for the current event and staff. The raw service response is
        /// returned without conversion.
        /// </summary>
        public MoveInvestigationsToNewResidentResponse MoveInvestigationResponses(string sourceResidentID, string destinationResidentID, string investID)
        {
            MoveInvestigationsToNewResidentRequest req = new MoveInvestigationsToNewResidentRequest();
            req.eventId = App.EventId;
            req.investId = investID;
            req.staffId = App.StaffId;
            req.OldResident = sourceResidentID;
            req.newResident = destinationResidentID;

            return _m_investPortClient.MoveInvestigationsToNewResident(req);
        }

        /// <summary>
        /// Copies only an instruction's title, text and initial visibility into the app model.
        /// </summary>
        private InvestigateModel.Instruction Marshal(InvestigationCEInstruction inSrc)
        {
            return new InvestigateModel.Instruction
            {
                Title = inSrc.title,
                Instructions = inSrc.instructions,
                IsInitiallyVisible = inSrc.isInitiallyVisible
            };
            
        }

        /// <summary>
        /// Builds a probe from a CE, then fills its answer list through the response-array
        /// overload. As a side effect, that overload also sets Response, OtherStaffResponses,
        /// HighestResponseCD and HighestTags on this probe.
        /// </summary>
        private InvestigateModel.Probe Marshal(InvestigationCE inSrc)
        {
            InvestigateModel.Probe probe = new InvestigateModel.Probe();

            probe.ProbeID = inSrc.ceId;
            // Only element 0 of type is kept, so a null or empty type throws here.
            probe.Type = inSrc.type[0];
            probe.Question = inSrc.ceQuestionText;
            probe.Instructions = inSrc.ceText;
            // notes is optional on a CE. Without it, both the staff notes and the all-surveyor
            // notes stay null.
            probe.Notes = inSrc.notes == null ? null : inSrc.notes.answerNotes;
            // StaffNotesHolder starts equal to Notes, so the probe holds a copy of the loaded
            // notes alongside the editable value.
            probe.StaffNotesHolder = probe.Notes;
            probe.AllSurveyorNotes = inSrc.notes == null ? null : inSrc.notes.allSurveyorAnswerNotes;

            probe.IsVisible = inSrc.isVisible;
            // Answers from this CE get database group "1" and an app group id built from the CE
            // id. For example, ceId "12" gives "CE12".
            probe.AnswerGroup = Marshal(probe, inSrc.responses, "1", "CE" + inSrc.ceId);

            return probe;
        }

        /// <summary>
        /// Turns a CE's response choices into answer items, one per choice, in server order. A null
        /// array gives an empty collection. While walking the choices, it also copies per-choice
        /// data onto ioProbe: this user's answer, other surveyors' answers, the choice picked
        /// highest by all, and the highest tags.
        /// </summary>
        private ObservableCollection<InvestigateModel.AnswerGroupItem> Marshal(InvestigateModel.Probe ioProbe, InvestigationCEResponse[] inSrc, string inGroup, string inAppGrpID)
        {
            int srcLen = inSrc == null ? 0 : inSrc.Length;
            ObservableCollection<InvestigateModel.AnswerGroupItem> destCollection = new ObservableCollection<InvestigateModel.AnswerGroupItem>();

            for (int i = 0; i < srcLen; i++)
            {
                // IsChecked is true only when this choice carries an answer whose staffId equals
                // App.StaffId. An answer from another user, or no answer at all, leaves the item
                // unchecked.
                destCollection.Add(new InvestigateModel.AnswerGroupItem
                {
                     AppGroupID     = inAppGrpID,
                     DbGroupID      = inGroup,
                     InvestigateID  = ioProbe.InvestigateID,
                     ProbeID        = ioProbe.ProbeID,
                     AnswerID       = inSrc[i].responseCd,
                     Label          = inSrc[i].responseDescription,
                     ItemValue      = inSrc[i].responseCd,

                     TagRequired    = inSrc[i].requiresTag,
                     TagList        = inSrc[i].tagIds,

                     IsChecked      = ((inSrc[i].answer == null ? 0 : ((App.StaffId == inSrc[i].answer.staffId) ? 1 : 0)) != 0)
                });


                // Each assignment overwrites Response, so if several choices carry an answer, the
                // last one in the array wins.
                if (inSrc[i].answer != null)
                {
                    // Build up this staff response
                    ioProbe.Response = Marshal(inSrc[i].answer);
                }
                // OtherStaffResponses is replaced each time a choice has a list, so only the last
                // such choice's list survives. Choices with a null list leave the earlier value in
                // place.
                if (inSrc[i].otherSurveyorAnswers != null)
                {
                    ObservableCollection<InvestigateModel.Response> dest = new ObservableCollection<InvestigateModel.Response>();

                    foreach (InvestigationCEResponseAnswer tResp in inSrc[i].otherSurveyorAnswers)
                        dest.Add(Marshal(tResp));

                    ioProbe.OtherStaffResponses = dest;
                }

                // The last flagged choice sets HighestResponseCD. If no choice is flagged, the
                // probe keeps whatever value it already had.
                if (inSrc[i].isHighestSelectedResponseByAll)
                {
                    ioProbe.HighestResponseCD = inSrc[i].responseCd;
                }

                // As with the response code, the last choice that has highest-severity data sets
                // HighestTags. Otherwise the earlier value stays.
                if (inSrc[i].highestSeverityByAll != null)
                {
                    ioProbe.HighestTags = Marshal(inSrc[i].highestSeverityByAll);
                }
            }

            return destCollection;
        }

        /// <summary>
        /// Converts tag/severity pairs into tag models that carry only TagCD and Severity, in the
        /// same order. The array must not be null, so every caller checks before calling.
        /// </summary>
        private ObservableCollection<InvestigateModel.Response.Tag> Marshal(TagAndSeverityPair[] inSrc)
        {
            ObservableCollection<InvestigateModel.Response.Tag> tags = new ObservableCollection<InvestigateModel.Response.Tag>();
            foreach (TagAndSeverityPair tPair in inSrc)
            {
                tags.Add(new InvestigateModel.Response.Tag
                {
                    TagCD = tPair.tagId,
                    Severity = tPair.severity
                });
            }

            return tags;
        }

        /// <summary>
        /// Converts a server answer into an app Response. GroupID is always "1", matching the group
        /// used for the answer items. A null selectedTags leaves Tags null rather than an empty
        /// collection.
        /// </summary>
        private InvestigateModel.Response Marshal(InvestigationCEResponseAnswer inSrc)
        {
            return new InvestigateModel.Response
            {
                NgsDefnInvestigateResponseID = inSrc.ngsInvestResponseId,
                EventID = inSrc.eventId,
                InvestigateID = inSrc.investId,
                ProbeID = inSrc.ceId,
                StaffID = inSrc.staffId,
                SurveyorName = inSrc.surveyorName,
                GroupID = "1",
                ResponseCD = inSrc.responseCd,
                Tags = inSrc.selectedTags == null ? null : Marshal(inSrc.selectedTags),

                RevisionNum = inSrc.revisionNum,
                CreatedBy = inSrc.createdBy,
                CreatedDate = inSrc.createdDate,
                LastUpdatedBy = inSrc.lastUpdatedBy,
                LastUpdatedDate = inSrc.lastUpdatedDate

            };
        }

        /// <summary>
        /// Full tag conversion, including ids, resident and audit fields, with GroupID fixed at
        /// "1". The input must be non-null; the only caller checks for null first.
        /// </summary>
        private ObservableCollection<InvestigateModel.Response.Tag> Marshal(InvestigationCEResponseTag[] inSrc)
        {
            ObservableCollection<InvestigateModel.Response.Tag> destArr = new ObservableCollection<InvestigateModel.Response.Tag>();
            
            foreach(InvestigationCEResponseTag tBySurveyor in inSrc)
            {
                destArr.Add(new InvestigateModel.Response.Tag
                {
                    NgsDefnInvestigateResponseTagID = tBySurveyor.ngsInvestResponseTagId,
                    EventID = tBySurveyor.eventId,
                    InvestigateID = tBySurveyor.investId,
                    ProbeID = tBySurveyor.ceId,
                    StaffID = tBySurveyor.staffId,
                    GroupID = "1",
                    ResponseCD = tBySurveyor.responseCd,
                    TagCD = tBySurveyor.tagId,
                    Severity = tBySurveyor.severity,
                    ResidentID = tBySurveyor.ngsResidentId,

                    RevisionNum = tBySurveyor.revisionNum,
                    CreatedBy = tBySurveyor.createdBy,
                    CreatedDate = tBySurveyor.createdDate,
                    LastUpdatedBy = tBySurveyor.lastUpdatedBy,
                    LastUpdatedDate = tBySurveyor.lastUpdatedDate   
                });
            }

            return destArr;
        }

        /// <summary>
        /// Returns one ResidentGroupModel per group in the reply, in server order. A null reply
        /// array throws in the foreach.
        /// </summary>
        public List<ResidentGroupModel> GetAbsentInvestigationsByResident(string inEventId, string inResidentId)
        {
            GetAbsentInvestigationsByResidentRequest req = new GetAbsentInvestigationsByResidentRequest();
            req.eventId = inEventId;
            req.ngsResidentId = inResidentId;
            ResidentGroup[] invests = _m_investPortClient.GetAbsentInvestigationsByResident(req);

            List<ResidentGroupModel> result = new List<ResidentGroupModel>();
            foreach (var invest in invests)
            {
                result.Add(Marshal(invest));
            }

            return result;
        }

        /// <summary>
        /// Same shape as the resident version, but grouped by investigation id. A null reply array
        /// throws in the foreach.
        /// </summary>
        public List<InvestigationGroupModel> GetAbsentInvestigationsByInvestId(string inEventId, string inInvstId)
        {
            GetAbsentInvestigationsByInvestIdRequest req = new GetAbsentInvestigationsByInvestIdRequest();
            req.eventId = inEventId;
            req.investId = inInvstId;

            InvestigationGroup[] invests = _m_investPortClient.GetAbsentInvestigationsByInvestId(req);

            List<InvestigationGroupModel> result = new List<InvestigationGroupModel>();
            foreach (var invest in invests)
            {
                result.Add(Marshal(invest));
            }

            return result;
        }

        /// <summary>
        ///     Handles the marshalling of the client/server communication when the probes's response has changed.
        /// </summary>
        /// <param name="ioProbe">Probe model that contains the probe being updated.</param>
        /// <param name="inResponse">Response mode being sent to the network service.</param>
        /// <returns></returns>
        public InvestigateModel.Response SaveInvestigationCEResponse(InvestigateModel.Probe ioProbe, InvestigateModel.Response inResponse,
           System.Collections.Generic.List<InvestigateModel.Probe> outUpdatedProbes)
        {
            // Sends the answer, then uses the reply's CE list for two things: to refresh ioProbe's
            // highest values, and, when outUpdatedProbes is given, to return new probes for every
            // CE the server sent back.
            SaveInvestigationCEResponseAnswerRequest req = new SaveInvestigationCEResponseAnswerRequest();

            // Marshal the response
            req.investigationCEResponseAnswer = Marshal(inResponse);

            SaveInvestigationCEResponseAnswerResponse resp = _m_investPortClient.SaveInvestigationCEResponseAnswer(req);

            // Linear search for the CE whose ceId equals this probe's id. If several match, the
            // last one is used, and if none match, the probe is left untouched.
            InvestigationCE tCE = null;
            if (resp.investigationCE != null)
            {
                foreach (InvestigationCE probe in resp.investigationCE)
                {
                    if (probe.ceId == ioProbe.ProbeID)
                    {
                        tCE = probe;
                    }
                }
            }

            if(tCE != null)
            {
                // Marshall the highest tags / responsecd back to the probe object.
                InvestigationCEResponse[] tResponses = tCE.responses;
                // Both highest fields are cleared first, so a choice that is no longer highest, or
                // tags that are gone, do not linger. They stay null when no response in the CE is
                // flagged.
                ioProbe.HighestResponseCD = null;
                ioProbe.HighestTags = null;

                foreach (InvestigationCEResponse tResponse in tResponses)
                {
                    if (tResponse.isHighestSelectedResponseByAll)
                    {
                        ioProbe.HighestResponseCD = tResponse.responseCd;
                    }

                    if (tResponse.highestSeverityByAll != null)
                    {
                        ioProbe.HighestTags = Marshal(tResponse.highestSeverityByAll);
                    }
                }
            }
            // Every CE in the reply is converted and appended, including the one matched above.
            // The caller's list is added to, not cleared first.
            if (outUpdatedProbes != null && resp.investigationCE != null)
            {
                foreach (var aCE in resp.investigationCE)
                {
                    outUpdatedProbes.Add(Marshal(aCE));
                }
            }

            // When the reply omits the saved answer, the method returns null, but the probe
            // updates above have already been applied.
            if (resp.investigationCEResponseAnswer == null)
            {
                return null;
            }

            return Marshal(resp.investigationCEResponseAnswer);
        }

        /// <summary>
        /// Converts an app Response into a server answer. ngsInvestResponseId is always sent as
        /// null, and neither Tags nor GroupID is sent. Tags are saved one at a time through
        /// SaveInvestigationResponseTags.
        /// </summary>
        private InvestigationCEResponseAnswer Marshal(InvestigateModel.Response inNgsResponse)
        {
            InvestigationCEResponseAnswer response = new InvestigationCEResponseAnswer();

            response.ngsInvestResponseId = null;
            response.eventId = inNgsResponse.EventID;
            response.staffId = inNgsResponse.StaffID;
            response.surveyorName = inNgsResponse.SurveyorName;
            response.investId = inNgsResponse.InvestigateID;
            response.ceId = inNgsResponse.ProbeID;
            response.responseCd = inNgsResponse.ResponseCD;
            response.ngsResidentId = inNgsResponse.ResidentID;

            response.revisionNum = inNgsResponse.RevisionNum;
            response.createdBy = inNgsResponse.CreatedBy;
            response.createdDate = inNgsResponse.CreatedDate;
            response.lastUpdatedBy = inNgsResponse.LastUpdatedBy;
            response.lastUpdatedDate = inNgsResponse.LastUpdatedDate;

            return response;
        }

        /// <summary>
        /// Saves one tag, then recomputes ioProbe.HighestTags from the single CE in the reply.
        /// HighestTags is cleared first, so it ends null when no response has highest-severity
        /// data, and the last such response wins when several do. The reply must contain
        /// investigationCE and its responses.
        /// </summary>
        public InvestigateModel.Response.Tag SaveInvestigationResponseTags(InvestigateModel.Probe ioProbe, InvestigateModel.Response.Tag inNgsResponseTag)
        {
            SaveInvestigationCEResponseTagRequest req = new SaveInvestigationCEResponseTagRequest();
            req.investigationCEResponseTag = Marshal(inNgsResponseTag);
            
            SaveInvestigationCEResponseTagResponse resp = _m_investPortClient.SaveInvestigationCEResponseTag(req);

            // Marshall the highest tags / responsecd back to the probe object.
            InvestigationCEResponse[] tResponses = resp.investigationCE.responses;
            ioProbe.HighestTags = null;
            foreach (InvestigationCEResponse tResponse in tResponses)
            {
                if (tResponse.highestSeverityByAll != null)
                {
                    ioProbe.HighestTags = Marshal(tResponse.highestSeverityByAll);
                }
            }

            // Returns the saved tag, converted with its server id and audit fields, or null when
            // the reply omits it.
            if (resp.investigationCEResponseTag != null)
            {
                return Marshal(resp.investigationCEResponseTag);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Sends the whole investigation, including its resident and assigned surveyors, so the
        /// service can store the resident-level notes. The inStaffId argument, not App.StaffId,
        /// says whose notes they are. Returns the service's success flag.
        /// </summary>
        public bool SaveInvestigationResidentNotes(InvestigateModel inInvest,
            string inStaffId)
        {
            SaveInvestigationSurveyorResidentNotesRequest req = new SaveInvestigationSurveyorResidentNotesRequest();
            req.investigation = Marshal(inInvest);
            req.staffId = inStaffId;

            SaveInvestigationSurveyorResidentNotesResponse resp = _m_investPortClient.SaveInvestigationSurveyorResidentNotes(req);

            return resp.success;
        }

        private Investigation Marshal(InvestigateModel src)
        {
            // Flags become "1"/"0" strings: InvestCompleted 1 gives "1" and any other number gives
            // "0", and InvestDeleted true gives "1". ResidentInfo must not be null, because the
            // resident overload reads its fields directly. Complaint and the labels are not sent.
            Investigation result = new Investigation
            {
                investId = src.InvestigateID,
                
                ngsInvestId = src.NgsInvestigateId,
                eventId = src.EventID,
                ngsResidentId = src.ResidentID,
                investigationName = src.InvestigateName,
                use = src.Use,
                instructions = src.Instructions,
                investCompletionSwitch = (1 == src.InvestCompleted ? "1" : "0"),
                triggerReason = src.TriggeredInvestReason,
                deletionSwitch = (src.InvestDeleted ? "1" : "0"),
                deletionReason = src.InvestDeletedRsn,
                assignedSurveyors = Marshal(src.AssignedSurveyors),
                residentInfo = Marshal(src.ResidentInfo),

                revisionNum = src.RevisionNum,
                createdDate = src.CreatedDate,
                createdBy = src.CreatedBy,
                lastUpdatedDate = src.LastUpdatedDate,
                lastUpdatedBy = src.LastUpdatedBy
            };

            return result;
        }

        /// <summary>
        /// Converts an app resident into a server Resident. RepresentativeInterviewSwitch true
        /// becomes "1" and false becomes "0". surveyorNotes is taken from
        /// StaffResidentInvestigativeDocumentation, not from ResidentInvestigativeDocumentation.
        /// </summary>
        private Resident Marshal(InvestResidentModel src)
        {
            Resident nsr = new Resident
            {
                ngsResidentId = src.NgsResidentId,
                investigateSwitch = src.InvestigateSwitch,
                eventId = src.EventId,
                mdsResidentNum = src.MdsResidentNum,
                surveyResidentNum = src.SurveyResidentNum,
                lastName = src.LastName,
                firstName = src.FirstName,
                middleName = src.MiddleName,
                roomNumber = src.RoomNumber,
                interviewStatus = src.OriginalInterviewStatus,              // Note it's the original not a display varian
                bimsScore = src.BimsScore,
                dateOfAdmission = src.DateOfAdmission,
                indicators = Marshal(src.MDSIndicators),
                otherText = src.OtherText,
                assignedSurveyor = src.AssignedSurveyor,
                interviewCompleteSwitch = src.InterviewCompleteSwitch,
                observationsCompleteSwitch = src.ObservationsCompleteSwitch,
                recordreviewCompleteSwitch = src.RecordreviewCompleteSwitch,

                residentRepresentativeInterviewSwitch = (src.RepresentativeInterviewSwitch ? "1" : "0"),
                residentRepresentativeInfo = src.ResidentRepresentativeInfo,

                sampleInclude = src.IncludeInSample,
                sampleIncludeOtherText = src.IncludeInSampleOther,
                unnecMedSelectionSwitch = src.UnnecMedSelectionSwitch,
                unnecMedCalculationText = src.UnnecMedCalculationText,
                sampleSystemSelectedSwitch = src.SampleSystemSelectedSwitch,
                sampleSelectedReason = src.SampleSelectedReason,
                allSurveyorsNotes = src.AllResidentInvestigativeDocumentation,
                surveyorNotes = src.StaffResidentInvestigativeDocumentation,

                revisionNum = src.RevisionNum,
                createdDate = src.CreatedDate,
                createdBy = src.CreatedBy,
                lastUpdatedDate = src.LastUpdatedDate,
                lastUpdatedBy = src.LastUpdatedBy
            };

            return nsr;
        }

        /// <summary>
        /// A null collection gives an empty array rather than null, so the service always receives
        /// an indicator array. Order is kept.
        /// </summary>
        private Indicator[] Marshal(ObservableCollection<IndicatorModel> inSrc)
        {
            int len = (inSrc == null ? 0 : inSrc.Count);
            Indicator[] result = new Indicator[len];

            for (int i = 0; i < len; i++)
            {
                result[i] = new Indicator();
                result[i].definitionId = inSrc[i].DefinitionId;
                result[i].definitionType = inSrc[i].DefinitionType;
                result[i].descriptionText = inSrc[i].DescriptionText;
                result[i].longDescriptionText = inSrc[i].LongDescriptionText;
            }

            return result;
        }

        /// <summary>
        /// Applies the same null-to-empty rule to assigned surveyors, with IsLeader sent as 1 or 0.
        /// HasData is not sent.
        /// </summary>
        private InvestigationSurveyor[] Marshal(ObservableCollection<Surveyor> inSrc)
        {
            int len = (inSrc == null ? 0 : inSrc.Count);
            InvestigationSurveyor[] result = new InvestigationSurveyor[len];

            for (int i = 0; i < len; i++)
            {
                result[i] = new InvestigationSurveyor();
                result[i].eventId = inSrc[i].EventId;
                result[i].investId = inSrc[i].InvestigateID;
                result[i].ngsResidentId = inSrc[i].ResidentID;
                result[i].staffId = inSrc[i].SurveyorID;
                result[i].surveyorName = inSrc[i].SurveyorName;
                result[i].surveyorLeaderSwitch = (inSrc[i].IsLeader ? 1 : 0);
                result[i].notes = inSrc[i].Notes;
            }

            return result;
        }

        /// <summary>
        /// Converts an app tag into a server tag, carrying only the identifying fields and
        /// severity. The tag id, GroupID and audit fields keep their defaults.
        /// </summary>
        private InvestigationCEResponseTag Marshal(InvestigateModel.Response.Tag inAppTag)
        {
            return new InvestigationCEResponseTag()
            {
                eventId = inAppTag.EventID,
                staffId = inAppTag.StaffID,
                investId = inAppTag.InvestigateID,
                ceId = inAppTag.ProbeID,
                tagId = inAppTag.TagCD,
                responseCd = inAppTag.ResponseCD,
                ngsResidentId = inAppTag.ResidentID,
                severity = inAppTag.Severity
            };
        }

        /// <summary>
        /// Reverse of the overload above, but it copies the server-assigned tag id and the audit
        /// fields as well.
        /// </summary>
        private InvestigateModel.Response.Tag Marshal(InvestigationCEResponseTag inSrvrTag)
        {
            return new InvestigateModel.Response.Tag()
            {
                NgsDefnInvestigateResponseTagID = inSrvrTag.ngsInvestResponseTagId,
                EventID = inSrvrTag.eventId,
                StaffID = inSrvrTag.staffId,
                InvestigateID = inSrvrTag.investId,
                ProbeID = inSrvrTag.ceId,
                TagCD = inSrvrTag.tagId,
                ResponseCD = inSrvrTag.responseCd,
                Severity = inSrvrTag.severity,
                ResidentID = inSrvrTag.ngsResidentId,

                RevisionNum = inSrvrTag.revisionNum,
                CreatedBy = inSrvrTag.createdBy,
                CreatedDate = inSrvrTag.createdDate,
                LastUpdatedBy = inSrvrTag.lastUpdatedBy,
                LastUpdatedDate = inSrvrTag.lastUpdatedDate
            };
        }

        /// <summary>
        /// Sends the whole list of staff ids assigned to one resident's investigation and returns
        /// the list the service sends back. inStaffIds must not be null. lastUpdateLeaderSwitch
        /// records whether the current user is a leader, as "1" or "0".
        /// </summary>
        public ObservableCollection<Surveyor> SaveInvestigationAssignedSurveyors(string inEventId,
                   string inInvstId, string inResidentId, List<string> inStaffIds)
        {
            SaveInvestigationAssignedSurveyorsRequest req = new SaveInvestigationAssignedSurveyorsRequest();
            req.eventId = inEventId;
            req.investId = inInvstId;
            req.ngsResidentId = inResidentId;
            req.staffIds = inStaffIds.ToArray();
            req.lastUpdateLeaderSwitch = App.IsLeader ? "1" : "0";

            SaveInvestigationAssignedSurveyorsResponse resp = _m_investPortClient.SaveInvestigationAssignedSurveyors(req);

            return Marshal(resp.investigationSurveyors);
        }

        /// <summary>
        /// Converts server surveyors into app models, and a null array gives an empty collection.
        /// Any non-zero surveyorLeaderSwitch or hasData counts as true, so 2 gives true and only 0
        /// gives false.
        /// </summary>
        private ObservableCollection<Surveyor> Marshal(InvestigationSurveyor[] inSrc)
        {
            int srcLen = inSrc == null ? 0 : inSrc.Length;

            ObservableCollection<Surveyor> destCollection = new ObservableCollection<Surveyor>();

            for (int i = 0; i < srcLen; i++)
            {
                destCollection.Add(new Surveyor
                {
                    EventId = inSrc[i].eventId,
                    InvestigateID = inSrc[i].investId,
                    ResidentID = inSrc[i].ngsResidentId,
                    SurveyorID = inSrc[i].staffId,
                    SurveyorName = inSrc[i].surveyorName,
                    IsLeader = ((0 == inSrc[i].surveyorLeaderSwitch) ? false : true),
                    Notes = inSrc[i].notes,
                    HasData = ((0 == inSrc[i].hasData) ? false : true)
                });
            }

            return destCollection;
        }

        /// <summary>
        /// Creates an investigation and returns the server's copy converted to the app model.
        /// resp.investigation and its residentInfo must be present, or the conversion throws.
        /// </summary>
        public InvestigateModel AddInvestigation(string inEventId, string inInvstId,
                       string inResidentId, string inStaffId, bool isComplaint)
        {
            AddInvestigationRequest req = new AddInvestigationRequest();
            req.eventId = inEventId;
            req.investId = inInvstId;
            req.staffId = inStaffId;
            req.ngsResidentId = inResidentId;
            req.isComplaint = isComplaint;

            AddInvestigationResponse resp = _m_investPortClient.AddInvestigation(req);

            InvestigateModel tmpInvst = Marshal(resp.investigation);

            return tmpInvst;
        }

        /// <summary>
        /// Stores the completion switch of an investigation and returns the server's copy
        /// converted to the app model.
        /// </summary>
        public InvestigateModel SetInvestigationCompletionSwitch(string inEventId, string inInvstId,
                               string inResidentId, string inStaffId, string inCompletionSwitch)
        {
            SetInvestigationCompletionSwitchRequest req = new SetInvestigationCompletionSwitchRequest();
            req.eventId = inEventId;
            req.investId = inInvstId;
            req.staffId = inStaffId;
            req.ngsResidentId = inResidentId;
            req.completionSwitch = inCompletionSwitch;

            SetInvestigationCompletionSwitchResponse resp = _m_investPortClient.SetInvestigationCompletionSwitch(req);

            return Marshal(resp.investigation);
        }

        /// <summary>
        /// Asks the service to delete the investigation, with a reason, and returns the service's
        /// message text as it is.
        /// </summary>
        public string RemoveInvestigation(string inEventId, string inInvstId,
                               string inResidentId, string inStaffId, string inDeletionReason)
        {
            RemoveInvestigationRequest req = new RemoveInvestigationRequest();
            req.eventId = inEventId;
            req.investId = inInvstId;
            req.staffId = inStaffId;
            req.ngsResidentId = inResidentId;
            req.deletionReason = inDeletionReason;

            RemoveInvestigationResponse resp = _m_investPortClient.RemoveInvestigation(req);

            return resp.message;
        }

        /// <summary>
        /// Saves one surveyor's notes for an investigation and returns the combined notes of all
        /// surveyors after the save.
        /// </summary>
        public string SaveSurveyor(Surveyor inSrvyr)
        {
            SaveInvestigationSurveyorRequest req = new SaveInvestigationSurveyorRequest();
            req.eventId = inSrvyr.EventId;
            req.staffId = inSrvyr.SurveyorID;
            req.investId = inSrvyr.InvestigateID;
            req.notes = inSrvyr.Notes;
            req.ngsResidentId = inSrvyr.ResidentID;

            SaveInvestigationSurveyorResponse resp = _m_investPortClient.SaveInvestigationSurveyor(req);

            return resp.investigationSurveyor.allSurveyorInvestNotes;
        }

        /// <summary>
        /// Takes the event and staff from App, but the resident id from inProbe.Response. The probe
        /// must therefore already hold a Response before its notes can be saved.
        /// </summary>
        public string SaveCENotes(InvestigateModel.Probe inProbe)
        {
            SaveInvestigationCENotesRequest req = new SaveInvestigationCENotesRequest();
            req.investigationCENotes = new InvestigationCENotes();
            req.investigationCENotes.eventId = App.EventId;
            req.investigationCENotes.staffId = App.StaffId;
            req.investigationCENotes.investId = inProbe.InvestigateID;
            req.investigationCENotes.ceId = inProbe.ProbeID;
            req.investigationCENotes.answerNotes = inProbe.Notes;
            req.investigationCENotes.ngsResidentId = inProbe.Response.ResidentID;

            SaveInvestigationCENotesResponse resp = _m_investPortClient.SaveInvestigationCENotes(req);

            // Returns the combined answer notes of every surveyor, so the caller can show the
            // merged text after saving this user's part.
            return resp.investigationCENotes.allSurveyorAnswerNotes;
        }

        /// <summary>
        /// Lists the event's investigations grouped by investigation, with one model per server
        /// group in server order. A null reply array throws.
        /// </summary>
        public List<InvestigationGroupModel> GetInvestigationsByInvestId(string inEventId)
        {
            GetInvestigationsByInvestIdRequest req = new GetInvestigationsByInvestIdRequest();
            req.eventId = inEventId;
            InvestigationGroup[] invests = _m_investPortClient.GetInvestigationsByInvestId(req);

            List<InvestigationGroupModel> result = new List<InvestigationGroupModel>();
            foreach (var invest in invests)
            {
                result.Add(Marshal(invest));
            }

            return result;
        }

        /// <summary>
        /// Lists the event's investigations grouped by resident, with one model per server group in
        /// server order. A null reply array throws.
        /// </summary>
        public List<ResidentGroupModel> GetInvestigationsByResident(string inEventId)
        {
            GetInvestigationsByResidentRequest req = new GetInvestigationsByResidentRequest();
            req.eventId = inEventId;
            ResidentGroup[] invests = _m_investPortClient.GetInvestigationsByResident(req);

            List<ResidentGroupModel> result = new List<ResidentGroupModel>();
            foreach (var invest in invests)
            {
                result.Add(Marshal(invest));
            }

            return result;
        }

        /// <summary>
        /// Returns one assignment model per server row, in order. The event comes from the
        /// argument, not from App.
        /// </summary>
        public List<InvestigateAssignModel> GetInvestigationAssignments(string inEventId)
        {
            GetInvestigationAssignmentsRequest req = new GetInvestigationAssignmentsRequest();
            req.eventId = inEventId;
            InvestigationAssignment[] assigns = _m_investPortClient.GetInvestigationAssignments(req);

            List<InvestigateAssignModel> results = new List<InvestigateAssignModel>();
            foreach (var invst in assigns)
            {
                results.Add(Marshal(invst));
            }

            return results;
        }

        /// <summary>
        /// InvestDeleted is true only for exactly "1", and Complaint is 1 for "1" and 0 otherwise.
        /// AssignedSurveyors goes through the surveyor-array overload, so a null list becomes an
        /// empty collection.
        /// </summary>
        private InvestigateAssignModel Marshal(InvestigationAssignment invst)
        {
            return new InvestigateAssignModel()
            {
                NgsId = invst.ngsId,
                EventID = invst.eventId,
                InvestigateID = invst.investId,
                InvestigateName = invst.investName,
                InvestType = invst.investType,
                InvestDeleted = ("1" == invst.deletionSwitch ? 1 : 0) != 0,
                AssignedSurveyorId = invst.staffId,   // StaffID of the assigned -- primary -- surveyor
                AssignedSurveyorName = invst.surveyorName,
                ResidentID = invst.ngsResidentId,
                ResidentName = invst.residentName,
                AssignedSurveyorWorkload = invst.assignedSurveyorWorkload,
                Complaint = ("1" == invst.complaintSwitch) ? 1 : 0,
                PrimarySurveyorId = invst.primaryStaffId,    // StaffID of the primary surveyor, as noted within this investigation
                AssignedSurveyors = Marshal(invst.assignedSurveyors)
            };
        }

        /// <summary>
        /// The count arrives as a string and goes through int.Parse, so "3" gives 3, while null or
        /// non-numeric text throws.
        /// </summary>
        public int GetCountOfInvestigationComplaintsForEventAndResident(string inEventId, string inResidentId)
        {
            GetCountOfComplaintInvestigationsforResidentEventRequest reqComplaintCount = new GetCountOfComplaintInvestigationsforResidentEventRequest();
            reqComplaintCount.eventId = inEventId;
            reqComplaintCount.ngsResidentId = inResidentId;

            return int.Parse(_m_investPortClient.GetCountOfComplaintInvestigationsforResidentEvent(reqComplaintCount).count);
        }

        /// <summary>
        /// Loads every resident group for the event and picks the first whose resident id equals
        /// inResidentId. It returns null when none matches. Every group must have a resident, or
        /// the Equals call throws.
        /// </summary>
        public ResidentGroupModel GetInvestigationForResident(string inEventId, string inResidentId)
        {
            GetInvestigationsByResidentRequest req = new GetInvestigationsByResidentRequest();
            req.eventId = inEventId;
            ResidentGroup[] invests = _m_investPortClient.GetInvestigationsByResident(req);

            ResidentGroupModel reqInvst = null;
            foreach (var invest in invests)
            {
                if (invest.resident.ngsResidentId.Equals(inResidentId))
                {
                    reqInvst = Marshal(invest);
                    break;
                }
            }

            return reqInvst;
        }

        /// <summary>
        /// Nested conversion: the resident goes through the Resident overload, and the
        /// investigations go through the array overload, which turns null into an empty collection.
        /// </summary>
        private ResidentGroupModel Marshal(ResidentGroup inSrc)
        {
            return new ResidentGroupModel
            {
                Resident = Marshal(inSrc.resident),
                Investigations = Marshal(inSrc.investigations)
            };
        }

        /// <summary>
        /// Copies the group's id, name and event, then converts its investigations through the
        /// array overload.
        /// </summary>
        private InvestigationGroupModel Marshal(InvestigationGroup inSrc)
        {
            InvestigationGroupModel tModel = new InvestigationGroupModel();
            tModel.InvestigateID = inSrc.investId;
            tModel.InvestigateName = inSrc.investigationName;
            tModel.EventID = inSrc.eventId;
            tModel.Investigations = Marshal(inSrc.investigations);

            return tModel;
        }

        /// <summary>
        /// A null array gives an empty collection, and the order of the investigations is kept.
        /// </summary>
        private ObservableCollection<InvestigateModel> Marshal(Investigation[] invests)
        {
            int invLen = (invests == null ? 0 : invests.Length);
            ObservableCollection<InvestigateModel> models = new ObservableCollection<InvestigateModel>();
            for (int iInvest = 0; iInvest < invLen; iInvest++)
            {
                models.Add(Marshal(invests[iInvest]));
            }

            return models;
        }

        /// <summary>
        /// Converts a server investigation into the app model. Switch strings become ints or bools,
        /// and only "1" counts as set. ResidentInfo is always built, so residentInfo must be
        /// non-null here.
        /// </summary>
        private InvestigateModel Marshal(Investigation src)
        {
            InvestigateModel result = new InvestigateModel
            {
                NgsInvestigateId = src.ngsInvestId,
                EventID = src.eventId,
                InvestigateID = src.investId,
                ResidentID = src.ngsResidentId,
                InvestigateName = src.investigationName,
                Use = src.use,
                Instructions = src.instructions,
                InvestCompleted = (("1" == src.investCompletionSwitch)) ? 1 : 0,
                TriggeredInvestReason = src.triggerReason,
                InvestDeleted = (("1" == src.deletionSwitch) ? 1 : 0) != 0,
                InvestDeletedRsn = src.deletionReason,
                Complaint = (("1" == src.complaintSwitch) ? 1 : 0),
                AssignedSurveyors = Marshal(src.assignedSurveyors),
                ResidentInfo = Marshal(src.residentInfo),
                ResidentLabel = src.residentLabel,
                ResInvestLabel = src.investigationLabel,

                RevisionNum = src.revisionNum,
                CreatedDate = src.createdDate,
                CreatedBy = src.createdBy,
                LastUpdatedDate = src.lastUpdatedDate,
                LastUpdatedBy = src.lastUpdatedBy
            };
            
            return result;
        }

        /// <summary>
        /// interviewStatus fills both InterviewStatus and OriginalInterviewStatus, and
        /// surveyorNotes fills both the staff copy and the working copy, so each pair starts equal.
        /// Indicators are converted twice: once as the full list and once as a display list that
        /// drops some definitions.
        /// </summary>
        private InvestResidentModel Marshal(Resident src)
        {
            InvestResidentModel nsr = new InvestResidentModel
            {
                NgsResidentId       = src.ngsResidentId,
                InvestigateSwitch   = src.investigateSwitch,
                EventId             = src.eventId,
                MdsResidentNum      = src.mdsResidentNum,
                SurveyResidentNum   = src.surveyResidentNum,
                LastName            = src.lastName,
                FirstName           = src.firstName,
                MiddleName          = src.middleName,
                RoomNumber          = src.roomNumber,
                InterviewStatus     = src.interviewStatus,
                OriginalInterviewStatus = src.interviewStatus,

                BimsScore           = src.bimsScore,
                DateOfAdmission     = src.dateOfAdmission,
                MDSIndicators       = Marshal(src.indicators),
                DisplayMDSIndicators = Marshal(src.indicators, true),
                OtherText           = src.otherText,

                AssignedSurveyor    = src.assignedSurveyor,
                InterviewCompleteSwitch      = src.interviewCompleteSwitch,
                ObservationsCompleteSwitch   = src.observationsCompleteSwitch,
                RecordreviewCompleteSwitch   = src.recordreviewCompleteSwitch,

                RepresentativeInterviewSwitch = (src.residentRepresentativeInterviewSwitch == "1"),
                ResidentRepresentativeInfo  = src.residentRepresentativeInfo,
                IncludeInSample = src.sampleInclude,
                IncludeInSampleOther = src.sampleIncludeOtherText,
                UnnecMedSelectionSwitch = src.unnecMedSelectionSwitch,
                UnnecMedCalculationText = src.unnecMedCalculationText,
                SampleSystemSelectedSwitch = src.sampleSystemSelectedSwitch,
                SampleSelectedReason = src.sampleSelectedReason,
                AllResidentInvestigativeDocumentation = src.allSurveyorsNotes,
                StaffResidentInvestigativeDocumentation = src.surveyorNotes,
                ResidentInvestigativeDocumentation = src.surveyorNotes,

                RevisionNum = src.revisionNum,
                CreatedDate = src.createdDate,
                CreatedBy = src.createdBy,
                LastUpdatedDate = src.lastUpdatedDate,
                LastUpdatedBy = src.lastUpdatedBy
            };

            return nsr;
        }

        /// <summary>
        /// With bdisp false every indicator is copied. With bdisp true, the eight definition ids
        /// listed are skipped, so IND_36 is dropped but IND_35 is kept. A null array gives an empty
        /// collection in either case.
        /// </summary>
        private ObservableCollection<IndicatorModel> Marshal(Indicator[] indicators, bool bdisp = false)
        {
            int len = (indicators == null ? 0 : indicators.Length);
            ObservableCollection<IndicatorModel> result = new ObservableCollection<IndicatorModel>();

            for (int i = 0; i < len; i++)
            {
                if (bdisp && ((indicators[i].definitionId == "IND_31") ||
                    (indicators[i].definitionId == "IND_36") ||
                    (indicators[i].definitionId == "IND_37") ||
                    (indicators[i].definitionId == "IND_38") ||
                    (indicators[i].definitionId == "IND_39") ||
                    (indicators[i].definitionId == "IND_40") ||
                    (indicators[i].definitionId == "IND_41") ||
                    (indicators[i].definitionId == "IND_42")))
                    continue;

                result.Add(Marshal(indicators[i]));
            }

            return result;
        }

        /// <summary>
        /// Copies the four indicator fields one to one.
        /// </summary>
        private IndicatorModel Marshal(Indicator indicator)
        {
            return new IndicatorModel
            {
                DefinitionId = indicator.definitionId,
                DefinitionType = indicator.definitionType,
                DescriptionText = indicator.descriptionText,
                LongDescriptionText = indicator.longDescriptionText
            };
        }

        /// <summary>
        /// Returns null when the service reports failure. Otherwise it returns a map from
        /// "residentId-investId" to each cited tag and the staff id that citation is kept under.
        /// </summary>
        public Dictionary<string /*ngsResidentId-investId*/, Dictionary<string /*tagId*/, string /*staffId*/>> GetAllCitedTags(string inEventID)
        {
            GetCurrentTagsRequest req = new GetCurrentTagsRequest();
            req.eventId = inEventID;

            GetCurrentTagsResponse resp = _m_investPortClient.GetCurrentTags(req);
            Dictionary<string, Dictionary<string, string>> result = null;
            if(resp.success)
            {
                result = Marshal(resp.currentTagList);
            }

            return result;
        }

        /// <summary>
        /// Builds, per investigation key, a map from tag to staff in two passes, so the current
        /// user's citation wins. Pass one creates an entry for every key and records only
        /// App.StaffId's tags. Pass two adds other users' tags only where the tag is not there yet.
        /// Example for key "R1-I2": if A is the current user and A and B both cite X, then X maps
        /// to A. A tag only B cited maps to B, and if B and C both cite Y, the first in the list
        /// wins.
        /// </summary>
        private Dictionary<string /* concanated rsident - invest*/, Dictionary<string /* TagID*/, string /* StaffId*/>> Marshal(CurrentTag[] inSrvrList)
        {
            // The capacity of 20 only presizes the dictionary; it grows past that as needed.
            var result = new Dictionary<string
                                        ,Dictionary<string,  string>>(20);

            Dictionary<string, string> tDict = null;

            foreach (var aTag in inSrvrList)
            {
                tDict = null;
                // The unique identifier for an  investigation
                string tKey = aTag.ngsResidentId + "-" + aTag.investId;

                // First pass, look for our own current tags.
                if (!result.TryGetValue(tKey, out tDict))
                {
                    tDict = new Dictionary<string, string>(20);
                    result.Add(tKey, tDict);
                }

               // Ownership is decided by staff id. A repeated tag from the same user just writes
               // the same value again.
               if(App.StaffId.Equals(aTag.staffId))
                {
                    tDict[aTag.tagId] = aTag.staffId;
                }
            }

            // Second pass just go in and grab the other stuff if our own doesn't exist
            foreach (var aTag in inSrvrList)
            {
                string tKey = aTag.ngsResidentId + "-" + aTag.investId;

                // Only other users' tags are handled here. Pass one created a key for every row of
                // the same list, so TryGetValue always finds one.
                if (!App.StaffId.Equals(aTag.staffId))
                {
                    tDict = null;

                    if (result.TryGetValue(tKey, out tDict))
                    {
                        // If this one doesn't exist, add it.
                        if(!tDict.ContainsKey(aTag.tagId))
                        {
                            tDict[aTag.tagId] = aTag.staffId;
                        }
                    }
                }
            }

            return result;
        }
        #endregion
    } // class InvestigateService

} // namespace Bravilio.NH.Service
