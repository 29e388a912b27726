/*
 * Serves a fixed, in-memory set of survey data through the same interface the live interview
 * service implements, so screens can show care areas and probes without a server. The constructor
 * calls Init once. Init builds a shared answer list, then the probe list, then care areas that
 * each take their own probes by care area ID, and finally attaches one indicator to the first care
 * area. The getters hand back those same lists. GetCareAreaResponses walks them to build fresh
 * response objects for a resident. The save, count and custom-care-area members change nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ComponentModel;
using Bravilio.NH.InterviewServiceReference;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
	/// <summary>
	/// All state is built in the constructor and never changed afterwards by this class. Every
	/// caller of one instance therefore sees the same care area, probe and answer objects.
	/// </summary>
	class InterviewService : IInterviewService
	{
		/// <summary>
		/// Filled by Init in the order Abuse, Dialysis, Smoking. GetAllCareAreas returns this list
		/// itself, so a caller that adds to or removes from it changes what every later call sees,
		/// including GetCareAreaResponses.
		/// </summary>
		private List<CareAreaModel> careAreas;
		/// <summary>
		/// Flat list of all eight probes across the three care areas. Each care area's
		/// CareAreaProbeModels holds these same objects, so editing a probe here also edits it
		/// inside its care area.
		/// </summary>
		private List<CareAreaProbeModel> probes;

		#region Constructor

		public InterviewService()
		{
			// Every getter depends on the fields Init assigns. Without this call, GetAllCareAreas
			// would return null and the other methods would throw.
			Init();
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns all care areas for the survey.
		/// </summary>
		/// <returns></returns>
		public List<CareAreaModel> GetAllCareAreas()
		{
			return careAreas;
		}

		/// <summary>
		/// Returns a dictionary of care areas, indexed by
		/// care area ID.
		/// </summary>
		/// <returns></returns>
		public Dictionary<string, CareAreaModel> GetAllCareAreasDict()
		{
			// A new dictionary is built on each call, but its values are the shared CareAreaModel
			// objects. ToDictionary throws ArgumentException if two care areas share a CareAreaId.
			// The three IDs CA004, CA032 and CA035 are distinct, so this works, but adding a care
			// area with a repeated ID would break it.
			return careAreas.ToDictionary(p => p.CareAreaId);
		}

		public List<CareAreaProbeModel> GetAllCareAreaProbes()
		{
			// Returns all eight probes regardless of care area: three for CA004, two for CA032 and
			// three for CA035.
			return probes;
		}

		/// <summary>
		/// Builds one response per care area and one probe response per probe in that care area.
		/// For example, CA004 yields a response holding three probe responses, CA032 two and CA035
		/// three, so a resident gets three responses with eight probe responses in all. Both out
		/// parameters are always set the same way, whatever the resident or mode.
		/// </summary>
		public List<CareAreaResponseModel> GetCareAreaResponses( ResidentModel inResident, InterviewMode inInterviewMode, out bool inIsReadOnly, out CustomCareArea[] inCustomCareAreas )
		{
			List<CareAreaResponseModel> careAreaResponse = new List<CareAreaResponseModel>();

			// Responses come out in list order, not by SortOrder. The two orders only agree
			// because the care areas were added with SortOrder 4, 32 and 35 in that sequence.
			foreach( CareAreaModel model in this.GetAllCareAreas() )
			{
				// Each call creates new response objects, so two calls never share responses. Both
				// still point at the same shared care area and probe models.
				var responseModel = new CareAreaResponseModel( inInterviewMode, inResident, model, null );
				foreach( var probe in model.CareAreaProbeModels )
				{
					// Probe responses are added in the order the probes appear in the care area's
					// list, which follows the order they were added to probes in Init.
					responseModel.AddProbe( new CareAreaProbeResponseModel( inResident, probe ) );
				}
				careAreaResponse.Add( responseModel );
			}

			// C# requires every out parameter to be assigned before returning. This one is always
			// false here.
			inIsReadOnly = false;
			// An empty array rather than null, so callers can loop over the custom care areas
			// without a null check.
			inCustomCareAreas = new CustomCareArea[ 0 ];
			return careAreaResponse;
		}

		/// <summary>
		/// Convenience overload for callers that do not need custom care areas. It delegates to the
		/// four-argument version and discards the array it returns.
		/// </summary>
		public List<CareAreaResponseModel> GetCareAreaResponses( ResidentModel inResident, InterviewMode inInterviewMode, out bool inIsReadOnly )
		{
			CustomCareArea[] customCareAreas;
			return this.GetCareAreaResponses( inResident, inInterviewMode, out inIsReadOnly, out customCareAreas );
		}

		public void SaveCareArea(CareAreaResponseModel inCAResp)
		{
			
		}

        /// <summary>
        /// This method is no longer supported. Call SaveCareArea instead.
        /// </summary>
        [Obsolete]
        public bool SaveCareAreaProbe(CareAreaProbeResponseModel inProbe, Dictionary<string, InterviewData> outChangedResponses)
		{
            return false;
		}

		/// <summary>
		/// This method is no longer supported. Call SaveCareArea instead.
		/// </summary>
		[Obsolete]
		public bool SaveROCompare( InterviewROCompareResponse inResp )
		{
			return false;
		}

		/// <summary>
		/// Returns a count of all responses for a resident; always zero at design time.
		/// </summary>
		/// <param name="ngsResidentId">The ID of the resident</param>
		/// <returns>The count of responses for the given resident</returns>
		public long CountAllResponsesForResident(string ngsResidentId)
		{
			return 0;
		}

		public bool AddCustomCareArea( Model.ResidentModel inResident, Bravilio.NH.InterviewServiceReference.CustomCareArea inCareArea )
		{
			return false;
		}

		public bool RemoveCustomCareArea( Model.ResidentModel inResident, Bravilio.NH.InterviewServiceReference.CustomCareArea inCareArea )
		{
			return false;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// The order of steps matters. The answers must exist before the probes reference them, and
		/// the probes must be complete before each care area filters them by ID. The care areas
		/// must be added before the indicator is attached through index 0.
		/// </summary>
		private void Init()
		{
			// Stubbed Potential Interview Responses
			List<PotentialInterviewResponse> potentialResponses = new List<PotentialInterviewResponse>();
			// This one list instance becomes the Answers of every probe below. Changing the
			// answers of one probe therefore changes them for all eight.
			potentialResponses.Add( new PotentialInterviewResponse { responseId = "01", responseDescription = "Yes" } );
			potentialResponses.Add( new PotentialInterviewResponse { responseId = "02", responseDescription = "No" } );
			potentialResponses.Add( new PotentialInterviewResponse { responseId = "03", responseDescription = "Maybe" } );

			// Stubbed CareAreaProbes
			probes = new List<CareAreaProbeModel>();
			// ProbeText holds a WPF flow-document Section as XAML markup, as its presentation
			// namespace shows. Each probe is linked to its care area only through matching
			// CareAreaId text.
			probes.Add( new CareAreaProbeModel {
				NgsDefinitionCareAreaProbeId = "0F75BA3D-0C0D-4691-8229-F65CA3171983",
				VersionNum = 1,
				CareAreaId = "CA004",
				InterviewType = "RRI",
				ProbeText = "<Section xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'><List><ListItem><Paragraph>Are you able to make choices about your daily life that are important to you? </Paragraph></ListItem><ListItem><Paragraph>I''d like to talk to you about your choices. Are you able to get up and go to bed when you want to? </Paragraph></ListItem><ListItem><Paragraph>How about bathing, are you able to choose a bath or shower? Do you choose how often you bathe?</Paragraph></ListItem><ListItem><Paragraph>How about food, does the facility honor your preferences or requests regarding meal times, food and fluid choices?  </Paragraph></ListItem><ListItem><Paragraph>How about activities, are you able to choose when you go to activities?</Paragraph></ListItem><ListItem><Paragraph>How about meds, are you able to choose when you receive your medications? </Paragraph></ListItem><ListItem><Paragraph>Did you choose your doctor? Do you know their name and how to contact them?</Paragraph></ListItem><ListItem><Paragraph>Can you have visitors any time or are there restricted times?</Paragraph></ListItem></List></Section>",
				RevisionNum = 0,
				Answers = potentialResponses,
				CreatedDate = DateTime.Parse("12/23/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				CreatedBy = "DEV",
				LastUpdatedDate = DateTime.Parse("12/23/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				LastUpdatedBy = "DEV"
			} );

			// The second CA004 probe, with a different InterviewType. Within a care area the
			// probes are kept apart by InterviewType rather than by separate care area entries.
			probes.Add( new CareAreaProbeModel {
				NgsDefinitionCareAreaProbeId = "9D733F18-32DE-4EDE-B505-E8F0C9FC442E",
				VersionNum = 1,
				CareAreaId = "CA004",
				InterviewType = "RO",
				ProbeText = "<Section xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'><List><ListItem><Paragraph>Do you participate in activities here?  If not, why?</Paragraph></ListItem><ListItem><Paragraph>Do the activities meet your interests?  If not, what type of activities would you like the facility to offer?</Paragraph></ListItem><ListItem><Paragraph>Are activities offered on the weekends and evenings? If not, would you like to have activities on the weekends or in the evenings? </Paragraph></ListItem><ListItem><Paragraph>Do staff provide activities you can do on your own (cards, books, other)?  </Paragraph></ListItem></List><Paragraph>If resident is in the facility for rehab or is a young resident who says they don''t care to participate in the activities, determine:</Paragraph><List><ListItem><Paragraph>If it is because the activities don''t interest them. </Paragraph></ListItem></List><Paragraph>or </Paragraph><List><ListItem><Paragraph>If they wouldn''t participate in activities no matter what was offered. If they don''t want to participate in activities (offered or not), then mark activities as No Issue.</Paragraph></ListItem></List></Section>",
				RevisionNum = 0,
				Answers = potentialResponses,
				CreatedDate = DateTime.Parse("12/23/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				CreatedBy = "DEV",
				LastUpdatedDate = DateTime.Parse("12/23/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				LastUpdatedBy = "DEV"
			} );

			probes.Add( new CareAreaProbeModel {
				NgsDefinitionCareAreaProbeId = "F4F23671-D16A-4828-ADAD-058ED7EAA08D",
				VersionNum = 1,
				CareAreaId = "CA004",
				InterviewType = "RI",
				ProbeText = "<Section xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'><Paragraph>Describe any instances where staff:</Paragraph><List><ListItem><Paragraph>Made you feel afraid or humiliated/degraded </Paragraph></ListItem><ListItem><Paragraph>Said mean things to you</Paragraph></ListItem><ListItem><Paragraph>Hurt you (hit, slapped, shoved, handled you roughly)</Paragraph></ListItem><ListItem><Paragraph>Made you feel uncomfortable (touched you inappropriately)</Paragraph></ListItem></List><Paragraph> </Paragraph><List><ListItem><Paragraph>Have you seen or heard of any residents being treated in any of these ways?</Paragraph></ListItem><ListItem><Paragraph>Did you tell anyone about what happened (e.g., staff, family, or other residents)? What was their response? </Paragraph></ListItem></List><Paragraph>NOTE: If you receive an allegation of abuse, immediately report this to the facility administrator, or his/her designated representative if the administrator is not present.</Paragraph><Paragraph>If the concern is dignity related, mark dignity as Further Investigate.</Paragraph></Section>",
				RevisionNum = 0,
				Answers = potentialResponses,
				CreatedDate = DateTime.Parse("12/23/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				CreatedBy = "DEV",
				LastUpdatedDate = DateTime.Parse("12/23/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				LastUpdatedBy = "DEV"
			} );

			probes.Add( new CareAreaProbeModel {
				NgsDefinitionCareAreaProbeId = "0588F3BC-8DFF-4402-A73F-DE25D06816F5",
				VersionNum = 1,
				CareAreaId = "CA032",
				InterviewType = "RRI",
				ProbeText = "<Section xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'><List><ListItem><Paragraph>Does the facility hold your money for you? </Paragraph><Paragraph> </Paragraph><List><ListItem><Paragraph>Can you get your money when you need it, including weekends?</Paragraph></ListItem><ListItem><Paragraph>Do you get a quarterly statement from the facility?</Paragraph></ListItem></List></ListItem></List></Section>",
				RevisionNum = 0,
				Answers = potentialResponses,
				CreatedDate = DateTime.Parse("12/23/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				CreatedBy = "DEV",
				LastUpdatedDate = DateTime.Parse("12/23/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				LastUpdatedBy = "DEV"
			} );

			// CA032 gets only two probes, so its care area response will hold two probe responses.
			probes.Add( new CareAreaProbeModel {
				NgsDefinitionCareAreaProbeId = "22F9B7A4-07DB-4385-8A5B-94C49DE4AB64",
				VersionNum = 1,
				CareAreaId = "CA032",
				InterviewType = "RR",
				ProbeText = "<Section xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'><List><ListItem><Paragraph> Probe 1?</Paragraph></ListItem><ListItem><Paragraph> Probe 2 is long?</Paragraph></ListItem> <ListItem><Paragraph> Probe 3 is even longer?</Paragraph></ListItem><ListItem><Paragraph> Probe 4 is really, really, ridiculously, amazingly, astronomically large beyond comprehension?</Paragraph></ListItem></List></Section>",
				RevisionNum = 0,
				Answers = potentialResponses,
				CreatedDate = DateTime.Parse("12/23/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				CreatedBy = "DEV",
				LastUpdatedDate = DateTime.Parse("12/23/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				LastUpdatedBy = "DEV"
			} );

			// The three CA035 probes share the same text of growing length and differ only in
			// InterviewType and ID.
			probes.Add( new CareAreaProbeModel {
				NgsDefinitionCareAreaProbeId = "2E07ED5C-63FA-44E0-AB3E-FD167502A763",
				VersionNum = 1,
				CareAreaId = "CA035",
				InterviewType = "RI",
				ProbeText = "<Section xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'><List><ListItem><Paragraph> Probe 1?</Paragraph></ListItem><ListItem><Paragraph> Probe 2 is long?</Paragraph></ListItem> <ListItem><Paragraph> Probe 3 is even longer?</Paragraph></ListItem><ListItem><Paragraph> Probe 4 is really, really, ridiculously, amazingly, astronomically large beyond comprehension?</Paragraph></ListItem></List></Section>",
				RevisionNum = 0,
				Answers = potentialResponses,
				CreatedDate = DateTime.Parse("12/23/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				CreatedBy = "DEV",
				LastUpdatedDate = DateTime.Parse("12/23/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				LastUpdatedBy = "DEV"
			} );

			probes.Add( new CareAreaProbeModel {
				NgsDefinitionCareAreaProbeId = "41A559E8-144B-449F-BDCE-338B917CB4DA",
				VersionNum = 1,
				CareAreaId = "CA035",
				InterviewType = "RRI",
				ProbeText = "<Section xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'><List><ListItem><Paragraph> Probe 1?</Paragraph></ListItem><ListItem><Paragraph> Probe 2 is long?</Paragraph></ListItem> <ListItem><Paragraph> Probe 3 is even longer?</Paragraph></ListItem><ListItem><Paragraph> Probe 4 is really, really, ridiculously, amazingly, astronomically large beyond comprehension?</Paragraph></ListItem></List></Section>",
				RevisionNum = 0,
				Answers = potentialResponses,
				CreatedDate = DateTime.Parse("12/23/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				CreatedBy = "DEV",
				LastUpdatedDate = DateTime.Parse("12/23/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				LastUpdatedBy = "DEV"
			} );

			probes.Add( new CareAreaProbeModel {
				NgsDefinitionCareAreaProbeId = "DBD897C1-9817-471A-B721-6BE7C86D54D1",
				VersionNum = 1,
				CareAreaId = "CA035",
				InterviewType = "RO",
				ProbeText = "<Section xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'><List><ListItem><Paragraph> Probe 1?</Paragraph></ListItem><ListItem><Paragraph> Probe 2 is long?</Paragraph></ListItem> <ListItem><Paragraph> Probe 3 is even longer?</Paragraph></ListItem><ListItem><Paragraph> Probe 4 is really, really, ridiculously, amazingly, astronomically large beyond comprehension?</Paragraph></ListItem></List></Section>",
				RevisionNum = 0,
				Answers = potentialResponses,
				CreatedDate = DateTime.Parse("12/23/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				CreatedBy = "DEV",
				LastUpdatedDate = DateTime.Parse("12/23/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				LastUpdatedBy = "DEV"
			} );

			// Stubbed CareAreas
			careAreas = new List<CareAreaModel>();
			// FindAll returns a new list for each care area, but the list holds the same probe
			// objects as probes. Filtering CA004 picks the first three probes added above.
			careAreas.Add( new CareAreaModel
			{
				NgsDefinitionCareAreaId = "01A3A071-B66E-4BD9-9902-ED6F77761AC3",
				VersionNum = 1,
				CareAreaId = "CA004",
				Description = "Abuse",
				ShortDescription = "Abuse",
				SortOrder = 4,
				CareAreaProbeModels = probes.FindAll(p => p.CareAreaId == "CA004"),
				RevisionNum = 0,
				CreatedDate = DateTime.Parse("12/21/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				CreatedBy = "DEV",
				LastUpdatedDate = DateTime.Parse("12/21/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				LastUpdatedBy = "DEV"
			} );

			careAreas.Add( new CareAreaModel
			{
				NgsDefinitionCareAreaId = "0FA37773-FD6B-48AB-A61E-AA17893396BC",
				VersionNum = 1,
				CareAreaId = "CA032",
				Description = "Dialysis",
				ShortDescription = "Dialysis",
				SortOrder = 32,
				CareAreaProbeModels = probes.FindAll(p => p.CareAreaId == "CA032"),
				RevisionNum = 0,
				CreatedDate = DateTime.Parse("12/21/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				CreatedBy = "DEV",
				LastUpdatedDate = DateTime.Parse("12/21/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				LastUpdatedBy = "DEV"
			} );

			careAreas.Add( new CareAreaModel
			{
				NgsDefinitionCareAreaId = "04863A35-B3D3-43AA-B466-FACBAFBF6DA2",
				VersionNum = 1,
				CareAreaId = "CA035",
				Description = "Smoking",
				ShortDescription = "Smoking",
				SortOrder = 35,
				CareAreaProbeModels = probes.FindAll(p => p.CareAreaId == "CA035"),
				RevisionNum = 0,
				CreatedDate = DateTime.Parse("12/21/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				CreatedBy = "DEV",
				LastUpdatedDate = DateTime.Parse("12/21/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
				LastUpdatedBy = "DEV"
			} );

			// One sample indicator is built and attached only to the first care area. The other
			// two are left with whatever MDSIndicators collection CareAreaModel provides on its
			// own.
			IndicatorModel indicatorModel = new IndicatorModel();
			indicatorModel.DefinitionId = "IND_1";
			indicatorModel.DescriptionText = "Test";

			// Index 0 is the Abuse care area only because it was added first, so reordering the
			// Add calls above moves the indicator. The object initializers do not set
			// MDSIndicators, so this Add relies on CareAreaModel already holding a non-null
			// collection.
			careAreas[0].MDSIndicators.Add( indicatorModel );
			
		}

		#endregion
	}
}
