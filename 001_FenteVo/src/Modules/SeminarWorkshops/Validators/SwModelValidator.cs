/*
 * Validates a seminar or workshop model one wizard step at a time. CreateValidationRulesForStep
 * registers only the checks for the current step, and each check reads the shared
 * ApplicationModel.ExerciseType to decide which rules apply. Participant and speaker rows are
 * validated one by one with ParticipantValidator or SpeakerValidator. All row messages are folded
 * into a single ValidationFailure keyed "*", numbered by row position. Every check returns null
 * when it finds nothing wrong.
 */
namespace FenteVo.Modules.SeminarWorkshops.Validators
{
    using FenteVo.Modules.SeminarWorkshops.Models;
    using FenteVo.Modules.Shared.Validators;
    using FenteVo.Source.Models;
    using FenteVo.Source.Validators;
    using FluentValidation.Results;
    using System.Text;
    using FenteVo.Source.Constants;
    public class SwModelValidator : ExerciseModelValidator<SwModel>
    {
        #region Methods

        /// <summary>
        /// Adds the rules of the wizard step whose ExerciseStep.Id is given (boxed int), as the
        /// seminar and workshop helpers number them: objective (1), participants (2) and
        /// logistics (3).
        /// </summary>
        public override void CreateValidationRulesForStep(object step)
        {
            // The cast unboxes, so step must be a boxed int; any other boxed type throws
            // InvalidCastException. A step number other than 1, 2 or 3 adds no rules here.
            switch ((int)step)
            {
                case 1:
                    Custom(CheckObjective);
                    break;
                case 2:
                    // Both participant lists are checked at step 2, each by its own rule.
                    Custom(CheckUtilPersonParticipants);
                    Custom(CheckResponsePartnerParticipants);
                    break;
                case 3:
                    Custom(CheckSpeakers);
                    break;
            }
        }

        protected ValidationFailure CheckObjective(SwModel model)
        {
            // Two exercise types need a chosen objective id, and an id of 0 counts the same as no
            // value; every other type instead needs free text in AlternateObjective, where null or
            // empty fails.
            if (ApplicationModel.ExerciseType == ExerciseType.OsWorkshop || ApplicationModel.ExerciseType == ExerciseType.OsSeminar)
            {
                if (!model.Sw.ObjectiveId.HasValue || model.Sw.ObjectiveId == 0)
                {
                    return new ValidationFailure("*", "Please select the Scope and Objective before continuing.");
                }
            }
            else if (string.IsNullOrEmpty(model.Sw.AlternateObjective))
            {
                return new ValidationFailure("*", "Please enter a Objective.");
            }

            return null;
        }

        protected ValidationFailure CheckUtilPersonParticipants(SwModel model)
        {
            // PritavikOutreachSeminar is the only type that skips the utility personnel check. Every
            // other type needs at least one participant.
            if (ApplicationModel.ExerciseType != ExerciseType.PritavikOutreachSeminar)
            {
                // A null list and an empty list both fail here before any row is validated, so the
                // loop below always sees at least one row.
                if (model.UtilPersonParticipants == null || model.UtilPersonParticipants.Count == 0)
                {
                    return new ValidationFailure("*", "Please add a Utility Personnel Participant before continuing.");
                }

                var errorMessage = new StringBuilder();
                // idx counts every row, valid or not, so each message names the row's position in
                // the list; e.g. if only the second of three rows fails with two errors, both
                // lines start "Utility Personnel 2: ".
                var idx = 1;
                foreach (var vm in model.UtilPersonParticipants)
                {
                    var validator = new ParticipantValidator();
                    // ParticipantValidator checks a PritavikParticipant, so each row is copied into one
                    // first.
                    var result = validator.Validate(CopyViewModel(vm));
                    if (!result.IsValid)
                    {
                        foreach (var failure in result.Errors)
                        {
                            errorMessage.AppendLine("Utility Personnel " + idx + ": " + failure.ErrorMessage);
                        }
                    }
                    idx++;
                }

                // AppendLine ends each message with a newline, so the single failure carries one
                // line per row error.
                if (errorMessage.Length > 0)
                {
                    return new ValidationFailure("*", errorMessage.ToString());
                }

                return null;
            }
            return null;
        }

        protected ValidationFailure CheckResponsePartnerParticipants(SwModel model)
        {
            // Seven exercise types require response partner participants, including
            // PritavikOutreachSeminar, which skips the utility personnel check above; every other
            // type passes this check without looking at the list.
            if (ApplicationModel.ExerciseType == ExerciseType.OsWorkshop || ApplicationModel.ExerciseType == ExerciseType.RpiWorkshop ||
                ApplicationModel.ExerciseType == ExerciseType.PritavikOrientationSeminar || ApplicationModel.ExerciseType == ExerciseType.OsSeminar ||
                ApplicationModel.ExerciseType == ExerciseType.CmSeminar || ApplicationModel.ExerciseType == ExerciseType.ScSeminar ||
                ApplicationModel.ExerciseType == ExerciseType.PritavikOutreachSeminar)
            {
                // As with utility personnel, a null or empty list fails before any row is checked,
                // and rows are then validated and numbered the same way.
                if (model.RespPartnerAgencyParticipants == null || model.RespPartnerAgencyParticipants.Count == 0)
                {
                    return new ValidationFailure("*", "Please add a Response Partner Personnel Participant before continuing.");
                }

                var errorMessage = new StringBuilder();
                var idx = 1;
                foreach (var vm in model.RespPartnerAgencyParticipants)
                {
                    var validator = new ParticipantValidator();
                    var result = validator.Validate(CopyViewModel(vm));
                    if (!result.IsValid)
                    {
                        foreach (var failure in result.Errors)
                        {
                            errorMessage.AppendLine("Response Partner Agency Personnel " + idx + ": " + failure.ErrorMessage);
                        }
                    }
                    idx++;
                }

                if (errorMessage.Length > 0)
                {
                    return new ValidationFailure("*", errorMessage.ToString());
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Speakers are optional: a null or empty list produces no failure, and only rows that fail
        /// SpeakerValidator add lines, numbered by their position in the list.
        /// </summary>
        protected ValidationFailure CheckSpeakers(SwModel model)
        {
            var errorMessage = new StringBuilder();

            if (model.Speakers != null)
            {
                var numberSpeaker = 1;
                foreach (var speaker in model.Speakers)
                {
                    var speakerValidator = new SpeakerValidator();
                    var speakerValidationResults = speakerValidator.Validate(speaker);
                    if (!speakerValidationResults.IsValid)
                    {
                        foreach (var failure in speakerValidationResults.Errors)
                        {
                            errorMessage.AppendLine("Speaker " + numberSpeaker + ": " + failure.ErrorMessage);
                        }
                    }

                    numberSpeaker++;
                }
            }

            if (errorMessage.Length > 0)
            {
                return new ValidationFailure("*", errorMessage.ToString());
            }
            return null;
        }

        /// <summary>
        /// Builds a new PritavikParticipant from the row, with ParticipantId becoming Id; only the
        /// properties listed here are set on the copy.
        /// </summary>
        private PritavikParticipant CopyViewModel(ParticipantRoleViewModel viewModel)
        {
            var model = new PritavikParticipant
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

            return model;
        }
        #endregion
    }
}
