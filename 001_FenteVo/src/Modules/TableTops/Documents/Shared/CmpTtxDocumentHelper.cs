/*
 * Turns the selections and entries held in a CmpTtxModel into short text fragments for a generated
 * exercise document. The methods read the model passed to the constructor, or an alert, complaint,
 * participant or detail object passed in, and return one string or collection each. Most list
 * builders put ", " before every item, cut the first character, and fall back to a bracketed
 * placeholder when nothing is selected or entered. EntityLookupConverter turns ids into display
 * names from the model's lookup lists, and a few specific ids also bring in a free-text "other"
 * value. The exercise type comes from the static ApplicationModel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
	/// <summary>
	/// Builds document text from one CmpTtxModel, and fills in bracketed placeholders where the
	/// user has not selected or entered a value.
	/// </summary>
	public class CmpTtxDocumentHelper : BaseGenerateDocumentHelper
	{
		/// <summary>
		/// Source of the objectives, selections and lookup lists that every model-based method
		/// reads. The constructor sets it, and no method in this class reassigns it.
		/// </summary>
		private Modules.TableTops.Models.CmpTtxModel model;

		public CmpTtxDocumentHelper(Modules.TableTops.Models.CmpTtxModel model)
		{
			this.model = model;
		}

		#region Common Methods
		public string GetFfsObjectives()
		{
			StringBuilder objectives = new StringBuilder();

			foreach (PritavikObjective objective in model.Objectives)
			{
				if (objective.IsChecked)
				{
					// Only the last period in the title is removed, so the single period appended
					// after the loop ends the whole list. For example, "Alpha." becomes "Alpha"
					// and "a.b.c" becomes "a.bc".
					string removePeriod = objective.Title.Contains(".") ? objective.Title.Remove(objective.Title.LastIndexOf("."), 1) : objective.Title;
					objectives.Append(", ");
					objectives.Append(removePeriod);
				}
			}

			// The period is appended even when nothing was checked, so a builder holding only "."
			// (length 1) means no objective was selected.
			objectives.Append(".");

			//Remove the first comma if any objective was appended
			if (objectives != null && objectives.Length > 1)
					return objectives.ToString().Substring(1);

			return "[Objectives Not Selected]";
		}

		public string GetConsequenceManagementObjectives()
		{
			StringBuilder objectives = new StringBuilder();

			// Stays 0 for any exercise type other than full scale or functional, so the filter
			// below then keeps only objectives whose ParentId is 0.
			int parentObjectiveId = 0;

			if (ApplicationModel.ExerciseType == ExerciseType.FullScale)
				parentObjectiveId = (int)Objective.FullScaleConsequenceManagement;
			else if (ApplicationModel.ExerciseType == ExerciseType.Functional)
				parentObjectiveId = (int)Objective.FunctionalConsequenceManagement;

			var filteredObjectives = model.Objectives.Where(u => u.ParentId == parentObjectiveId);

			foreach (PritavikObjective objective in filteredObjectives)
			{
				if (objective.IsChecked)
				{
					// Unlike GetFfsObjectives, titles are appended as they are, so a title that
					// ends in a period is followed by the list's own separator or final period.
					objectives.Append(", ");
					objectives.Append(objective.Title);
				}
			}

			objectives.Append(".");

			if (objectives != null && objectives.Length > 1)
				return objectives.ToString().Substring(1);

			return "[Objectives Not Selected]";
		}

		public string GetExerciseTitleAndScope()
		{
			EntityLookupConverter converter = new EntityLookupConverter();

			StringBuilder exerciseName = new StringBuilder();

			// The result is "Full Scale ", "Functional " or an empty string, with a trailing space
			// that lets the caller append more text.
			if (ApplicationModel.ExerciseType == ExerciseType.FullScale)
			{
				exerciseName.Append("Full Scale ");
			}
			else if (ApplicationModel.ExerciseType == ExerciseType.Functional)
			{
				exerciseName.Append("Functional ");
			}

			return exerciseName.ToString();
		}

		public string GetExerciseTitle(PritavikFfs ffs)
		{
			// A title made only of whitespace counts as missing, but a title that is kept is
			// returned untrimmed.
			if (ffs.FfsTitle != null && ffs.FfsTitle.Trim().Length > 0)
				return ffs.FfsTitle;

			return "[Title Not Selected]";
		}

		public string GetIncidentType()
		{
			EntityLookupConverter converter = new EntityLookupConverter();
			return "";
		}

		public string GetCcsAlertNumber(PritavikFfsCcsDetail ccsAlert)
		{
			string value = ccsAlert.AlertNumber != null && ccsAlert.AlertNumber != null ? ccsAlert.AlertNumber.ToString() : "[Alert Number Not Entered]";
			return value;
		}

		public string GetCcsAlertType(PritavikFfsCcsDetail ccsAlert)
		{
			EntityLookupConverter converter = new EntityLookupConverter();
			string value = "";

			if (ccsAlert.AlarmTypeId != null)
			{
				// Takes the "Name" of the AlarmTypes entry that matches the id. Ids 57 and 49 also
				// append the free-text AlarmTypeOther, so name "X" with other "Y" gives "X - Y".
				value = converter.Convert<string>(model.AlarmTypes, ccsAlert.AlarmTypeId.Value, "Name");
				value = value + (ccsAlert.AlarmTypeId == 57 ||
				ccsAlert.AlarmTypeId == 49 ? " - " + ccsAlert.AlarmTypeOther : "");
			}
			else
			{
				value = "[Data Stream Not Selected]";
			}

			return value;
		}

		public string GetCcsAlertLocation(PritavikFfsCcsDetail ccsAlert)
		{
			string value = !string.IsNullOrEmpty(ccsAlert.AlertLocation) ? ccsAlert.AlertLocation : "[Alert Location Not Entered]";
			return value;
		}

		public string GetCcsComplainNumber(PritavikFfsCcsDetailComplain complain)
		{
			// A complaint number of zero or less counts as not entered.
			string value = complain.ComplainNumber > 0 ? complain.ComplainNumber.ToString() : "[Complaint Number Not Entered]"; ;
			return value;
		}

		public string GetCcsComplainDetail(PritavikFfsCcsDetailComplain complain)
		{
			StringBuilder value = new StringBuilder();

			// Always gives three parts in the form "problem, location, and time". Each missing
			// part is replaced by its own placeholder, so the sentence shape stays the same.
			value.Append(!string.IsNullOrEmpty(complain.Problem) ? complain.Problem : "[Problem Not Entered]");
			value.Append(", ");
			value.Append(!string.IsNullOrEmpty(complain.Location) ? complain.Location : "[Location Not Entered]");
			value.Append(", and ");
			// ToShortTimeString formats with the current culture, so the time text depends on the
			// machine's regional settings.
			value.Append(complain.Time.HasValue ? complain.Time.Value.ToShortTimeString() : "[Time Not Entered]");

			return value.ToString();
		}

		public string GetPhsAlertNumber(PritavikFfsPhsDetail phsAlert)
		{
			string value = phsAlert.AlertNumber != null ? phsAlert.AlertNumber.ToString() : "[Alert Number Not Entered]";
			return value;
		}

		public string GetDataStreamType(PritavikFfsPhsDetail phsAlert)
		{
			EntityLookupConverter converter = new EntityLookupConverter();
			string value = "";

			if (phsAlert.AlarmTypeId != null)
			{
				// Uses the CmPhsDataStreamTypes list rather than AlarmTypes, and ids 97 and 90
				// append AlarmTypeOther after " - ".
				value = converter.Convert<string>(model.CmPhsDataStreamTypes, phsAlert.AlarmTypeId.Value, "Name");
				value = value + (phsAlert.AlarmTypeId == 97 ||
				phsAlert.AlarmTypeId == 90 ? " - " + phsAlert.AlarmTypeOther : "");
			}
			else
			{
				value = "[Data Stream Not Selected]";
			}

			return value;
		}

		public string GetWqmAlertNumber(PritavikFfsWqmDetail wqmAlert)
		{
			string value = wqmAlert.AlertNumber != null ? wqmAlert.AlertNumber.ToString() : "[Alert Number Not Entered]";
			return value;
		}

		public string GetWqmParameters(PritavikFfsWqmDetail wqmAlert)
		{
			string value = "";
			EntityLookupConverter converter = new EntityLookupConverter();

			// Both a null collection and an empty one lead to the placeholder.
			if (wqmAlert.PritavikFfsWaterQualityParameters != null && wqmAlert.PritavikFfsWaterQualityParameters.Count > 0)
			{
				StringBuilder parameters = new StringBuilder();

				foreach (PritavikFfsWaterQualityParameter item in wqmAlert.PritavikFfsWaterQualityParameters)
				{					
					parameters.Append(", ");
					// Each parameter id is looked up in model.AlarmParameters. The leading ", " is
					// cut after the loop, which leaves one leading space.
					parameters.Append(converter.Convert<string>(model.AlarmParameters, item.WqmWaterQualityParameterId, "Name"));
				}

				//Remove the first comma
				value = parameters.ToString().Substring(1);
			}
			else
			{
				value = "[Water Quality Parameters Not Selected]";
			}

			return value;
		}

		public string GetWqmLocation(PritavikFfsWqmDetail wqmAlert)
		{
			string value = !string.IsNullOrEmpty(wqmAlert.AlertLocation) ? wqmAlert.AlertLocation : "[Location Not Entered]";
			return value;
		}

		public string GetEsmAlertType(PritavikFfsEsmDetail esmAlert)
		{
			EntityLookupConverter converter = new EntityLookupConverter();
			string value = "";

			if (esmAlert.AlarmTypeId != null)
			{
				// The parts are appended in order: the alarm type name, the other text for ids 74
				// and 61, the video or no-video suffix, and finally the other text for no-video id
				// 83.
				value = converter.Convert<string>(model.AlarmTypes, esmAlert.AlarmTypeId.Value, "Name");
				value = value + (esmAlert.AlarmTypeId == 74 ||
				esmAlert.AlarmTypeId == 61 ? " - " + esmAlert.AlertTypeOther : "");

				// When IsAlarmTypeNoVideo is true, the Name of the entry in EsmIntrusionAlarmTypes
				// that matches AlarmTypeNoVideoId is appended, or no name when none matches.
				// Otherwise " With Video" is appended.
				value = value + ((esmAlert.IsAlarmTypeNoVideo.HasValue && esmAlert.IsAlarmTypeNoVideo.Value)
					? " " + model.EsmIntrusionAlarmTypes.Where(u => u.Id == esmAlert.AlarmTypeNoVideoId).Select(u => u.Name).FirstOrDefault()
					: " With Video");

				// This is checked whether or not IsAlarmTypeNoVideo is set, so the id 83 other
				// text can follow " With Video".
				value = value + ((esmAlert.AlarmTypeNoVideoId.HasValue && esmAlert.AlarmTypeNoVideoId == 83)
					? " " + esmAlert.AlarmTypeNoVideoOther
					: "");
			}
			else
			{
				value = "[Alert Type Not Selected]";
			}

			return value;
		}

		public string GetEsmFacilityType(PritavikFfsEsmDetail esmAlert)
		{
			EntityLookupConverter converter = new EntityLookupConverter();
			string value = "";

			if (esmAlert.FacilityTypeId != null)
			{
				value = converter.Convert<string>(model.PritavikFacilityTypes, esmAlert.FacilityTypeId.Value, "Name");
				// Only facility type id 7 appends FacilityTypeOther.
				value = value + (esmAlert.FacilityTypeId == 7 ? " - " + esmAlert.FacilityTypeOther : "");
			}
			else
			{
				value = "[Facility Type Not Selected]";
			}

			return value;
		}

		public string GetFieldSafetyScreeningSubObjectives()
		{
			StringBuilder objectives = new StringBuilder();

			foreach (PritavikObjective objective in model.Objectives)
			{
				if (objective.IsChecked)
				{
					// Checked objectives under either the full scale parent or the functional
					// parent are included, whatever the current exercise type. No trailing period
					// is added.
					if (objective.ParentId == (int)Objective.FullScaleFieldSafetyScreening || objective.ParentId == (int)Objective.FunctionalFieldSafetyScreening)
					{
						objectives.Append(", ");
						objectives.Append(objective.Title);
					}
				}
			}

			// An empty builder means nothing matched. Otherwise the first comma is cut and a
			// leading space is left.
			if (objectives != null && objectives.Length > 0)
				return objectives.ToString().Substring(1);

			return "[Field Safety Screening Measurements Not Selected]";
		}

		public string GetRapidFieldTestSubObjectives()
		{
			StringBuilder objectives = new StringBuilder();

			foreach (PritavikObjective objective in model.Objectives)
			{
				if (objective.IsChecked)
				{
					// Same pattern as the field safety screening list, but with the rapid field
					// test parent ids.
					if (objective.ParentId == (int)Objective.FullScaleSampleScreeningRapidFieldTests || objective.ParentId == (int)Objective.FunctionalSampleScreeningRapidFieldTests)
					{
						objectives.Append(", ");
						objectives.Append(objective.Title);
					}
				}
			}

			if (objectives != null && objectives.Length > 0)
				return objectives.ToString().Substring(1);

			return "[Rapid Field Tests Not Selected]";
		}

		public string GetSampleCollectionSubObjectives()
		{
			StringBuilder objectives = new StringBuilder();

			foreach (PritavikObjective objective in model.Objectives)
			{
				if (objective.IsChecked)
				{
					// Same pattern again, using the sample collection parent ids.
					if (objective.ParentId == (int)Objective.FullScaleSampleCollection || objective.ParentId == (int)Objective.FunctionalSampleCollection)
					{
						objectives.Append(", ");
						objectives.Append(objective.Title);
					}
				}
			}

			if (objectives != null && objectives.Length > 0)
				return objectives.ToString().Substring(1);

			return "[Sample Collection Not Selected]";
		}

		public string GetSelectedResponsePartnerAgencies()
		{
			EntityLookupConverter converter = new EntityLookupConverter();

			// Each selected partner's name comes from model.ResponsePartners by its Id.
			if (model.SelectedResponsePartners != null && model.SelectedResponsePartners.Count > 0)
			{
				StringBuilder value = new StringBuilder();

				foreach (PritavikResponsePartner item in model.SelectedResponsePartners)
				{
					value.Append(", ");
					value.Append(converter.Convert<string>(model.ResponsePartners, item.Id, "Name"));

					// Only partner id 3 takes the free-text OtherResponsePartner, and only when
					// that text is not blank. For example, name "N" with other "O" gives "N - O".
					if (item.Id == 3 && model.OtherResponsePartner != null && model.OtherResponsePartner.Trim().Length > 0)
						value.Append(" - " + model.OtherResponsePartner);
				}

				//Remove the first comma
				return value.ToString().Substring(1);
			}

			return "[Response Partner Agencies Not Selected]";
		}

		public string GetHazardConditions()
		{
			EntityLookupConverter converter = new EntityLookupConverter();

			if (model.SceDetail != null)
			{
				StringBuilder str = new StringBuilder();

				return str.ToString();
			}

			return "[Hazard Condition Not Selected]";
		}

		public string GetSelectedLaborartories()
		{
			EntityLookupConverter converter = new EntityLookupConverter();

			if (model.SelectedLaboratories != null && model.SelectedLaboratories.Count > 0)
			{
				StringBuilder laboratories = new StringBuilder();

				foreach (PritavikTtxLaboratory item in model.SelectedLaboratories)
				{
					laboratories.Append(", ");
					// The looked-up laboratory name and the item's LaboratoryOther are both passed
					// to the base class's WithOther, and its result is appended.
					laboratories.Append(WithOther(converter.Convert<string>(model.Laboratories, item.LaboratoryId, "Name"), item.LaboratoryOther));
				}

				//Remove the first comma
				return laboratories.ToString().Substring(1);
			}

			return "[Laboratory Not Selected]";
		}

		public string GetSelectedContaminants()
		{
			EntityLookupConverter converter = new EntityLookupConverter();

			if (model.SelectedContaminants != null && model.SelectedContaminants.Count > 0)
			{
				StringBuilder laboratories = new StringBuilder();

				foreach (PritavikContaminant item in model.SelectedContaminants)
				{
					// The separator goes only between items, so unlike the other lists the result
					// has no leading space. For example, "A" and "B" give "A, B".
					if (laboratories.Length > 0)
					{
						laboratories.Append(", ");
					}
					laboratories.Append(converter.Convert<string>(model.Contaminants, item.Id, "Name"));
				}

				return laboratories.ToString();
			}

			return "[Contaminants Not Selected]";
		}

		public string GetTtxDate()
		{
			// TtxDate is nullable. ToShortDateString uses the current culture's short date
			// pattern.
			string value = model.Ttx.TtxDate != null ? model.Ttx.TtxDate.Value.ToShortDateString() : "[Date Not Entered]";
			return value;
		}

		public string GetFfsStartAndEndTime()
		{
			StringBuilder value = new StringBuilder();

			return value.ToString();
		}

		public string GetSelectedResponsePlans()
		{
			// Union merges the SOP and CMP plan lists and keeps one copy of any plan that compares
			// equal in both. The order is SOP plans first, then CMP plans.
			ObservableCollection<PritavikResponsePlan> cmas = new ObservableCollection<PritavikResponsePlan>(model.SopResponsePlans.Union(model.CmpResponsePlans));
			StringBuilder cmaList = new StringBuilder();

			foreach (PritavikResponsePlan item in cmas)
			{
				if (item.IsChecked == true)
				{
					cmaList.Append(", ");
					cmaList.Append(item.PlanTitle);
				}
			}

			if (cmaList != null && cmaList.Length > 0)
			{
				return cmaList.ToString().Substring(1);
			}

			return "[Response Plans Not Selected]";
		}

		public string GetFfsStartTime()
		{
			return "";
		}

		public string GetFfsEndTime()
		{
			return "";
		}

		public string GetFfsInjectionTime()
		{
			return "";
		}

		public string GetFfsIncidentType()
		{
			return "";
		}

		public string GetFfsContaminant()
		{
			return "";
		}

		public string GetTtxLocation()
		{
			return "";
		}

		public string GetScSamplingPoint()
		{
			EntityLookupConverter converter = new EntityLookupConverter();

			return converter.Convert<string>(model.SamplingPoints, model.TtxCmSc.SamplingPointId, "Name");
		}

		public string GetFfsSamplingPointLocation()
		{
			return "";
		}

		public string GetScLocationStationSampPoint(PritavikFfsSc sc)
		{
			StringBuilder value = new StringBuilder();
			// The sampling point comes from model.TtxCmSc, not from the sc argument, so every sc
			// gets the same sampling point text.
			string samplingPoint = GetScSamplingPoint();

			// Non-blank parts are joined with a bare comma in this order: station, facility type,
			// sampling point, location. For example, station "S1" and location "L" give ",S1,L",
			// and then "S1,L" once the first comma is cut.
			value.Append(sc.Station != null && sc.Station.Trim().Length > 0 ? "," + sc.Station : "");
			value.Append(sc.FacilityType != null && sc.FacilityType.Trim().Length > 0 ? "," + sc.FacilityType : "");
			value.Append(samplingPoint != null && samplingPoint.Trim().Length > 0 ? "," + samplingPoint : "");
			value.Append(sc.Location != null && sc.Location.Trim().Length > 0 ? "," + sc.Location : "");

			// Length 0 means all four parts were null or blank.
			if (value.Length > 0)
				return value.ToString().Substring(1);

			return "[Station/Location/Facility Type/Sampling Point Not Entered]";
		}

		public string GetWqmStation(PritavikFfsWqmDetail wqm)
		{
			return wqm.AlertStation.ReplaceNullOrEmpty("[Station Not Entered]");
		}

		public string GetWqmAlertTime(PritavikFfsWqmDetail wqmAlert)
		{
			// A null AlertTime gives the placeholder. Any other value is formatted as a
			// culture-dependent short time, and the CCS and PHS versions below work the same way.
			if (wqmAlert.AlertTime == null)
				return "[Alert Time Not Entered]";
			
			return wqmAlert.AlertTime.Value.ToShortTimeString();
		}

		public string GetCcsAlertTime(PritavikFfsCcsDetail ccsAlert)
		{
			if (ccsAlert.AlertTime == null)
				return "[Alert Time Not Entered]";

			return ccsAlert.AlertTime.Value.ToShortTimeString();
		}

		public string GetPhsAlertTime(PritavikFfsPhsDetail phsAlert)
		{
			if (phsAlert.AlertTime == null)
				return "[Alert Time Not Entered]";
			
			return phsAlert.AlertTime.Value.ToShortTimeString();
		}

		public string GetPhsEds(PritavikFfsPhsDetail phsAlert)
		{
			EntityLookupConverter converter = new EntityLookupConverter();

			return "TODO: NEED TO FIX";
		}

		public string GetPhsLocation(PritavikFfsPhsDetail phsAlert)
		{
			return phsAlert.AlertLocation.ReplaceNullOrEmpty("[Location Not Entered]");
		}

		public string GetSceSiteCharacterization()
		{
			EntityLookupConverter converter = new EntityLookupConverter();

			return "";
		}
		#endregion

		#region 4.4.1 Utility Participants
		public ObservableCollection<PritavikParticipant> GetSelectedUtilityPersonnel()
		{
			ObservableCollection<PritavikParticipant> collection = new ObservableCollection<PritavikParticipant>();

			return collection;
		}
		#endregion

		#region 4.1.4 Evaluators
		public ObservableCollection<ParticipantRoleViewModel> GetSelectedEvaluators()
		{
			// Returns every team participant, with no filter by role.
			var collection = model.TeamParticipants.Select(p => p);

			// With no team participants the method returns null rather than an empty collection,
			// so callers have to check for null.
			if (collection != null && collection.Count() > 0)
			{
				return new ObservableCollection<ParticipantRoleViewModel>(collection);
			}
			return null;
		}
		#endregion

		#region Common Participant Methods
		public string GetParticipantName(PritavikParticipant participant)
		{
			return participant.FirstName + " " + participant.LastName;
		}

		public string GetParticipantNameAndRole(PritavikParticipant participant)
		{
			EntityLookupConverter converter = new EntityLookupConverter();
			ObservableCollection<PritavikRole> utilityPersonnelRoles = new ObservableCollection<PritavikRole>(model.UtilityPersonnelRoles);

			StringBuilder participantInfo = new StringBuilder();
			participantInfo.Append(participant.FirstName);
			participantInfo.Append(" ");
			participantInfo.Append(participant.LastName);
			participantInfo.Append(", ");

			return participantInfo.ToString();
		}

		public string GetEvaluatorNameAndAgency(PritavikParticipant participant)
		{
			EntityLookupConverter converter = new EntityLookupConverter();

			StringBuilder participantInfo = new StringBuilder();
			participantInfo.Append(participant.FirstName);
			participantInfo.Append(" ");
			participantInfo.Append(participant.LastName);
			participantInfo.Append(", ");
			// Gives "First Last, Agency". When AgencyName is missing, the fallback text is passed
			// to ReplaceNullOrEmpty.
			participantInfo.Append(participant.AgencyName.ReplaceNullOrEmpty("Agency Not Entered"));

			return participantInfo.ToString();
		}

		public string GetTeamParticipantInfo(PritavikParticipant p, Modules.TableTops.Models.TtxModel model)
		{
			// The title and division are optional, so "A B", "Mgr" and "Ops" give "A B, Mgr, Ops".
			// With no title it gives "A B, Ops", and with neither it gives "A B, " with a trailing
			// separator.
			string value = p.FirstName + " " + p.LastName + ", " + (!String.IsNullOrEmpty(p.Title) ? p.Title + ", " : "")
				+ (!String.IsNullOrEmpty(p.UtilityDivision) ? p.UtilityDivision : "");

			return value;
		}

		public string GetObserverInfo(PritavikParticipant p, Modules.TableTops.Models.TtxModel model)
		{
			string value = p.FirstName + " " + p.LastName + ", " + (!String.IsNullOrEmpty(p.Title) ? p.Title + ", " : "")
				+ (!String.IsNullOrEmpty(p.UtilityDivision) ? p.UtilityDivision : "");

			return value;
		}

		public string GetRespPartnerInfo(PritavikParticipant p, Modules.TableTops.Models.TtxModel model)
		{
			// Same format as the team participant text, but with AgencyName in the last place
			// instead of UtilityDivision.
			string value = p.FirstName + " " + p.LastName + ", " + (!String.IsNullOrEmpty(p.Title) ? p.Title + ", " : "")
				+ (!String.IsNullOrEmpty(p.AgencyName) ? p.AgencyName : "");

			return value;
		}

		public string GetUtilityCompSpecPersonnelInfo(PritavikParticipant p, Modules.TableTops.Models.TtxModel model)
		{
			string value = p.FirstName + " " + p.LastName + ", " + (!String.IsNullOrEmpty(p.Title) ? p.Title + ", " : "")
				+ (!String.IsNullOrEmpty(p.UtilityDivision) ? p.UtilityDivision : "");

			return value;
		}

		public string GetUtilityIncCmdSysPersonnelInfo(PritavikParticipant p, Modules.TableTops.Models.TtxModel model)
		{
			string value = p.FirstName + " " + p.LastName + ", " + (!String.IsNullOrEmpty(p.Title) ? p.Title + ", " : "")
				+ (!String.IsNullOrEmpty(p.AgencyName) ? p.AgencyName : "");

			return value;
		}

		#endregion
		public string GetObjectiveStatement(Objective objective)
		{
			StringBuilder objText = new StringBuilder();

			// The objective's id must match exactly one entry in model.Objectives. SingleOrDefault
			// throws if more than one entry matches, and with no match the IsChecked read below
			// fails on null.
			var objData = model.Objectives.Where(u => u.Id == (int)objective).SingleOrDefault();

			if (objData.IsChecked)
			{
				objText.Append(objData.Title);
			}
			else
			{
				// An unchecked objective still shows its title, followed by " -  Not Selected "
				// (with two spaces after the dash), so "Title" becomes "Title -  Not Selected ".
				objText.Append(objData.Title);
				objText.Append(" - ");
				objText.Append(" Not Selected ");
			}

			return objText.ToString();
		}

		public string GetSelectedParticipantsByRole(Role role, ObservableCollection<PritavikParticipant> collection)
		{
			StringBuilder mimicPlayers = new StringBuilder();

			// Every participant in the given collection is listed by first and last name. The
			// result keeps one leading space after the first comma is cut.
			foreach (PritavikParticipant participant in collection)
			{
				mimicPlayers.Append(", ");
				mimicPlayers.Append(participant.FirstName);
				mimicPlayers.Append(" ");
				mimicPlayers.Append(participant.LastName);
			}

			if (mimicPlayers != null && mimicPlayers.Length > 0)
				return mimicPlayers.ToString().Substring(1);

			return "Not Entered";
		}
	}
}
