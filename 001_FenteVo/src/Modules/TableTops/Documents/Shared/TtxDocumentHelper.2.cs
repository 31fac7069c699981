/*
 * Turns one tabletop-exercise model into the display strings and participant lists that document
 * generation writes out. Most methods pass a stored id and a lookup collection from the model to
 * EntityLookupConverter, then append a typed-in extra value when the id equals one particular
 * number. Most list builders put ", " before every entry and then drop the first character, which
 * leaves one leading space. Methods that cast the model to ScTtxModel or CmpTtxModel need the
 * instance to be of that subtype, or the cast throws InvalidCastException.
 */
using System;
using System.Text;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using W = DocumentFormat.OpenXml.Wordprocessing;
using M = DocumentFormat.OpenXml.Math;
using Mindscape.LightSpeed;
using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// Holds a single model for its lifetime and reads it on each call; nothing here caches
    /// results, so each call reflects the model's current state.
    /// </summary>
    public class TtxDocumentHelper : BaseGenerateDocumentHelper
    {
        /// <summary>
        /// Set only by the one-argument constructor; with the parameterless constructor it stays
        /// null, and any method that reads it then throws NullReferenceException.
        /// </summary>
        private TtxModel model;

        public TtxDocumentHelper(TtxModel _model)
        {
            model = _model;
        }

        /// <summary>
        /// Leaves model null, so only members that never touch the field work on such an instance,
        /// for example GetParticipantName, the participant info formatters,
        /// GetSelectedParticipantsByRole and GetTtxContaminant.
        /// </summary>
        public TtxDocumentHelper()
        {
        }

        /// <summary>
        /// Adds the titles of checked SOP plans first, then checked CMP plans, each followed by ",
        /// ". A plan found in both collections appears twice, unlike GetSelectedResponsePlans,
        /// which merges them with Union.
        /// </summary>
        public string GetResponsePlans()
        {
            StringBuilder output = new StringBuilder();
            foreach (PritavikResponsePlan plan in model.SopResponsePlans)
            {
                if (plan.IsChecked)
                {
                    output.Append(plan.PlanTitle).Append(", ");
                }
            }
            foreach (PritavikResponsePlan plan in model.CmpResponsePlans)
            {
                if (plan.IsChecked)
                {
                    output.Append(plan.PlanTitle).Append(", ");
                }
            }
            if (output.Length > 0)
            {
                // Removes one character at Length - 2, which is only the last comma, so the
                // trailing space stays: "A, B, " becomes "A, B ". The length check keeps Remove
                // from getting a negative index on an empty builder.
                output.Remove(output.Length - 2, 1);
            }
            return output.ToString();
        }

        /// <summary>
        /// Joins the titles of checked objectives into one sentence, or returns a bracketed
        /// placeholder when none are checked.
        /// </summary>
        public string GetObjectives()
        {
            StringBuilder output = new StringBuilder();
            string title;
            foreach (PritavikObjective objective in model.Objectives)
            {
                if (objective.IsChecked)
                {
                    // Drops only the last period in the title, wherever it sits, so "Plan. Part
                    // two." becomes "Plan. Part two"; titles with no period are used unchanged.
                    title = objective.Title.Contains(".") ? objective.Title.Remove(objective.Title.LastIndexOf("."), 1) : objective.Title;
                    output.Append(", ");
                    output.Append(title);
                }
            }
            if (output.Length > 0)
            {
                output.Append(".");
                // Each title was prefixed with ", ", so Substring(1) removes just the first comma
                // and a leading space remains: checked titles A and B give " A, B.".
                return output.ToString().Substring(1);
            }
            return "[Objectives Not Selected]";
        }

        public string GetIncidentType()
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            // Requires PritavikTtxCms to hold at least one item, or indexing [0] throws. An id of 0 is
            // treated as no incident type chosen.
            if (model.Ttx.PritavikTtxCms[0].IncidentTypeId != 0)
            {
                StringBuilder output = new StringBuilder();
                output.Append(converter.Convert<string>(model.IncidentTypes, model.Ttx.PritavikTtxCms[0].IncidentTypeId, "Name"));
                return output.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// With no AlarmTypeId the result is empty. When the id equals 119, " - " plus
        /// AlarmTypeOther follows the converted name; a null AlarmTypeOther concatenates as empty,
        /// leaving "Name - ".
        /// </summary>
        public string GetCcsDataStream(PritavikTtxCcs ccs)
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            string result = "";
            if (ccs.AlarmTypeId.HasValue)
            {
                result = converter.Convert<string>(model.AlarmTypes, ccs.AlarmTypeId, "Name");
                result = result + (ccs.AlarmTypeId == 119 ? " - " + ccs.AlarmTypeOther : "");
            }
            else
            {
                result = string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Same shape as GetCcsDataStream, converting against model.AlertCauses; only AlertCauseId
        /// 6 appends AlertCauseOther.
        /// </summary>
        public string GetCcsAlertCause(PritavikTtxCcs ccs)
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            string result = "";
            if (ccs.AlertCauseId.HasValue)
            {
                result = converter.Convert<string>(model.AlertCauses, ccs.AlertCauseId, "Name");
                result = result + (ccs.AlertCauseId == 6 ? " - " + ccs.AlertCauseOther : "");
            }
            else
            {
                result = string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Converts against model.AlarmTypes; either of two ids, 97 or 90, appends AlarmTypeOther.
        /// With no id the initial empty string is returned.
        /// </summary>
        public string GetPhsDataStreamType(PritavikFfsPhsDetail phsAlert)
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            string result = "";
            if (phsAlert.AlarmTypeId.HasValue)
            {
                result = converter.Convert<string>(model.AlarmTypes, phsAlert.AlarmTypeId, "Name");
                result = result + (phsAlert.AlarmTypeId == 97 || phsAlert.AlarmTypeId == 90 ? " - " + phsAlert.AlarmTypeOther : "");
            }
            return result;
        }

        /// <summary>
        /// Id 101 takes precedence: it appends AlarmTypeOther and the video flag is not read.
        /// Otherwise a true IsAlarmTypeNoVideo appends the no-video text and intrusion name, a
        /// false one appends " - With Video", and any other flag value leaves just the converted
        /// name.
        /// </summary>
        public string GetEsmAlertType(PritavikTtxEsm esmAlert)
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            string result = "";
            if (esmAlert.AlarmTypeId.HasValue)
            {
                result = converter.Convert<string>(model.EsmAlarmTypes, esmAlert.AlarmTypeId, "Name");
                if (esmAlert.AlarmTypeId == 101)
                {
                    result = result + " - " + esmAlert.AlarmTypeOther;
                }
                else if (esmAlert.IsAlarmTypeNoVideo == true)
                {
                    // The intrusion type whose Id equals AlarmTypeNoVideoId gives the name, or no
                    // name when none matches.
                    result = result + " - Without Video " + model.EsmIntrusionAlarmTypes.Where(t => t.Id == esmAlert.AlarmTypeNoVideoId).Select(t => t.Name).FirstOrDefault();
                    // Only intrusion id 110 adds AlarmTypeNoVideoOther after the looked-up name,
                    // giving "Name - Without Video Intrusion - text".
                    result = result + (esmAlert.AlarmTypeNoVideoId == 110 ? " - " + esmAlert.AlarmTypeNoVideoOther : "");
                }
                else if (esmAlert.IsAlarmTypeNoVideo == false)
                {
                    result += " - With Video";
                }
            }
            return result;
        }

        /// <summary>
        /// Converts FacilityTypeId against model.PritavikFacilityTypes; id 7 appends
        /// FacilityTypeOther after " - ".
        /// </summary>
        public string GetEsmFacilityType(PritavikTtxEsm esmAlert)
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            string result = "";
            if (esmAlert.FacilityTypeId.HasValue)
            {
                result = converter.Convert<string>(model.PritavikFacilityTypes, esmAlert.FacilityTypeId, "Name");
                result = result + (esmAlert.FacilityTypeId == 7 ? " - " + esmAlert.FacilityTypeOther : "");
            }
            return result;
        }

        /// <summary>
        /// Converts against model.AlertCauses; ids 27 and 28 both append the same AlertCauseOther
        /// value.
        /// </summary>
        public string GetWqmAlertCause(PritavikTtxWqm wqm)
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            string result = "";
            if (wqm.AlertCauseId.HasValue)
            {
                result = converter.Convert<string>(model.AlertCauses, wqm.AlertCauseId, "Name");
                result = result + (wqm.AlertCauseId == 27 || wqm.AlertCauseId == 28 ? " - " + wqm.AlertCauseOther : "");
            }
            return result;
        }

        /// <summary>
        /// Returns empty for a null or empty selection. Each partner Id is converted against
        /// model.ResponsePartners, and for Id 3 the model-level OtherResponsePartner is added when
        /// it has non-blank text. Substring(1) keeps the leading space.
        /// </summary>
        public string GetSelectedResponsePartnerAgencies()
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            if (model.SelectedResponsePartners != null && model.SelectedResponsePartners.Count > 0)
            {
                StringBuilder output = new StringBuilder();
                foreach (PritavikResponsePartner partner in model.SelectedResponsePartners)
                {
                    output.Append(", ");
                    output.Append(converter.Convert<string>(model.ResponsePartners, partner.Id, "Name"));
                    if (partner.Id == 3 && model.OtherResponsePartner != null && model.OtherResponsePartner.Trim().Length > 0)
                    {
                        output.Append(" - " + model.OtherResponsePartner);
                    }
                }
                return output.ToString().Substring(1);
            }
            return string.Empty;
        }

        /// <summary>
        /// Each entry reads "name - LaboratoryOther - Location", where the middle part is present
        /// only for LaboratoryId 6 with text. The " - " before Location is written even when
        /// Location is null or empty, so one lab gives " Name - ".
        /// </summary>
        public string GetSelectedLaborartories()
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            if (model.SelectedLaboratories != null && model.SelectedLaboratories.Count > 0)
            {
                StringBuilder output = new StringBuilder();
                foreach (PritavikTtxLaboratory laboratory in model.SelectedLaboratories)
                {
                    output.Append(", ");
                    output.Append(converter.Convert<string>(model.Laboratories, laboratory.LaboratoryId, "Name"));
                    if (laboratory.LaboratoryId == 6 && !string.IsNullOrEmpty(laboratory.LaboratoryOther))
                    {
                        output.Append(" - " + laboratory.LaboratoryOther);
                    }
                    output.Append(" - ");
                    output.Append(laboratory.Location);
                }
                return output.ToString().Substring(1);
            }
            return string.Empty;
        }

        /// <summary>
        /// Here the separator is added only once the builder holds text, so the result has no
        /// leading space. Every contaminant is passed to WithOther with the same
        /// model.OtherContaminant.
        /// </summary>
        public string GetSelectedContaminants()
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            if (model.SelectedContaminants != null && model.SelectedContaminants.Count > 0)
            {
                StringBuilder output = new StringBuilder();
                foreach (PritavikContaminant contaminant in model.SelectedContaminants)
                {
                    if (output.Length > 0)
                    {
                        output.Append(", ");
                    }
                    output.Append(WithOther(converter.Convert<string>(model.Contaminants, contaminant.Id, "Name"), model.OtherContaminant));
                }
                return output.ToString();
            }
            return string.Empty;
        }

        public string GetTtxDate()
        {
            // ToShortDateString formats with the current culture, so the text depends on the
            // machine's regional settings.
            return model.Ttx.TtxDate.HasValue ? model.Ttx.TtxDate.Value.ToShortDateString() : string.Empty;
        }

        /// <summary>
        /// Each end gets its own placeholder when missing, so the result can read "9:00 AM to [End
        /// Time Not Entered]"; times use the current culture's short format.
        /// </summary>
        public string GetTtxStartAndEndTime()
        {
            StringBuilder output = new StringBuilder();
            output.Append(model.Ttx.TtxStartTime.HasValue ? model.Ttx.TtxStartTime.Value.ToShortTimeString() : "[Start Time Not Entered]");
            output.Append(" to ");
            output.Append(model.Ttx.TtxEndTime.HasValue ? model.Ttx.TtxEndTime.Value.ToShortTimeString() : "[End Time Not Entered]");
            return output.ToString();
        }

        public string GetSelectedResponsePlans()
        {
            // Union yields SOP plans first, then CMP plans not already present, dropping repeats
            // under the element type's default equality.
            ObservableCollection<PritavikResponsePlan> plans = new ObservableCollection<PritavikResponsePlan>(model.SopResponsePlans.Union(model.CmpResponsePlans));
            StringBuilder output = new StringBuilder();
            foreach (PritavikResponsePlan plan in plans)
            {
                if (plan.IsChecked)
                {
                    output.Append(", ");
                    output.Append(plan.PlanTitle);
                }
            }
            if (output.Length > 0)
            {
                // Leading ", " minus its first character leaves a leading space, as in " A, B".
                return output.ToString().Substring(1);
            }
            return string.Empty;
        }

        public string GetTtxContaminant()
        {
            return "";
        }

        public string GetScScope()
        {
            // Needs model to be an ScTtxModel and TtxScope to be non-null, or this line throws.
            return ((ScTtxModel)model).TtxScope.Title;
        }

        public string GetScAlarmType()
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            // Casts to ScTtxModel, then converts ScTtx.AlarmTypeId against model.AlarmTypes.
            return converter.Convert<string>(model.AlarmTypes, ((ScTtxModel)model).ScTtx.AlarmTypeId, "Name");
        }

        public string GetScSamplingPoint(PritavikTtxSc sc)
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            return converter.Convert<string>(model.SamplingPoints, sc.SamplingPointId, "Name");
        }

        /// <summary>
        /// Builds the parts in a fixed order: WqmStation, facility type through WithOther with
        /// FacilityTypeOther, sampling point, Location. Null or whitespace-only parts are skipped.
        /// Each kept part starts with ", ", so the result keeps a leading space.
        /// </summary>
        public string GetScLocationStationSampPoint(PritavikTtxSc sc)
        {
            StringBuilder output = new StringBuilder();
            EntityLookupConverter converter = new EntityLookupConverter();
            string samplingPoint = GetScSamplingPoint(sc);
            output.Append(sc.WqmStation != null && sc.WqmStation.Trim().Length > 0 ? ", " + sc.WqmStation : "");
            output.Append(sc.FacilityTypeId.HasValue ? ", " + WithOther(converter.Convert<string>(model.PritavikFacilityTypes, sc.FacilityTypeId, "Name"), sc.FacilityTypeOther) : "");
            output.Append(samplingPoint != null && samplingPoint.Trim().Length > 0 ? ", " + samplingPoint : "");
            output.Append(sc.Location != null && sc.Location.Trim().Length > 0 ? ", " + sc.Location : "");
            if (output.Length > 0)
            {
                return output.ToString().Substring(1);
            }
            return string.Empty;
        }

        /// <summary>
        /// Chooses its output by the SC alarm type: 162 converts the single subAlarmType, 160 and
        /// 159 list the checked entries of subAlarmTypes, 161 returns fixed text, and any other
        /// value or null gives empty. The subAlarmType argument is read only in the 162 branch.
        /// </summary>
        public string GetScParameters(ObservableCollection<PritavikAlarmType> subAlarmTypes, PritavikTtxScParameter subAlarmType)
        {
            string result = "";
            EntityLookupConverter converter = new EntityLookupConverter();
            int? alarmTypeId = ((ScTtxModel)model).ScTtx.AlarmTypeId;

            if (alarmTypeId == 162)
            {
                result = converter.Convert<string>(subAlarmTypes, subAlarmType.SubAlarmTypeId, "Name");
                // Sub alarm type 179 appends model.OtherAlarmParameter, and only when that has
                // text.
                if (subAlarmType.SubAlarmTypeId == 179 && !string.IsNullOrEmpty(model.OtherAlarmParameter))
                {
                    result = result + " - " + model.OtherAlarmParameter;
                }
            }
            else if (alarmTypeId == 160 || alarmTypeId == 159)
            {
                StringBuilder output = new StringBuilder();
                foreach (PritavikAlarmType type in subAlarmTypes)
                {
                    if (type.IsChecked)
                    {
                        output.Append(", ");
                        output.Append(type.Name);
                        // Types 174 and 170 both append the same model.OtherAlarmParameter, so
                        // when both are checked the text appears twice.
                        if (type.Id == 174 || type.Id == 170)
                        {
                            if (!string.IsNullOrEmpty(model.OtherAlarmParameter))
                            {
                                output.Append(" - " + model.OtherAlarmParameter);
                            }
                        }
                    }
                }
                // An empty builder gives empty; otherwise Substring(1) leaves a leading space.
                result = output.Length == 0 ? string.Empty : output.ToString().Substring(1);
            }
            else if (alarmTypeId == 161)
            {
                result = "illness syndrome possibly linked to water";
            }
            else
            {
                result = string.Empty;
            }
            return result;
        }

        /// <summary>
        /// The cast happens before the HasValue check, so a non-ScTtxModel throws even when no
        /// hazard condition is set.
        /// </summary>
        public string GetScHazardCondition(PritavikTtxSc sc)
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            ScTtxModel scModel = (ScTtxModel)model;
            if (sc.HazardConditionId.HasValue)
            {
                StringBuilder output = new StringBuilder();
                output.Append(WithOther(converter.Convert<string>(scModel.HazardConditions, sc.HazardConditionId, "Name"), sc.HazardConditionOther));
                return output.ToString();
            }
            return string.Empty;
        }

        public string GetPhsEds(PritavikTtxPhsDetail phsAlert)
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            string result = "";
            // Unlike its siblings there is no HasValue check; the id goes straight to the
            // converter, which reads the "Description" property instead of "Name".
            result = converter.Convert<string>(model.EventDetectionSystems, phsAlert.PhsTtxEventDetectionSystemId, "Description");
            return result;
        }

        /// <summary>
        /// Order is team participants, utility personnel, observers, then response partner
        /// agencies; the new collection copies the items, so adding or removing here leaves the
        /// model's lists unchanged.
        /// </summary>
        public ObservableCollection<ParticipantRoleViewModel> GetAllParticipants()
        {
            IEnumerable<ParticipantRoleViewModel> participants = model.TeamParticipants
                .Concat(model.UtilityPersonnels)
                .Concat(model.Observers)
                .Concat(model.ResponsePartnerAgencies);
            return new ObservableCollection<ParticipantRoleViewModel>(participants);
        }

        public ObservableCollection<ParticipantRoleViewModel> GetSelectedUtilityPersonnel()
        {
            // Returns the model's own collection instance, so changes made through the result show
            // up in the model.
            ObservableCollection<ParticipantRoleViewModel> personnel = model.UtilityPersonnels;
            return personnel;
        }

        public ObservableCollection<ParticipantRoleViewModel> GetSelectedEvaluators()
        {
            // Where never yields null, so the count check decides: with no participant of RoleId 9
            // the method returns null rather than an empty collection, and callers must test for
            // null.
            IEnumerable<ParticipantRoleViewModel> evaluators = model.TeamParticipants.Where(p => p.RoleId == 9);
            if (evaluators != null && evaluators.Count() > 0)
            {
                return new ObservableCollection<ParticipantRoleViewModel>(evaluators);
            }
            return null;
        }

        public string GetParticipantName(ParticipantRoleViewModel participant)
        {
            // Joins with one space; a null part concatenates as empty, so only a last name gives "
            // Smith".
            return participant.FirstName + " " + participant.LastName;
        }

        public string GetParticipantNameAndRole(PritavikParticipant participant)
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            ObservableCollection<PritavikRole> roles = new ObservableCollection<PritavikRole>(model.UtilityPersonnelRoles);
            StringBuilder output = new StringBuilder();
            return output.ToString();
        }

        public string GetTeamParticipantInfo(PritavikParticipant p, TtxModel model)
        {
            // Layout "First Last, Title, Division": a missing title drops its ", ", but a missing
            // division leaves the trailing comma, so "Ann Lee, " is possible.
            string info = p.FirstName + " " + p.LastName + ", " + (!string.IsNullOrEmpty(p.Title) ? p.Title + ", " : "") + (!string.IsNullOrEmpty(p.UtilityDivision) ? p.UtilityDivision : "");
            return info;
        }

        public string GetObserverInfo(PritavikParticipant p, TtxModel model)
        {
            // Same layout and fields as GetTeamParticipantInfo.
            string info = p.FirstName + " " + p.LastName + ", " + (!string.IsNullOrEmpty(p.Title) ? p.Title + ", " : "") + (!string.IsNullOrEmpty(p.UtilityDivision) ? p.UtilityDivision : "");
            return info;
        }

        public string GetRespPartnerInfo(PritavikParticipant p, TtxModel model)
        {
            // Same layout as GetTeamParticipantInfo with AgencyName in the last place instead of
            // UtilityDivision.
            string info = p.FirstName + " " + p.LastName + ", " + (!string.IsNullOrEmpty(p.Title) ? p.Title + ", " : "") + (!string.IsNullOrEmpty(p.AgencyName) ? p.AgencyName : "");
            return info;
        }

        public string GetUtilityCompSpecPersonnelInfo(PritavikParticipant p, TtxModel model)
        {
            // Same layout and fields as GetTeamParticipantInfo.
            string info = p.FirstName + " " + p.LastName + ", " + (!string.IsNullOrEmpty(p.Title) ? p.Title + ", " : "") + (!string.IsNullOrEmpty(p.UtilityDivision) ? p.UtilityDivision : "");
            return info;
        }

        public string GetUtilityIncCmdSysPersonnelInfo(PritavikParticipant p, TtxModel model)
        {
            // Same layout as GetRespPartnerInfo, ending with AgencyName.
            string info = p.FirstName + " " + p.LastName + ", " + (!string.IsNullOrEmpty(p.Title) ? p.Title + ", " : "") + (!string.IsNullOrEmpty(p.AgencyName) ? p.AgencyName : "");
            return info;
        }

        public string GetObjectiveStatement(Objective objective)
        {
            StringBuilder output = new StringBuilder();
            // Matches the objective whose Id equals the enum's numeric value; more than one match
            // throws InvalidOperationException, and none leaves selected null, so the IsChecked
            // read throws.
            PritavikObjective selected = model.Objectives.Where(o => o.Id == (int)objective).SingleOrDefault();
            if (selected.IsChecked)
            {
                output.Append(selected.Title);
            }
            else
            {
                // An unchecked objective reads "Title -  Not Selected ", with two spaces before
                // the words and one after.
                output.Append(selected.Title);
                output.Append(" - ");
                output.Append(" Not Selected ");
            }
            return output.ToString();
        }

        public string GetSelectedParticipantsByRole(Role role, ObservableCollection<PritavikParticipant> collection)
        {
            StringBuilder output = new StringBuilder();
            // Every participant in the collection is listed in its order, each as "First Last",
            // with the usual leading space after Substring(1).
            IEnumerable<PritavikParticipant> participants = collection.Select(p => p);
            foreach (PritavikParticipant participant in participants)
            {
                output.Append(", ");
                output.Append(participant.FirstName);
                output.Append(" ");
                output.Append(participant.LastName);
            }
            if (output.Length > 0)
            {
                return output.ToString().Substring(1);
            }
            return "";
        }

        public string GetCmCcsAlertType(PritavikTtxCmCcsDetail ccsAlert)
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            string result = "";
            // The cast runs before the HasValue check, so a non-CmpTtxModel throws even for an
            // alert with no id.
            CmpTtxModel cmpModel = (CmpTtxModel)model;
            if (ccsAlert.AlarmTypeId.HasValue)
            {
                // Converts against cmpModel.CmCcsAlarmTypes; id 127 appends AlarmTypeOther.
                result = converter.Convert<string>(cmpModel.CmCcsAlarmTypes, ccsAlert.AlarmTypeId, "Name");
                result = result + (ccsAlert.AlarmTypeId == 127 ? " - " + ccsAlert.AlarmTypeOther : "");
            }
            else
            {
                result = string.Empty;
            }
            return result;
        }

        public string GetCmEsmAlertType(PritavikTtxCmEsmDetail esmAlert)
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            string result = "";
            CmpTtxModel cmpModel = (CmpTtxModel)model;
            if (esmAlert.AlarmTypeId.HasValue)
            {
                result = converter.Convert<string>(cmpModel.CmEsmAlarmTypes, esmAlert.AlarmTypeId, "Name");
                // Id 180 takes precedence and appends AlertTypeOther; the video flag is read only
                // for other ids, mirroring GetEsmAlertType with CMP lookups.
                if (esmAlert.AlarmTypeId == 180)
                {
                    result = result + " - " + esmAlert.AlertTypeOther;
                }
                else if (esmAlert.IsAlarmTypeNoVideo == true)
                {
                    // The CmEsmIntrusionAlarmTypes entry matching AlarmTypeNoVideoId gives the name,
                    // or no name when none matches.
                    result = result + " - Without Video " + cmpModel.CmEsmIntrusionAlarmTypes.Where(t => t.Id == esmAlert.AlarmTypeNoVideoId).Select(t => t.Name).FirstOrDefault();
                    // Only intrusion id 150 adds AlarmTypeNoVideoOther after the looked-up name.
                    result = result + (esmAlert.AlarmTypeNoVideoId == 150 ? " - " + esmAlert.AlarmTypeNoVideoOther : "");
                }
                else if (esmAlert.IsAlarmTypeNoVideo == false)
                {
                    result += " - With Video";
                }
            }
            else
            {
                result = string.Empty;
            }
            return result;
        }

        public string GetCmEsmFacilityType(PritavikTtxCmEsmDetail esmAlert)
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            string result = "";
            if (esmAlert.FacilityTypeId.HasValue)
            {
                // Reads model.PritavikFacilityTypes directly, with no CMP cast; id 7 appends
                // FacilityTypeOther.
                result = converter.Convert<string>(model.PritavikFacilityTypes, esmAlert.FacilityTypeId, "Name");
                result = result + (esmAlert.FacilityTypeId == 7 ? " - " + esmAlert.FacilityTypeOther : "");
            }
            else
            {
                result = string.Empty;
            }
            return result;
        }

        public string GetCmPhsDataStreamType(PritavikTtxCmPhsDetail phsAlert)
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            string result = "";
            CmpTtxModel cmpModel = (CmpTtxModel)model;
            if (phsAlert.AlarmTypeId.HasValue)
            {
                // Converts against cmpModel.CmPhsDataStreamTypes; id 135 appends AlarmTypeOther.
                result = converter.Convert<string>(cmpModel.CmPhsDataStreamTypes, phsAlert.AlarmTypeId, "Name");
                result = result + (phsAlert.AlarmTypeId == 135 ? " - " + phsAlert.AlarmTypeOther : "");
            }
            else
            {
                result = string.Empty;
            }
            return result;
        }

        public string GetCmScSamplingPoint(PritavikTtxCmScDetail sc)
        {
            EntityLookupConverter converter = new EntityLookupConverter();
            return converter.Convert<string>(model.SamplingPoints, sc.SamplingPointId, "Name");
        }

        /// <summary>
        /// Same order as the SC version but with bare "," separators, and Substring(1) removes the
        /// first comma fully, so no leading space: "S1,Tank,Tap". FacilityType is used as text
        /// here, not converted from an id.
        /// </summary>
        public string GetCmScLocationStationSampPoint(PritavikTtxCmScDetail sc)
        {
            StringBuilder output = new StringBuilder();
            string samplingPoint = GetCmScSamplingPoint(sc);
            output.Append(sc.Station != null && sc.Station.Trim().Length > 0 ? "," + sc.Station : "");
            output.Append(sc.FacilityType != null && sc.FacilityType.Trim().Length > 0 ? "," + sc.FacilityType : "");
            output.Append(samplingPoint != null && samplingPoint.Trim().Length > 0 ? "," + samplingPoint : "");
            output.Append(sc.Location != null && sc.Location.Trim().Length > 0 ? "," + sc.Location : "");
            if (output.Length > 0)
            {
                return output.ToString().Substring(1);
            }
            return string.Empty;
        }

        /// <summary>
        /// Each water quality parameter id is converted against model.AlarmParameters, and id 7
        /// appends WaterQualityParameterOther. A null or empty parameter list gives empty;
        /// otherwise the result keeps a leading space.
        /// </summary>
        public string GetCmWqmParameters(PritavikTtxCmWqmDetail wqmAlert)
        {
            string result = "";
            EntityLookupConverter converter = new EntityLookupConverter();
            if (wqmAlert.PritavikTtxCmWqmWaterQualityParameters != null && wqmAlert.PritavikTtxCmWqmWaterQualityParameters.Count > 0)
            {
                StringBuilder output = new StringBuilder();
                foreach (PritavikTtxCmWqmWaterQualityParameter parameter in wqmAlert.PritavikTtxCmWqmWaterQualityParameters)
                {
                    output.Append(", ");
                    output.Append(converter.Convert<string>(model.AlarmParameters, parameter.WqmWaterQualityParameterId, "Name"));
                    if (parameter.WqmWaterQualityParameterId == 7)
                    {
                        output.Append(" - " + parameter.WaterQualityParameterOther);
                    }
                }
                result = output.ToString().Substring(1);
            }
            else
            {
                result = string.Empty;
            }
            return result;
        }
    }
}
