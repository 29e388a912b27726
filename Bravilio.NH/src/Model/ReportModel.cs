/*
 * Describes one report entry, with attachment data, for listing and selection. Only IsChecked
 * raises a change notification. Every other setter just stores the value after an inequality
 * check, so bound views are not told when those values change. VisibleItem and LOBRowFileExtension
 * are auto-properties with no check at all.
 */
using System;

namespace Bravilio.NH.Model
{
    public class ReportModel : AuditedModel
    {
        #region Fields
        private String _m_ngsReportID;
        /// <summary>
        /// An unset type reads as a space character rather than '\0'.
        /// </summary>
        private char _m_type = ' ';
        private String _m_displayReportName;
        private String _m_description;
        private String _m_primaryContext;
        private String _m_subContext;
        private String _m_actualReportName;
        private String _m_url;
        private String _m_contract;
        /// <summary>
        /// The report bytes are held by reference. The setter compares references, so reassigning
        /// the same array is a no-op, and contents are neither copied nor compared.
        /// </summary>
        byte[] _m_report;
        /// <summary>
        /// Accepts null alongside true and false, but starts as false.
        /// </summary>
        private Nullable<bool> _m_isChecked = false;
        /// <summary>
        /// This public field also backs AttachmentCategoryCode, so writes made straight to the
        /// field skip the property's comparison and are seen through either path.
        /// </summary>
        public string _m_attachmentCategoryCode;

        #region Attachment Management
        // Properties
        public String VisibleItem { get; set; }
        public String LOBRowFileExtension { get; set; }
        public String AttachmentCategoryCode
        {
            get
            {
                return _m_attachmentCategoryCode;
            }
            set
            {
                if (_m_attachmentCategoryCode != value)
                {
                    _m_attachmentCategoryCode = value;
                }
            }
        }
        #endregion
        #endregion

        #region Construction
        public ReportModel()
        {
        }
        #endregion

        #region Properties
        public String NgsReportID
        {
            get
            {
                return _m_ngsReportID;
            }
            set
            {
                if (_m_ngsReportID != value)
                {
                    _m_ngsReportID = value;
                }
            }
        }
        public char Type
        {
            get
            {
                return _m_type;
            }
            set
            {
                if (_m_type != value)
                {
                    _m_type = value;
                }
            }
        }
        public Nullable<bool> IsChecked
        {
            get
            {
                return _m_isChecked;
            }
            set
            {
                // Nullable comparison counts null versus false as a change, so moving from false
                // to null raises IsChecked.
                if (_m_isChecked != value)
                {
                    _m_isChecked = value;
                    RaisePropertyChanged("IsChecked");
                }
            }
        }
        public String DisplayReportName
        {
            get
            {
                return _m_displayReportName;
            }
            set
            {
                if (_m_displayReportName != value)
                {
                    _m_displayReportName = value;
                }
            }
        }
        public String Description
        {
            get
            {
                return _m_description;
            }
            set
            {
                if (_m_description != value)
                {
                    _m_description = value;
                }
            }
        }
        public String PrimaryContext
        {
            get
            {
                return _m_primaryContext;
            }
            set
            {
                if (_m_primaryContext != value)
                {
                    _m_primaryContext = value;
                }
            }
        }
        public String SubContext
        {
            get
            {
                return _m_subContext;
            }
            set
            {
                if (_m_subContext != value)
                {
                    _m_subContext = value;
                }
            }
        }
        public String ActualReportName
        {
            get
            {
                return _m_actualReportName;
            }
            set
            {
                if (_m_actualReportName != value)
                {
                    _m_actualReportName = value;
                }
            }
        }

        public String URL
        {
            get
            {
                return _m_url;
            }
            set
            {
                if (_m_url != value)
                {
                    _m_url = value;
                }
            }
        }
        public String Contract
        {
            get
            {
                return _m_contract;
            }
            set
            {
                if (_m_contract != value)
                {
                    _m_contract = value;
                }
            }
        }
        public byte[] Report
        {
            get
            {
                return _m_report;
            }
            set
            {
                if (_m_report != value)
                {
                    _m_report = value;
                }
            }
        }
        #endregion
    }
}
