/*
 * Pairs one potential answer's ID with an optional interview response record.
 * CareAreaProbeResponseModel treats an entry whose SOAPObject is non-null as the chosen answer, so
 * setting or clearing that record selects or deselects the answer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bravilio.NH.InterviewServiceReference;

namespace Bravilio.NH.Model {
    /// <summary>
    /// One answer of a probe response.
    /// </summary>
    public class CareAreaProbeResponseAnswerModel : AuditedModel {
        private string _m_AnswerID;
        private InterviewResponse _m_SOAPObject;

        public CareAreaProbeResponseAnswerModel() {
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
        /// Assigning the same record instance again raises nothing; a different instance always
        /// raises.
        /// </summary>
        public InterviewResponse SOAPObject {
            get { return _m_SOAPObject; }
            set {
                if (!Equals(_m_SOAPObject, value)) {
                    _m_SOAPObject = value;
                    RaisePropertyChanged("SOAPObject");
                }
            }
        }
    }
}
