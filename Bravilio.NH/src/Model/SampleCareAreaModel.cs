/*
 * Holds a sample care area's identifiers, descriptions and a numerator/denominator pair as
 * bindable properties. Each setter stores the value and calls the inherited RaisePropertyChanged
 * with the property's name only when object.Equals reports a change, so each string literal must
 * stay equal to its property name when a property is renamed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bravilio.NH.Model {
    /// <summary>
    /// A care area of the sample with its counts.
    /// </summary>
    public class SampleCareAreaModel : AuditedModel {
        private string _m_CareAreaId;
        private string _m_CareAreaType;
        /// <summary>
        /// Both counts start at 0 and are stored as given with no range check, so a Denominator of
        /// 0 is accepted here.
        /// </summary>
        private int _m_Denominator;
        private string _m_Description;
        private int _m_Numerator;
        private string _m_ShortDescription;

        public SampleCareAreaModel() {
        }

        public string CareAreaId {
            get { return _m_CareAreaId; }
            set {
                // String comparison is ordinal and case-sensitive, so "a" to "A" counts as a
                // change, while null to null does not.
                if (!Equals(_m_CareAreaId, value)) {
                    _m_CareAreaId = value;
                    RaisePropertyChanged("CareAreaId");
                }
            }
        }

        public string CareAreaType {
            get { return _m_CareAreaType; }
            set {
                if (!Equals(_m_CareAreaType, value)) {
                    _m_CareAreaType = value;
                    RaisePropertyChanged("CareAreaType");
                }
            }
        }

        /// <summary>
        /// The int is boxed and compared by value. On a new instance, setting Denominator to 0
        /// matches the default and raises nothing, while setting it to 12 stores 12 and raises one
        /// notification.
        /// </summary>
        public int Denominator {
            get { return _m_Denominator; }
            set {
                if (!Equals(_m_Denominator, value)) {
                    _m_Denominator = value;
                    RaisePropertyChanged("Denominator");
                }
            }
        }

        public string Description {
            get { return _m_Description; }
            set {
                if (!Equals(_m_Description, value)) {
                    _m_Description = value;
                    RaisePropertyChanged("Description");
                }
            }
        }

        public int Numerator {
            get { return _m_Numerator; }
            set {
                if (!Equals(_m_Numerator, value)) {
                    _m_Numerator = value;
                    RaisePropertyChanged("Numerator");
                }
            }
        }

        public string ShortDescription {
            get { return _m_ShortDescription; }
            set {
                if (!Equals(_m_ShortDescription, value)) {
                    _m_ShortDescription = value;
                    RaisePropertyChanged("ShortDescription");
                }
            }
        }
    }
}
