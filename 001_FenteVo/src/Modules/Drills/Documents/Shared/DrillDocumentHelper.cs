using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Loya.Dameer;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Drills.Documents.Shared
{
    public class DrillDocumentHelper : BaseGenerateDocumentHelper
    {
        private DrillModel model; //Main Model this was created on.
        private Services.IDrillService service; //Drill Service for possible DB access

        //Constructor: Intializes from DrillVM
        public DrillDocumentHelper(DrillModel _model, Services.IDrillService _service)
        {
            model = _model;
            service = _service;
        }

        //Default Constructor
        public DrillDocumentHelper()
        {

        }

        //Returns the selected Respsonse Plans in a single formatted string
        public string GetResponsePlans(DrillModel model)
        {
            var plans = new StringBuilder();

            foreach (var plan in model.SopResponsePlans)
            {
                if (plan.IsChecked)
                {
                    plans.Append(plan.PlanTitle).Append(", ");
                }
            }
            foreach (var plan in model.CmpResponsePlans)
            {
                if (plan.IsChecked)
                {
                    plans.Append(plan.PlanTitle).Append(", ");
                }
            }
            //Remove last ","
            if (plans.Length > 0)
                plans.Remove(plans.Length - 2, 1);

            return plans.ToString();
        }

        //Return the Wqm Facility type ex. Treatment Plant - Other for other selection
        public string GetWqmFacilityType(WqmDrillModel model)
        {
            string type = string.Empty;
            var locType = model.ComponentTypes.FirstOrDefault(x => x.Id == model.WqmDrillDetail.ComponentTypeId);

            if (locType != null)
            {
                type = locType.Name;
                if (model.WqmDrillDetail.ComponentTypeId == 7 && model.WqmDrillDetail.ComponentTypeId != null)
                    type += " - " + model.WqmDrillDetail.ComponentTypeOther;
            }
            return type;
        }

        //Object info with terminating period, with last instance of the ".", removed
        public string GetObjectives(DrillModel model)
        {
            var objectives = new StringBuilder();

            foreach (var obj in model.Objectives)
            {
                if (obj.IsChecked)
                {
                    // Removes the last period wherever it falls in the title, e.g. "Notify staff."
                    // becomes "Notify staff", so the single period appended at the end is not
                    // doubled.
                    var objStr = obj.Title.Contains(".") ? obj.Title.Remove(obj.Title.LastIndexOf("."), 1) : obj.Title;
                    objectives.Append(objStr).Append(", ");
                }
            }
            //Remove last ", "
            if (objectives.Length > 0)
                objectives.Remove(objectives.Length - 2, 2);

            // With no checked objectives the result is just ".".
            return objectives.ToString() + ".";
        }

        //Returns the lab objective selections in a single formatted string
        public string GetLabObjectives(ScDrillModel model)
        {
            var objectives = new StringBuilder();

            foreach (var obj in model.LabObjectives)
            {
                if (obj.IsChecked)
                {
                    // Same period stripping and joining as GetObjectives, applied to
                    // LabObjectives.
                    var objStr = obj.Title.Contains(".") ? obj.Title.Remove(obj.Title.LastIndexOf("."), 1) : obj.Title;
                    objectives.Append(objStr).Append(", ");
                }
            }
            //Remove last ", "
            if (objectives.Length > 0)
                objectives.Remove(objectives.Length - 2, 2);

            return objectives.ToString() + ".";
        }

        //Returns a string indicating whether associated Drill proceedures are done or not
        public string GetObjectiveStatus(DrillModel model, string objString)
        {
            var status = string.Empty;
            // Any one checked objective whose Id is among the five listed for a stage counts as
            // selected. An objString other than these four cases returns an empty string.
            switch (objString)
            {
                case "Detection":
                    status = model.Objectives.FirstOrDefault(i => i.IsChecked && (i.Id == 70 || i.Id == 56 || i.Id == 1 || i.Id == 84 || i.Id == 107)) != null ? "Alert Detection" : "Alert Detection - Not Selected";
                    break;
                case "Notification":
                    status = model.Objectives.FirstOrDefault(i => i.IsChecked && (i.Id == 71 || i.Id == 57 || i.Id == 5 || i.Id == 85	|| i.Id == 108)) != null ? "Alert Notification" : "Alert Notification - Not Selected";
                    break;
                case "Investigation":
                    status = model.Objectives.FirstOrDefault(i => i.IsChecked && (i.Id == 72 || i.Id == 58 || i.Id == 11 || i.Id == 86 || i.Id == 109)) != null ? "Alert Investigation" : "Alert Investigation - Not Selected";
                    break;
                case "Validation":
                    status = model.Objectives.FirstOrDefault(i => i.IsChecked && (i.Id == 73 || i.Id == 59 || i.Id == 16 || i.Id == 87 || i.Id == 110)) != null ? "Alert Validation" : "Alert Validation - Not Selected";
                    break;
            }
            return status;
        }

        //Returns String for Scenario objective statuses
        public string GetScObjectiveStatus(ScDrillModel model, Objective objective)
        {
            var statusStr = new StringBuilder();
            // SingleOrDefault throws InvalidOperationException if two objectives share the Id.
            var scObj = model.Objectives.Where(u => u.Id == (int)objective).SingleOrDefault();

            if (scObj.IsChecked)
            {
                statusStr.Append(scObj.Title);
            }
            else
            {
                statusStr.Append(scObj.Title);
                statusStr.Append(" - ");
                // The unselected text keeps a trailing space after "Not Selected".
                statusStr.Append("Not Selected ");
            }
            return statusStr.ToString();
        }

        //Returns String for Scenario SCT Lab objective statuses
        public string GetLabObjectiveStatus(ScDrillModel model, Objective objective)
        {
            var statusStr = new StringBuilder();
            // Looks only in LabObjectives; duplicate Ids throw as in GetScObjectiveStatus.
            var scObj = model.LabObjectives.Where(u => u.Id == (int)objective).SingleOrDefault();

            if (scObj.IsChecked)
            {
                statusStr.Append(scObj.Title);
            }
            else
            {
                statusStr.Append(scObj.Title);
                statusStr.Append(" - ");
                statusStr.Append("Not Selected ");
            }
            return statusStr.ToString();
        }

        //Combines all the participants into a single collection
        public ObservableCollection<ParticipantRoleViewModel> GetAllParticipants(DrillModel model)
        {
            // Order is team, observer, player, then partner agency. Nothing is removed, so a
            // person in two lists appears twice.
            var everyone = model.TeamParticipants.Concat(model.ObserverParticipants)
                .Concat(model.PlayerParticipants).Concat(model.RespPartnerAgencyParticipants);

            return new ObservableCollection<ParticipantRoleViewModel>(everyone);
        }

        //Returns a formatted string for a player/observer
        public string GetParticipantInfo(DrillModel model, ParticipantRoleViewModel participant)
        {
            var lookupConverter = new EntityLookupConverter();
            // The role name is looked up only among PlayerRoles, by RoleId.
            var roles = new ObservableCollection<PritavikRole>(model.PlayerRoles);

            StringBuilder str = new StringBuilder();
            str.Append(participant.FirstName);
            str.Append(" ");
            str.Append(participant.LastName);
            str.Append(", ");
            str.Append(lookupConverter.Convert<string>(roles, participant.RoleId, "RoleName"));

            return str.ToString();
        }

        //Returns the Laboratory Supervisor Title String
        public string GetLabSupervisorTitle(DrillModel model)
        {
            // Only PlayerParticipants are searched, and the first match wins. The placeholder is
            // used when no one has RoleId 13 or their Title is empty.
            var participant = model.PlayerParticipants.Where(x => x.RoleId == 13).FirstOrDefault();

            if (participant != null && !string.IsNullOrEmpty(participant.Title))
                return participant.Title;
            else
                return "[Laboratory Supervisor - Title Not Entered]";
        }

        //Returns the Site Characterization Team Title String
        public string GetSCTeamTitle(DrillModel model)
        {
            // First player with RoleId 12; placeholder when absent or untitled.
            var participant = model.PlayerParticipants.Where(x => x.RoleId == 12).FirstOrDefault();

            if (participant != null && !string.IsNullOrEmpty(participant.Title))
                return participant.Title;
            else
                return "[Site Characterization Team - Title Not Entered]";
        }

        //Returns the Operations Section Chief Title String
        public string GetOSChiefTitle(DrillModel model)
        {
            // First player with RoleId 11; placeholder when absent or untitled.
            var participant = model.PlayerParticipants.Where(x => x.RoleId == 11).FirstOrDefault();

            if (participant != null && !string.IsNullOrEmpty(participant.Title))
                return participant.Title;
            else
                return "[Operations Section Chief - Title Not Entered]";
        }

        //Returns only Lab Evaluators(Players)
        public ObservableCollection<ParticipantRoleViewModel> GetSelectedEvaluators(ObservableCollection<ParticipantRoleViewModel> teams)
        {
            //Evaluators are defined by having Role ID 9
            var evaluators = teams.Where(a => a.RoleId == 9);

            // Callers get null, not an empty collection, when no participant has RoleId 9.
            if (evaluators != null && evaluators.Count() > 0)
                return new ObservableCollection<ParticipantRoleViewModel>(evaluators);
            else
                return null;
        }

        //Returns the Formatted Alarm Type
        public string GetEsmAlertType(PritavikEsmDrill esmAlert, EsmDrillModel model)
        {
            var type = "";
            // A null AlarmTypeId returns an empty string.
            if (esmAlert.AlarmTypeId != null)
            {
                //Get Alarm Type
                type = model.AlarmTypes.FirstOrDefault(a => a.Id == esmAlert.AlarmTypeId).Name;

                // AlarmTypeId 4 appends the free-text AlarmTypeOther after " - ".
                if (esmAlert.AlarmTypeId == 4 && esmAlert.AlarmTypeId != null)
                    type = type + " - " + esmAlert.AlarmTypeOther;

                //Intrusion Type with Video Option
                else if (esmAlert.AlarmTypeId == 3 && esmAlert.AlarmTypeId != null)
                {
                    if (esmAlert.IsAlarmTypeNoVideo.Value)
                    {
                        // Without video, the intrusion subtype name follows, e.g. "<type> -
                        // Without Video <subtype>".
                        type = type + " - Without Video " + model.IntrusionAlarmTypes.FirstOrDefault(a => a.Id == esmAlert.AlarmTypeNoVideoId).Name;
                        // Subtype 13 also appends the free-text AlarmTypeNoVideoOther.
                        type += (esmAlert.AlarmTypeNoVideoId == 13 && esmAlert.AlarmTypeNoVideoId != null) ? " - " + esmAlert.AlarmTypeNoVideoOther : "";
                    }
                    else
                    {
                        type += " - With Video";
                    }
                }
            }

            return type;
        }

        //Returns formatted CCS alert string
        public string GetCcsCompliantInfo(PritavikCcsDrillComplain comp)
        {
            // hh is the 12-hour clock and tt the AM/PM designator, so 14:05 prints as "02:05 PM".
            // In cultures without a designator, tt prints nothing.
            return string.Format("{0}, {1}, {2:hh:mm tt}", comp.Problem, comp.Location, comp.Time);
        }

        //Returns the Lab alert formatted location info string.
        public string GetScLocationInfo(ScDrillModel model)
        {
            StringBuilder locationStr = new StringBuilder();
            if (model.ScDrillDetail.AlarmType != null)
            {
                //Lab Alert
                var alarmId = model.ScDrillDetail.AlarmType.Id;
                // AlarmType Ids other than 14 to 17 leave the result empty rather than using the
                // placeholder.
                if (alarmId == 14)
                {
                    locationStr.Append(model.ScDrillDetail.Location);
                    locationStr.Append(", ");
                    locationStr.Append(model.ScDrillDetail.WqmStationName);
                }
                //Field Alert
                else if (alarmId == 15 || alarmId == 16)
                {
                    locationStr.Append(model.ScDrillDetail.Location);
                    locationStr.Append(", ");
                    // A missing sampling point still leaves the separator, e.g. "Main St, ".
                    locationStr.Append(model.ScDrillDetail.SamplingPoint != null ? model.ScDrillDetail.SamplingPoint.Name : string.Empty);
                }
                //Other Component Alert
                else if (alarmId == 17)
                {
                    locationStr.Append(model.ScDrillDetail.FacilityLocation);
                    locationStr.Append(", ");
                    locationStr.Append(model.ScDrillDetail.FacilityType != null ? model.ScDrillDetail.FacilityType.Name : string.Empty);
                }
            }
            else
            {
                // The placeholder is used only when no alarm type was chosen.
                locationStr.Append("[location, facility, and/or sampling point information]");
            }

            return locationStr.ToString();
        }

        //returns the list of selected sub objectives for the 'Field Safety Screening Measurements'
        public string GetFieldSafetyScreeningSubObjectives(ScDrillModel model)
        {
            var fieldSafetyScreeningSubObjectives = "";
            foreach (var objective in model.Objectives)
            {
                if (objective.IsChecked)
                {
                    // objective id 18 = Field Safety Screening Measurements per the 'tlib_Objective' table
                    if (objective.Id == 18 || objective.ParentId == 18)
                    {
                        // Both the parent objective 18 and its children are collected. A checked
                        // child is listed even if the parent is unchecked. Every item is prefixed
                        // with ", ".
                        fieldSafetyScreeningSubObjectives = fieldSafetyScreeningSubObjectives + ", " + objective.Title;
                    }
                }
            }
            // Any appended item makes the length at least 2, so this only tests whether something
            // was collected. Substring(2) strips the leading ", ", e.g. ", A, B" becomes "A, B".
            if (fieldSafetyScreeningSubObjectives.Length > 1)
            {
                return fieldSafetyScreeningSubObjectives = fieldSafetyScreeningSubObjectives.Substring(2);
            }
            return "[Field Safety Screening Measurements Not Selected]";
        }

        //returns the list of selected sub objectives for the 'Rapid Field Tests'
        public string GetRapidFieldTestSubObjectives(ScDrillModel model)
        {
            var rapidFieldTestsSubObjectives = "";
            foreach (var objective in model.Objectives)
            {
                if (objective.IsChecked)
                {
                    // objective id 20 = Rapid Field Tests per the 'tlib_Objective' table
                    if (objective.Id == 20 || objective.ParentId == 20)
                    {
                        // Same collection rule as the field safety list, keyed on objective 20 and
                        // its children.
                        rapidFieldTestsSubObjectives = rapidFieldTestsSubObjectives + ", " + objective.Title;
                    }
                }
            }
            if (rapidFieldTestsSubObjectives.Length > 1)
            {
                return rapidFieldTestsSubObjectives = rapidFieldTestsSubObjectives.Substring(2);
            }
            return "[Rapid Field Tests Not Selected]";
        }

        //returns the list of selected sub objectives for the 'Sample Collection'
        public string GetSampleCollectionSubObjectives(ScDrillModel model)
        {
            var sampleCollectionSubObjectives = "";
            foreach (var objective in model.Objectives)
            {
                if (objective.IsChecked)
                {
                    // objective id 39 = Sample Collection per the 'tlib_Objective' table
                    if (objective.Id == 39 || objective.ParentId == 39)
                    {
                        // Same collection rule, keyed on objective 39 and its children. Nothing
                        // checked falls through to the placeholder.
                        sampleCollectionSubObjectives = sampleCollectionSubObjectives + ", " + objective.Title;
                    }
                }
            }
            if (sampleCollectionSubObjectives.Length > 1)
            {
                return sampleCollectionSubObjectives = sampleCollectionSubObjectives.Substring(2);
            }
            return "[Sample Collection Not Selected]";
        }
    }
}
