/*
 * Adds step-specific checks for PhsTtxModel after the base TtxModelValidator rules. Step 32 checks
 * three things: the alert details, that every selected event detection system has a detail, and
 * the cases under each detail. Step 33 checks the top-level PhsTtx choices and the alert cause.
 * Each check gathers every problem into a StringBuilder and returns one multi-line
 * ValidationFailure, or null when nothing was added, so all problems of a step are reported
 * together.
 */
using FluentValidation;
using FluentValidation.Results;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Validators;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenteVo.Modules.TableTops.Validators
{
    public class PhsTtxModelValidator : TtxModelValidator<PhsTtxModel>
    {
        public override void CreateValidationRulesForStep(object step)
        {
            base.CreateValidationRulesForStep(step);
            switch ((int)step)
            {
                case 32:
                    Custom(CheckPhsDetails);
                    // Both methods run TtxPhsDetailComplainValidator over the cases.
                    // CheckPhsDetailComplains first compares each detail's case count with
                    // NumberOfCases.
                    Custom(CheckPhsDetailComplains);
                    break;
                case 33:
                    Custom(CheckTtxPhs);
                    break;
            }
        }

        /// <summary>
        /// True when the sequence has at least one element. Count() walks the whole sequence to get
        /// there.
        /// </summary>
        private bool CheckDetectionSystem(IEnumerable<FenteVo.Source.Models.PritavikPhsTtxEventDetectionSystem> systems)
        {
            return systems.Count() > 0;
        }

        private ValidationFailure CheckTtxPhs(PhsTtxModel model)
        {
            var sb = new System.Text.StringBuilder();
            
            // IsReal and IsValid are nullable, so no value means no choice has been made yet. Each
            // missing choice adds its own line.
            if (!model.PhsTtx.IsReal.HasValue)
            {
                sb.AppendLine(" Please select Real or Simulated.");
            }

            if (!model.PhsTtx.IsValid.HasValue)
            {
                sb.AppendLine(" Please select Valid or Invalid.");
            }

            // Only one cause branch runs. Cause 25 needs AlertCauseOther text, and cause 24 needs
            // both Contaminant and ToxidromeId, reporting either gap with one shared line. Other
            // causes need nothing more.
            if (!model.PhsTtx.AlertCauseId.HasValue)
            {
                sb.AppendLine(" Please select an alert cause.");
            }
            else if (model.PhsTtx.AlertCauseId == 25 && string.IsNullOrEmpty(model.PhsTtx.AlertCauseOther))
            {
                sb.AppendLine("Other Cause can not empty.");
            }
            else if (model.PhsTtx.AlertCauseId == 24)
            {
                if (string.IsNullOrEmpty(model.PhsTtx.Contaminant) || !model.PhsTtx.ToxidromeId.HasValue)
                {
                    sb.AppendLine("Please select a Toxidrome and Enter Contaminant.");
                }
            }

            if (sb.Length > 0)
            {
                return new ValidationFailure("*", sb.ToString());
            }

            return null;
        }

        private ValidationFailure CheckPhsDetails(PhsTtxModel model)
        {
            var sb = new System.Text.StringBuilder();
            
            foreach (var item in model.SelectedEventDetectionSystems)
            {
                // A selected system passes only when some detail carries its Id in
                // PhsTtxEventDetectionSystemId. For example, systems 1 and 2 selected with details
                // only for 1 yields one line naming system 2's Description.
                if (model.PhsTtx.PritavikTtxPhsDetails.FirstOrDefault(x => x.PhsTtxEventDetectionSystemId == item.Id) == null)
                {
                    sb.AppendLine(item.Description + ": Please enter an alert information.");
                }
            }

            foreach (var detail in model.PhsTtx.PritavikTtxPhsDetails)
            {
                var phsDetailValidator = new TtxPhsDetailValidator();
                var result = phsDetailValidator.Validate(detail);
                if (!result.IsValid)
                {
                    foreach (var failure in result.Errors)
                    {
                        sb.AppendLine("Alert # " + detail.AlertNumber + ": " + failure.ErrorMessage);
                    }
                }

                // Case numbers in messages are 1-based positions within this detail's list,
                // restarted for every detail.
                var caseIndex = 1;
                foreach (var complain in detail.PritavikTtxPhsDetailComplains)
                {
                    var caseDetailValidator = new TtxPhsDetailComplainValidator();
                    var caseResult = caseDetailValidator.Validate(complain);
                    if (!caseResult.IsValid)
                    {
                        foreach (var failure in caseResult.Errors)
                        {
                            sb.AppendLine("Alert # " + detail.AlertNumber + ":  Case " + caseIndex + ": " + failure.ErrorMessage);
                        }
                    }
                    caseIndex++;
                }
            }

            // Checked after the loops, so with no details the missing-system lines from above are
            // kept alongside this one.
            if (model.PhsTtx.PritavikTtxPhsDetails.Count == 0)
            {
                sb.AppendLine("Please enter Alert details. ");
            }
            
            if (sb.Length > 0)
            {
                return new ValidationFailure("*", sb.ToString());
            }

            return null;
        }

        private ValidationFailure CheckPhsDetailComplains(PhsTtxModel model)
        {
            var sb = new System.Text.StringBuilder();
            foreach (var item in model.PhsTtx.PritavikTtxPhsDetails)
            {
                var caseIndex = 1;

                // A null NumberOfCases counts as 0, which skips the count test. For example,
                // NumberOfCases 3 with 2 cases adds one line, and continue skips validating that
                // alert's cases.
                var numberOfCases = item.NumberOfCases ?? 0;
                if (numberOfCases > 0 && numberOfCases != item.PritavikTtxPhsDetailComplains.Count())
                {
                    sb.AppendLine("Alert # " + item.AlertNumber + ":  Please enter case details. ");
                    continue;
                }

                foreach (var complain in item.PritavikTtxPhsDetailComplains)
                {
                    var caseDetailValidator = new TtxPhsDetailComplainValidator();
                    var caseResult = caseDetailValidator.Validate(complain);
                    if (!caseResult.IsValid)
                    {
                        foreach (var failure in caseResult.Errors)
                        {
                            sb.AppendLine("Alert # " + item.AlertNumber + ":  Case " + caseIndex + ": " + failure.ErrorMessage);
                        }
                    }
                    caseIndex++;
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
