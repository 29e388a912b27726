/*
 * Wraps one interview service record (InterviewData) for a single care area and resident, and
 * exposes its probes, notes and MDS discrepancy flag to a bound view. It also works out whether
 * the area is complete or needs further investigation from those probes. Assigning SOAPObject
 * rebuilds the probe list from the record's required interview types, using the care area
 * catalogue from IInterviewService. It then attaches RO compare responses and restores earlier
 * answers by matching answer IDs. Probes are wired through AddProbe, so their IsAnswered and
 * IsFurtherInvestigation changes re-raise the aggregate properties. Notes and MDSDiscrepancy read
 * and write straight into interviewDoc, which both constructor paths ensure exists.
 */
using Bravilio.NH.InterviewServiceReference;
using Bravilio.NH.Service;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bravilio.NH.Model
{
    public class CareAreaResponseModel : AuditedModel
    {
        /// <summary>
        /// Selects how IsComplete and IsFurtherInvestigation are worked out:
        /// INTERVIEW_AND_OBSERVATION looks at the resident interview probe and the RO probe, while
        /// any other mode checks every probe.
        /// </summary>
        protected InterviewMode _interviewMode;
        protected ResidentModel _resident;
        protected CareAreaModel _careArea;
        protected ObservableCollection<CareAreaProbeResponseModel> _probes;

        /// <summary>
        /// Backing service record; Notes, MDSDiscrepancy, IsVisible and IsComplaint read or write
        /// its fields directly rather than keeping copies.
        /// </summary>
        protected InterviewData _SOAPObject;

        private CareAreaResponseModel()
        {
        }

        /// <summary>
        /// inCA supplies CareAreaId and the descriptions; a given inSOAP goes through the
        /// SOAPObject setter, so probes are built and answers restored.
        /// </summary>
        public CareAreaResponseModel(InterviewMode inInterviewMode, ResidentModel inResident, CareAreaModel inCA, InterviewData inSOAP = null)
        {
            _interviewMode = inInterviewMode;
            _resident = inResident;
            _careArea = inCA;
            // Must exist before SOAPObject is assigned, because the setter clears and refills it.
            _probes = new ObservableCollection<CareAreaProbeResponseModel>();
            if (inSOAP != null)
            {
                this.SOAPObject = inSOAP;
            }
            else
            {
                // This branch does not run the setter, so no probes are added and interviewDoc
                // is created here.
                _SOAPObject = new InterviewData();
                _SOAPObject.careAreaId = inCA.CareAreaId;
                // NewInterviewDoc reads _SOAPObject.careAreaId, so careAreaId has to be set on the
                // line before.
                _SOAPObject.interviewDoc = NewInterviewDoc();
                _SOAPObject.interviewResponse = new InterviewResponse[] {};
                _SOAPObject.isComplaint = false;
                _SOAPObject.isVisible = true;
                _SOAPObject.requiredCareAreaInterviewTypes = new InterviewType[] { };
                _SOAPObject.roCompareResponse = new InterviewROCompareResponse[] { };
            }
            // Starts expanded; only CalculateIsExpanded changes this later.
            IsExpanded = true;
        }

        public InterviewData SOAPObject
        {
            get
            {
                return _SOAPObject;
            }
            set
            {
                _SOAPObject = value;
                // The care area is looked up again by the record's own careAreaId rather than
                // taken from _careArea.
                CareAreaModel ca = ServiceLocator.Current.GetInstance<IInterviewService>().GetAllCareAreasDict()[_SOAPObject.careAreaId];
                // Clearing first means a second assignment replaces the probes instead of
                // appending to them.
                _probes.Clear();
                foreach (InterviewType priorInterviewType in _SOAPObject.requiredCareAreaInterviewTypes)
                {
                    // The enum value becomes its member name string, the key that both the
                    // catalogue's GetProbe and this class's GetProbe match on.
                    string priorInterviewTypeString = Enum.GetName(typeof(InterviewType), priorInterviewType);
                    CareAreaProbeModel caProbe = ca.GetProbe(priorInterviewTypeString);
                    CareAreaProbeResponseModel probeModel = new CareAreaProbeResponseModel(_resident, caProbe);
                    // Going through AddProbe subscribes this model to the probe, so answering it
                    // refreshes IsComplete and IsFurtherInvestigation.
                    this.AddProbe(probeModel);
                }
                // Runs after the probe loop because each compare response is attached to the probe
                // whose InterviewType matches its interviewType.
                if (_SOAPObject.roCompareResponse != null)
                {
                    foreach (InterviewROCompareResponse roCompareResponse in _SOAPObject.roCompareResponse)
                    {
                        this.GetProbe(roCompareResponse.interviewType).ROCompareResponseObject = roCompareResponse;
                    }
                }
                if (_SOAPObject.interviewResponse != null)
                {
                    foreach (InterviewResponse priorResponse in _SOAPObject.interviewResponse)
                    {
                        // Restore Answer Selections.
                        CareAreaProbeResponseAnswerModel answerModel = this.GetProbe(priorResponse.interviewType).AnswerList.FirstOrDefault(item => item.AnswerID == priorResponse.answerId);
                        // A stored answer whose answerId is not in that probe's AnswerList is
                        // skipped.
                        if (answerModel != null)
                        {
                            answerModel.SOAPObject = priorResponse;
                        }
                    }
                }
                // A record can arrive without a document; a freshly stamped one lets Notes and
                // MDSDiscrepancy be read and written.
                if (_SOAPObject.interviewDoc == null)
                {
                    _SOAPObject.interviewDoc = NewInterviewDoc();
                }

                // The whole record was replaced, so every property backed by it is raised for the
                // view to re-read.
                RaisePropertyChanged("MDSDiscrepancy");
                RaisePropertyChanged("Notes");
                RaisePropertyChanged("IsVisible");
                RaisePropertyChanged("IsComplete");
                RaisePropertyChanged("IsFurtherInvestigation");
            }
        }
        /// <summary>
        /// A document stamped with the current event, staff, care area and resident.
        /// </summary>
        private InterviewDoc NewInterviewDoc()
        {
            // Reads _SOAPObject.careAreaId and _resident, so both must be assigned before this is
            // called.
            InterviewDoc doc = new InterviewDoc();
            doc.eventId = App.EventId;
            doc.surveyorId = App.StaffId;
            doc.careAreaId = _SOAPObject.careAreaId;
            doc.ngsResidentId = _resident.NgsResidentId;
            return doc;
        }

        public ObservableCollection<CareAreaProbeResponseModel> Probes
        {
            get
            {
                return this._probes;
            }
        }

        /// <summary>
        /// Linear search over the probes; returns the first one whose InterviewType string equals
        /// the argument, or null when none does.
        /// </summary>
        public CareAreaProbeResponseModel GetProbe(string inInterviewType)
        {
            foreach (CareAreaProbeResponseModel probe in this._probes)
            {
                if (probe.InterviewType == inInterviewType)
                {
                    return probe;
                }
            }
            return null;
        }

        /// <summary>
        /// A probe added straight to Probes would skip this subscription, and its changes would not
        /// reach the aggregate properties.
        /// </summary>
        public void AddProbe(CareAreaProbeResponseModel inProbe)
        {
            inProbe.PropertyChanged += OnProbePropertyChanged;
            _probes.Add(inProbe);
        }

        public void OnProbePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // An answer can change IsComplete, and through it the RO part of
            // IsFurtherInvestigation, so both are raised.
            if (e.PropertyName == "IsAnswered")
            {
                RaisePropertyChanged("IsComplete");
                RaisePropertyChanged("IsFurtherInvestigation");
            }
            if (e.PropertyName == "IsFurtherInvestigation")
            {
                RaisePropertyChanged("IsFurtherInvestigation");
            }
        }

        public string CareAreaId
        {
            get
            {
                return _careArea.CareAreaId;
            }
        }

        public string Description
        {
            get
            {
                return _careArea.Description;
            }
        }

        public string ShortDescription
        {
            get
            {
                return _careArea.ShortDescription;
            }
        }

        public bool IsMDSDiscrepancyVisible
        {
            get
            {
                // True once the care area has at least one MDS indicator.
                return _careArea.MDSIndicators.Count > 0;
            }
        }


        public bool MDSDiscrepancy
        {
            get
            {
                // Stored as a "1"/"0" string; any other value, null included, reads as false.
                return _SOAPObject.interviewDoc.mdsDiscrepancySwitch == "1";
            }
            set
            {
                // Writes only on a real change: setting false over a null switch stores "0" and
                // raises the event, because null differs from "0".
                string newValue = value ? "1" : "0";
                if(_SOAPObject.interviewDoc.mdsDiscrepancySwitch != newValue)
                {
                    _SOAPObject.interviewDoc.mdsDiscrepancySwitch = newValue;
                    RaisePropertyChanged("MDSDiscrepancy");
                }
            }
        }

        public string Notes
        {
            get
            {
                return _SOAPObject.interviewDoc.interviewDocText;
            }
            set
            {
                if (_SOAPObject.interviewDoc.interviewDocText != value)
                {
                    _SOAPObject.interviewDoc.interviewDocText = value;
                    RaisePropertyChanged("Notes");
                }
            }
        }


        public bool IsFurtherInvestigation
        {
            get
            {
                // The interview probe is RRI when the resident's representative interview switch
                // is on, else RI. Either one flagging is enough, while an RO flag counts only once
                // IsComplete is true. Example: no RI probe, RO answered and flagged, so IsComplete
                // falls back to RO, returns true and this returns true.
                if (_interviewMode == InterviewMode.INTERVIEW_AND_OBSERVATION)
                {
                    CareAreaProbeResponseModel resProbe;
                    if(_resident.RepresentativeInterviewSwitch)
                    {
                        resProbe = this.GetProbe("RRI");
                    } 
                    else
                    {
                        resProbe = this.GetProbe("RI");
                    }
                    if (resProbe != null && resProbe.IsFurtherInvestigation)
                    {
                        return true;
                    }
                    CareAreaProbeResponseModel roProbe = this.GetProbe("RO");
                    if (roProbe != null && roProbe.IsFurtherInvestigation == true && IsComplete)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // In other modes any flagged probe is enough; an empty probe list gives false.
                    foreach (CareAreaProbeResponseModel probe in this.Probes)
                    {
                        if (probe.IsFurtherInvestigation == true)
                        {
                            return true;
                        }
                    }
                    return false;
                }

            }
        }


        public bool IsComplaint
        {
            get
            {
                return _SOAPObject.isComplaint;
            }
        }

        public bool IsVisible
        {
            get
            {
                return _SOAPObject.isVisible;
            }
        }

        public bool IsAnswered
        {
            get
            {
                // True if at least one probe is answered; an empty list gives false.
                foreach (CareAreaProbeResponseModel probe in this.Probes)
                {
                    if (probe.IsAnswered == true)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool IsComplete
        {
            get
            {
                // Completeness rests on one probe: RRI or RI, falling back to RO only when that
                // interview probe is absent. Example: switch off, no RI probe, RO answered, so the
                // result is true.
                if(_interviewMode == InterviewMode.INTERVIEW_AND_OBSERVATION)
                {
                    CareAreaProbeResponseModel resProbe;
                    if(_resident.RepresentativeInterviewSwitch)
                    {
                        resProbe = this.GetProbe("RRI");
                    }
                    else
                    {
                        resProbe = this.GetProbe("RI");
                    }
                    if(resProbe == null)
                    {
                        resProbe = this.GetProbe("RO");
                    }
                    if(resProbe != null && resProbe.IsAnswered)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Every probe must be answered; an empty probe list counts as complete.
                    foreach (CareAreaProbeResponseModel probe in this.Probes)
                    {
                        if (probe.IsAnswered == false)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// Plain auto-property with no change notification; CalculateIsExpanded raises it
        /// explicitly.
        /// </summary>
        public bool IsExpanded { get; set; }

        public void CalculateIsExpanded()
        {
            // Collapses only when the personnel setting "IsCollapseCareAreas" is exactly "1" and
            // the area is complete; every other case expands.
            if(ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting("IsCollapseCareAreas") == "1" && IsComplete)
            {
                IsExpanded = false;
            }
            else
            {
                IsExpanded = true;
            }
            RaisePropertyChanged("IsExpanded");
        }


    }

}
