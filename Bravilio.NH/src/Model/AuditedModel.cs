using System;
using GalaSoft.MvvmLight;

namespace Bravilio.NH.Model
{
    /// <summary>
    /// Base of the models: change notification and the audit fields each record carries.
    /// </summary>
    public class AuditedModel : ObservableObject
    {
        public long RevisionNum { get; set; }

        public DateTime? CreatedDate { get; set; }

        public string CreatedBy { get; set; }

        public DateTime? LastUpdatedDate { get; set; }

        public string LastUpdatedBy { get; set; }

        public AuditedModel()
        {
        }

        public new void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }
    }
}
