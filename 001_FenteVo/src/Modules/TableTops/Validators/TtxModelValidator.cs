/*
 * Base validator for all tabletop-exercise models. It registers the wizard rules every TTX shares
 * and offers helper checks that subclasses can register for their own steps. Most checks follow
 * one pattern. A missing or empty list gives a single message. Otherwise each row is validated by
 * a sub-validator, and each message is prefixed with the role and the row's 1-based position. All
 * messages are then joined into one ValidationFailure. Roster rows are ParticipantRoleViewModel
 * objects, so CopyViewModel turns each one into a PritavikParticipant before ParticipantValidator
 * sees it. A role's not-applicable flag skips that role entirely.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FluentValidation.Results;
using FenteVo.Modules.Shared.Validators;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Models;
using FenteVo.Source.Validators;

namespace FenteVo.Modules.TableTops.Validators
{
    public abstract class TtxModelValidator<T> : ExerciseModelValidator<T> where T : TtxModel
    {
        /// <summary>
        /// Adds the rules of the wizard step whose ExerciseStep.Id is given (boxed int) that every
        /// TTX shares: response procedures (20) and participants (50). The TTX validators add
        /// their own steps.
        /// </summary>
        public override void CreateValidationRulesForStep(object step)
        {
            // Step numbers other than 20 and 50 add nothing here. The step-50 checks are
            // registered as separate rules, so one submit can report a failure for each role.
            switch ((int)step)
            {
                case 20:
                    Custom(CheckResponsePlans);
                    break;
                case 50:
                    Custom(CheckTeamParticipants);
                    Custom(CheckObservers);
                    Custom(CheckUcsPersonnel);
                    Custom(CheckUicsPersonnel);
                    Custom(CheckReponsePartnerAgencies);
                    break;
            }
        }

        /// <summary>
        /// Validates the consequence management details.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        protected ValidationFailure CheckConsequenceManagement(TtxModel model)
        {
            // Both emptiness checks and every laboratory row's errors end up in the same failure.
            // An empty laboratory list still lets the contaminant check run.
            StringBuilder errors = new StringBuilder();

            if (model.SelectedLaboratories.Count == 0)
            {
                errors.AppendLine("Please add one or more laboratories.");
            }

            int i = 1;
            foreach (PritavikTtxLaboratory lab in model.SelectedLaboratories)
            {
                TtxLaboratoryValidator submoduleValidator = new TtxLaboratoryValidator();
                ValidationResult results = submoduleValidator.Validate(lab);

                if (!results.IsValid)
                {
                    foreach (ValidationFailure failure in results.Errors)
                    {
                        // i is the laboratory's 1-based position in SelectedLaboratories. It is
                        // used because rows have no label of their own here.
                        errors.AppendLine("Laboratory " + i + ": " + failure.ErrorMessage);
                    }
                }
                i++;
            }
            

            if (model.SelectedContaminants.Count == 0)
            {
                errors.AppendLine("Please select one or more contaminants.");
            }


            if (errors.Length > 0)
            {
                return new ValidationFailure("*", errors.ToString());
            }

            return null;
        }

        /// <summary>
        /// Returns true as soon as any system is checked. An empty sequence returns false. It gives
        /// a bool rather than a failure, so the caller chooses the message.
        /// </summary>
        protected bool CheckEventDetectionSystems(IEnumerable<PritavikPhsEventDetectionSystem> systems)
        {
            foreach (PritavikPhsEventDetectionSystem sys in systems)
            {
                if (sys.IsChecked)
                {
                    return true;
                }
            }

            return false;
        }

        protected ValidationFailure CheckTeamParticipants(TtxModel model)
        {
            // Null and empty are treated the same. In that case the roster-wide message is
            // returned alone and no row is checked.
            if (model.TeamParticipants == null || model.TeamParticipants.Count == 0)
            {
                return new ValidationFailure("*", "Please add a team participant before continuing.");
            }
            else
            {
                StringBuilder errors = new StringBuilder();
                int i = 1;

                foreach (ParticipantRoleViewModel viewModel in model.TeamParticipants)
                {
                    ParticipantValidator submoduleValidator = new ParticipantValidator();
                    // ParticipantValidator works on PritavikParticipant rather than the row view model,
                    // so each row is validated through a copy.
                    ValidationResult results = submoduleValidator.Validate(CopyViewModel(viewModel));

                    if (!results.IsValid)
                    {
                        foreach (ValidationFailure failure in results.Errors)
                        {
                            // Each row's own errors are prefixed with its 1-based position, so
                            // several bad rows show up as separately numbered lines.
                            errors.AppendLine("Team participant " + i + ": " + failure.ErrorMessage);
                        }
                    }
                    i++;
                }

                if (errors.Length > 0)
                {
                    return new ValidationFailure("*", errors.ToString());
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a new PritavikParticipant from the row's fields so ParticipantValidator can check it.
        /// A field left out of this copy is never seen by the participant rules.
        /// </summary>
        private PritavikParticipant CopyViewModel(ParticipantRoleViewModel viewModel)
        {
            // A new object is built on each call, and the view model is only read. Validation
            // therefore cannot change the row being edited.
            PritavikParticipant x = new PritavikParticipant
            {
                Id = viewModel.ParticipantId,
                FirstName = viewModel.FirstName,
                LastName = viewModel.LastName,
                Title = viewModel.Title,
                AgencyName = viewModel.AgencyName,
                Address1 = viewModel.Address1,
                Address2 = viewModel.Address2,
                City = viewModel.City,
                State = viewModel.State,
                Zip = viewModel.Zip,
                UtilityDivision = viewModel.UtilityDivision,
                OfficePhone = viewModel.OfficePhone,
                CellPhone = viewModel.CellPhone,
                Email = viewModel.Email,
                Fax = viewModel.Fax,
                IsAlternate = viewModel.IsAlternate
            };

            return x;
        }

        protected ValidationFailure CheckObservers(TtxModel model)
        {
            // The flag is checked before the list. When observers are marked not applicable, even
            // a null Observers list passes.
            if (model.AreObserversNotApplicable)
            {
                return null;
            }

            if (model.Observers == null || model.Observers.Count == 0)
            {
                return new ValidationFailure("*", "Please add an observer before continuing.");
            }
            else
            {
                StringBuilder errors = new StringBuilder();
                int i = 1;

                foreach (ParticipantRoleViewModel viewModel in model.Observers)
                {
                    ParticipantValidator submoduleValidator = new ParticipantValidator();
                    ValidationResult results = submoduleValidator.Validate(CopyViewModel(viewModel));

                    if (!results.IsValid)
                    {
                        foreach (ValidationFailure failure in results.Errors)
                        {
                            // Observer rows reuse the participant rules, so observers are held to
                            // the same field requirements as team participants.
                            errors.AppendLine("Observer " + i + ": " + failure.ErrorMessage);
                        }
                    }
                    i++;
                }

                if (errors.Length > 0)
                {
                    return new ValidationFailure("*", errors.ToString());
                }
            }

            return null;
        }

        protected ValidationFailure CheckUcsPersonnel(TtxModel model)
        {
            return null;
        }


        protected ValidationFailure CheckUicsPersonnel(TtxModel model)
        {
            // Marking utility personnel as not applicable skips both the emptiness check and the
            // row checks.
            if (model.AreUtilityNotApplicable)
            {
                return null;
            }

            if (model.UtilityPersonnels == null || model.UtilityPersonnels.Count == 0)
            {
                return new ValidationFailure("*", "Please add a utility personnel before continuing.");
            }
            else
            {
                StringBuilder errors = new StringBuilder();
                int i = 1;

                foreach (ParticipantRoleViewModel viewModel in model.UtilityPersonnels)
                {
                    ParticipantValidator submoduleValidator = new ParticipantValidator();
                    ValidationResult results = submoduleValidator.Validate(CopyViewModel(viewModel));

                    if (!results.IsValid)
                    {
                        foreach (ValidationFailure failure in results.Errors)
                        {
                            // Numbering restarts at 1 for this role, so "Utility personnel 1" and
                            // "Team participant 1" may both appear in one submit.
                            errors.AppendLine("Utility personnel " + i + ": " + failure.ErrorMessage);
                        }
                    }
                    i++;
                }

                if (errors.Length > 0)
                {
                    return new ValidationFailure("*", errors.ToString());
                }
            }

            return null;
        }

        protected ValidationFailure CheckReponsePartnerAgencies(TtxModel model)
        {

            // The not-applicable flag again comes first, so a null ResponsePartnerAgencies list is
            // accepted when it is set.
            if (model.AreResponseAgencyNotApplicable)
            {
                return null;
            }

            if (model.ResponsePartnerAgencies == null || model.ResponsePartnerAgencies.Count == 0)
            {
                return new ValidationFailure("*", "Please add a reponse partner before continuing.");
            }
            else
            {
                StringBuilder errors = new StringBuilder();
                int i = 1;

                foreach (ParticipantRoleViewModel viewModel in model.ResponsePartnerAgencies)
                {
                    ParticipantValidator submoduleValidator = new ParticipantValidator();
                    ValidationResult results = submoduleValidator.Validate(CopyViewModel(viewModel));

                    if (!results.IsValid)
                    {
                        foreach (ValidationFailure failure in results.Errors)
                        {
                            errors.AppendLine("Response partner " + i + ": " + failure.ErrorMessage);
                        }
                    }
                    i++;
                }

                if (errors.Length > 0)
                {
                    // Only this role's messages are in this failure. The other step-50 rules
                    // report their own failures.
                    return new ValidationFailure("*", errors.ToString());
                }
            }

            return null;
        }
    }
}
