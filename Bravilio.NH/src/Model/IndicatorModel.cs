/*
 * Holds one indicator's id, version number and definition and description text as bindable
 * properties. Each setter stores the value and calls RaisePropertyChanged with the property's name
 * only when the new value differs from the stored one, so assigning an equal value raises no
 * notification.
 */
using System.Windows.Controls;

namespace Bravilio.NH.Model {
	/// <summary>
	/// Indicator Model class.
	/// It has an NgsMdsIndicatorId, versionNum and the
	/// indicator's definition and description fields.
	/// </summary>
	public class IndicatorModel : AuditedModel {
		private string ngsMdsIndicatorId;
		/// <summary>
		/// Compared with != in its setter, so any difference in the stored float, however small,
		/// counts as a change and raises VersionNum.
		/// </summary>
		private float versionNum;
		private string definitionType;  
		private string definitionId;
		private string descriptionText;
		private string longDescriptionText;

		public string NgsMdsIndicatorId {
			get { return ngsMdsIndicatorId; }
			set {
				// String != compares content, not reference, so an equal string built elsewhere
				// raises no notification, while null versus empty string counts as a change.
				if( ngsMdsIndicatorId != value ) {
					ngsMdsIndicatorId = value;
					RaisePropertyChanged( "NgsMdsIndicatorId" );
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

		public string DefinitionType {
			get { return definitionType; }
			set {
				if( definitionType != value ) {
					definitionType = value;
					RaisePropertyChanged( "DefinitionType" );
				}
			}
		}

		public string DefinitionId {
			get { return definitionId; }
			set {
				if( definitionId != value ) {
					definitionId = value;
					RaisePropertyChanged( "DefinitionId" );
				}
			}
		}

		public string DescriptionText {
			get { return descriptionText; }
			set {
				if( descriptionText != value ) {
					descriptionText = value;
					RaisePropertyChanged( "DescriptionText" );
				}
			}
		}

		public string LongDescriptionText {
			get { return longDescriptionText; }
			set {
				if( longDescriptionText != value ) {
					longDescriptionText = value;
					RaisePropertyChanged( "LongDescriptionText" );
				}
			}
		}
	}
}
