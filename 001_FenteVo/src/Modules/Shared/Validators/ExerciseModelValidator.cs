using System.Collections.Generic;
using FenteVo.Modules.Shared.Models;
using FenteVo.Source.Models;
using FluentValidation;
using FluentValidation.Results;

namespace FenteVo.Modules.Shared.Validators
{
    public abstract class ExerciseModelValidator<T>
        : AbstractValidator<T> where T : BaseExerciseModel
    {
        /// <summary>
        /// Each derived validator sets up its rules for the given form step.
        /// </summary>
        public abstract void CreateValidationRulesForStep(object step);

        /// <summary>
        /// Check the objective view model collection
        /// </summary>
        protected bool CheckObjectives(IEnumerable<PritavikObjective> objectives)
        {
            foreach (var objective in objectives)
            {
                if (objective.IsChecked)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null when any SOP or CMP response plan is checked. Otherwise it returns one
        /// failure with property name "*".
        /// </summary>
        protected ValidationFailure CheckResponsePlans(T model)
        {
            foreach (var responsePlan in model.SopResponsePlans)
            {
                if (responsePlan.IsChecked)
                    return null;
            }

            foreach (var responsePlan in model.CmpResponsePlans)
            {
                if (responsePlan.IsChecked)
                    return null;
            }

            return new ValidationFailure("*", "Please choose your response procedures before continuing.");
        }
    }
}
