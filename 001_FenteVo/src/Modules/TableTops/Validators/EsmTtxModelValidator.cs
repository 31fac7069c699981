/*
 * Adds step-specific checks for EsmTtxModel on top of the rules the base TtxModelValidator
 * registers for the same step. Step 31 requires at least one entry in EsmTtxs. Step 32 repeats
 * that test, then runs TtxEsmFacilityValidator over every entry and folds all its messages into
 * one ValidationFailure.
 */
using FluentValidation;
using FluentValidation.Results;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Validators;

namespace FenteVo.Modules.TableTops.Validators
{
    public class EsmTtxModelValidator : TtxModelValidator<EsmTtxModel>
    {
        public override void CreateValidationRulesForStep(object step)
        {
            base.CreateValidationRulesForStep(step);
            // Unboxes step, so it must hold an int. Steps other than 31 and 32 get only the base
            // rules.
            switch ((int)step)
            {
                case 31:
                    Custom(CheckEsmCount);
                    break;
                case 32:
                    Custom(CheckEsmDetails);
                    break;
            }
        }

        private ValidationFailure CheckEsmCount(EsmTtxModel model)
        {
            if (model.EsmTtxs.Count == 0)
            {
                // Returning null from a Custom rule means the check passed. A ValidationFailure on
                // "*" marks the step as failed.
                return new ValidationFailure("*", "Please add scenario/alert details before continuing.");
            }
            return null;
        }

        private ValidationFailure CheckEsmDetails(EsmTtxModel model)
        {
            if (model.EsmTtxs.Count == 0)
            {
                return new ValidationFailure("*", "Please add scenario/alert details before continuing.");
            }

            var sb = new System.Text.StringBuilder();
            foreach (var pritavikTtxEsm in model.EsmTtxs)
            {
                var esmFacilityValidator = new TtxEsmFacilityValidator();
                var result = esmFacilityValidator.Validate(pritavikTtxEsm);
                if (!result.IsValid)
                {
                    foreach (var failure in result.Errors)
                    {
                        // Each failure becomes its own line. For example, scenario 3 with two
                        // failures yields two lines starting "Scenario # 3: ".
                        sb.AppendLine("Scenario # " + pritavikTtxEsm.ScenarioNumber + ": " + failure.ErrorMessage);
                    }
                }
            }

            if (sb.Length > 0)
            {
                return new ValidationFailure("*", sb.ToString());
            }

            return null;
        }
    }
}
