/*
 * Validates an ESM drill model per wizard step, adding two rules to the shared drill steps. At
 * step 1, a checked ESM alert-validation objective needs the alert-investigation objective; at
 * step 31, each alert goes through an EsmDrillValidator. Its errors are prefixed with the alert's
 * 1-based position and gathered into one failure.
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
    public partial class EsmDrillModelValidator : BaseDrillValidator<EsmDrillModel>
    {
        /// <summary>
        /// Adds to the shared steps: the alert objectives (1) and the alerts (31).
        /// </summary>
        public override void CreateValidationRulesForStep(object step)
        {
            // Shared rules come first, so step 1 carries both the objectives rule and the pairing
            // rule.
            base.CreateValidationRulesForStep(step);
            switch ((int)step)
            {
                case 1:
                    RuleFor(m => m.Objectives).Must(CheckValidationObjective).WithMessage(ValidationObjectiveMessage);
                    break;
                case 31:
                    Custom(CheckEsmDrills);
                    break;
            }
        }

        private ValidationFailure CheckEsmCount(EsmDrillModel model)
        {
            if (model.EsmDrills.Count == 0)
            {
                return new ValidationFailure("*", "Please add alert details before continuing.");
            }

            return null;
        }

        /// <summary>
        /// Check the objective view model collection for validation and investigation of the alert
        /// </summary>
        private bool CheckValidationObjective(IEnumerable<PritavikObjective> objectives)
        {
            // Binds the shared check to the ESM alert validation and alert investigation
            // objectives.
            return CheckValidationObjective(objectives, Objective.EsmAlertValidation, Objective.EsmAlertInvestigation);
        }

        private ValidationFailure CheckEsmDrills(EsmDrillModel model)
        {
            // An empty alert list gives one failure and skips the per-alert checks.
            if (model.EsmDrills.Count == 0)
            {
                return new ValidationFailure("*", "Please add alerts before continuing.");
            }

            var validationMessages = new StringBuilder();
            var number = 1;
            foreach (var esmDrill in model.EsmDrills)
            {
                var validator = new EsmDrillValidator();
                var result = validator.Validate(esmDrill);
                if (!result.IsValid)
                {
                    foreach (var error in result.Errors)
                    {
                        // For example, two errors on the first alert give two lines starting with
                        // "Alert 1: ".
                        validationMessages.AppendLine("Alert " + number + ": " + error.ErrorMessage);
                    }
                }
                number++;
            }

            if (validationMessages.Length > 0)
                return new ValidationFailure("*", validationMessages.ToString());

            return null;
        }
    }
}
