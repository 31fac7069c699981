/*
 * Declares FluentValidation rules for the full-scale exercise model, where each private method
 * adds the rules for one group of fields or pages. Two helper predicates check the model's
 * other-participant list and component-alert list for repeated entries.
 */
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Validators;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FluentValidation;
using System.Linq;

namespace FenteVo.Modules.FunctionalFullScale.Validators
{
    public class FfsModelValidator : ExerciseModelValidator<FfsModel>
    {
        #region Constructors
        #endregion

        #region Methods

        /// <summary>
        /// Determines whether the other participant is unique within its role.
        /// </summary>
        /// <param name="nonParticipant">The non participant.</param>
        /// <returns></returns>
        private bool HaveUniqueOtherParticipantId(ParticipantRoleViewModel nonParticipant)
        {
            // The list is narrowed to the same role, and the item itself is removed with Except,
            // so the item is not counted against itself. Example: if two entries both have role 5
            // and participant 7, the remaining one clashes and the result is false.
            var viewModels = Model.OtherParticipants
                                  .Where(o => o.RoleId == nonParticipant.RoleId)
                                  .Except(new[]{nonParticipant}).ToList();

            return viewModels.All(o => o.ParticipantId != nonParticipant.ParticipantId);
        }

        /// <summary>
        /// Determines whether [is alert info not in list] [the specified other].
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns></returns>
        private bool IsAlertInfoNotInList(string other)
        {
            // This is true when no component info carries the same non-blank other-alert text.
            // Blank entries are ignored, and an empty list gives true.
            return
                Model.ComponentInfos.All(
                    o => string.IsNullOrWhiteSpace(o.OtherAlert) ||
                         o.OtherAlert != other);
        }

        /// <summary>
        /// These rules are added outside any RuleSet, so FluentValidation places them in its
        /// default set.
        /// </summary>
        private void SetValidatorStrategyNumber3()
        {
            RuleFor(m => m.Ffs.ExerciseName)
                .NotEmpty();
            RuleFor(m => m.ExerciseDescription)
                .NotEmpty();
        }

        /// <summary>
        /// The Page5 rules check the ComponentInfos entries not named Other and those named Other
        /// separately.
        /// </summary>
        private void SetValidatorStrategyNumber5()
        {
            // Both rules share the Page5 set, so validating page 5 runs both of them.
            RuleSet("Page5",
                    () => RuleFor(m => m.ComponentInfos)
                              .Where(i => i.AlertTypeInfo.Name != "Other")
                              .NotListEmpty());
            // This block keeps only the entries named Other and runs ComponentAlertInfoValidator
            // on each of them.
            RuleSet("Page5",
                    () => RuleFor(m => m.ComponentInfos)
                              .Where(i => i.AlertTypeInfo.Name == "Other")
							  .SetCollectionValidator(new ComponentAlertInfoValidator()));
        }

        private void SetValidatorStrategyNumber7()
        {
            // These default-set rules require a scenario and an area, and at least one top
            // objective.
            RuleFor(m => m.SelectedScenario).NotNull();
            RuleFor(m => m.TopObjectives)
                .NotEmpty().WithMessage("Please select at least one objective.");
            RuleFor(m => m.SelectedArea).NotNull();
            RuleFor(m => m.TopObjectives)
                .NotEmpty().WithMessage("Please select at least one objective."); 
        }

        private void SetValidatorStrategyNumber8()
        {
            RuleFor(m => m.SelectedIcs).NotNull();
        }

        private void SetValidatorStrategyNumber9()
        {
            RuleFor(m => m.SelectedIsm).NotNull();
        }

        #endregion
    }
}
