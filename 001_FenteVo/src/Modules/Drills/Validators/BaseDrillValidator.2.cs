/*
 * Adds the wizard-step rules that every drill validator shares, chiefly the checks on the drill's
 * people. Team members, players, observers and response partners are each copied into a
 * PritavikParticipant and run through a ParticipantValidator. Every error is labelled with the
 * role and the 1-based position of the person it came from. Each check returns one
 * ValidationFailure on property "*" holding all its messages, one per line, or null when all pass;
 * observers and response partners can be skipped with a not-applicable flag.
 * CheckValidationObjective lets derived validators require the investigation objective whenever
 * the validation objective is checked.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Shared.Validators;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Validators;
using FluentValidation;
using FluentValidation.Results;

namespace FenteVo.Modules.Drills.Validators
{
    public abstract class BaseDrillValidator<T> : ExerciseModelValidator<T> where T : DrillModel
    {
        /// <summary>
        /// Adds the rules of the wizard step whose ExerciseStep.Id is given (boxed int) that every
        /// drill shares: objectives (step 1, or 11 in the SC drill), response procedures (2, or 20
        /// in the SC drill) and participants (40). The drill validators add their own steps.
        /// </summary>
        public override void CreateValidationRulesForStep(object step)
        {
            // Casting the boxed step to int throws if it holds anything else; a step id not listed
            // here adds no rules.
            switch ((int)step)
            {
                case 1:
                case 11:
                    // CheckObjectives passes when at least one objective IsChecked, so an empty
                    // list fails.
                    RuleFor(m => m.Objectives).Must(CheckObjectives).WithMessage("Please choose your objectives before continuing.");
                    break;
                case 2:
                case 20:
                    // CheckResponsePlans passes when any SOP or CMP response plan is checked.
                    Custom(CheckResponsePlans);
                    break;
                case 40:
                    // Step 40 registers four separate checks, so each group of people reports its
                    // own failure.
                    Custom(CheckTeamParticipants);
                    Custom(CheckPlayers);
                    Custom(CheckObservers);
                    Custom(CheckReponsePartnerAgencies);
                    break;
            }
        }

        /// <summary>
        /// Used by both the CCS and the ESM validators for their step-1 objective rule.
        /// </summary>
        protected const string ValidationObjectiveMessage = "Please choose Alert Investigation as well when Alert Validation is chosen.";

        /// <summary>
        /// Check the objective view model collection for validation and investigation of the alert
        /// </summary>
        protected bool CheckValidationObjective(IEnumerable<PritavikObjective> objectives,
            Objective validation, Objective investigation)
        {
            // First throws if no objective has the validation id, and likewise for the
            // investigation id when that one is looked up.
            var hasValidation = objectives.First(x => x.Id == (int)validation).IsChecked;

            // For example, validation checked and investigation unchecked gives false; validation
            // unchecked gives true whatever investigation is.
            if (hasValidation)
            {
                return objectives.First(x => x.Id == (int)investigation).IsChecked;
            }

            return true;
        }

        protected ValidationFailure CheckTeamParticipants(DrillModel model)
        {
            // A drill team is required; a null or empty list fails with one message and no
            // per-member checks.
            if (model.TeamParticipants == null || model.TeamParticipants.Count == 0)
            {
                return new ValidationFailure("*", "Please add a drill team before continuing.");
            }

            var validationMessages = new StringBuilder();
            // number counts every member, valid or not, so a message names the member's position
            // in the list.
            var number = 1;
            foreach (var teamParticipant in model.TeamParticipants)
            {
                var validator = new ParticipantValidator();
                // ParticipantValidator works on PritavikParticipant, so the view model is first copied
                // into one.
                var result = validator.Validate(CopyViewModel(teamParticipant));
                if (!result.IsValid)
                {
                    foreach (var error in result.Errors)
                    {
                        // For example, if the second of three members has two errors, both lines
                        // start with "Drill Team 2: ".
                        validationMessages.AppendLine("Drill Team " + number + ": " + error.ErrorMessage);
                    }
                }
                number++;
            }

            // The messages of all members are joined into a single failure.
            if (validationMessages.Length > 0)
                return new ValidationFailure("*", validationMessages.ToString());

            return null;
        }

        protected ValidationFailure CheckObservers(DrillModel model)
        {
            // With ObserverNA set, observers are not checked at all, even if some were added.
            if (model.ObserverNA) return null;

            if (model.ObserverParticipants == null || model.ObserverParticipants.Count == 0)
            {
                return new ValidationFailure("*", "Please add an observer before continuing.");
            }

            var validationMessages = new StringBuilder();
            var number = 1;
            foreach (var observerParticipant in model.ObserverParticipants)
            {
                var validator = new ParticipantValidator();
                var result = validator.Validate(CopyViewModel(observerParticipant));
                if (!result.IsValid)
                {
                    foreach (var error in result.Errors)
                    {
                        validationMessages.AppendLine("Observer " + number + ": " + error.ErrorMessage);
                    }
                }
                number++;
            }

            if (validationMessages.Length > 0)
                return new ValidationFailure("*", validationMessages.ToString());

            return null;
        }

        protected ValidationFailure CheckPlayers(DrillModel model)
        {
            // Players have no not-applicable flag, so at least one is always required.
            if (model.PlayerParticipants == null || model.PlayerParticipants.Count == 0)
            {
                return new ValidationFailure("*", "Please add a drill player before continuing.");
            }

            var validationMessages = new StringBuilder();
            var number = 1;
            foreach (var playerParticipant in model.PlayerParticipants)
            {
                var validator = new ParticipantValidator();
                var result = validator.Validate(CopyViewModel(playerParticipant));
                if (!result.IsValid)
                {
                    foreach (var error in result.Errors)
                    {
                        validationMessages.AppendLine("Drill Player " + number + ": " + error.ErrorMessage);
                    }
                }
                number++;
            }

            if (validationMessages.Length > 0)
                return new ValidationFailure("*", validationMessages.ToString());

            return null;
        }

        protected ValidationFailure CheckReponsePartnerAgencies(DrillModel model)
        {
            // AreResponseAgencyNotApplicable skips every response-partner check.
            if (model.AreResponseAgencyNotApplicable) return null;

            if (model.RespPartnerAgencyParticipants == null || model.RespPartnerAgencyParticipants.Count == 0)
            {
                return new ValidationFailure("*", "Please add a reponse partner before continuing.");
            }

            var validationMessages = new StringBuilder();
            var number = 1;
            foreach (var respPartnerAgencyParticipant in model.RespPartnerAgencyParticipants)
            {
                var validator = new ParticipantValidator();
                var result = validator.Validate(CopyViewModel(respPartnerAgencyParticipant));
                if (!result.IsValid)
                {
                    foreach (var error in result.Errors)
                    {
                        validationMessages.AppendLine("Response partner " + number + ": " + error.ErrorMessage);
                    }
                }
                number++;
            }

            if (validationMessages.Length > 0)
                return new ValidationFailure("*", validationMessages.ToString());

            return null;
        }

        /// <summary>
        /// Creates a new, unattached PritavikParticipant that is used only for validation.
        /// </summary>
        private PritavikParticipant CopyViewModel(ParticipantRoleViewModel viewModel)
        {
            // Only the fields listed here reach ParticipantValidator, so any field it checks must
            // be copied here too.
            var participant = new PritavikParticipant()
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

            return participant;
        }
    }
}
