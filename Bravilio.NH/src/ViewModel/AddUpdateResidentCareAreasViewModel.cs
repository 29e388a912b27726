/*
 * Lets the user choose which care areas apply to one resident, then saves a response for each one.
 * The constructor loads all care areas from the interview service. It keeps those that pass a
 * probe test and are not on an exclusion list, and exposes them as a description-to-id map for a
 * multi-select box. InterviewType should be set before Resident, because Resident's setter only
 * filters to CMP responses if the type is already "CMP", and it snapshots the result as the before
 * set. CareAreasValidate brings Resident.CareAreas in line with the box's selection. SaveResident
 * validates, writes each applicable response, and raises Done.
 */
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using MvvmValidation;
using GalaSoft.MvvmLight;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;
using Bravilio.NH.InterviewServiceReference;
using Bravilio.Common.Controls;

namespace Bravilio.NH.ViewModel
{
	internal class AddUpdateResidentCareAreasViewModel : ValidatableViewModelBase
	{
		private readonly IFrameNavigationService navigationService;
		/// <summary>
		/// Each instance has its own dictionary, built by its constructor, so a CA056 removal on
		/// one instance does not change what other instances see.
		/// </summary>
		private Dictionary<string, object> careAreaList;
		private string _other = "";

		//default interview type = SM
		private string _interviewtype = "SM";
		private bool _reasonRequired;
		/// <summary>
		/// Snapshot taken in the Resident setter, which SaveResident compares against. Only the
		/// collection is copied; the care-area objects inside it are the same instances as in
		/// Resident.CareAreas.
		/// </summary>
		private ObservableCollection<ResidentTriggeredCareAreaModel> _casBefore;
		private ResidentModel _resident;
		private string _title = "Add/Update Resident Care Areas";

		/// <summary>
		/// Starts with an empty handler so Done() can be invoked without a null check.
		/// </summary>
		public event Action Done = () => { };

		public AddUpdateResidentCareAreasViewModel(IFrameNavigationService navigationService)
		{
			this.navigationService = navigationService;
			this.SaveCommand = new ViewCommand(o => SaveResident(o));
			this.CareAreasValidateCommand = new ViewCommand(o => CareAreasValidate(o));

			// The service list is sorted in place by description before any entries are added to
			// the map.
			List<CareAreaModel> cam = ServiceLocator.Current.GetInstance<IInterviewService>().GetAllCareAreas();
			// Entries whose Description is null sort after every named entry. Two null
			// descriptions compare as equal.
			cam.Sort((x, y) => x?.Description != null ? y?.Description != null ? x.Description.CompareTo(y.Description) : -1 : y?.Description != null ? 1 : 0);

			careAreaList = new Dictionary<string, object>();

			// A care area is kept when at least one of its probes has a first answer whose
			// careAreaId is "DFLT", or the probe's CareAreaId is one of the listed ids. Its own id
			// must also be outside the exclusion list on the following if. Every probe needs at
			// least one answer, or Answers[0] throws.
			foreach (CareAreaModel m in cam)
			{
				Boolean ProbeFound = false;
				foreach (CareAreaProbeModel cpm in m.CareAreaProbeModels)
				{
					if (cpm.Answers[0].careAreaId == "DFLT" || cpm.CareAreaId == "CA036" || cpm.CareAreaId == "CA032" || cpm.CareAreaId == "CA035" || cpm.CareAreaId == "CA050" || cpm.CareAreaId == "CA023" || cpm.CareAreaId == "CA062")
					{
						ProbeFound = true;
					}
				}
				if (ProbeFound && !m.CareAreaId.Equals("CA007") && !m.CareAreaId.Equals("CA008") && !m.CareAreaId.Equals("CA010") && !m.CareAreaId.Equals("CA013") && !m.CareAreaId.Equals("CA043") && !m.CareAreaId.Equals("CA066") && !m.CareAreaId.Equals("CA067"))
				{
					// Keyed by description, so two care areas with the same description, or a null
					// one, make Add throw and stop construction.
					careAreaList.Add(m.Description, m.CareAreaId);
				}
			}

			this.ConfigureValidationRules();
		}

		public string Title
		{
			get
			{
				return this._title;
			}
		}

		public string Description
		{
			get
			{
				// ReasonRequired is tested first, so a required reason chooses the first text even
				// for a CMP interview.
				if (ReasonRequired)
				{
					return "Please modify the care areas for this resident as needed and include the reason why this resident is being included in the sample.";
				}

				if (InterviewType == "CMP")
				{
					return "Please modify the care areas for this resident as needed.  " + Environment.NewLine + Environment.NewLine + "Accident Hazards: Do not mark for Falls, Smoking, Resident-to-Resident Altercations or Unsafe Wandering/Elopement since they are listed separately below.";
				}

				return "Please modify the care areas for this resident as needed.";
			}
		}

		public bool ReasonRequired
		{
			get { return _reasonRequired; }
			set
			{
				if (_reasonRequired == value)
				{
					return;
				}

				_reasonRequired = value;
				RaisePropertyChanged("ReasonRequired");
				// Description and ReasonVisible are both computed from ReasonRequired, so their
				// bindings must be told to re-read it here.
				RaisePropertyChanged("Description");
				RaisePropertyChanged("ReasonVisible");
			}
		}

		public Visibility ReasonVisible
		{
			get
			{
				if (ReasonRequired)
				{
					return Visibility.Visible;
				}

				// Hidden keeps the reason field's layout space, where Collapsed would remove it.
				return Visibility.Hidden;
			}
		}

		public ResidentModel Resident
		{
			get { return _resident; }

			set
			{
				if (_resident == value)
				{
					return;
				}

				_resident = value;

				//filter out care areas to only ones that have CMP interview responses
				if (this.InterviewType == "CMP")
				{
					// Replaces the resident's own collection. For example, care area A with SM and
					// CMP responses is kept, while B with only an SM response is dropped.
					_resident.CareAreas = new ObservableCollection<ResidentTriggeredCareAreaModel>(_resident.CareAreas.Where(item => item.InterviewResps.Where(item2 => item2.InterviewType.Equals("CMP")).Count() > 0));
				}

				this._casBefore = new ObservableCollection<ResidentTriggeredCareAreaModel>(_resident.CareAreas);
				this._title = "Add/Update Care Areas for Resident #" + _resident.SurveyResidentNum;
				RaisePropertyChanged("Resident");
			}
		}

		public string OtherText
		{
			get { return this._other; }

			set
			{
				// Null is ignored, so _other never becomes null and the validation rule only has
				// to deal with empty text.
				if (value == null)
				{
					return;
				}

				if (_other != value)
				{
					_other = value;
					RaisePropertyChanged("OtherText");
					// Re-runs just the reason rule, so its error updates as the text changes.
					Validator.Validate(nameof(OtherText));
				}
			}
		}

		public string InterviewType
		{
			get { return this._interviewtype; }

			set
			{
				if (value == null)
				{
					return;
				}

				if (_interviewtype != value)
				{
					_interviewtype = value;

					//remove the "No Care Areas Identified" option if interview type is CMP
					if (_interviewtype == "CMP" && CareAreaList.ContainsValue("CA056"))
					{
						// The map is keyed by description, so the entry is found by its id value
						// and removed by its key.
						string removeItem = CareAreaList.First(i => i.Value.Equals("CA056")).Key;
						CareAreaList.Remove(removeItem);
					}

					RaisePropertyChanged(nameof(this.InterviewType));
				}
			}
		}

		public Dictionary<string, object> CareAreaList
		{
			get
			{
				return careAreaList;
			}
		}

		public ICommand SaveCommand { get; set; }

		public ICommand CareAreasValidateCommand { get; set; }

		private void SaveResident(object o)
		{
			if (CanSave())
			{
				if (this.ReasonRequired)
				{
					Resident.SampleSelectedReason = OtherText;
				}

				foreach (ResidentTriggeredCareAreaModel rtcam in Resident.CareAreas)
				{
					foreach (ResidentTriggeredCareAreaRespModel rtcarm in rtcam.InterviewResps)
					{
						//for a CMP interview, only save responses whose interview type == CMP
						if ((this.InterviewType.Equals("CMP") && rtcarm.InterviewType.Equals("CMP")) || !InterviewType.Equals("CMP"))
						{
							ServiceLocator.Current.GetInstance<IResidentService>().SaveSingleCareAreasResponse(rtcarm, false);
						}

						// This runs for every response, including ones skipped by the save above.
						// A response with AnswerId "02" whose care area and answer pair is not in
						// the snapshot prompts a Yes/No question. The reply is sent to
						// SaveROCompare as "1" or "0".
						if (App.IsROComparativeSurvey)
						{
							bool answeredBefore = false;
							// Matches on care-area id and answer id only, not on the response
							// object itself.
							if (this._casBefore.Any(x => x.CareAreaId == rtcam.CareAreaId && x.InterviewResps.Any(y => y.AnswerId == rtcarm.AnswerId)))
							{
								answeredBefore = true;
							}

							if (answeredBefore == false && rtcarm.AnswerId == "02")
							{
								string presentDuringSASurveyResponse = "";
								if (MessageBox.Show("Was the concern for " + rtcam.Description + " present during the SA survey?", "Present during SA Survey?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
								{
									presentDuringSASurveyResponse = "1";
								}
								else
								{
									presentDuringSASurveyResponse = "0";
								}
								InterviewROCompareResponse interviewROCompareResponse = new InterviewROCompareResponse();
								interviewROCompareResponse.presentDuringSASurveyResponse = presentDuringSASurveyResponse;
								interviewROCompareResponse.ngsResidentId = rtcarm.NgsResidentId;
								interviewROCompareResponse.careAreaId = rtcarm.CareAreaId;
								interviewROCompareResponse.eventId = App.EventId;
								interviewROCompareResponse.interviewType = rtcarm.InterviewType;
								interviewROCompareResponse.surveyorId = rtcarm.SurveyorId;

								ServiceLocator.Current.GetInstance<IInterviewService>().SaveROCompare(interviewROCompareResponse);
							}
						}
					}
				}

				// Raised only after every save; when validation fails, nothing is written and Done
				// is not raised.
				Done();
			}
		}

		private bool CanSave()
		{
			// ValidateAll runs both rules, so errors also show on fields the user never touched.
			Validator.ValidateAll();
			return Validator.GetResult().IsValid;
		}

		private void ConfigureValidationRules()
		{
			// The rule is attached to CareAreaList so its message appears at the selector, but it
			// counts Resident.CareAreas. Resident must therefore be set before any validation
			// runs.
			Validator.AddRule(() => CareAreaList,
				() => RuleResult.Assert(Resident.CareAreas.Count > 0, "At lease 1 Care Area is required"));

			Validator.AddRule(() => OtherText,
				() => RuleResult.Assert((!string.IsNullOrEmpty(OtherText) || !ReasonRequired), "Reason for Inclusion is required"));
		}

		private void CareAreasValidate(object o)
		{
			string AnswerIdVal;
			// The command parameter must be the MultiSelectComboBox itself, or the cast throws.
			// Its SelectedItems map description to id, matching CareAreaList.
			Dictionary<string, Object> selItems = ((MultiSelectComboBox)o).SelectedItems;
			if (Resident.CareAreas.Count == 0 || Resident.CareAreas == null)
			{
				//Add all care areas
				List<ResidentTriggeredCareAreaModel> rtcamodel = new List<ResidentTriggeredCareAreaModel>();
				foreach (KeyValuePair<string, Object> ca in selItems)
				{
					// With no existing care areas, each selected one gets exactly one new response
					// answered "02" for the current interview type.
					AnswerIdVal = "02";
					ResidentTriggeredCareAreaRespModel respModel = new ResidentTriggeredCareAreaRespModel { AnswerId = AnswerIdVal, CareAreaId = ca.Value.ToString(), EventId = App.EventId, SurveyorId = App.StaffId, NgsResidentId = Resident.NgsResidentId, InterviewType = this._interviewtype };
					ObservableCollection<ResidentTriggeredCareAreaRespModel> observcollection = new ObservableCollection<ResidentTriggeredCareAreaRespModel>();
					observcollection.Add(respModel);

					rtcamodel.Add(new ResidentTriggeredCareAreaModel { CareAreaId = ca.Value.ToString(), Description = ca.Key.ToString(), InterviewResps = observcollection });
				}
				Resident.CareAreas = new ObservableCollection<ResidentTriggeredCareAreaModel>(rtcamodel);
			}
			else
			{
				//Remove care area
				List<string> listtoremove = new List<string>();
				// Collects the ids of resident care areas that are no longer selected.
				foreach (var it in Resident.CareAreas)
				{
					Boolean isFound = false;
					foreach (KeyValuePair<string, Object> ca in selItems)
					{
						if (ca.Value.ToString() == it.CareAreaId)
						{
							isFound = true;
						}
					}
					if (isFound == false)
					{
						listtoremove.Add(it.CareAreaId);
					}
				}
				// For each deselected care area, responses that apply to the current type have
				// their answer cleared. Those without an NgsInterviewResponseId are removed
				// outright. Stored ones stay with a blank answer, so SaveResident still sends
				// them. The care area itself stays in Resident.CareAreas.
				foreach (string lr in listtoremove)
				{
					List<ResidentTriggeredCareAreaRespModel> combinelist = new List<ResidentTriggeredCareAreaRespModel>();
					List<ResidentTriggeredCareAreaModel> careAreasCopy = new List<ResidentTriggeredCareAreaModel>(Resident.CareAreas);
					ResidentTriggeredCareAreaModel targetCA = careAreasCopy.Find(it => it.CareAreaId == lr);
					if (targetCA.InterviewResps != null)
					{
						foreach (var ca in targetCA.InterviewResps)
						{
							if ((this.InterviewType.Equals("CMP") && ca.InterviewType.Equals("CMP")) || this.InterviewType != "CMP")
							{
								ca.AnswerId = "";
								if (ca.NgsInterviewResponseId == null)
								{
									combinelist.Add(ca);
								}
							}
						}

						if (combinelist.Count > 0)
						{
							foreach (ResidentTriggeredCareAreaRespModel dmodel in combinelist)
							{
								targetCA.InterviewResps.Remove(dmodel);
							}
						}
					}
				}

				//Add care area
				foreach (KeyValuePair<string, Object> item in selItems)
				{
					// A fresh copy is made on each pass because Resident.CareAreas can grow inside
					// this loop, and List<T> supplies Exists and Find.
					List<ResidentTriggeredCareAreaModel> careAreasCopy = new List<ResidentTriggeredCareAreaModel>(Resident.CareAreas);
					if (!careAreasCopy.Exists(it => it.CareAreaId == item.Value.ToString()))
					{
						AnswerIdVal = "02";
						ResidentTriggeredCareAreaRespModel respModel = new ResidentTriggeredCareAreaRespModel { AnswerId = AnswerIdVal, CareAreaId = item.Value.ToString(), EventId = App.EventId, SurveyorId = App.StaffId, NgsResidentId = Resident.NgsResidentId, InterviewType = this._interviewtype };
						ObservableCollection<ResidentTriggeredCareAreaRespModel> observcollection = new ObservableCollection<ResidentTriggeredCareAreaRespModel>();
						observcollection.Add(respModel);
						Resident.CareAreas.Add(new ResidentTriggeredCareAreaModel { CareAreaId = item.Value.ToString(), Description = item.Key.ToString(), InterviewResps = observcollection });
					}
					else
					{
						ResidentTriggeredCareAreaModel existingCA = careAreasCopy.Find(it => it.CareAreaId == item.Value.ToString());
						bool hasResp = false;
						if (existingCA.InterviewResps == null)
						{
							existingCA.InterviewResps = new ObservableCollection<ResidentTriggeredCareAreaRespModel>();
						}
						foreach (var ca in existingCA.InterviewResps)
						{
							// Reselecting restores blank answers to "02". For example, in CMP mode
							// an existing area with only an SM response leaves hasResp false, so a
							// new CMP response is added.
							if ((this.InterviewType.Equals("CMP") && ca.InterviewType.Equals("CMP")) || this.InterviewType != "CMP")
							{
								hasResp = true;
								if (ca.AnswerId == "")
								{
									ca.AnswerId = "02";
								}
							}
						}
						if (!hasResp)
						{
							existingCA.InterviewResps.Add(new ResidentTriggeredCareAreaRespModel { AnswerId = "02", CareAreaId = item.Value.ToString(), EventId = App.EventId, SurveyorId = App.StaffId, NgsResidentId = Resident.NgsResidentId, InterviewType = this._interviewtype });
						}
					}
				}
			}
		}
	}
}
