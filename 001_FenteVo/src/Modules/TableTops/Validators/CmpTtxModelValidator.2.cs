/*
 * Validates a CmpTtxModel one wizard step at a time. CreateValidationRulesForStep first registers
 * the base class's rules for the step, then adds FluentValidation rules or Custom delegates chosen
 * by the integer step id, and those delegates call the private Check methods. Each Check method
 * reads the model, gathers messages in a StringBuilder and returns either a single
 * ValidationFailure with property name "*" holding every line, or null when nothing is wrong.
 * Several checks stop with one message when their collection is empty. Checks that look at
 * individual items build a fresh child validator for each item and prefix its errors with an alert
 * number or position.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using FenteVo.Source.Models;
using FenteVo.Source.Validators;
using FluentValidation;
using FluentValidation.Results;

namespace FenteVo.Modules.TableTops.Validators
{
    /// <summary>
    /// The rules in force depend on the step id passed to CreateValidationRulesForStep, and every
    /// Check method here reports in the same shape: one "*" failure whose text is newline-joined
    /// messages.
    /// </summary>
    public class CmpTtxModelValidator : TtxModelValidator<Models.CmpTtxModel>
    {
        /// <summary>
        /// Returns at the first of three problems: no alert selected, a single selected alert whose
        /// id is 50, or a bad name among the id-60 alerts. For example, the list [50] fails, while
        /// [50, 10] passes the second test.
        /// </summary>
        private ValidationFailure CheckComponent(Models.CmpTtxModel x)
        {
            if (x.PritavikTtxCmComponentAlerts.Count == 0)
            {
                return new ValidationFailure("*", "Please select a component alert.");
            }

            // if the CM is Site Characterization Evidence an additional 
            // component consequence is required.
            if (x.PritavikTtxCmComponentAlerts.Count == 1 && (x.PritavikTtxCmComponentAlerts[0].ComponentAlertId == 50))
            {
                return new ValidationFailure("*", "Please select an additional component with Site Characterization Evidence alert.");
            }

            // Ensure all names are entered and the are not duplicates
            var ret = new StringBuilder();
            // Only id-60 entries have their ComponentAlertOther name checked here, and it must be
            // non-empty and unique among those entries; alerts with other ids are not
            // name-checked.
            var selOthers = x.PritavikTtxCmComponentAlerts
                .Where(o => o.ComponentAlertId == 60).ToList();
            foreach (var other in selOthers)
            {
                // The name is compared with string.Empty only, so a null name is not reported
                // here; two null names would still match each other in the duplicate test below.
                if (other.ComponentAlertOther == string.Empty)
                {
                    ret.AppendLine("Selected Other Component Alert should not be empty");
                    // Both breaks end the loop, so at most one name message is produced, even when
                    // several names are empty or several are duplicated.
                    break;
                }
                // The count includes the entry itself, so a count above 1 means a duplicate. With
                // names "A", "B", "A", the first entry counts 2. String == is ordinal and
                // case-sensitive, so "a" and "A" are treated as different.
                if (selOthers.Where(o => o.ComponentAlertOther == other.ComponentAlertOther).Count() > 1)
                {
                    ret.AppendLine("Other Component Alert Name should not be same");
                    break;
                }
            }
            // The text can only come from one of the breaks above, so this failure carries a
            // single line.
            if (ret.Length > 0)
            {
                return new ValidationFailure("*", ret.ToString());
            }
            return null;
        }

        /// <summary>
        /// Every alert in PritavikTtxCmComponentAlertsSelect needs a time whose AlertTypeId equals its
        /// ComponentAlertId. Missing ones are listed together. The id-60 name checks that follow
        /// repeat those in CheckComponent, so a name problem can be reported by both methods.
        /// </summary>
        private ValidationFailure CheckAlertTimes(Models.CmpTtxModel x)
        {
            // An empty time list stops here, before the per-alert lookup.
            if (x.ComponentAlertTimes.Count == 0)
            {
                return new ValidationFailure("*", "Please enter alert times for the selected component alerts.");
            }

            var ret = new StringBuilder();
            // This loop reads PritavikTtxCmComponentAlertsSelect, while the name checks below read
            // PritavikTtxCmComponentAlerts. Each alert without a time adds its own line, naming
            // the alert by its ComponentAlertOther text. For example, alerts 10 and 20 with only a
            // type-10 time give one line, for alert 20.
            foreach (var c in x.PritavikTtxCmComponentAlertsSelect)
            {
                // FirstOrDefault only tests whether a time exists; one matching time is enough,
                // however many share the type.
                var t = x.ComponentAlertTimes.FirstOrDefault(o => o.AlertTypeId == c.ComponentAlertId);
                if (t == null)
                {
                    ret.AppendLine(
                        "No alert time has been entered for " + c.ComponentAlertOther +
                        " component alert. At least one alert time is required.");
                }
            }

            // Ensure all names are entered and the are not duplicates
            var selOthers = x.PritavikTtxCmComponentAlerts
                .Where(o => o.ComponentAlertId == 60).ToList();
            foreach (var other in selOthers)
            {
                if (other.ComponentAlertOther == string.Empty)
                {
                    ret.AppendLine("Selected Other Component Alert should not be empty");
                    break;
                }
                if (selOthers.Where(o => o.ComponentAlertOther == other.ComponentAlertOther).Count() > 1)
                {
                    ret.AppendLine("Other Component Alert should not be same");
                    break;
                }
            }

            if (ret.Length > 0)
            {
                return new ValidationFailure("*", ret.ToString());
            }
            return null;
        }

        /// <summary>
        /// Never returns early: the site characterization fields and the response partners are both
        /// checked, and all problems are joined into one failure. Which fields are required depends
        /// on the alert id selected in TtxCmSc.TtxCmComponentAlert.
        /// </summary>
        private ValidationFailure CheckCmSiteChartacterization(Models.CmpTtxModel model)
        {
            var ret = new StringBuilder();

            // Holds the selected alert id; it stays 0 only when no alert is set, and that case
            // takes the else branch instead of the switch.
            var tcsc = 0;
            if (model.TtxCmSc != null && model.TtxCmSc.TtxCmComponentAlert != null)
            {
                tcsc = model.TtxCmSc.TtxCmComponentAlert.ComponentAlertId;
                // Ids without a case here, such as 50, need no further fields. Location is
                // required for 10, 20, 30 and 40, while 60 requires SiteCharacterizationOther
                // instead.
                switch (tcsc)
                {
                    case 10:
                    {
                        if (string.IsNullOrEmpty(model.TtxCmSc.Station))
                        {
                            ret.AppendLine("WQM Station cannot be empty.");
                        }
                        if (string.IsNullOrEmpty(model.TtxCmSc.Location))
                        {
                            ret.AppendLine("WQM Location cannot be empty.");
                        }
                        break;
                    }
                    case 20:
                    {
                        // SamplingPointId is compared with null, so any non-null value counts as a
                        // selection.
                        if (model.TtxCmSc.SamplingPointId == null)
                        {
                            ret.AppendLine("Please select a CCS sampling point.");
                        }
                        if (string.IsNullOrEmpty(model.TtxCmSc.Location))
                        {
                            ret.AppendLine("CCS Location cannot be empty.");
                        }
                        break;
                    }
                    case 30:
                    {
                        if (model.TtxCmSc.SamplingPointId == null)
                        {
                            ret.AppendLine("Please select a PHS sampling point.");
                        }
                        if (string.IsNullOrEmpty(model.TtxCmSc.Location))
                        {
                            ret.AppendLine("PHS Location cannot be empty.");
                        }
                        break;
                    }
                    case 40:
                    {
                        if (string.IsNullOrEmpty(model.TtxCmSc.FacilityType))
                        {
                            ret.AppendLine("ESM Facility Type cannot be empty.");
                        }
                        if (string.IsNullOrEmpty(model.TtxCmSc.Location))
                        {
                            ret.AppendLine("ESM Location cannot be empty.");
                        }
                        break;
                    }
                    case 60:
                    {
                        if (string.IsNullOrEmpty(model.TtxCmSc.SiteCharacterizationOther))
                        {
                            ret.AppendLine("Other Location cannot be empty.");
                        }
                        break;
                    }
                }
            }
            else
            {
                ret.AppendLine("Please select an alert for the site characterization.");
            }

            // Response partners are checked even when no site characterization alert was selected.
            if (model.SelectedResponsePartners.Count == 0)
            {
                ret.AppendLine("Please select one or more response partners.");
            }
            // Selecting the partner with Id 3 makes OtherResponsePartner required. IsNullOrEmpty
            // lets whitespace-only text pass. On an empty list FirstOrDefault returns null, so
            // only the message above is added.
            if (model.SelectedResponsePartners.FirstOrDefault(m => m.Id == 3) != null)
            {
                if (string.IsNullOrEmpty(model.OtherResponsePartner))
                {
                    ret.AppendLine("Other Response Partner cannot be empty.");
                }
            }

            if (ret.Length > 0)
            {
                return new ValidationFailure("*", ret.ToString());
            }
            return null;
        }

        /// <summary>
        /// Runs TtxCmWaterQualityParameterValidator on each parameter and labels its errors by
        /// 1-based position; for example, errors of the third parameter start with "Water quality
        /// parameter 3: ".
        /// </summary>
        private ValidationFailure CheckWaterQualityParameters(Models.CmpTtxModel model)
        {
            if (model.SelectedWaterQualityParameters.Count == 0)
            {
                return new ValidationFailure("*", "Please add water quality parameters before continuing.");
            }

            var ret = new StringBuilder();
            var recordIndex = 1;
            // The explicit element type makes foreach cast each item to
            // PritavikTtxCmWqmWaterQualityParameter, so an item of another type would raise
            // InvalidCastException.
            foreach (PritavikTtxCmWqmWaterQualityParameter parameter in model.SelectedWaterQualityParameters)
            {
                // A new validator is built for each item, so no validator state carries over
                // between parameters.
                var validator = new TtxCmWaterQualityParameterValidator();
                var validationResult = validator.Validate(parameter);
                if (!validationResult.IsValid)
                {
                    foreach (var item in validationResult.Errors)
                    {
                        ret.AppendLine("Water quality parameter " + recordIndex + ": " + item.ErrorMessage);
                    }
                }

                // The index advances for valid items too, which keeps each label equal to the
                // item's position in the list.
                recordIndex++;
            }

            if (ret.Length > 0)
            {
                return new ValidationFailure("*", ret.ToString());
            }
            return null;
        }

        /// <summary>
        /// Labels errors with each detail's AlertNumber, not its position, so two details with the
        /// same AlertNumber produce lines that look alike. Besides the child validator, a
        /// Parameters value equal to string.Empty adds its own line; a null Parameters does not
        /// match that test.
        /// </summary>
        private ValidationFailure CheckWqmDetails(Models.CmpTtxModel model)
        {
            if (model.WqmDetails.Count == 0)
            {
                return new ValidationFailure("*", "Please add alert details before continuing.");
            }

            var ret = new StringBuilder();
            var recordIndex = 1;

            foreach (var detail in model.WqmDetails)
            {
                var validator = new TtxCmpWqmDetailValidator();
                var validationResult = validator.Validate(detail);
                if (!validationResult.IsValid)
                {
                    foreach (var item in validationResult.Errors)
                    {
                        ret.AppendLine("Alert # " + detail.AlertNumber + ": " + item.ErrorMessage);
                    }
                }
                if (detail.Parameters == string.Empty)
                {
                    ret.AppendLine("Alert # " + detail.AlertNumber + ": Water quality parameter must be selected");
                }

                recordIndex++;
            }

            if (ret.Length > 0)
            {
                return new ValidationFailure("*", ret.ToString());
            }
            return null;
        }

        /// <summary>
        /// Follows the same pattern as CheckWqmDetails, using TtxCmpEsmDetailValidator and without
        /// the Parameters test.
        /// </summary>
        private ValidationFailure CheckEsmDetails(Models.CmpTtxModel model)
        {
            if (model.EsmDetails.Count == 0)
            {
                return new ValidationFailure("*", "Please add alert details before continuing.");
            }

            var ret = new StringBuilder();
            var recordIndex = 1;

            foreach (var detail in model.EsmDetails)
            {
                var validator = new TtxCmpEsmDetailValidator();
                var validationResult = validator.Validate(detail);
                if (!validationResult.IsValid)
                {
                    foreach (var item in validationResult.Errors)
                    {
                        ret.AppendLine("Alert # " + detail.AlertNumber + ": " + item.ErrorMessage);
                    }
                }

                recordIndex++;
            }

            if (ret.Length > 0)
            {
                return new ValidationFailure("*", ret.ToString());
            }
            return null;
        }

        /// <summary>
        /// For each detail, runs its own validator and then reconciles the complaint entries with
        /// NumberOfComplaints before validating each complaint.
        /// </summary>
        private ValidationFailure CheckCcsDetails(Models.CmpTtxModel model)
        {
            if (model.CcsDetails.Count == 0)
            {
                return new ValidationFailure("*", "Please add alert details before continuing.");
            }

            var ret = new StringBuilder();
            var recordIndex = 1;

            foreach (var detail in model.CcsDetails)
            {
                var validator = new TtxCmpCcsDetailValidator();
                var validationResult = validator.Validate(detail);
                if (!validationResult.IsValid)
                {
                    foreach (var item in validationResult.Errors)
                    {
                        ret.AppendLine("Alert # " + detail.AlertNumber + ": " + item.ErrorMessage);
                    }
                }

                // A 1-based position within the complaint list, used in labels such as "Complaint
                // 2: ".
                var complains = 1;
                // A null NumberOfComplaints counts as 0.
                var nc = detail.NumberOfComplaints ?? 0;
                // When a positive count differs from the number of complaint entries, one "enter
                // complaint details" line replaces validation of the individual complaints. For
                // example, a count of 3 with 2 entries gives only that line; 2 with 2 validates
                // both; 0 or null validates whatever entries exist.
                if (nc > 0 && nc!=detail.PritavikTtxCmCcsDetailComplains.Count())
                {
                    ret.AppendLine("Alert # " + detail.AlertNumber + ":  Please enter complaint details. ");
                }
                else
                {
                    foreach (var detailComplain in detail.PritavikTtxCmCcsDetailComplains)
                    {
                        // A new complaint validator is built for each entry, as with the detail
                        // validators.
                        var complainValidator = new TtxCmpCcsDetailComplainValidator();
                        var complainValidationResult = complainValidator.Validate(detailComplain);
                        if (!complainValidationResult.IsValid)
                        {
                            foreach (var complainItem in complainValidationResult.Errors)
                            {
                                ret.AppendLine("Alert # " + detail.AlertNumber + ":  Complaint " + complains + ": " +
                                               complainItem.ErrorMessage);
                            }
                        }
                        complains ++;
                    }
                }

                recordIndex++;
            }

            if (ret.Length > 0)
            {
                return new ValidationFailure("*", ret.ToString());
            }
            return null;
        }

        /// <summary>
        /// Only the detail validator runs here; the case lists are checked by
        /// CheckPhsDetailComplains, which step 36 registers after this method, so its errors follow
        /// these.
        /// </summary>
        private ValidationFailure CheckPhsDetails(Models.CmpTtxModel model)
        {
            if (model.PhsDetails.Count == 0)
            {
                return new ValidationFailure("*", "Please add alerts before continuing.");
            }

            var ret = new StringBuilder();
            var recordIndex = 1;

            foreach (var detail in model.PhsDetails)
            {
                var validator = new TtxCmpPhsDetailValidator();
                var validationResult = validator.Validate(detail);
                if (!validationResult.IsValid)
                {
                    foreach (var item in validationResult.Errors)
                    {
                        ret.AppendLine("Alert # " + detail.AlertNumber + ": " + item.ErrorMessage);
                    }
                }

                recordIndex++;
            }

            if (ret.Length > 0)
            {
                return new ValidationFailure("*", ret.ToString());
            }
            return null;
        }

        /// <summary>
        /// Returns null on an empty PhsDetails list instead of adding a message, so step 36 reports
        /// the empty list once, through CheckPhsDetails. Reconciles NumberOfCases with
        /// PritavikTtxCmPhsDetailComplains in the same way CheckCcsDetails treats complaints; for
        /// example, 4 cases with 4 entries validates each one, labelled "Case 1:" to "Case 4:".
        /// </summary>
        private ValidationFailure CheckPhsDetailComplains(Models.CmpTtxModel model)
        {
            var ret = new StringBuilder();
            var recordIndex = 1;

            foreach (var detail in model.PhsDetails)
            {
                var complains = 1;
                // A null NumberOfCases counts as 0, so entries are then validated whatever their
                // number.
                var nc = detail.NumberOfCases ?? 0;
                if (nc > 0 && nc!=detail.PritavikTtxCmPhsDetailComplains.Count())
                {
                    ret.AppendLine("Alert # " + detail.AlertNumber + ":  Please enter case details. ");
                }
                else
                {
                    foreach (var complain in detail.PritavikTtxCmPhsDetailComplains)
                    {
                        var validator = new TtxCmpPhsDetailComplainValidator();
                        var validationResult = validator.Validate(complain);
                        if (!validationResult.IsValid)
                        {
                            foreach (var item in validationResult.Errors)
                            {
                                ret.AppendLine("Alert # " + detail.AlertNumber + ":  Case " + complains + ": " +
                                               item.ErrorMessage);
                            }
                        }
                        complains++;
                    }
                }

                recordIndex++;
            }

            if (ret.Length > 0)
            {
                return new ValidationFailure("*", ret.ToString());
            }
            return null;
        }

        /// <summary>
        /// Reports a single message when the list is empty; otherwise each detail's validator
        /// errors are labelled with its AlertNumber.
        /// </summary>
        private ValidationFailure CheckOtherDetails(Models.CmpTtxModel model)
        {
            if (model.OtherDetails.Count == 0)
            {
                return new ValidationFailure("*", "Please add alerts before continuing.");
            }

            var ret = new StringBuilder();
            var recordIndex = 1;

            foreach (var detail in model.OtherDetails)
            {
                var validator = new TtxCmpOtherDetailValidator();
                var validationResult = validator.Validate(detail);
                if (!validationResult.IsValid)
                {
                    foreach (var item in validationResult.Errors)
                    {
                        ret.AppendLine("Alert # " + detail.AlertNumber + ": " + item.ErrorMessage);
                    }
                }

                recordIndex++;
            }

            if (ret.Length > 0)
            {
                return new ValidationFailure("*", ret.ToString());
            }
            return null;
        }

        /// <summary>
        /// The rules of the step the wizard leaves (CmpTtxHelper's step ids); response plans (20)
        /// and participants (50) come from the base.
        /// FluentValidation runs the rules in the order they are registered here, and the reported
        /// errors follow that order. A Custom delegate that returns null adds nothing.
        /// </summary>
        public override void CreateValidationRulesForStep(object step)
        {
            // The base rules are registered first, so they are evaluated, and their errors
            // reported, before this class's step rules.
            base.CreateValidationRulesForStep(step);
            // The step must be a boxed int or an int-based enum, or unboxing throws. Step ids
            // without a case here add only the base rules.
            switch ((int)step)
            {
                case 31:
                    Custom(m => CheckComponent(m));
                    break;
                case 32:
                    // Reads only the first entry of PritavikTtxCms, which must therefore hold at
                    // least one entry when the rule runs, and requires its ComponentTypeId to be
                    // 7.
                    RuleFor(m => m).Must(m => m.Ttx.PritavikTtxCms[0].ComponentTypeId == 7).WithMessage("Please select Incident Command Post.");
                    break;
                case 33:
                    Custom(m => CheckAlertTimes(m));
                    break;
                case 34:
                    // Both checks run for step 34, so detail errors and parameter errors can
                    // appear together as two failures.
                    Custom(m => CheckWqmDetails(m));
                    Custom(m => CheckWaterQualityParameters(m));
                    break;
                case 35:
                    Custom(m => CheckCcsDetails(m));
                    break;
                case 36:
                    Custom(m => CheckPhsDetails(m));
                    Custom(m => CheckPhsDetailComplains(m));
                    break;
                case 37:
                    Custom(m => CheckEsmDetails(m));
                    break;
                case 38:
                    // With a null TtxEvidenceId none of the When conditions below hold, so this is
                    // the only step-38 rule that fires.
                    RuleFor(m => m).Must(m => m.SceDetail.TtxEvidenceId != null)
                .WithMessage("Please select an alert for the site characterization evidence.");

                    // The Other text is required only for evidence id 5.
                    RuleFor(m => m.SceDetail.ScEvidenceOther).Must(o => !string.IsNullOrEmpty(o)).When(m => m.SceDetail.TtxEvidenceId == 5).WithMessage("Site Characterization Evidence Other cannot be empty.");

                    // For evidence ids 1, 3 and 4, the type of the evidence is required.
                    RuleFor(m => m.SceDetail.ScEvidenceType).NotNull().When(m => m.SceDetail.TtxEvidenceId == 1).WithMessage("WQM Location cannot be empty.");
                    RuleFor(m => m.SceDetail.ScEvidenceType).NotNull().When(m => m.SceDetail.TtxEvidenceId == 3).WithMessage("PHS Location cannot be empty.");
                    RuleFor(m => m.SceDetail.ScEvidenceType).NotNull().When(m => m.SceDetail.TtxEvidenceId == 4).WithMessage("ESM Location cannot be empty.");

                    // NotEmpty rejects null as well as empty or default values. A null
                    // ScEvidenceType therefore fails both this rule and the matching NotNull rule
                    // above, and each adds its message.
                    RuleFor(m => m.SceDetail.ScEvidenceType).NotEmpty().When(m => m.SceDetail.TtxEvidenceId == 1).WithMessage("WQM Location cannot be empty.");
                    RuleFor(m => m.SceDetail.ScEvidenceType).NotEmpty().When(m => m.SceDetail.TtxEvidenceId == 3).WithMessage("PHS Location cannot be empty.");
                    RuleFor(m => m.SceDetail.ScEvidenceType).NotEmpty().When(m => m.SceDetail.TtxEvidenceId == 4).WithMessage("ESM Location cannot be empty.");
                    break;
                case 39:
                    Custom(m => CheckOtherDetails(m));
                    break;
                case 40:
                    // Registered before the site characterization check, so a missing site map is
                    // reported first.
                    RuleFor(m => m.SiteMap).NotEmpty().WithMessage("Please provide a site map.");
                    Custom(m => CheckCmSiteChartacterization(m));
                    break;
                case 41:
                    // Step 41 registers a single custom check on the model.
                    Custom(m => CheckConsequenceManagement(m));
                    break;
            }
        }
    }
}
