/*
 * Holds one entry of a lookup list: the table and column it belongs to, the stored value and its
 * description, plus allowed types and an extra field. All six properties are plain strings that
 * start null. Each setter skips a value equal to the current one; otherwise it stores the value
 * and raises a change notification under the property's name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bravilio.NH.Model {
    /// <summary>
    /// One value of a lookup list (table, column, value, description).
    /// </summary>
    public class LookupValueModel : AuditedModel {
        /// <summary>
        /// Every field stays null until it is set, and assigning null to a field that is already
        /// null raises nothing.
        /// </summary>
        private string _m_AllowedTypes;
        private string _m_ColumnName;
        private string _m_Extra;
        private string _m_TableName;
        private string _m_ValDesc;
        private string _m_Value;

        public LookupValueModel() {
        }

        public string AllowedTypes {
            get { return _m_AllowedTypes; }
            set {
                if (!Equals(_m_AllowedTypes, value)) {
                    _m_AllowedTypes = value;
                    RaisePropertyChanged("AllowedTypes");
                }
            }
        }

        public string ColumnName {
            get { return _m_ColumnName; }
            set {
                if (!Equals(_m_ColumnName, value)) {
                    _m_ColumnName = value;
                    RaisePropertyChanged("ColumnName");
                }
            }
        }

        public string Extra {
            get { return _m_Extra; }
            set {
                if (!Equals(_m_Extra, value)) {
                    _m_Extra = value;
                    RaisePropertyChanged("Extra");
                }
            }
        }

        public string TableName {
            get { return _m_TableName; }
            set {
                if (!Equals(_m_TableName, value)) {
                    _m_TableName = value;
                    RaisePropertyChanged("TableName");
                }
            }
        }

        public string ValDesc {
            get { return _m_ValDesc; }
            set {
                if (!Equals(_m_ValDesc, value)) {
                    _m_ValDesc = value;
                    RaisePropertyChanged("ValDesc");
                }
            }
        }

        public string Value {
            get { return _m_Value; }
            set {
                // Strings compare by content here, so setting the same text again, even from a
                // different string instance, raises no notification.
                if (!Equals(_m_Value, value)) {
                    _m_Value = value;
                    // The literal must match the property name exactly; renaming the property
                    // without this string would send notifications under a name no binding listens
                    // to.
                    RaisePropertyChanged("Value");
                }
            }
        }
    }
}
