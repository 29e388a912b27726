/*
 * Holds one sample-size row as bindable properties: a version number, a resident-count range given
 * by MinResidentCount and MaxResidentCount, and the SampleSize paired with that range. Each setter
 * raises RaisePropertyChanged with its own name only when the value actually changes.
 */
namespace Bravilio.NH.Model {
    public class NgsSampleSizeModel : AuditedModel {
        private string ngsDefinitionSampleSizeId;
        private float versionNum;
        /// <summary>
        /// No setter checks that the minimum stays at or below the maximum or that any count is
        /// non-negative; values are stored as given.
        /// </summary>
        private long minResidentCount;
        private long maxResidentCount;
        private long sampleSize;

        public string NgsDefinitionSampleSizeId {
            get { return ngsDefinitionSampleSizeId; }
            set {
                // Strings compare by content, so assigning an equal id string raises no
                // notification.
                if( ngsDefinitionSampleSizeId != value ) {
                    ngsDefinitionSampleSizeId = value;
                    RaisePropertyChanged( "NgsDefinitionSampleSizeId" );
                }
            }
        }

        public float VersionNum {
            get { return versionNum; }
            set {
                if( versionNum != value ) {
                    versionNum = value;
                    RaisePropertyChanged( "VersionNum" );
                }
            }
        }

        public long MinResidentCount {
            get { return minResidentCount; }
            set {
                if( minResidentCount != value ) {
                    minResidentCount = value;
                    RaisePropertyChanged( "MinResidentCount" );
                }
            }
        }
        public long MaxResidentCount {
            get { return maxResidentCount; }
            set {
                if( maxResidentCount != value ) {
                    maxResidentCount = value;
                    RaisePropertyChanged( "MaxResidentCount" );
                }
            }
        }
        public long SampleSize {
            get { return sampleSize; }
            set {
                if( sampleSize != value ) {
                    sampleSize = value;
                    RaisePropertyChanged( "SampleSize" );
                }
            }
        }


    }
}
