/*
 * Turns the selections and entries of an FfsModel into short text fragments for generated exercise
 * documents. These cover joined lists of checked objectives, response plans, partners,
 * laboratories and contaminants, per-alert details for the CCS, PHS, WQM and ESM alert kinds,
 * dates and times, and participant lines. Most methods read the model held since construction, and
 * a few also read the static ApplicationModel.ExerciseType, so the model should be loaded before
 * any call. Id values become names through EntityLookupConverter.Convert, given a lookup list, an
 * id and the property to read ("Name" or "RoleName"). Missing input usually becomes a bracketed
 * placeholder, but some methods return an empty string, a single space or null instead.
 */
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace FenteVo.Modules.FunctionalFullScale.Documents.Shared
{
    /// <summary>
    /// Each method builds its result fresh and keeps nothing between calls, so callers may invoke
    /// them in any order and as often as needed.
    /// </summary>
    public class FfsDocumentHelper : BaseGenerateDocumentHelper
    {
        /// <summary>
        /// Assigned only in the constructor; because the reference is kept, changes made to the
        /// model's contents later show up in later calls.
        /// </summary>
        private FfsModel model;

        /// <summary>
        /// The reference is stored without a check, so a null model makes the first model-reading
        /// call throw NullReferenceException.
        /// </summary>
        public FfsDocumentHelper(FfsModel model)
        {
            this.model = model;
        }

        /// <summary>
        /// Takes the checked SOP plans first, then the checked CMP plans, each in list order and
        /// each followed by ", ".
        /// </summary>
        public string GetResponsePlans()
        {
            var planTitle = new StringBuilder();

            foreach (var plan in model.SopResponsePlans)
            {
                if (plan.IsChecked)
                {
                    planTitle.Append(plan.PlanTitle).Append(", ");
                }
            }

            foreach (var plan in model.CmpResponsePlans)
            {
                if (plan.IsChecked)
                {
                    planTitle.Append(plan.PlanTitle).Append(", ");
                }
            }

            if (planTitle.Length > 0)
            {
                // Removes only the comma of the final separator, so "A, B, " becomes "A, B " and
                // keeps its trailing space; with nothing checked the builder is empty, this step
                // is skipped and "" is returned.
                planTitle.Remove(planTitle.Length - 2, 1);
            }

            return planTitle.ToString();
        }


        public string GetFfsObjectives()
        {
            var objs = new StringBuilder();

            foreach (var objective in model.Objectives)
            {
                if (objective.IsChecked)
                {
                    // The separator goes before each title, so the leading one has to be cut off
                    // after the loop.
                    objs.Append(", ");
                    objs.Append(objective.Title);
                }
            }

            // The period is added only when at least one title was appended, so the placeholder
            // below never carries one.
            if (objs.Length > 0) objs.Append(".");

            if (objs != null && objs.Length > 0)
            {
                // Substring(1) drops just the comma: titles A and B build ", A, B." and return "
                // A, B.", which keeps a leading space.
                return objs.ToString().Substring(1);
            }

            return "[Objectives Not Selected]";
        }

        /// <summary>
        /// Uses the same joining as GetFfsObjectives, limited to objectives whose ParentId equals
        /// the parent chosen for the current exercise type.
        /// </summary>
        public string GetConsequenceManagementObjectives()
        {
             var objs = new StringBuilder();

                // Any exercise type other than the two below leaves the parent id at 0, so only
                // objectives with ParentId 0 can then match.
                int parentObjectiveId = 0;
                if (ApplicationModel.ExerciseType == ExerciseType.FullScale)
                {
                    parentObjectiveId = 106;
                }
                else if (ApplicationModel.ExerciseType == ExerciseType.Functional)
                {
                    parentObjectiveId = 158;
                }

                // Where is lazy, so the filter runs while the foreach below enumerates it.
                var selectedObj = model.Objectives.Where(i => i.ParentId == parentObjectiveId);

                foreach (var objective in selectedObj)
                {
                    if (objective.IsChecked)
                    {
                        objs.Append(", ");
                        objs.Append(objective.Title);
                    }
                }

                if (objs.Length > 0) objs.Append(".");

                if (objs != null && objs.Length > 0)
                {
                    return objs.ToString().Substring(1);
                }

                return "[Objectives Not Selected]";
        }


        /// <summary>
        /// Returns "Full Scale " or "Functional " with a trailing space so a title can follow
        /// directly; any other exercise type gives "".
        /// </summary>
        public string GetExerciseTitleAndScope()
        {
            var converter = new EntityLookupConverter();
            var scope = new StringBuilder();

            if (ApplicationModel.ExerciseType == ExerciseType.FullScale)
            {
                scope.Append("Full Scale ");
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.Functional)
            {
                scope.Append("Functional ");
            }

            return scope.ToString();
        }

        /// <summary>
        /// A title that is only whitespace counts as missing, while a title with content is
        /// returned untrimmed.
        /// </summary>
        public string GetExerciseTitle(PritavikFfs ffs)
        {
            if (ffs.FfsTitle != null && ffs.FfsTitle.Trim().Length > 0)
            {
                return ffs.FfsTitle;
            }

            return "[Title Not Selected]";
        }

        public string GetIncidentType()
        { 
            var converter = new EntityLookupConverter();

            // Only an id of 0 leads to ""; any other value goes through the name lookup.
            if (model.Ffs.IncidentTypeId != 0 || model.Ffs.IncidentTypeId == null)
            {
                var incidentType = new StringBuilder();

                incidentType.Append(converter.Convert<string>(model.IncidentTypes, model.Ffs.IncidentTypeId, "Name"));

                return incidentType.ToString();
            }

            return "";
        }

        public string GetCcsAlertNumber(PritavikFfsCcsDetail ccsAlert)
        { 
            // A null AlertNumber gives "" and not a placeholder, unlike the PHS, WQM and ESM
            // alert-number methods.
            string alertNumber = ccsAlert.AlertNumber != null ?
                ccsAlert.AlertNumber.ToString() : "";

            return alertNumber;
        }

        public string GetCcsAlertType(PritavikFfsCcsDetail ccsAlert)
        {
            var converter = new EntityLookupConverter();
            string alertType = "";

            if (ccsAlert.AlarmTypeId != null)
            {
                alertType = converter.Convert<string>(model.AlarmTypes,
                                        ccsAlert.AlarmTypeId.Value, "Name");

                // For alarm type ids 57 and 49, the free-text AlarmTypeOther follows " - "; if
                // that text is null, string concatenation treats it as empty and leaves just " -
                // ".
                alertType += ((ccsAlert.AlarmTypeId == 57 || ccsAlert.AlarmTypeId == 49)
                    ? " - " + ccsAlert.AlarmTypeOther : "");
            }
            else
            {
                alertType = "";
            }

            return alertType;
        }


        public string GetCcsAlertLocation(PritavikFfsCcsDetail ccsAlert)
        {
            // Both null and "" get the placeholder; text that is only whitespace is returned as it
            // is.
            string location = !string.IsNullOrEmpty(ccsAlert.AlertLocation) ? ccsAlert.AlertLocation :
                                    "[Alert Location Not Entered]";

            return location;

            }

        public string GetCcsComplainNumber(PritavikFfsCcsDetailComplain complain)
        {
            // A number of zero or below counts as not entered.
            string complainNumber = complain.ComplainNumber > 0 ?
                    complain.ComplainNumber.ToString() : "[Complaint Number Not Entered]";

            return complainNumber;   
        }

        public string GetCcsComplainDetail(PritavikFfsCcsDetailComplain complain)
        {
            // Always yields three parts in the form "problem, location, and time", and each
            // missing part gets its own placeholder.
            var details = new StringBuilder();

            details.Append(!string.IsNullOrEmpty(complain.Problem) ? complain.Problem : "[Problem Not Entered]");
            details.Append(", ");
            details.Append(!string.IsNullOrEmpty(complain.Location) ? complain.Location : "[Location Not Entered]");
            details.Append(", and ");
            // ToShortTimeString formats with the current culture's short time pattern.
            details.Append(complain.Time.HasValue  ? complain.Time.Value.ToShortTimeString() : "[Time Not Entered]");

            return details.ToString();
        }

        /// <summary>
        /// A null AlertNumber gives the bracketed placeholder; any other value is formatted with
        /// ToString.
        /// </summary>
        public string GetPhsAlertNumber(PritavikFfsPhsDetail phsAlert)
        {
            return phsAlert.AlertNumber != null ?
                phsAlert.AlertNumber.ToString() : "[Alert Number Not Entered]";  
        }

        public string GetDataStreamType(PritavikFfsPhsDetail phsAlert)
        {
            var converter = new EntityLookupConverter();
            string dataStreamType = "";

            if (phsAlert.AlarmTypeId != null)
            {
                dataStreamType = converter.Convert<string>(model.PhsDataStreamTypes,
                                        phsAlert.AlarmTypeId.Value, "Name");

                // For data stream type ids 97 and 90, AlarmTypeOther follows " - "; a null
                // AlarmTypeId skips everything and returns "".
                dataStreamType += ((phsAlert.AlarmTypeId == 97 || phsAlert.AlarmTypeId == 90) 
                    ? " - " + phsAlert.AlarmTypeOther : "");

            }

            return dataStreamType;
        }

        public string GetWqmAlertNumber(PritavikFfsWqmDetail wqmAlert)
        {
            return wqmAlert.AlertNumber != null ?
                wqmAlert.AlertNumber.ToString() : "[Alert Number Not Entered]"; 
        }

        /// <summary>
        /// Returns "" for a null or empty parameter list; otherwise it joins the looked-up names in
        /// list order.
        /// </summary>
        public string GetWqmParameters(PritavikFfsWqmDetail wqmAlert)
        {
            string parameters = "";
            var converter = new EntityLookupConverter();

            if (wqmAlert.PritavikFfsWaterQualityParameters != null && wqmAlert.PritavikFfsWaterQualityParameters.Count > 0)
            {
                var param = new StringBuilder();

                foreach (var wqp in wqmAlert.PritavikFfsWaterQualityParameters)
                {
                    param.Append(", ");

                    // Each parameter is written as ", " plus its name from AlarmParameters.
                    param.Append(converter.Convert<string>(model.AlarmParameters, wqp.WqmWaterQualityParameterId, "Name"));

                    // Only parameter id 7 also appends its WaterQualityParameterOther text after "
                    // - ".
                    if (wqp.WqmWaterQualityParameterId == 7)
                    {
                        param.Append(" - " + wqp.WaterQualityParameterOther);
                    }

                    // Each pass overwrites the result with everything built so far minus the first
                    // character, so after the last pass it holds the whole list: P1 then P2 give "
                    // P1, P2".
                    parameters = param.ToString().Substring(1);
                }
            }
            else
            {
                parameters = "";
            }

            return parameters;
        }

        public string GetWqmLocation(PritavikFfsWqmDetail wqmAlert)
        {
            string location = !string.IsNullOrEmpty(wqmAlert.AlertLocation) ? wqmAlert.AlertLocation :
                                    "[Location Not Entered]";

            return location;

        }

        public string GetEsmAlertNumber(PritavikFfsEsmDetail esmAlert)
        {
            return esmAlert.AlertNumber != null ?
                esmAlert.AlertNumber.ToString() : "[Alert Number Not Entered]"; 
        }

        public string GetEsmAlertLocation(PritavikFfsEsmDetail esmAlert)
        {
            string location = !string.IsNullOrEmpty(esmAlert.FacilityLocation) ? esmAlert.FacilityLocation :
                                    "[Alert Location Not Entered]";

            return location;

        }

        /// <summary>
        /// Builds the ESM alarm name and then adds at most one suffix, checking in order for other
        /// text, then without video, then with video.
        /// </summary>
        public string GetEsmAlertType(PritavikFfsEsmDetail esmAlert)
        {
            var converter = new EntityLookupConverter();
            string alertType = "";

            if (esmAlert.AlarmTypeId != null)
            {
                alertType = converter.Convert<string>(model.EsmAlarmTypes, esmAlert.AlarmTypeId.Value, "Name");

                // Alarm type ids 74 and 61 take AlertTypeOther and skip both video suffixes.
                if (esmAlert.AlarmTypeId == 74 || esmAlert.AlarmTypeId == 61)
                {
                    alertType += " - " + esmAlert.AlertTypeOther;    
                }
                else if ((esmAlert.IsAlarmTypeNoVideo != null) && (esmAlert.IsAlarmTypeNoVideo.Value == true))
                {
                    // The entry of EsmIntrusionAlarmTypes matching AlarmTypeNoVideoId gives the name,
                    // or no name when none matches.
                    alertType += " - Without Video " + model.EsmIntrusionAlarmTypes.Where(a => a.Id == esmAlert.AlarmTypeNoVideoId).Select(a => a.Name).FirstOrDefault()
                                            + ((esmAlert.AlarmTypeNoVideoId == 83 || esmAlert.AlarmTypeNoVideoId == 70) ? 
                                                        " - " + esmAlert.AlarmTypeNoVideoOther : "");
                                        
                }
                else if (esmAlert.AlarmTypeNoVideoId != null)
                {
                    // This branch runs only when IsAlarmTypeNoVideo is not true; comparing the
                    // nullable bool with false excludes null, so " - With Video" is added only for
                    // an explicit false.
                    if (esmAlert.IsAlarmTypeNoVideo == false)
                    {
                        alertType += " - With Video";
                    }
                }
            }
            else
            {
                alertType = "";
            }

            return alertType;
        }


        public string GetEsmFacilityType(PritavikFfsEsmDetail esmAlert)
        {
            var converter = new EntityLookupConverter();
            string facilityType = "";

            if (esmAlert.FacilityTypeId != null)
            {
                facilityType = converter.Convert<string>(model.PritavikFacilityTypes, esmAlert.FacilityTypeId.Value, "Name");
                // Facility type id 7 appends FacilityTypeOther after " - "; a null FacilityTypeId
                // returns "".
                facilityType += ((esmAlert.FacilityTypeId == 7) ? 
                                " - " + esmAlert.FacilityTypeOther : "");
            }
            else
            {
                facilityType = "";
            }

            return facilityType;
        }


        /// <summary>
        /// Counts checked objectives under parent 120 or 172; unlike GetFfsObjectives, no period is
        /// added, and the result keeps a leading space.
        /// </summary>
        public string GetFieldSafetyScreeningSubObjectives()
        {
             var objs = new StringBuilder();

                foreach (var objective in model.Objectives)
                {
                    if (objective.IsChecked)
                    {

                        //Field Safety Screening Objectives
                        if ((objective.ParentId == 120) || (objective.ParentId == 172))
                        {
                            objs.Append(", ");
                            objs.Append(objective.Title);                           
                        }
                    }
                }

                if (objs != null && objs.Length > 0)
                {
                    return objs.ToString().Substring(1);
                }

                return "[Field Safety Screening Measurements Not Selected]";  
        }

        /// <summary>
        /// Counts checked objectives under parent 122 or 174, joined and stripped the same way as
        /// the field safety screening list.
        /// </summary>
        public string GetRapidFieldTestSubObjectives()
        {
             var objs = new StringBuilder();

                foreach (var objective in model.Objectives)
                {
                    if (objective.IsChecked)
                    {

                        //Rapid Field Test
                        if ((objective.ParentId == 122) || (objective.ParentId == 174))
                        {
                            objs.Append(", ");
                            objs.Append(objective.Title);                           
                        }
                    }
                }

                if (objs != null && objs.Length > 0)
                {
                    return objs.ToString().Substring(1);
                }

                return "[Rapid Field Tests Not Selected]";  
        }

        /// <summary>
        /// Three parent pairs feed one list, and titles appear in model.Objectives order, not
        /// grouped by pair.
        /// </summary>
        public string GetSampleCollectionSubObjectives()
        {
             var objs = new StringBuilder();

                foreach (var objective in model.Objectives)
                {
                    if (objective.IsChecked)
                    {
                        if ((objective.ParentId == 121) || (objective.ParentId == 173))
                        {
                            objs.Append(", ");
                            objs.Append(objective.Title);                           
                        }

                        else if ((objective.ParentId == 127) || (objective.ParentId == 179))
                        {
                            objs.Append(", ");
                            objs.Append(objective.Title);
                        }

                        else if ((objective.ParentId == 128) || (objective.ParentId == 180))
                        {
                            objs.Append(", ");
                            objs.Append(objective.Title);
                        }

                        
                    }
                }

                if (objs != null && objs.Length > 0)
                {
                    return objs.ToString().Substring(1);
                }

                return "[Sample Collection Not Selected]";
        }


        public string GetSelectedResponsePartnerAgencies()
        {
            var converter = new EntityLookupConverter();

            // A null or empty selection returns "" and not a placeholder.
            if (model.SelectedResponsePartners != null && model.SelectedResponsePartners.Count > 0)
            {
                var responders = new StringBuilder();

                foreach (var selected in model.SelectedResponsePartners)
                {
                    responders.Append(", ");

                    responders.Append(converter.Convert<string>(model.ResponsePartners, selected.Id, "Name"));

                    // Only partner id 3 takes the OtherResponsePartner text, and only when that
                    // text is not blank.
                    if (selected.Id == 3 && model.OtherResponsePartner != null && model.OtherResponsePartner.Trim().Length > 0)
                    {
                        responders.Append(" - " + model.OtherResponsePartner);
                    }
                }

                // Cuts the leading comma and adds a closing period, e.g. " A, B - other." for two
                // partners.
                return responders.ToString().Substring(1) + ".";
            }
            else
            {
                return "";
            }
        }

        public string GetHazardConditions()
        {
            var converter = new EntityLookupConverter();

            // With no SceDetail the method returns "" and skips the lookup.
            if (model.SceDetail != null)
            {
                var evidence = new StringBuilder();
                evidence.Append(converter.Convert<string>(model.SiteCharacterizations, model.SceDetail.FfsScEvidenceId, "Name"));
               
                return evidence.ToString();
            }
            else
            {
                return "";
            }
        }

        public string GetSelectedLaborartories()
        {
            var converter = new EntityLookupConverter();

            // A null or empty lab list returns ""; otherwise each lab becomes ", name", optional "
            // - other", then " - location".
            if (model.SelectedLaboratories != null && model.SelectedLaboratories.Count > 0)
            {
                var laboratory = new StringBuilder();

                foreach (var lab in model.SelectedLaboratories)
                {
                    laboratory.Append(", ");
                    laboratory.Append(converter.Convert<string>(model.Laboratories, lab.LaboratoryId, "Name"));

                    // Only laboratory id 6 with non-empty LaboratoryOther gets that text appended.
                    if (lab.LaboratoryId == 6 && !string.IsNullOrEmpty(lab.LaboratoryOther))
                    {
                        laboratory.Append(" - " + lab.LaboratoryOther);
                    }
                    
                    // The location is appended with no check, so a lab with no location leaves its
                    // entry ending in " - ".
                    laboratory.Append(" - ");
                    laboratory.Append(lab.Location);
                    
                }

                return laboratory.ToString().Substring(1);
            }
            else
            {
                return "";
            }

        }

        public string GetSelectedContaminants()
        {
            var converter = new EntityLookupConverter();

            if (model.SelectedContaminants != null && model.SelectedContaminants.Count > 0)
            {
                var contaminants = new StringBuilder();

                foreach (var risk in model.SelectedContaminants)
                {
                    // The separator goes only between items, so this list has no leading space,
                    // unlike the lists above.
                    if (contaminants.Length > 0)
                    {
                        contaminants.Append(", ");
                    }
                    
                    contaminants.Append(converter.Convert<string>(model.Contaminants, risk.Id, "Name"));
                }

                return contaminants.ToString();
            }
            else
            {
                return "";
            }

        }

        public string GetFfsDate()
        {
            // A null date gives the placeholder; otherwise the date uses the current culture's
            // short date pattern.
            return model.Ffs.FfsDate != null
                ? model.Ffs.FfsDate.Value.ToShortDateString()
                : "[Date Not Entered]";
        }

        public string GetFfsEndDate()
        {
            return model.Ffs.FfsEndDate != null
                ? model.Ffs.FfsEndDate.Value.ToShortDateString()
                : "[Date Not Entered]";
        }

        public string GetFfsStartAndEndTime()
        {
            var time = new StringBuilder();

            // Always produces "start to end", using a placeholder for whichever time is missing.
            time.Append(model.Ffs.FfsStartTime != null
                ? model.Ffs.FfsStartTime.Value.ToShortTimeString()
                : "[Start Time Not Entered]");

            time.Append(" to ");

            time.Append(model.Ffs.FfsEndTime != null
                ? model.Ffs.FfsEndTime.Value.ToShortTimeString()
                : "[End Time Not Entered]");
            

            return time.ToString();
        }

        public string GetSelectedResponsePlans()
        {
            // Union yields the SOP plans first, then any CMP plans that the default equality
            // comparer does not treat as already present.
            var plans = new ObservableCollection<PritavikResponsePlan>(model.SopResponsePlans.Union(model.CmpResponsePlans));

            var selectedPlans = new StringBuilder();

            foreach (var plan in plans)
            {
                if (plan.IsChecked)
                {
                    selectedPlans.Append(", ");
                    selectedPlans.Append(plan.PlanTitle);
                }
            }

            if (selectedPlans != null && selectedPlans.Length > 0)
            {
                // Two checked plans A and B give " A, B", with a leading space and no period.
                return selectedPlans.ToString().Substring(1);
            }

            return "[Response Plans Not Selected]";
        }

        public string GetFfsStartTime()
        {
            // The three time getters below share one rule: a null time gives its own placeholder,
            // and otherwise the time uses the current culture's short time pattern.
            if (model.Ffs.FfsStartTime == null)
            {
                return "[Start Time Not Entered]";                
            }

            return model.Ffs.FfsStartTime.Value.ToShortTimeString();
        }

        public string GetFfsEndTime()
        {
            if (model.Ffs.FfsEndTime == null)
            {
                return "[End Time Not Entered]";               
            }

            return model.Ffs.FfsEndTime.Value.ToShortTimeString();
        }

        public string GetFfsInjectionTime()
        {
            if (model.Ffs.InjectionTime == null)
            {
                return "[Injection Time Not Entered]";
            }

            return model.Ffs.InjectionTime.Value.ToShortTimeString();
        }

        public string GetFfsIncidentType()
        {
            var converter = new EntityLookupConverter();

            // Unlike GetIncidentType, there is no check for id 0; the lookup result goes straight
            // to ReplaceNullOrEmpty with the placeholder.
            return converter.Convert<string>(model.IncidentTypes, model.Ffs.IncidentTypeId, "Name")
                .ReplaceNullOrEmpty("[Incident Type Not Entered]");
        }

        public string GetFfsContaminant()
        {
            // Contaminant and location text both use "" as their fallback and not a placeholder.
            return model.Ffs.Contaminant.ReplaceNullOrEmpty("");
        }

        public string GetFfsLocation()
        {
            return model.Ffs.Location.ReplaceNullOrEmpty("");
        }

        public string GetScSamplingPoint()
        {
            var converter = new EntityLookupConverter();
            
            // Reads model.FfsSc, so it reflects the model's current SC record and not any record
            // passed elsewhere.
            return converter.Convert<string>(model.SamplingPoints, model.FfsSc.SamplingPointId, "Name");
        }

        public string GetFfsSamplingPointLocation()
        {
            return "";
        }

        public string GetScLocationStationSampPoint(PritavikFfsSc sc)
        {
            var location = new StringBuilder();
            // The sampling point comes from model.FfsSc through GetScSamplingPoint, whatever sc is
            // passed in.
            var samplingPoint = GetScSamplingPoint();

            // Station, facility type, sampling point and location are appended in that order, each
            // only when not blank and each prefixed with ", ".
            location.Append(sc.Station != null && sc.Station.Trim().Length > 0 ? ", " + sc.Station : "");
            location.Append(sc.FacilityType != null && sc.FacilityType.Trim().Length > 0 ? ", " + sc.FacilityType : "");
            location.Append(samplingPoint != null && samplingPoint.Trim().Length > 0 ? ", " + samplingPoint : "");
            location.Append(sc.Location != null && sc.Location.Trim().Length > 0 ? ", " + sc.Location : "");

            if (location.Length > 0)
            {
                // Station S1 and location L alone build ", S1, L" and return " S1, L".
                return location.ToString().Substring(1);
            }

            return "";
        }

        public string GetWqmIntroductionMethod(PritavikFfsWqmDetail wqm)
        {
            var converter = new EntityLookupConverter();

            string introductionMethod = converter.Convert<string>(model.IntroductionMethods, wqm.IntroductionMethodId, "Name");

            // With other text present, the result is the name directly followed by the other text
            // in parentheses, e.g. "Name(Other)", with no space.
            if (!string.IsNullOrEmpty(wqm.IntroductionMethodOther))
            {
                return introductionMethod + "("
                    + wqm.IntroductionMethodOther.ReplaceNullOrEmpty("[Other Introduction Method Not Entered]") + ")";
            }
            else
            {
                // With no other text, only the looked-up name is used, falling back to the
                // placeholder through ReplaceNullOrEmpty.
                return introductionMethod.ReplaceNullOrEmpty("[Introduction Method Not Entered]");
            }
        }

        public string GetWqmStation(PritavikFfsWqmDetail wqm)
        {
            // The station uses "" as its fallback and not a placeholder.
            return wqm.AlertStation.ReplaceNullOrEmpty("");
        }

        public string GetWqmAlertTime(PritavikFfsWqmDetail wqmAlert)
        {
            // The WQM, CCS and PHS alert-time getters share the same rule: a null time gives the
            // placeholder, otherwise a culture-formatted short time.
            if (wqmAlert.AlertTime == null)
            {
                return "[Alert Time Not Entered]";                
            }

            return wqmAlert.AlertTime.Value.ToShortTimeString();
        }

        public string GetCcsAlertTime(PritavikFfsCcsDetail ccsAlert)
        {
            if (ccsAlert.AlertTime == null)
            {
                return "[Alert Time Not Entered]";
            }

            return ccsAlert.AlertTime.Value.ToShortTimeString();
        }

        public string GetCcsIntroductionMethod(PritavikFfsCcsDetail ccs)
        {
            var converter = new EntityLookupConverter();

            string introductionMethod = converter.Convert<string>(model.IntroductionMethods, ccs.IntroductionMethodId, "Name");

            if (!string.IsNullOrEmpty(ccs.IntroductionMethodOther))
            {
                // Uses the same formatting as GetWqmIntroductionMethod, applied to the CCS
                // detail's fields.
                return introductionMethod + "("
                    + ccs.IntroductionMethodOther.ReplaceNullOrEmpty("[Other Introduction Method Not Entered]") + ")";
            }
            else
            {
                return introductionMethod.ReplaceNullOrEmpty("[Introduction Method Not Entered]");
            }
        }

        public string GetPhsAlertTime(PritavikFfsPhsDetail phsAlert)
        {
            if (phsAlert.AlertTime == null)
            {
                return "[Alert Time Not Entered]";
            }

            return phsAlert.AlertTime.Value.ToShortTimeString();
        }

        public string GetPhsEds(PritavikFfsPhsDetail phsAlert)
        {
            var converter = new EntityLookupConverter();

            return "TODO: NEED TO FIX";
        }

        public string GetPhsDataStreamType(PritavikFfsPhsDetail phsAlert)
        {
            var converter = new EntityLookupConverter();
            string dataStreamType = "";

            if (phsAlert.AlarmTypeId != null)
            {
                dataStreamType = converter.Convert<string>(model.PhsDataStreamTypes,
                                        phsAlert.AlarmTypeId.Value, "Name");

                // Applies the same name lookup and the same ids 97 and 90 for other text as
                // GetDataStreamType.
                dataStreamType += ((phsAlert.AlarmTypeId == 97 || phsAlert.AlarmTypeId == 90)
                    ? " - " + phsAlert.AlarmTypeOther : "");
            }

            return dataStreamType;
        }

        public string GetPhsLocation(PritavikFfsPhsDetail phsAlert)
        {
            // The location placeholder replaces both null and empty text.
            return phsAlert.AlertLocation.ReplaceNullOrEmpty("[Location Not Entered]");
        }

        public string GetPhsIntroductionMethod()
        {
            var converter = new EntityLookupConverter();

            // Reads the introduction method from model.FfsPhs and not from a passed alert, then
            // formats it like the WQM and CCS versions.
            string introductionMethod = converter.Convert<string>(model.IntroductionMethods, model.FfsPhs.IntroductionMethodId, "Name");

            if (!string.IsNullOrEmpty(model.FfsPhs.IntroductionMethodOther))
            {
                return introductionMethod + "("
                    + model.FfsPhs.IntroductionMethodOther.ReplaceNullOrEmpty("[Other Introduction Method Not Entered]") + ")";
            }
            else
            {
                return introductionMethod.ReplaceNullOrEmpty("[Introduction Method Not Entered]");
            }
        }

        public string GetSceSiteCharacterization()
        {
            var converter = new EntityLookupConverter();

            // Reads model.SceDetail with no null check, so it needs SceDetail to be set, unlike
            // GetHazardConditions.
            return converter.Convert<string>(model.SiteCharacterizations, model.SceDetail.FfsScEvidenceId, "Name");
        }

        public string GetSceSiteCharacterizationAdditionalInfo()
        {
            var sadditionalInfo = new StringBuilder();

            // Evidence type and anomaly text are each added after "; " only when not blank.
            sadditionalInfo.Append(model.SceDetail.ScEvidenceType != null && model.SceDetail.ScEvidenceType.Trim().Length > 0 ? "; " + model.SceDetail.ScEvidenceType : "");

            sadditionalInfo.Append(model.SceDetail.ScAnomalyDetected != null && model.SceDetail.ScAnomalyDetected.Trim().Length > 0 ? "; " + model.SceDetail.ScAnomalyDetected : "");

            // Evidence id 5 appends ScEvidenceOther after " - ".
            sadditionalInfo.Append(model.SceDetail.FfsScEvidenceId == 5 ? " - " + model.SceDetail.ScEvidenceOther : "");

            if (sadditionalInfo.Length > 0)
            {
                // Only the first character is dropped: "; T; A" returns " T; A", and when only the
                // id-5 text " - X" is present the result is "- X".
                return sadditionalInfo.ToString().Substring(1);
            }
            else
            {
                // Returns a single space, not "", when nothing was added.
                return " ";
            }
        }

        public ObservableCollection<ParticipantRoleViewModel> GetSelectedPlayers()
        {
            // Concat keeps duplicates and order: company-specific personnel, then incident command
            // personnel, then response partner agencies.
            var players = new ObservableCollection<ParticipantRoleViewModel>(model.UtilityCompSpecPersonnels
                .Concat(model.UtilityIncCmdSysPersonnels
                .Concat(model.ResponsePartnerAgencies)));

            return players;
        }

        public ObservableCollection<ParticipantRoleViewModel> GetSelectedUtilityPersonnel()
        {
            // Union removes entries the default equality comparer sees as equal; response partner
            // agencies are not included.
            var participants = new ObservableCollection<ParticipantRoleViewModel>(model.UtilityCompSpecPersonnels
                .Union(model.UtilityIncCmdSysPersonnels));

            return participants;
        }

        public ObservableCollection<ParticipantRoleViewModel> GetSelectedEvaluators()
        {
             // Only participants with role id 9 are taken.
             var p = model.TeamParticipants.Where(a => a.RoleId == 9);

            if (p != null && p.Count() > 0)
            {
                var participants = new ObservableCollection<ParticipantRoleViewModel>(p);

                return participants;
            }
            else
            {
                // Returns null, not an empty collection, when no participant has that role, so
                // callers must check for null.
                return null;
            }
        }


        public string GetParticipantName(ParticipantRoleViewModel participant)
        {
            // A missing first or last name becomes empty, leaving a leading or trailing space.
            var name = participant.FirstName + " " + participant.LastName;
            return name;
        }

        public string GetParticipantNameAndRole(ParticipantRoleViewModel participant)
        {
           var converter = new EntityLookupConverter();

            // Role names are looked up across the union of all three role lists, since a
            // participant may come from any of those groups.
            var roles = new ObservableCollection<PritavikRole>(model.UtilityCompSpecPersonnelRoles
                .Union(model.UtilityIncCmdSysPersonnelRoles)
                .Union(model.ResponsePartnerAgencyRoles));

            var nameAndRole = new StringBuilder();
            nameAndRole.Append(participant.FirstName);
            nameAndRole.Append(" ");
            nameAndRole.Append(participant.LastName);
            nameAndRole.Append(", ");

            // Result reads "First Last, RoleName".
            nameAndRole.Append(converter.Convert<string>(roles, participant.RoleId, "RoleName"));
            return nameAndRole.ToString();
        }

        public string GetEvaluatorNameAndAgency(ParticipantRoleViewModel participant)
        {
            var converter = new EntityLookupConverter();

            var nameAndRole = new StringBuilder();
            nameAndRole.Append(participant.FirstName);
            nameAndRole.Append(" ");
            nameAndRole.Append(participant.LastName); 
            nameAndRole.Append(", ");
            // The agency fallback "Agency Not Entered" has no brackets, unlike most placeholders
            // here.
            nameAndRole.Append(participant.AgencyName.ReplaceNullOrEmpty("Agency Not Entered"));
            return nameAndRole.ToString(); 
        }

        public ObservableCollection<ParticipantRoleViewModel> GetAllParticipants()
        {
            // Joins all five participant lists in order, keeping duplicates.
            var p = model.TeamParticipants.Concat(model.UtilityCompSpecPersonnels)
                .Concat(model.UtilityIncCmdSysPersonnels).Concat(model.Observers)
                .Concat(model.ResponsePartnerAgencies);

            var all = new ObservableCollection<ParticipantRoleViewModel>(p);

            return all;
        }

        /// <summary>
        /// Uses the model argument, not the field; First throws InvalidOperationException when no
        /// team role has the participant's RoleId.
        /// </summary>
        public string GetTeamParticipantInfo(ParticipantRoleViewModel p, FfsModel model)
        {
            // Title adds its own ", ", so with no utility division the text ends in ", ", e.g.
            // "First Last, Role, Title, ".
            var info = p.FirstName + " " + p.LastName + ", " +
                model.TeamRoles.First(x => x.Id == p.RoleId).RoleName + ", " +
                (!string.IsNullOrEmpty(p.Title) ? p.Title + ", " : "") +
            (!string.IsNullOrEmpty(p.UtilityDivision) ? p.UtilityDivision : "");

            return info;
        }

        /// <summary>
        /// Follows the same layout as the team line, with the role taken from ObserverRoles and the
        /// utility division as the last part.
        /// </summary>
        public string GetObserverInfo(ParticipantRoleViewModel p, FfsModel model)
        {
            var info = p.FirstName + " " + p.LastName + ", " +
                model.ObserverRoles.First(x => x.Id == p.RoleId).RoleName + ", " +
                (!string.IsNullOrEmpty(p.Title) ? p.Title + ", " : "") +
            (!string.IsNullOrEmpty(p.UtilityDivision) ? p.UtilityDivision : "");

            return info;
        }

        /// <summary>
        /// Follows the same layout, with the role taken from ResponsePartnerAgencyRoles and the
        /// agency name as the last part.
        /// </summary>
        public string GetRespPartnerInfo(ParticipantRoleViewModel p, FfsModel model)
        {
            var info = p.FirstName + " " + p.LastName + ", " +
                model.ResponsePartnerAgencyRoles.First(x => x.Id == p.RoleId).RoleName + ", " +
                (!string.IsNullOrEmpty(p.Title) ? p.Title + ", " : "") +
            (!string.IsNullOrEmpty(p.AgencyName) ? p.AgencyName : "");

            return info;
        }

        /// <summary>
        /// Follows the same layout, with the role taken from UtilityCompSpecPersonnelRoles and the
        /// utility division as the last part.
        /// </summary>
        public string GetUtilityCompSpecPersonnelInfo(ParticipantRoleViewModel p, FfsModel model)
        {
            var info = p.FirstName + " " + p.LastName + ", " +
                model.UtilityCompSpecPersonnelRoles.First(x => x.Id == p.RoleId).RoleName + ", " +
                (!string.IsNullOrEmpty(p.Title) ? p.Title + ", " : "") +
            (!string.IsNullOrEmpty(p.UtilityDivision) ? p.UtilityDivision : "");

            return info;
        }

        /// <summary>
        /// Follows the same layout, with the role taken from UtilityIncCmdSysPersonnelRoles, but
        /// ends with the agency name and not the division.
        /// </summary>
        public string GetUtilityIncCmdSysPersonnelInfo(ParticipantRoleViewModel p, FfsModel model)
        {
            var info = p.FirstName + " " + p.LastName + ", " +
                model.UtilityIncCmdSysPersonnelRoles.First(x => x.Id == p.RoleId).RoleName + ", " +
                (!string.IsNullOrEmpty(p.Title) ? p.Title + ", " : "") +
            (!string.IsNullOrEmpty(p.AgencyName) ? p.AgencyName : "");

            return info;
        }

        public string GetObjectiveStatement(Objective objective)
        {
            var statement = new StringBuilder();

            // The enum value, cast to int, must match exactly one objective Id; SingleOrDefault
            // throws on duplicates, and with no match the IsChecked read below throws
            // NullReferenceException.
            var selectedObj = model.Objectives.Where(u => u.Id == (int)objective).SingleOrDefault();

            if (selectedObj.IsChecked)
            {
                statement.Append(selectedObj.Title);
            }
            else
            {
                // An unchecked objective reads "Title -  Not Selected ", with a double space and a
                // trailing space.
                statement.Append(selectedObj.Title);
                statement.Append(" - ");
                statement.Append(" Not Selected ");
            }

            return statement.ToString();
        }

        public string GetSelectedParticipantsByRole(Role role, ObservableCollection<ParticipantRoleViewModel> collection)
        {
            var participants = new StringBuilder();

            // The enum value, cast to int, is compared with each RoleId; names keep the
            // collection's order.
            var selectedParticipants = collection.Where(a => a.RoleId == (int)role);

            foreach (var participant in selectedParticipants)
            {
                participants.Append(", ");
                participants.Append(participant.FirstName);
                participants.Append(" ");
                participants.Append(participant.LastName);
            }

            if (participants != null && participants.Length > 0)
            {
                // Two matches give " First Last, First Last", keeping a leading space.
                return participants.ToString().Substring(1);
            }

            // When no participant matches, the fallback "Not Entered" is returned without
            // brackets.
            return "Not Entered";
        }

    }
}
