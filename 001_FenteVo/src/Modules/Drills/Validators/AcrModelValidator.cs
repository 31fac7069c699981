/*
 * Validates three kinds of drill model, one wizard step at a time, each validator built on
 * BaseDrillValidator. CreateValidationRulesForStep takes the step as a boxed value. It lets the
 * base class register the shared rules, then adds the rules for that step only, so it runs before
 * Validate for that step. A rule is either a Must predicate with a fixed message, or a Custom
 * check that returns null on success or one ValidationFailure on the property name "*". Collection
 * checks run a new child validator on each item and join their messages into one multi-line
 * failure, each line prefixed with the item's one-based position.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Models;
using FenteVo.Source.Validators;
using FluentValidation;
using FluentValidation.Results;

namespace FenteVo.Modules.Drills.Validators
{
    /// <summary>
    /// Adds PHS rules on top of the shared drill rules, and each rule it adds applies only at the
    /// step that selects it.
    /// </summary>
    public class PhsDrillModelValidator : BaseDrillValidator<PhsDrillModel>
    {
        /// <summary>
        /// Adds to the shared steps: the alert objectives (1), the data streams (31) and the alerts
        /// (34).
        /// </summary>
        public override void CreateValidationRulesForStep(object step)
        {
            base.CreateValidationRulesForStep(step);
            // Unboxing needs the step boxed as an int, or as an enum whose underlying type is int;
            // a boxed long or string throws InvalidCastException. Steps with no case here get only
            // the base rules.
            switch ((int)step)
            {
                case 1:
                    // The message comes from the base class, while the predicate below narrows the
                    // base check to the two PHS alert objectives.
                    RuleFor(m => m.Objectives).Must(CheckValidationObjective).WithMessage(ValidationObjectiveMessage);
                    break;
                case 31:
                    RuleFor(m => m.SelectedEventDetectionSystems).Must(CheckEventDetectionSystems).WithMessage("Please choose an event detection system before continuing.");
                    break;
                case 34:
                    // Custom works on the whole model rather than one property, so the check can
                    // return a failure that aggregates errors from many child items.
                    Custom(CheckDrillAlerts);
                    break;
            }
        }

        private bool CheckValidationObjective(IEnumerable<PritavikObjective> objectives)
        {
            return CheckValidationObjective(objectives, Source.Constants.Objective.PhsAlertValidation,
                                            Source.Constants.Objective.PhsAlertInvestigation);
        }

        /// <summary>
        /// Passes as soon as one system is checked; an empty list, or one with nothing checked,
        /// fails.
        /// </summary>
        private bool CheckEventDetectionSystems(IEnumerable<PritavikPhsEventDetectionSystem> systems)
        {
            foreach (PritavikPhsEventDetectionSystem system in systems)
            {
                if (system.IsChecked)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null only when every alert and every complaint under it is valid; otherwise
        /// every message from both levels is combined into one failure.
        /// </summary>
        private ValidationFailure CheckDrillAlerts(PhsDrillModel model)
        {
            // An empty list stops here with one message, and no child validator runs.
            if (model.PhsDrillAlerts.Count == 0)
                return new ValidationFailure("*", "Please add alerts before continuing.");

            StringBuilder errors = new StringBuilder();
            int alertCount = 1;
            foreach (PritavikPhsDrillAlert drillAlert in model.PhsDrillAlerts)
            {
                // A new validator is built for each alert, so no rule state carries over from one
                // alert to the next.
                PhsDrillAlertValidator validator = new PhsDrillAlertValidator();

                ValidationResult result = validator.Validate(drillAlert);
                if (result.IsValid == false)
                {
                    foreach (ValidationFailure failure in result.Errors)
                        errors.AppendLine("Alert " + alertCount + ": " + failure.ErrorMessage);
                }

                // Complaint numbering restarts at 1 for each alert. For example, a failure in the
                // third complaint of the second alert reads "Alert 2:  Complaint 3: " followed by
                // the child message.
                var complaintCount = 1;
                foreach (var complaint in drillAlert.PritavikPhsDrillComplains)
                {
                    var complaintValidator = new PhsDrillComplainValidator();
                    var complaintResult = complaintValidator.Validate(complaint);
                    if (!complaintResult.IsValid)
                    {
                        foreach (
                            var failure in complaintResult.Errors
                            )
                            errors.AppendLine("Alert " + alertCount + ":  Complaint " + complaintCount + ": " +
                                              failure.ErrorMessage);
                    }

                    complaintCount++;
                }
                alertCount++;
            }

            // Length is zero only when no child validator reported anything.
            if (errors.Length > 0)
                return new ValidationFailure("*", errors.ToString());

            return null;
        }
    }

    /// <summary>
    /// Adds SC rules on top of the shared drill rules, for the lab objectives, the alert details
    /// and the laboratory list.
    /// </summary>
    public class ScDrillModelValidator : BaseDrillValidator<ScDrillModel>
    {
        /// <summary>
        /// Adds to the shared steps: the lab objectives (12), the component alert (31) and the
        /// laboratories (35).
        /// </summary>
        public override void CreateValidationRulesForStep(object step)
        {
            base.CreateValidationRulesForStep(step);
            switch ((int)step)
            {
                case 12:
                    RuleFor(m => m.LabObjectives).Must(CheckLabObjectives).WithMessage("Please choose your lab objectives before continuing.");
                    break;
                case 31:
                    // Both checks are registered for the same step and run separately, so each can
                    // report its own failure.
                    Custom(CheckScAlertTypeOther);
                    Custom(CheckScLocation);
                    break;
                case 35:
                    Custom(CheckSelectedLaboratories);
                    break;
            }
        }

        /// <summary>
        /// Runs only when a detail exists, its AlarmTypeId has a value and IsScOrRpScopeEnabled is
        /// true; otherwise it returns null. Alarm types 14 and 17 each look for one specific
        /// parameter entry, and every other type passes.
        /// </summary>
        private ValidationFailure CheckScAlertTypeOther(ScDrillModel model)
        {
            StringBuilder errors = new StringBuilder();
            int alarmTypeId = 0;
            if (model.ScDrillDetail != null
                && model.ScDrillDetail.AlarmTypeId.HasValue
                && model.IsScOrRpScopeEnabled)
            {
                alarmTypeId = model.ScDrillDetail.AlarmTypeId.Value;

                switch (alarmTypeId)
                {
                    case 14: //WQM
                        // Only the first parameter with that id is checked. If no such parameter
                        // is present, nothing is required.
                        if (model.ScParameters.FirstOrDefault(a => a.AlarmTypeId == 25) != null)
                        {
                            if (string.IsNullOrEmpty(model.ScParameters.FirstOrDefault(a => a.AlarmTypeId == 25).
                                                          AlarmTypeOther))
                            {
                                errors.AppendLine(
                                    "Please enter a value for the other alert type parameter.");
                            }
                        }
                        break;
                    case 17: //ESM 
                        if (model.ScParameters.FirstOrDefault(a => a.AlarmTypeId == 33) != null)
                        {
                            if (string.IsNullOrEmpty(model.ScParameters.FirstOrDefault(a => a.AlarmTypeId == 33).
                                                          AlarmTypeOther))
                            {
                                errors.AppendLine(
                                    "Please enter a value for the other alert type parameter.");
                            }
                        }
                        break;
                }
            }

            if (errors.Length <= 0)
                return null;

            return new ValidationFailure("*", errors.ToString());
        }

        /// <summary>
        /// Each alarm type requires its own set of detail fields, and every missing field adds its
        /// own line. For example, type 15 with no SamplingPointId and an empty Location yields two
        /// lines in one failure. Unlisted types, or a skipped outer condition, return null.
        /// </summary>
        private ValidationFailure CheckScLocation(ScDrillModel model)
        {
            StringBuilder errors = new StringBuilder();
            int alarmTypeId = 0;
            if (model.ScDrillDetail != null && model.ScDrillDetail.AlarmTypeId.HasValue
                && model.IsScOrRpScopeEnabled)
            {
                alarmTypeId = model.ScDrillDetail.AlarmTypeId.Value;

                switch (alarmTypeId)
                {
                    case 14: //WQM

                        if (string.IsNullOrEmpty(model.ScDrillDetail.WqmStationName))
                            errors.AppendLine("WQM Station cannot be empty.");
                        if (string.IsNullOrEmpty(model.ScDrillDetail.Location))
                            errors.AppendLine("WQM Location cannot be empty.");

                        break;
                    case 15: //CCS

                        if (model.ScDrillDetail.SamplingPointId == null)
                            errors.AppendLine("Please select a CCS sampling point.");
                        if (string.IsNullOrEmpty(model.ScDrillDetail.Location))
                            errors.AppendLine("CCS Location cannot be empty.");

                        break;
                    case 16: //PHS

                        if (model.ScDrillDetail.SamplingPointId == null)
                            errors.AppendLine("Please select a PHS sampling point.");
                        if (string.IsNullOrEmpty(model.ScDrillDetail.Location))
                            errors.AppendLine("PHS Location cannot be empty.");

                        break;
                    case 17: //ESM

                        // The else branch keeps a missing FacilityTypeId from being read; only
                        // FacilityTypeId 7 also requires FacilityTypeOther text.
                        if (model.ScDrillDetail.FacilityTypeId == null)
                            errors.AppendLine("ESM Facility Type cannot be empty.");
                        else if (model.ScDrillDetail.FacilityTypeId.Value == 7 &&
                            string.IsNullOrEmpty(model.ScDrillDetail.FacilityTypeOther))
                            errors.AppendLine("ESM Facility Type Other cannot be empty.");

                        // Location is checked regardless of the facility type outcome, so both
                        // lines can appear together.
                        if (string.IsNullOrEmpty(model.ScDrillDetail.Location))
                            errors.AppendLine("ESM Location cannot be empty.");

                        break;
                }
            }

            if (errors.Length <= 0)
                return null;

            return new ValidationFailure("*", errors.ToString());
        }

        /// <summary>
        /// Passes when at least one lab objective is checked; an empty list fails.
        /// </summary>
        private bool CheckLabObjectives(IEnumerable<PritavikScLabObjective> objectives)
        {
            foreach (PritavikScLabObjective objective in objectives)
            {
                if (objective.IsChecked)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same pattern as the alert checks, but with one level of children only. An empty list
        /// fails at once, and each invalid laboratory's messages are prefixed "Laboratory n: ".
        /// </summary>
        private ValidationFailure CheckSelectedLaboratories(ScDrillModel model)
        {
            if (model.SelectedLaboratories.Count == 0)
                return new ValidationFailure("*", "Please add laboratories before continuing.");

            StringBuilder errors = new StringBuilder();
            int laboratoryCount = 1;
            foreach (PritavikScDrillLaboratory drillLaboratory in model.SelectedLaboratories)
            {
                ScDrillLaboratoryValidator validator = new ScDrillLaboratoryValidator();

                ValidationResult result = validator.Validate(drillLaboratory);
                if (result.IsValid == false)
                {
                    foreach (ValidationFailure failure in result.Errors)
                        errors.AppendLine("Laboratory " + laboratoryCount + ": " + failure.ErrorMessage);
                }
                laboratoryCount++;
            }

            if (errors.Length > 0)
                return new ValidationFailure("*", errors.ToString());

            return null;
        }

    }

    /// <summary>
    /// Adds WQM rules on top of the shared drill rules, for the alert objectives, the alert list
    /// and the drill detail.
    /// </summary>
    public class WqmDrillModelValidator : BaseDrillValidator<WqmDrillModel>
    {
        /// <summary>
        /// Adds to the shared steps: the alert objectives (1), the alerts (31) and the drill
        /// information (33).
        /// </summary>
        public override void CreateValidationRulesForStep(object step)
        {
            base.CreateValidationRulesForStep(step);
            switch ((int)step)
            {
                case 1:
                    // Same base message as the PHS validator, but the predicate accepts the WQM
                    // alert objectives.
                    RuleFor(m => m.Objectives).Must(CheckValidationObjective).WithMessage(ValidationObjectiveMessage);
                    break;
                case 31:
                    Custom(CheckWqmDrills);
                    break;
                case 33:
                    Custom(CheckWqmDrillDetail);
                    break;
            }
        }

        private bool CheckValidationObjective(IEnumerable<PritavikObjective> objectives)
        {
            return CheckValidationObjective(objectives, Source.Constants.Objective.WqmAlertValidation,
                                            Source.Constants.Objective.WqmAlertInvestigation);
        }

        /// <summary>
        /// Hands the check of WqmDrillDetail to model.Validate, using a new
        /// WqmDrillDetailValidator.
        /// </summary>
        private ValidationFailure CheckWqmDrillDetail(WqmDrillModel model)
        {
            StringBuilder errors = new StringBuilder();

            var validator = new WqmDrillDetailValidator();
            model.Validate(validator, model.WqmDrillDetail);

            if (errors.Length > 0)
                return new ValidationFailure("*", errors.ToString());
            return null;
        }

        /// <summary>
        /// Validates each WQM drill with its own WqmDrillValidator and numbers failures "Alert n:
        /// ". An empty list fails without running any child validator.
        /// </summary>
        private ValidationFailure CheckWqmDrills(WqmDrillModel model)
        {
            if (model.WqmDrills.Count == 0)
                return new ValidationFailure("*", "Please add alerts before continuing.");

            StringBuilder errors = new StringBuilder();
            int alertCount = 1;
            foreach (PritavikWqmDrill drillAlert in model.WqmDrills)
            {
                WqmDrillValidator validator = new WqmDrillValidator();

                ValidationResult result = validator.Validate(drillAlert);
                if (result.IsValid == false)
                {
                    foreach (ValidationFailure failure in result.Errors)
                        errors.AppendLine("Alert " + alertCount + ": " + failure.ErrorMessage);
                }
                alertCount++;
            }

            if (errors.Length > 0)
                return new ValidationFailure("*", errors.ToString());

            return null;
        }

        /// <summary>
        /// Unlike the other collection checks, this returns the first problem found rather than
        /// collecting all of them.
        /// </summary>
        private ValidationFailure CheckWaterQualityParameters(WqmDrillModel model)
        {
            // An empty list fails with the empty-parameters message.
            if (model.SelectedAlarmParameters != null && model.SelectedAlarmParameters.Count == 0)
                return new ValidationFailure("*", "'Water Quality Parameters' must not be empty.");

            foreach (PritavikWqmDrillAlarmParameter parameter in model.SelectedAlarmParameters)
            {
                // Parameter id 8 requires text in AlarmParameterOther, and any other id must leave
                // it empty. For example, id 3 with Other text "x" fails with the "select 'Other'"
                // message.
                if (parameter.AlarmParameterId == 8) //Other
                {
                    if (string.IsNullOrEmpty(parameter.AlarmParameterOther))
                        return new ValidationFailure("*", "Please enter value for Other Water Quality Parameter.");
                }
                else
                {
                    if (!string.IsNullOrEmpty(parameter.AlarmParameterOther))
                        return
                            new ValidationFailure("*",
                                                  "Please select 'Other' value for Water Quality Parameter.");
                }
            }
            return null;
        }
    }
}
