using System;
using System.Collections.Generic;
using System.Linq;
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
        /// A derived validator may set up its rules for the given form step; by default the rules
        /// it registers in its constructor and rule sets stand.
        /// </summary>
        public virtual void CreateValidationRulesForStep(object step)
        {
        }

        /// <summary>
        /// Runs only the rule sets of the given pages, named "Page" and the number, e.g. "Page5".
        /// </summary>
        public ValidationResult Validate(T model, int[] pageNumbers)
        {
            return this.Validate(model, options => options.IncludeRuleSets(pageNumbers.Select(n => "Page" + n).ToArray()));
        }

        /// <summary>
        /// Registers a whole-model check that returns a failure, or null when the model passes.
        /// </summary>
        protected void Custom(Func<T, ValidationFailure> check)
        {
            RuleFor(m => m).Custom((m, context) =>
            {
                var failure = check(m);
                if (failure != null)
                    context.AddFailure(failure);
            });
        }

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
