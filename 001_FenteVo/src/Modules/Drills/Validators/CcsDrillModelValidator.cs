/*
 * Validates a CCS drill model per wizard step, adding three things to the shared drill steps: the
 * objective pairing (step 1), the alerts (step 31) and the drill information (step 32). Each alert
 * is checked by a CcsDrillValidator, and its stated number of complaints is compared with its
 * complaint entries. Each complaint entry is then checked by a CcsDrillComplainValidator. Every
 * message is prefixed with the alert's 1-based position, and complaint messages also carry the
 * complaint's position.
 */
using System.Collections.Generic;
using System.Text;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Validators;
using FluentValidation;
using FluentValidation.Results;

namespace FenteVo.Modules.Drills.Validators
{
    public partial class CcsDrillModelValidator : BaseDrillValidator<CcsDrillModel>
    {
        /// <summary>
        /// Adds to the shared steps: the alert objectives (1), the alerts (31) and the drill
        /// information (32).
        /// </summary>
        public override void CreateValidationRulesForStep(object step)
        {
            // Shared rules are added first, so step 1 gets both the at-least-one-objective rule
            // and the validation-needs-investigation rule below.
            base.CreateValidationRulesForStep(step);
            switch ((int)step)
            {
                case 1:
                    RuleFor(m => m.Objectives).Must(CheckValidationObjective).WithMessage(ValidationObjectiveMessage);
                    break;
                case 31:
                    Custom(CheckCcsDrills);
                    break;
                case 32:
                    Custom(CheckCcsDrillDetail);
                    Custom(CheckCcsDrillAestheticQuality);
                    break;
            }
        }

        /// <summary>
        /// Check the objective view model collection for validation and investigation of the alert
        /// </summary>
        private bool CheckValidationObjective(IEnumerable<PritavikObjective> objectives)
        {
            // Binds the shared check to the CCS alert validation and alert investigation
            // objectives.
            return CheckValidationObjective(objectives, Objective.CcsAlertValidation, Objective.CcsAlertInvestigation);
        }

        private ValidationFailure CheckCcsDrillDetail(CcsDrillModel model)
        {
            var validationMessages = new StringBuilder();

            // The detail is checked by a CcsDrillDetailValidator passed to model.Validate together
            // with model.CcsDrillDetail.
            var validator = new CcsDrillDetailValidator();
            model.Validate(validator, model.CcsDrillDetail);

            if (validationMessages.Length > 0)
                return new ValidationFailure("*", validationMessages.ToString());

            return null;
        }

        private ValidationFailure CheckCcsDrills(CcsDrillModel model)
        {
            // No alerts yields one failure and no per-alert checks.
            if (model.CcsDrills.Count == 0)
            {
                return new ValidationFailure("*", "Please add alerts before continuing.");
            }

            var validationMessages = new StringBuilder();
            var number = 1;
            foreach (var ccsDrill in model.CcsDrills)
            {
                var validator = new CcsDrillValidator();
                var result = validator.Validate(ccsDrill);
                if (!result.IsValid)
                {
                    foreach (var error in result.Errors)
                    {
                        validationMessages.AppendLine("Alert " + number + ": " + error.ErrorMessage);
                    }
                }


                // questionNumber numbers the complaints within one alert and restarts at 1 for
                // each alert.
                var questionNumber = 1;
                var complaints = 0;
                // An empty NumberOfComplaints counts as 0. Any other value must be a whole number,
                // otherwise a message is added.
                if (!string.IsNullOrEmpty(ccsDrill.NumberOfComplaints))
                {
                    // TryParse leaves complaints at 0 on failure, so for example "abc" gives only
                    // the invalid-number message and skips the count check.
                    if (!int.TryParse(ccsDrill.NumberOfComplaints, out complaints))
                    {
                        validationMessages.AppendLine("Alert " + number + ":  Please enter a valid number of complaints. ");
                    }
                }
                // Only a positive count is compared: "3" with two complaint entries adds a
                // message, "3" with three does not, and "0", "-2" or an empty value skip this
                // check.
                if (complaints > 0 && complaints != ccsDrill.PritavikCcsDrillComplains.Count)
                {
                    validationMessages.AppendLine("Alert " + number + ":  Please enter complaint details. ");
                }
                // Every complaint entry is validated, whatever the stated count.
                foreach (var complain in ccsDrill.PritavikCcsDrillComplains)
                {
                    var complainValidator = new CcsDrillComplainValidator();
                    var complainResult = complainValidator.Validate(complain);
                    if (!complainResult.IsValid)
                    {
                        foreach (var error in complainResult.Errors)
                        {
                            validationMessages.AppendLine("Alert " + number + ":  Complaint " + questionNumber + ": " +
                                                          error.ErrorMessage);
                        }
                    }
                    questionNumber++;
                }

                number++;
            }

            if (validationMessages.Length > 0)
                return new ValidationFailure("*", validationMessages.ToString());

            return null;
        }

        private ValidationFailure CheckCcsDrillAestheticQuality(CcsDrillModel model)
        {
            // A null selection passes; only a non-null empty selection fails.
            if (model.SelectedAestheticQualities != null && model.SelectedAestheticQualities.Count == 0)
            {
                return new ValidationFailure("*", "Please select aesthetic quality.");
            }

            return null;
        }
    }
}
