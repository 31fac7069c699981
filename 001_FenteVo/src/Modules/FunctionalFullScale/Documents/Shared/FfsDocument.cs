/*
 * Fills the named fields of FFS documents from an FfsModel. Each document subclass shown overrides
 * PopulateFields, calls SetTitle first and then the Update groups it needs. Every Update method
 * writes fields through the base helper's UpdateField, with values taken from the base helper's
 * getters, and most of those getters read Model. UpdateScenarioFields ends by calling
 * UpdateComponentAlertFields, which fills a component's alert table only when that component was
 * chosen. GetRows turns a collection into table rows for those fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.FunctionalFullScale.Documents.Shared
{
    /// <summary>
    /// Base of the generated FFS documents: the model they are written from and the field sets
    /// they share, each filled through FfsDocumentHelper's text methods.
    /// </summary>
    public class FfsDocument : FfsDocumentHelper
    {
        /// <summary>
        /// The same model goes to the base helper and into Model, so the getters and the field
        /// groups here read one instance.
        /// </summary>
        public FfsDocument(FfsModel model) : base(model)
        {
            Model = model;
        }

        /// <summary>
        /// Set only in the constructor, because the setter is private.
        /// </summary>
        protected FfsModel Model { get; private set; }

        /// <summary>
        /// The title after the exercise type, e.g. "Full Scale " + "Exercise Plan".
        /// </summary>
        protected void SetTitle(string name)
        {
            // The name is appended straight after the prefix with no separator of its own.
            DocumentTitle = GetExerciseTitleAndScope() + name;
        }

        //The exercise name, utility, dates, time, location, objectives and response plans
        protected void UpdateExerciseFields()
        {
            UpdateField("Exercise Name", GetExerciseTitle(Model.Ffs));
            UpdateField("Utility", GetUtilityName(ApplicationModel.Utility));
            UpdateField("Exercise Date", GetFfsDate());
            UpdateField("End Date", GetFfsEndDate());
            UpdateField("Exercise Time", GetFfsStartAndEndTime());
            UpdateField("Location", GetFfsLocation().ReplaceNullOrEmpty(null));
            // Trim runs before ReplaceNullOrEmpty, so objectives made only of whitespace are
            // already empty when that check sees them.
            UpdateField("Objectives", GetFfsObjectives().Trim().ReplaceNullOrEmpty(null));
            // Only trimmed; unlike Location and Objectives, it does not pass through
            // ReplaceNullOrEmpty.
            UpdateField("Response Plans", GetSelectedResponsePlans().Trim());
        }

        //The participants of each group, one row each
        protected void UpdateParticipantFields()
        {
            // A null header gives each participant a single one-cell row, and a group with no
            // entries yields null. Each info getter is also passed Model.
            UpdateField("Exercise Team", GetRows(Model.TeamParticipants, null, p => new[] { GetTeamParticipantInfo(p, Model) }));
            UpdateField("Utility Component Specific Personnel", GetRows(Model.UtilityCompSpecPersonnels, null, p => new[] { GetUtilityCompSpecPersonnelInfo(p, Model) }));
            UpdateField("Utility Incident Command System Personnel", GetRows(Model.UtilityIncCmdSysPersonnels, null, p => new[] { GetUtilityIncCmdSysPersonnelInfo(p, Model) }));
            UpdateField("Response Partner Agencies", GetRows(Model.ResponsePartnerAgencies, null, p => new[] { GetRespPartnerInfo(p, Model) }));
            UpdateField("Observers", GetRows(Model.Observers, null, p => new[] { GetObserverInfo(p, Model) }));
        }

        //The utility personnel holding a role
        protected void UpdateRoleField(string key, Role role)
        {
            // Narrows the selected utility personnel to those holding the role, then trims the
            // text before writing it under the caller's key.
            UpdateField(key, GetSelectedParticipantsByRole(role, GetSelectedUtilityPersonnel()).Trim());
        }

        //The incident type, contaminants, injection time and hazard conditions, then the chosen component alerts
        protected void UpdateScenarioFields()
        {
            UpdateField("Incident Type", GetFfsIncidentType());
            UpdateField("Contaminant", GetFfsContaminant().ReplaceNullOrEmpty(null));
            UpdateField("Contaminants", GetSelectedContaminants().ReplaceNullOrEmpty(null));
            UpdateField("Injection Time", GetFfsInjectionTime());
            UpdateField("Hazard Conditions", GetHazardConditions().ReplaceNullOrEmpty(null));
            // Runs last, after the incident fields, so documents that call UpdateScenarioFields
            // also get the chosen component alerts.
            UpdateComponentAlertFields();
        }

        //The chosen component alerts and the alerts of each
        protected void UpdateComponentAlertFields()
        {
            // The IDs of the chosen component alerts, kept in their stored order.
            var chosen = Model.PritavikFfsComponentAlerts.Select(a => a.ComponentAlertId).ToList();
            // Each ID is looked up by its "Name" in Model.PritavikComponentAlerts and the names
            // are joined with ", ". For example, two chosen alerts named X and Y give "X, Y".
            UpdateField("Component Alerts", string.Join(", ", chosen.Select(id => new EntityLookupConverter().Convert<string>(Model.PritavikComponentAlerts, id, "Name"))).ReplaceNullOrEmpty(null));
            // Each check compares the enum value, cast to int, with the chosen IDs. A component
            // that was not chosen leaves its alert fields untouched.
            if (chosen.Contains((int)FfsComponentAlert.Wqm)) UpdateWqmAlertFields();
            if (chosen.Contains((int)FfsComponentAlert.Ccs)) UpdateCcsAlertFields();
            if (chosen.Contains((int)FfsComponentAlert.Phs)) UpdatePhsAlertFields();
            if (chosen.Contains((int)FfsComponentAlert.Esm)) UpdateEsmAlertFields();
        }

        protected void UpdateWqmAlertFields()
        {
            // The six header columns must stay in the same order as the six cells the lambda
            // builds for each alert row.
            UpdateField("WQM Alerts", GetRows(Model.WqmDetails, new[] { "Alert", "Station", "Location", "Time", "Parameters", "Introduction Method" },
                a => new[] { GetWqmAlertNumber(a), GetWqmStation(a), GetWqmLocation(a), GetWqmAlertTime(a), GetWqmParameters(a).Trim(), GetWqmIntroductionMethod(a) }));
        }

        protected void UpdateCcsAlertFields()
        {
            UpdateField("CCS Alerts", GetRows(Model.CcsDetails, new[] { "Alert", "Alert Type", "Location", "Time", "Introduction Method" },
                a => new[] { GetCcsAlertNumber(a), GetCcsAlertType(a), GetCcsAlertLocation(a), GetCcsAlertTime(a), GetCcsIntroductionMethod(a) }));
            // The complaints of all CCS alerts are flattened into one table, one row per
            // complaint, in alert order. If there are no complaints, GetRows returns null.
            UpdateField("CCS Complaints", GetRows(Model.CcsDetails.SelectMany(a => a.PritavikFfsCcsDetailComplains), new[] { "Complaint", "Problem, Location and Time" },
                c => new[] { GetCcsComplainNumber(c), GetCcsComplainDetail(c) }));
        }

        protected void UpdatePhsAlertFields()
        {
            UpdateField("PHS Alerts", GetRows(Model.PhsDetails, new[] { "Alert", "Data Stream Type", "Location", "Time" },
                a => new[] { GetPhsAlertNumber(a), GetPhsDataStreamType(a), GetPhsLocation(a), GetPhsAlertTime(a) }));
            // A single value for the exercise, taken from the whole model rather than from each
            // alert.
            UpdateField("PHS Introduction Method", GetPhsIntroductionMethod());
        }

        protected void UpdateEsmAlertFields()
        {
            // Four columns with no time column, unlike the WQM, CCS and PHS alert tables.
            UpdateField("ESM Alerts", GetRows(Model.EsmDetails, new[] { "Alert", "Alert Type", "Facility Type", "Location" },
                a => new[] { GetEsmAlertNumber(a), GetEsmAlertType(a), GetEsmFacilityType(a), GetEsmAlertLocation(a) }));
        }

        //The consequence management objectives, site characterization, laboratories and response partners
        protected void UpdateConsequenceManagementFields()
        {
            UpdateField("Consequence Management Objectives", GetConsequenceManagementObjectives().Trim().ReplaceNullOrEmpty(null));
            // The three sub-objective fields are only trimmed and do not pass through
            // ReplaceNullOrEmpty.
            UpdateField("Field Safety Screening Measurements", GetFieldSafetyScreeningSubObjectives().Trim());
            UpdateField("Rapid Field Tests", GetRapidFieldTestSubObjectives().Trim());
            UpdateField("Sample Collection", GetSampleCollectionSubObjectives().Trim());
            // The location text is built from the model's site characterization, Model.FfsSc.
            UpdateField("Site Characterization Location", GetScLocationStationSampPoint(Model.FfsSc).Trim().ReplaceNullOrEmpty(null));
            UpdateField("Laboratories", GetSelectedLaborartories().Trim().ReplaceNullOrEmpty(null));
            UpdateField("Response Partners", GetSelectedResponsePartnerAgencies().Trim().ReplaceNullOrEmpty(null));
        }

        /// <summary>
        /// A table with the header row (when given) and one row per item; null when there are no
        /// items, so the field keeps its template text.
        /// </summary>
        protected static IEnumerable<string[]> GetRows<T>(IEnumerable<T> items, string[] header, Func<T, string[]> row)
        {
            if (items == null || !items.Any()) return null;
            // The header, when given, comes first through Concat. ToList runs the row function
            // once per item here, so the caller gets a fixed list. For example, two items and a
            // header give three rows.
            return (header == null ? items.Select(row) : new[] { header }.Concat(items.Select(row))).ToList();
        }
    }
}
