/*
 * Adds two drill rule sets to the exercise validator. Step7 requires ObjectivesCompleted to be
 * true and Step5 requires ObjectivesIncluded to be true, each with its own message.
 */
using Resource = FenteVo.Source.Constants.Resource;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Shared.Validators;
using FluentValidation;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Validators
{
    public abstract class BaseDrillValidator<T> : ExerciseModelValidator<T> where T : DrillModel
    {
        protected BaseDrillValidator()
        {
            // FluentValidation runs rules inside a named rule set only when that set is requested,
            // so these checks stay out of default validation.
            RuleSet(Resource.Step7,() =>
            {
                RuleFor(x => x.ObjectivesCompleted)
               .IsTrue()
               .WithMessage(MessageList.BaseDrillValidator_Step7TabTabMustbeCompletedBeforeYouCanIndicatetheExerciseWasComplet);
            });

            RuleSet(Resource.Step5, () =>
            {
                RuleFor(x => x.ObjectivesIncluded)
                .IsTrue()
                .WithMessage(MessageList.BaseDrillValidator_Step5TabTabMustbeCompletedBeforeYouCanIndicatetheExerciseWasComplet);
            });
        }
    }
}
