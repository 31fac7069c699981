/*
 * Checks a PritavikEsmDrill with FluentValidation rules that are built once in the constructor.
 * Each rule runs on its own and all failures are collected. Several follow-up fields are required
 * only when another field holds a given id.
 */
using FenteVo.Source.Models;
using FluentValidation;
using FluentValidation.Results;

namespace FenteVo.Source.Validators
{
    public class EsmDrillValidator : AbstractValidator<PritavikEsmDrill>
    {
        public EsmDrillValidator()
        {
            RuleFor(esmDrill => esmDrill.AlarmTypeId)
                .NotNull()
                .WithName("Alert Type.");

            // When AlarmTypeId is 4, a blank AlarmTypeOther fails. For any other id, or for null,
            // this text is not checked.
            RuleFor(esmDrill => esmDrill.AlarmTypeOther)
                .NotEmpty()
                .When(x => x.AlarmTypeId.HasValue && x.AlarmTypeId.Value == 4 && (x.AlarmTypeId != null))
                .WithName("Other Alert Type");

            // This rule needs both AlarmTypeId 3 and IsAlarmTypeNoVideo true. With type 3 and the
            // flag still null, only the next rule fails, not this one.
            RuleFor(esmDrill => esmDrill.AlarmTypeNoVideoId)
                .NotNull()
                .When(x => x.AlarmTypeId.HasValue && (x.AlarmTypeId.Value == 3) && ((x.IsAlarmTypeNoVideo.HasValue && x.IsAlarmTypeNoVideo.Value)))
                .WithName("Without Video Alert Type");

            RuleFor(esmDrill => esmDrill.IsAlarmTypeNoVideo)
                .NotNull()
                .When(x => x.AlarmTypeId.HasValue && x.AlarmTypeId.Value == 3)
                .WithMessage("Please select With or Without Video");

            // This rule depends only on AlarmTypeNoVideoId, so id 13 demands the text whatever
            // AlarmTypeId holds.
            RuleFor(esmDrill => esmDrill.AlarmTypeNoVideoOther)
                .NotEmpty()
                .When(x => x.AlarmTypeNoVideoId.HasValue && (x.AlarmTypeNoVideoId.Value == 13))
                .WithName("Other Non-Video Type");

            RuleFor(esmDrill => esmDrill.FacilityTypeId).NotNull().WithMessage("Please select a facility type.");

            RuleFor(esmDrill => esmDrill.FacilityTypeOther)
                .NotEmpty()
                .When(x => x.FacilityTypeId.HasValue && x.FacilityTypeId.Value == 7)
                .WithName("Other Facility Type");

            RuleFor(esmDrill => esmDrill.AlarmTime).NotNull().WithMessage("Alert Time can not be empty");

            RuleFor(esmDrill => esmDrill.FacilityLocation).Length(0, 100);

            RuleFor(esmDrill => esmDrill.AlarmRecipient).Length(0, 100);

            // This rule and the next one split the blank cases. A value of 0 fails NotEqual(0),
            // while null passes it and fails the NotNull rule below, so only one of the two
            // messages appears.
            RuleFor(esmDrill => esmDrill.IntroductionMethodId).NotEqual(0).WithMessage("Please select an Introduction Method.");

            RuleFor(esmDrill => esmDrill.IntroductionMethodId).NotNull().WithMessage("Please select an Introduction Method.");

            RuleFor(esmDrill => esmDrill.IntroductionMethodOther).
                Length(0, 100).
                WithName("Other Introduction Method");

            // This rule applies only when IntroductionMethodId is 5.
            RuleFor(esmDrill => esmDrill.IntroductionMethodOther)
                .NotEmpty()
                .When(x => x.IntroductionMethodId.HasValue && (x.IntroductionMethodId != 0 || !x.IntroductionMethodId.HasValue) && x.IntroductionMethodId.Value == 5)
                .WithName("Other Introduction Method");
        }

        /// <summary>
        /// Returns null when the video choice is acceptable. It returns a failure on property "*"
        /// only when AlarmType is non-null with Id 3 and neither VideoYes nor VideoNo is set.
        /// </summary>
        private ValidationFailure CheckVideo(PritavikEsmDrill model)
        {
            if (!model.VideoYes && !model.VideoNo && model.AlarmType != null && model.AlarmType.Id == 3)
                return new ValidationFailure("*", "Please select with video (yes/no).");
            return null;
        }
    }
}
