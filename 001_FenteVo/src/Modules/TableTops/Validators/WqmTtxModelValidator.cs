/*
 * Adds step-specific checks for WqmTtxModel after the base TtxModelValidator rules. Step 31
 * requires at least one scenario in WqmTtxs and runs TtxWqmValidator on each. Step 32 requires
 * WqmDetails to be non-empty, then runs TtxWqmDetailValidator on every detail of every scenario.
 * Both fold all messages into one multi-line ValidationFailure, or return null when none were
 * found.
 */
using FluentValidation;
using FluentValidation.Results;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Validators;

namespace FenteVo.Modules.TableTops.Validators
{
    public class WqmTtxModelValidator : TtxModelValidator<WqmTtxModel>
    {
        public override void CreateValidationRulesForStep(object step)
        {
            base.CreateValidationRulesForStep(step);
            switch ((int)step)
            {
                case 31:
                    Custom(CheckWqmCount);
                    break;
                case 32:
                    Custom(CheckWqmDetails);
                    break;
            }
        }

        private ValidationFailure CheckWqmCount(WqmTtxModel model)
        {
            // An empty list stops here with a single message, so no scenario is validated.
            if (model.WqmTtxs.Count == 0)
            {
                return new ValidationFailure("*", "Please add scenario/alert details before continuing.");
            }

            var sb = new System.Text.StringBuilder();
            foreach (var pritavikTtxWqm in model.WqmTtxs)
            {
                var esmFacilityValidator = new TtxWqmValidator();
                var result = esmFacilityValidator.Validate(pritavikTtxWqm);
                if (!result.IsValid)
                {
                    foreach (var failure in result.Errors)
                    {
                        // Messages are prefixed per scenario. For example, scenario 2 with one
                        // failure adds "Scenario # 2: " followed by the validator's message.
                        sb.AppendLine("Scenario # " + pritavikTtxWqm.ScenarioNumber + ": " + failure.ErrorMessage);
                    }
                }
            }

            if (sb.Length > 0)
            {
                return new ValidationFailure("*", sb.ToString());
            }

            return null;
        }

        private ValidationFailure CheckWqmDetails(WqmTtxModel model)
        {
            // The emptiness test uses WqmDetails, while the loop reads each scenario's own
            // PritavikTtxWqmDetails. A scenario with no details gets its own line instead of being
            // validated.
            if (model.WqmDetails.Count == 0)
            {
                return new ValidationFailure("*", "Please add scenario/alert details before continuing.");
            }

            var sb = new System.Text.StringBuilder();
            foreach (var item in model.WqmTtxs)
            {
                // The loop keeps going after an empty scenario, so all empty ones are listed
                // together with detail failures from the others.
                if (item.PritavikTtxWqmDetails.Count == 0)
                {
                    sb.AppendLine("Scenario # " + item.ScenarioNumber + ", please add alert details before continuing.");
                }
                else
                {
                    foreach (var detail in item.PritavikTtxWqmDetails)
                    {
                        var esmFacilityValidator = new TtxWqmDetailValidator();
                        var result = esmFacilityValidator.Validate(detail);
                        if (!result.IsValid)
                        {
                            foreach (var failure in result.Errors)
                            {
                                // The prefix takes ScenarioNumber from the detail itself, not from
                                // the enclosing scenario, giving for example "Scenario # 2, Alert
                                // # 1: " followed by the message.
                                sb.AppendLine("Scenario # " + detail.ScenarioNumber + ", Alert # " + detail.AlertNumber + ": " + failure.ErrorMessage);
                            }
                        }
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
