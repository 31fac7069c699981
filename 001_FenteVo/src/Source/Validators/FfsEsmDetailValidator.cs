/*
 * Validates an alert detail with FluentValidation. Several fields become required only when a
 * related id holds a specific value, which forms a chain of dependent choices.
 */
using FluentValidation;
using FenteVo.Source.Models;

namespace FenteVo.Source.Validators
{
    public class FfsEsmDetailValidator : AbstractValidator<PritavikFfsEsmDetail>
    {
        public FfsEsmDetailValidator()
        {
            RuleFor(x => x.AlertNumber).NotNull();
            RuleFor(x => x.AlarmTypeId).NotNull().WithName("Alert Type.");
            RuleFor(x => x.AlertTypeOther).NotEmpty().When(x => x.AlarmTypeId == 61 || x.AlarmTypeId == 74).WithName("Other Alert Type");
            // For alarm type 73 or 60, the user must pick with or without video. The next rule
            // then requires a no-video type only when that pick is true.
            RuleFor(x => x.IsAlarmTypeNoVideo).NotNull().When(x => x.AlarmTypeId == 73 || x.AlarmTypeId == 60).WithMessage("Please select With or Without Video");
            RuleFor(x => x.AlarmTypeNoVideoId).NotNull().When(x => (x.AlarmTypeId == 73 || x.AlarmTypeId == 60) && x.IsAlarmTypeNoVideo == true).WithName("Without Video Alarm Type");
            // This rule is checked on AlarmTypeNoVideoId alone, so it applies even when the
            // earlier conditions that require that id do not hold.
            RuleFor(x => x.AlarmTypeNoVideoOther).NotEmpty().When(x => x.AlarmTypeNoVideoId == 70 || x.AlarmTypeNoVideoId == 83).WithName("Other Non-Video Type");
            RuleFor(x => x.FacilityLocation).NotEmpty();
            RuleFor(x => x.FacilityLocation).Length(0, 100);
            RuleFor(x => x.FacilityTypeId).NotNull().WithMessage("Please select a facility type.");
            RuleFor(x => x.FacilityTypeOther).NotEmpty().When(x => x.FacilityTypeId == 7).WithName("Other Facility Type");
            RuleFor(x => x.AlertRecipient).NotEmpty();
            RuleFor(x => x.AlertRecipient).Length(0, 100);
            RuleFor(x => x.AlertTime).NotNull();
        }
    }
}
