/*
 * Adds the CCS scenario checks to the shared tabletop-exercise wizard validation. Step 31 requires
 * at least one scenario. Step 32 runs every scenario and each of its complaints through their own
 * sub-validators. All messages from step 32 are gathered into one multi-line failure, so the user
 * sees every problem at once.
 */
using System.Text;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Models;
using FenteVo.Source.Validators;
using FluentValidation.Results;
using System.Linq;

namespace FenteVo.Modules.TableTops.Validators
{
    public class CcsTtxModelValidator : TtxModelValidator<CcsTtxModel>
    {
        public override void CreateValidationRulesForStep(object step)
        {
            // The base call comes first so that steps 20 and 50 still get the shared rules. For
            // steps 31 and 32 the base switch has no case, so only the rules below are added.
            base.CreateValidationRulesForStep(step);
            // The step arrives boxed. Unboxing anything other than an int here throws
            // InvalidCastException.
            switch ((int)step)
            {
                case 31:
                    Custom(CheckCcs);
                    break;
                case 32:
                    Custom(CheckCcsDetails);
                    break;
            }
        }

        /// <summary>
        /// Validates the CCS.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        private ValidationFailure CheckCcs(CcsTtxModel model)
        {
            // An empty list gives the single message. Any count above zero passes without looking
            // at the scenarios; step 32 does that.
            if (model.CcsTtxs.Count == 0)
            {
                return new ValidationFailure("*", "Please add a scenario before continuing.");
            }

            return null;
        }

        /// <summary>
        /// Validates the CCS details.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        private ValidationFailure CheckCcsDetails(CcsTtxModel model)
        {
            StringBuilder errors = new StringBuilder();
            int i = 1;

            foreach (PritavikTtxCcs ccs in model.CcsTtxs)
            {
                TtxCcsDetailValidator submoduleValidator = new TtxCcsDetailValidator();
                ValidationResult results = submoduleValidator.Validate(ccs);

                if (!results.IsValid)
                {
                    foreach (ValidationFailure failure in results.Errors)
                    {
                        // Messages are labelled with the scenario's own ScenarioNumber, not its
                        // position in the list.
                        errors.AppendLine("Scenario # " + ccs.ScenarioNumber + ": " + failure.ErrorMessage);
                    }
                }


                int j = 1;
                // A null count is treated as zero. For example, NumberOfComplaints 2 with one
                // complaint entered gives only the "enter complaint details" message, and that
                // scenario's complaints are not validated. With 0 or null, whatever complaints
                // exist are validated.
                int additionalComplaints = (ccs.NumberOfComplaints == null) ? 0 : (int)ccs.NumberOfComplaints;
                if(additionalComplaints > 0 &&
                    additionalComplaints != ccs.PritavikTtxCcsComplaints.Count())
                    
                {
                    errors.AppendLine("Scenario # " + ccs.ScenarioNumber + ":  Please enter complaint details. ");
                }
                else
                {
                    foreach (PritavikTtxCcsComplaint complaint in ccs.PritavikTtxCcsComplaints)
                    {
                        TtxCcsDetailComplainValidator submoduleValidatorComplaint = new TtxCcsDetailComplainValidator();
                        ValidationResult resultsComplaint = submoduleValidatorComplaint.Validate(complaint);

                        if (!resultsComplaint.IsValid)
                        {
                            foreach (ValidationFailure failure in resultsComplaint.Errors)
                            {
                                // j is the complaint's 1-based position within its scenario. It is
                                // reset to 1 for each scenario.
                                errors.AppendLine("Scenario # " + ccs.ScenarioNumber + ":  Complaint " + j + ": " + failure.ErrorMessage);
                            }
                        }
                        j++;
                    }   
                }
                

   
                i++;
            }

            // Returning null means step 32 passes. Otherwise every collected line goes into one
            // failure.
            if (errors.Length > 0)
            {
                return new ValidationFailure("*", errors.ToString());
            }

            return null;
        }
    }
}
