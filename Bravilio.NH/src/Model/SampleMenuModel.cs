/*
 * Describes one node of a menu tree: display text, two count pairs, and child nodes of the same
 * type in SubCareAreas. Each setter calls the inherited RaisePropertyChanged with its own name
 * only when object.Equals finds the new value different.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bravilio.NH.Model {
    /// <summary>
    /// One line of the sample menu: counts and the care areas under it.
    /// </summary>
    public class SampleMenuModel : AuditedModel {
        private int _m_Denominator;
        private string _m_MenuText;
        private int _m_Nidenominator;
        private int _m_Ninumerator;
        private int _m_Numerator;
        /// <summary>
        /// Null by default, so a node created with the parameterless constructor has no children
        /// until a list is assigned.
        /// </summary>
        private List<SampleMenuModel> _m_SubCareAreas;

        public SampleMenuModel() {
        }

        public int Denominator {
            get { return _m_Denominator; }
            set {
                if (!Equals(_m_Denominator, value)) {
                    _m_Denominator = value;
                    RaisePropertyChanged("Denominator");
                }
            }
        }

        public string MenuText {
            get { return _m_MenuText; }
            set {
                if (!Equals(_m_MenuText, value)) {
                    _m_MenuText = value;
                    RaisePropertyChanged("MenuText");
                }
            }
        }

        /// <summary>
        /// Nidenominator and Ninumerator are a second count pair kept separately from Numerator and
        /// Denominator, and nothing in this class links the two pairs.
        /// </summary>
        public int Nidenominator {
            get { return _m_Nidenominator; }
            set {
                if (!Equals(_m_Nidenominator, value)) {
                    _m_Nidenominator = value;
                    RaisePropertyChanged("Nidenominator");
                }
            }
        }

        public int Ninumerator {
            get { return _m_Ninumerator; }
            set {
                if (!Equals(_m_Ninumerator, value)) {
                    _m_Ninumerator = value;
                    RaisePropertyChanged("Ninumerator");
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

        /// <summary>
        /// Compared by reference. Adding to or removing from the current List raises no
        /// notification at all, because List has no change events; only assigning a different List
        /// instance goes through this setter and notifies.
        /// </summary>
        public List<SampleMenuModel> SubCareAreas {
            get { return _m_SubCareAreas; }
            set {
                if (!Equals(_m_SubCareAreas, value)) {
                    _m_SubCareAreas = value;
                    RaisePropertyChanged("SubCareAreas");
                }
            }
        }
    }
}
