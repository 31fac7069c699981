/*
 * Fills the named fields of a generated drill document from a drill model by calling UpdateField
 * from the base helper with a field name and a value. The value is a string, a sequence of
 * string-array rows, or null. The model is held in a field that a constructor or
 * CreatePackage(path, model) sets. The Update...Fields methods read that field, or the
 * scenario-specific model passed to them. The public Get... methods turn selections, lookups and
 * participants into display strings, and some fall back to bracketed placeholder text when nothing
 * is selected or entered. The generic subclass gives callers the same stored model typed as one
 * drill model type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Loya.Dameer;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using Mindscape.LightSpeed;

namespace FenteVo.Modules.Drills.Documents.Shared
{
    /// <summary>
    /// Holds one drill model, and its protected Update... methods push that model's values into the
    /// document. The default constructor leaves the model null, so a model must be supplied,
    /// through a constructor or CreatePackage(path, model), before any Update... method that reads
    /// the field runs.
    /// </summary>
    public class DrillDocumentHelper : BaseGenerateDocumentHelper
    {
        /// <summary>
        /// Read by UpdateDrillFields, UpdateObjectiveStatusFields and UpdateRoleField. The scenario
        /// Update... methods use their own parameter instead, which has the same name and hides
        /// this field inside them.
        /// </summary>
        private DrillModel model; //Main Model this was created on.
        /// <summary>
        /// Set only by the two-argument constructor.
        /// </summary>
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

        //Constructor: the model the document is written from
        public DrillDocumentHelper(DrillModel _model)
        {
            model = _model;
        }

        //The model the document is written from
        public DrillModel Model
        {
            // Exposes the stored model as the base DrillModel type. The generic subclass hides
            // this property with a typed version that casts this value.
            get { return model; }
        }

        //Writes the document from the given model
        public void CreatePackage(string path, DrillModel _model)
        {
            // Replaces the stored model before the one-argument CreatePackage runs, so any
            // Update... method called during that run reads the new model and not the one given to
            // the constructor.
            model = _model;
            CreatePackage(path);
        }

        //The fields every drill document starts with: exercise name, utility, dates, response plans, objectives and participants
        protected void UpdateDrillFields()
        {
            // Each call pairs a document field name with its value. A null value is passed through
            // to UpdateField for data that is absent, such as a missing drill date or no checked
            // objectives.
            UpdateField("Exercise Name", model.Drill.Title);
            UpdateField("Utility", GetUtilityName(ApplicationModel.Utility));
            // The "D" format is the long date pattern of the current culture, so the text depends
            // on the machine's culture settings.
            UpdateField("Drill Date", model.Drill.DrillDate.HasValue ? model.Drill.DrillDate.Value.ToString("D") : null);
            UpdateField("Start Time", model.Drill.DrillStartTime);
            UpdateField("End Time", model.Drill.DrillEndTime);
            // GetResponsePlans returns an empty string when no plan is checked, and
            // ReplaceNullOrEmpty(null) is applied to that result before it reaches UpdateField.
            UpdateField("Response Plans", GetResponsePlans(model).ReplaceNullOrEmpty(null));
            // GetObjectives is only called when at least one objective is checked, because with
            // none checked it would return a lone ".".
            UpdateField("Objectives", model.Objectives.Any(o => o.IsChecked) ? GetObjectives(model) : null);
            UpdateField("Exercise Team", GetParticipantRows(model.TeamParticipants));
            UpdateField("Players", GetParticipantRows(model.PlayerParticipants));
            UpdateField("Observers", GetParticipantRows(model.ObserverParticipants));
            UpdateField("Response Partner Agencies", GetParticipantRows(model.RespPartnerAgencyParticipants));
        }

        //The alert stages (detection, notification, investigation, validation) and whether their objectives are selected
        protected void UpdateObjectiveStatusFields()
        {
            // Produces the four fields "Alert Detection", "Alert Notification", "Alert
            // Investigation" and "Alert Validation". Each value is either the stage title or the
            // title followed by " - Not Selected", as GetObjectiveStatus decides.
            foreach (var stage in new[] { "Detection", "Notification", "Investigation", "Validation" })
                UpdateField("Alert " + stage, GetObjectiveStatus(model, stage));
        }

        //The players holding a role, as GetParticipantInfo formats them
        protected void UpdateRoleField(string key, Role role)
        {
            // Each player whose RoleId matches the enum value becomes a one-cell row of "First
            // Last, RoleName", with no header row. When no player matches, the sequence is empty,
            // not null. It is evaluated lazily, so it reflects the participants at the time it is
            // enumerated.
            UpdateField(key, model.PlayerParticipants.Where(p => p.RoleId == (int)role).Select(p => new[] { GetParticipantInfo(model, p) }));
        }

        //A table with a header row and one row per item; null when there are no items
        protected static IEnumerable<string[]> GetRows<T>(IEnumerable<T> items, string[] header, Func<T, string[]> row)
        {
            // Returns null for a null or empty item list, so a table field gets null and not a
            // header with no rows. Otherwise the header comes first and then one row per item. For
            // example, two alarms give a three-row list. ToList fixes the rows at call time.
            return items == null || !items.Any() ? null : new[] { header }.Concat(items.Select(row)).ToList();
        }

        //The Name of the entity with this id in a lookup list
        protected static string GetName(IEnumerable<Entity<int>> entities, int? id)
        {
            // Looks up the entity whose id matches and reads its "Name" property through
            // EntityLookupConverter.
            return new EntityLookupConverter().Convert<string>(entities, id, "Name");
        }

        //The Name of the entity with this id in a lookup list, with the text typed beside it for the "Other" entry
        protected static string GetName(IEnumerable<Entity<int>> entities, int? id, string other)
        {
            // Combines the looked-up name with the free text through WithOther from the base
            // helper. The ESM, CCS, PHS, WQM, SC and lab fields use this for their lookup
            // selections that carry a companion "...Other" text property.
            return WithOther(GetName(entities, id), other);
        }

        //The ESM alarms and the termination point
        protected void UpdateEsmScenarioFields(EsmDrillModel model)
        {
            // One row per ESM alarm, in header order. The alarm type text comes from
            // GetEsmAlertType, the facility type and introduction method come from lookups with
            // their Other text, and the time is formatted by DateTimeText.
            UpdateField("Alarms", GetRows(model.EsmDrills, new[] { "Alarm Type", "Facility Type", "Location", "Time", "Recipient", "Introduction Method" },
                a => new[] { GetEsmAlertType(a, model), GetName(model.FacilityTypes, a.FacilityTypeId, a.FacilityTypeOther), a.FacilityLocation, DateTimeText(a.AlarmTime), a.AlarmRecipient, GetName(model.IntroductionMethods, a.IntroductionMethodId, a.IntroductionMethodOther) }));
            // Reads EsmDrillDetail without a null check, so the ESM model must have its detail
            // loaded.
            UpdateField("Termination Point", GetName(model.TerminationPoints, model.EsmDrillDetail.TerminationPointId, model.EsmDrillDetail.TerminationPointOther));
        }

        //The CCS alarms, their complaints, the aesthetic qualities and the termination point
        protected void UpdateCcsScenarioFields(CcsDrillModel model)
        {
            // One row per CCS alarm. NumberOfComplaints is written as it is stored, with no
            // formatting.
            UpdateField("Alarms", GetRows(model.CcsDrills, new[] { "Alarm Type", "Location", "Notification Time", "Number of Complaints" },
                a => new[] { GetName(model.AlarmTypes, a.AlarmTypeId, a.AlarmTypeOther), a.AlarmLocation, DateTimeText(a.AlarmNotificationTime), a.NumberOfComplaints }));
            // Flattens the complaints of every CCS alarm into one single-column table. Each cell
            // is "Problem, Location, hh:mm tt", built by GetCcsCompliantInfo.
            UpdateField("Complaints", GetRows(model.CcsDrills.SelectMany(a => a.PritavikCcsDrillComplains), new[] { "Problem, Location, Time" }, c => new[] { GetCcsCompliantInfo(c) }));
            // A single-column table of selected quality names. It is null when none are selected,
            // and "Other Aesthetic Quality" is written separately as free text.
            UpdateField("Aesthetic Qualities", GetRows(model.SelectedAestheticQualities, new[] { "Aesthetic Quality" }, q => new[] { q.Name }));
            UpdateField("Other Aesthetic Quality", model.OtherAestheticQuality);
            UpdateField("Introduction Method", GetName(model.IntroductionMethods, model.CcsDrillDetail.IntroductionMethodId, model.CcsDrillDetail.IntroductionMethodOther));
            UpdateField("Termination Point", GetName(model.TerminationPoints, model.CcsDrillDetail.TerminationPointId, model.CcsDrillDetail.TerminationPointOther));
        }

        //The PHS alerts, toxidromes, contaminant and termination point
        protected void UpdatePhsScenarioFields(PhsDrillModel model)
        {
            // Uses one converter for every alert row. The system name is read from the lookup's
            // "EventDetectionSystem" property rather than "Name".
            var lookupConverter = new EntityLookupConverter();
            // string.Format with "{0}" turns NumberOfCases into text; a null value becomes an
            // empty string instead of throwing.
            UpdateField("Alerts", GetRows(model.PhsDrillAlerts, new[] { "Event Detection System", "Location", "Time", "Number of Cases" },
                a => new[] { lookupConverter.Convert<string>(model.EventDetectionSystems, a.EventDetectionSystemId, "EventDetectionSystem"), a.AlertLocation, DateTimeText(a.AlertTime), string.Format("{0}", a.NumberOfCases) }));
            // The toxidrome abbreviations are passed as they are, without a header row.
            UpdateField("Toxidromes", model.SelectedToxidromeAbbreviations);
            // Without a PHS detail, the alerts and toxidromes are still written, but the
            // contaminant, concentration, injection and termination fields are left untouched.
            if (model.PhsDrillDetail == null) return;
            UpdateField("Contaminant", model.PhsDrillDetail.Contaminant);
            UpdateField("Concentration", model.PhsDrillDetail.Concentration);
            UpdateField("Injection Location", model.PhsDrillDetail.ComponentLocation);
            UpdateField("Injection Time", model.PhsDrillDetail.ComponentInjectionTime);
            UpdateField("Termination Point", GetName(model.TerminationPoints, model.PhsDrillDetail.TerminationPointId, model.PhsDrillDetail.TerminationPointOther));
        }

        //The WQM alarms, the facility type, contaminant and termination point
        protected void UpdateWqmScenarioFields(WqmDrillModel model)
        {
            UpdateField("Alarms", GetRows(model.WqmDrills, new[] { "WQM Station", "Location", "Detection Time", "Parameters" },
                a => new[] { a.WqmStation, a.Location, DateTimeText(a.AlarmDetectionTime), a.Parameters }));
            // GetWqmFacilityType returns an empty string when the component type id has no match,
            // and ReplaceNullOrEmpty(null) is applied to that result before it reaches
            // UpdateField.
            UpdateField("Facility Type", GetWqmFacilityType(model).ReplaceNullOrEmpty(null));
            UpdateField("Contaminant", model.WqmDrillDetail.Contaminant);
            UpdateField("Concentration", model.WqmDrillDetail.Concentration);
            UpdateField("Injection Location", model.WqmDrillDetail.ComponentLocation);
            UpdateField("Injection Time", model.WqmDrillDetail.InjectionTime);
            UpdateField("Termination Point", GetName(model.TerminationPoints, model.WqmDrillDetail.TerminationPointId, model.WqmDrillDetail.TerminationPointOther));
        }

        //The SC alert: scope, alarm type, location, contaminant, hazard condition and termination point
        protected void UpdateScScenarioFields(ScDrillModel model)
        {
            var detail = model.ScDrillDetail;
            // The scope text comes from the lookup's "Description" property, not "Name", and it
            // has no Other text.
            UpdateField("Scope", new EntityLookupConverter().Convert<string>(model.Scopes, detail.ScScopeId, "Description"));
            UpdateField("Alarm Type", GetName(model.AlarmTypes, detail.AlarmTypeId));
            // The location text depends on the alarm type id, as chosen in GetScLocationInfo. An
            // id outside the handled set gives an empty string before ReplaceNullOrEmpty is
            // applied.
            UpdateField("Alert Location", GetScLocationInfo(model).ReplaceNullOrEmpty(null));
            UpdateField("Contaminant", detail.Contaminant);
            UpdateField("Hazard Condition", GetName(model.HazardConditions, detail.HazardConditionId, detail.HazardConditionOther));
            UpdateField("Termination Point", GetName(model.TerminationPoints, detail.TerminationPointId, detail.TerminationPointOther));
        }

        //The site characterization sub objectives: field safety screening, rapid field tests and sample collection
        protected void UpdateScSubObjectiveFields(ScDrillModel model)
        {
            UpdateField("Field Safety Screening Measurements", GetFieldSafetyScreeningSubObjectives(model));
            UpdateField("Rapid Field Tests", GetRapidFieldTestSubObjectives(model));
            UpdateField("Sample Collection", GetSampleCollectionSubObjectives(model));
        }

        //The laboratory part of an SC drill: laboratories, lab objectives, lab termination point and the lab supervisor
        protected void UpdateScLabFields(ScDrillModel model)
        {
            UpdateField("Laboratories", GetRows(model.SelectedLaboratories, new[] { "Laboratory", "Location" },
                l => new[] { GetName(model.Laboratories, l.LaboratoryId, l.LaboratoryOther), l.Location }));
            // Guards against a null LabObjectives list as well as an empty selection, because
            // GetLabObjectives would return only "." with nothing checked.
            UpdateField("Lab Objectives", model.LabObjectives != null && model.LabObjectives.Any(o => o.IsChecked) ? GetLabObjectives(model) : null);
            // The lab termination point uses its own lookup list and the ScLab... ids on the SC
            // detail, separate from the scenario termination point.
            UpdateField("Lab Termination Point", GetName(model.LabTerminationPoints, model.ScDrillDetail.ScLabTerminationPointId, model.ScDrillDetail.ScLabTerminationPointOther));
            // Always writes text: either the entered title or the bracketed placeholder from
            // GetLabSupervisorTitle.
            UpdateField("Laboratory Supervisor", GetLabSupervisorTitle(model));
        }

        //The response partners an SC drill with the response partner scope works with
        protected void UpdateScResponsePartnerFields(ScDrillModel model)
        {
            // A single-column table of partner names, or null when none are selected.
            UpdateField("Response Partners", GetRows(model.SelectedResponsePartners, new[] { "Response Partner" }, p => new[] { p.Name }));
        }

        //Returns the selected Respsonse Plans in a single formatted string
        public string GetResponsePlans(DrillModel model)
        {
            // Joins the titles of checked SOP plans and then checked CMP plans, each followed by
            // ", ". Only the comma of the last separator is removed and its space stays, so
            // checked plans A and B give "A, B ". No checked plans give an empty string.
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
            // Finds the component type whose id matches the detail's ComponentTypeId. With no
            // match, the method returns an empty string.
            var locType = model.ComponentTypes.FirstOrDefault(x => x.Id == model.WqmDrillDetail.ComponentTypeId);

            if (locType != null)
            {
                type = locType.Name;
                // When ComponentTypeId is 7, the ComponentTypeOther text is appended after " - ".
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
                    // Removes only the last "." in each title, wherever it occurs, so a title such
                    // as "Test v1.2 alarm." loses its final period but keeps "1.2". Titles without
                    // a period are used as they are.
                    var objStr = obj.Title.Contains(".") ? obj.Title.Remove(obj.Title.LastIndexOf("."), 1) : obj.Title;
                    objectives.Append(objStr).Append(", ");
                }
            }
            //Remove last ", "
            if (objectives.Length > 0)
                objectives.Remove(objectives.Length - 2, 2);

            // The joined titles are separated by ", " and end with one "."; for example, "Detect
            // alarm." and "Notify staff" give "Detect alarm, Notify staff.". With nothing checked
            // the result is just ".".
            return objectives.ToString() + ".";
        }

        //Returns the lab objective selections in a single formatted string
        public string GetLabObjectives(ScDrillModel model)
        {
            var objectives = new StringBuilder();

            // Same formatting as GetObjectives, applied to the lab objective list of an SC model.
            foreach (var obj in model.LabObjectives)
            {
                if (obj.IsChecked)
                {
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
            // Each stage name is matched against its own fixed set of five objective ids, and any
            // checked objective in that set marks the stage as selected. A stage name outside the
            // four cases returns an empty string.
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
            // The objective id must appear exactly once in model.Objectives. SingleOrDefault
            // throws on duplicates, and a missing id leaves scObj null, so the IsChecked read that
            // follows throws.
            var scObj = model.Objectives.Where(u => u.Id == (int)objective).SingleOrDefault();

            if (scObj.IsChecked)
            {
                statusStr.Append(scObj.Title);
            }
            else
            {
                // An unchecked objective gives its title followed by " - Not Selected ", which
                // ends with a space. A checked one gives the bare title.
                statusStr.Append(scObj.Title);
                statusStr.Append(" - ");
                statusStr.Append("Not Selected ");
            }
            return statusStr.ToString();
        }

        //Returns String for Scenario SCT Lab objective statuses
        public string GetLabObjectiveStatus(ScDrillModel model, Objective objective)
        {
            var statusStr = new StringBuilder();
            // Same rule as GetScObjectiveStatus, but the lookup runs against LabObjectives, so the
            // id must be present there exactly once.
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
            // Concatenates team, observer, player and response partner agency participants in that
            // order. A participant listed in two groups appears twice.
            var everyone = model.TeamParticipants.Concat(model.ObserverParticipants)
                .Concat(model.PlayerParticipants).Concat(model.RespPartnerAgencyParticipants);

            return new ObservableCollection<ParticipantRoleViewModel>(everyone);
        }

        //Returns a formatted string for a player/observer
        public string GetParticipantInfo(DrillModel model, ParticipantRoleViewModel participant)
        {
            var lookupConverter = new EntityLookupConverter();
            // Role names are looked up in PlayerRoles only, so a participant whose RoleId is not
            // in that list gets whatever the converter returns for a missing id.
            var roles = new ObservableCollection<PritavikRole>(model.PlayerRoles);

            StringBuilder str = new StringBuilder();
            str.Append(participant.FirstName);
            str.Append(" ");
            str.Append(participant.LastName);
            str.Append(", ");
            // The result has the form "First Last, RoleName".
            str.Append(lookupConverter.Convert<string>(roles, participant.RoleId, "RoleName"));

            return str.ToString();
        }

        //Returns the Laboratory Supervisor Title String
        public string GetLabSupervisorTitle(DrillModel model)
        {
            // Takes the first player whose RoleId is 13. A missing player and an empty title both
            // give the bracketed placeholder.
            var participant = model.PlayerParticipants.Where(x => x.RoleId == 13).FirstOrDefault();

            if (participant != null && !string.IsNullOrEmpty(participant.Title))
                return participant.Title;
            else
                return "[Laboratory Supervisor - Title Not Entered]";
        }

        //Returns the Site Characterization Team Title String
        public string GetSCTeamTitle(DrillModel model)
        {
            // Same pattern with RoleId 12: the first match's title, or the bracketed placeholder.
            var participant = model.PlayerParticipants.Where(x => x.RoleId == 12).FirstOrDefault();

            if (participant != null && !string.IsNullOrEmpty(participant.Title))
                return participant.Title;
            else
                return "[Site Characterization Team - Title Not Entered]";
        }

        //Returns the Operations Section Chief Title String
        public string GetOSChiefTitle(DrillModel model)
        {
            // Same pattern with RoleId 11: the first match's title, or the bracketed placeholder.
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

            // Returns null, not an empty collection, when no participant has RoleId 9, so callers
            // must check for null. The evaluators != null test is always true because Where never
            // returns null.
            if (evaluators != null && evaluators.Count() > 0)
                return new ObservableCollection<ParticipantRoleViewModel>(evaluators);
            else
                return null;
        }

        //Returns the Formatted Alarm Type
        public string GetEsmAlertType(PritavikEsmDrill esmAlert, EsmDrillModel model)
        {
            // A null AlarmTypeId gives an empty string. Otherwise the id must exist in AlarmTypes,
            // because the Name read on the FirstOrDefault result follows without a null check.
            var type = "";
            if (esmAlert.AlarmTypeId != null)
            {
                //Get Alarm Type
                type = model.AlarmTypes.FirstOrDefault(a => a.Id == esmAlert.AlarmTypeId).Name;

                // Alarm type id 4 appends its Other text. Id 3 looks at IsAlarmTypeNoVideo
                // instead. Every other id keeps the plain type name.
                if (esmAlert.AlarmTypeId == 4 && esmAlert.AlarmTypeId != null)
                    type = type + " - " + esmAlert.AlarmTypeOther;

                //Intrusion Type with Video Option
                else if (esmAlert.AlarmTypeId == 3 && esmAlert.AlarmTypeId != null)
                {
                    // For id 3: true appends " - Without Video " and the intrusion alarm type
                    // name, plus " - " and the Other text when that sub-type id is 13. False
                    // appends " - With Video". A null value adds nothing.
                    if (esmAlert.IsAlarmTypeNoVideo == true)
                    {
                        type = type + " - Without Video " + model.IntrusionAlarmTypes.FirstOrDefault(a => a.Id == esmAlert.AlarmTypeNoVideoId).Name;
                        type += (esmAlert.AlarmTypeNoVideoId == 13 && esmAlert.AlarmTypeNoVideoId != null) ? " - " + esmAlert.AlarmTypeNoVideoOther : "";
                    }
                    else if (esmAlert.IsAlarmTypeNoVideo == false)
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
            // The time uses a 12-hour clock with an AM/PM designator, so 14:05 becomes "02:05 PM".
            return string.Format("{0}, {1}, {2:hh:mm tt}", comp.Problem, comp.Location, comp.Time);
        }

        //Returns the Lab alert formatted location info string.
        public string GetScLocationInfo(ScDrillModel model)
        {
            StringBuilder locationStr = new StringBuilder();
            // With no alarm type set, the result is the bracketed placeholder. With alarm type id
            // 14 it is "Location, WqmStationName", with ids 15 or 16 it is "Location, sampling
            // point name", and with id 17 it is "FacilityLocation, facility type with Other text".
            // Any other id gives an empty string.
            if (model.ScDrillDetail.AlarmType != null)
            {
                //Lab Alert
                var alarmId = model.ScDrillDetail.AlarmType.Id;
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
                    // A missing sampling point leaves the text ending in ", ".
                    locationStr.Append(model.ScDrillDetail.SamplingPoint != null ? model.ScDrillDetail.SamplingPoint.Name : string.Empty);
                }
                //Other Component Alert
                else if (alarmId == 17)
                {
                    locationStr.Append(model.ScDrillDetail.FacilityLocation);
                    locationStr.Append(", ");
                    locationStr.Append(model.ScDrillDetail.FacilityType != null ? WithOther(model.ScDrillDetail.FacilityType.Name, model.ScDrillDetail.FacilityTypeOther) : string.Empty);
                }
            }
            else
            {
                locationStr.Append("[location, facility, and/or sampling point information]");
            }

            return locationStr.ToString();
        }

        //returns the list of selected sub objectives for the 'Field Safety Screening Measurements'
        public string GetFieldSafetyScreeningSubObjectives(ScDrillModel model)
        {
            var fieldSafetyScreeningSubObjectives = "";
            // Collects every checked objective that is either objective 18 itself or one of its
            // direct children (ParentId 18), in list order.
            foreach (var objective in model.Objectives)
            {
                if (objective.IsChecked)
                {
                    // objective id 18 = Field Safety Screening Measurements per the 'tlib_Objective' table
                    if (objective.Id == 18 || objective.ParentId == 18)
                    {
                        fieldSafetyScreeningSubObjectives = fieldSafetyScreeningSubObjectives + ", " + objective.Title;
                    }
                }
            }
            // Every match adds ", " before its title, so any match makes the length at least 2.
            // Substring(2) then drops the leading separator; for example, ", A, B" becomes "A, B".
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
            // Same rule as the field safety screening list, for objective 20 and its direct
            // children.
            foreach (var objective in model.Objectives)
            {
                if (objective.IsChecked)
                {
                    // objective id 20 = Rapid Field Tests per the 'tlib_Objective' table
                    if (objective.Id == 20 || objective.ParentId == 20)
                    {
                        rapidFieldTestsSubObjectives = rapidFieldTestsSubObjectives + ", " + objective.Title;
                    }
                }
            }
            // A match makes the length at least 2, and the leading ", " is then removed. With no
            // match the bracketed placeholder is returned.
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
            // Same rule again, for objective 39 and its direct children.
            foreach (var objective in model.Objectives)
            {
                if (objective.IsChecked)
                {
                    // objective id 39 = Sample Collection per the 'tlib_Objective' table
                    if (objective.Id == 39 || objective.ParentId == 39)
                    {
                        sampleCollectionSubObjectives = sampleCollectionSubObjectives + ", " + objective.Title;
                    }
                }
            }
            // With no checked match the result is the bracketed "Not Selected" text, never an
            // empty string.
            if (sampleCollectionSubObjectives.Length > 1)
            {
                return sampleCollectionSubObjectives = sampleCollectionSubObjectives.Substring(2);
            }
            return "[Sample Collection Not Selected]";
        }
    }

    /// <summary>
    /// A drill document written from one drill type's model: Model is that model.
    /// </summary>
    public class DrillDocumentHelper<TModel> : DrillDocumentHelper where TModel : DrillModel
    {
        /// <summary>
        /// Leaves the stored model null, like the base default constructor.
        /// </summary>
        public DrillDocumentHelper()
        {
        }

        /// <summary>
        /// Stores the typed model through the base single-model constructor.
        /// </summary>
        public DrillDocumentHelper(TModel model) : base(model)
        {
        }

        public new TModel Model
        {
            // Casts the stored model to TModel. If CreatePackage(path, model) has since stored a
            // model of another type, this cast throws InvalidCastException. While the stored model
            // is null, it returns null.
            get { return (TModel)base.Model; }
        }
    }
}
