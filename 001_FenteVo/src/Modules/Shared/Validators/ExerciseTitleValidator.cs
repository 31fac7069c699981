/*
 * FluentValidation rules for ExerciseTitleModel, used by ExerciseTitleHelper.HandleSave before it
 * closes the popup. The title lookup goes through the injected IExerciseTitleService.
 */
using System.Collections.Generic;
using FenteVo.Modules.Shared.Models;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using FluentValidation;
using FluentValidation.Results;

namespace FenteVo.Modules.Shared.Validators
{
    internal class ExerciseTitleValidator : AbstractValidator<ExerciseTitleModel>
    {
        private ModelUnitOfWork uow;
        private IExerciseTitleService service;

        /// <summary>
        /// The title must be given and unused, and one exercise type must be checked.
        /// </summary>
        public ExerciseTitleValidator(IExerciseTitleService service)
        {
            this.service = service;

            RuleFor(x => x.Title).NotEmpty();
            // A custom rule over the whole model, so its failure is reported under the "*" name
            // set in CheckTitleExists rather than under Title.
            RuleFor(x => x).Custom((x, context) =>
            {
                var failure = CheckTitleExists(x.Title);
                if (failure != null)
                    context.AddFailure(failure);
            });
            RuleFor(x => x.ExerciseTypeList).Must(CheckSelectedType).WithMessage("Please select an exercise type.");
        }

        protected ValidationFailure CheckTitleExists(string title)
        {
            // The lookup itself goes through service; the unit of work opened here is disposed
            // when the block ends, on either return.
            using (uow = UnitOfWorkFactory.CreateUnitOfWork())
            {
                if (service.ExistsExerciseWithTitle(title))
                {
                    return new ValidationFailure("*", "An exercise with this name already exists.");
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns true at the first checked type; an empty list fails the rule and produces the
        /// "select an exercise type" message.
        /// </summary>
        private bool CheckSelectedType(IEnumerable<PritavikExerciseType> types)
        {
            foreach (var type in types)
            {
                if (type.IsChecked)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
