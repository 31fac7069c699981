/*
 * Defines FluentValidation rules for an alert detail: core alert fields are required, text fields
 * are capped at 100 characters, and some follow-up fields become required only when a chosen type
 * id matches one specific value.
 */
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
    public class TtxCmpEsmDetailValidator : AbstractValidator<PritavikTtxCmEsmDetail>
    {
        public TtxCmpEsmDetailValidator()
        {
            this.RuleFor(x => x.AlertNumber).NotNull();
            this.RuleFor(x => x.AlarmTypeId).NotNull().WithName("Alert Type.");
            // The When condition makes this free-text field required only for id 180; with a null
            // or any other id the rule is skipped and the field may stay empty.
            this.RuleFor(x => x.AlertTypeOther).NotEmpty().When(x => x.AlarmTypeId.HasValue && x.AlarmTypeId == 180).WithName("Other Alert Type");
            this.RuleFor(x => x.IsAlarmTypeNoVideo).NotNull().When(x => x.AlarmTypeId == 138).WithMessage("Please select With or Without Video");
            // This applies only when the alarm type id is 138 and the video flag is true; a null
            // flag does not equal true, so the rule is skipped.
            this.RuleFor(x => x.AlarmTypeNoVideoId).NotNull().When(x => x.AlarmTypeId == 138 && x.IsAlarmTypeNoVideo == true).WithName("Without Video Alarm Type");
            this.RuleFor(x => x.AlarmTypeNoVideoOther).NotEmpty().When(x => x.AlarmTypeNoVideoId.HasValue && x.AlarmTypeNoVideoId == 150).WithName("Other Non-Video Type");

            this.RuleFor(x => x.FacilityLocation).NotEmpty();
            // The lower bound is 0 because emptiness is already enforced by the separate NotEmpty
            // rule above.
            this.RuleFor(x => x.FacilityLocation).Length(0, 100);
            this.RuleFor(x => x.FacilityTypeId).NotNull().WithMessage("Please select a facility type.");
            this.RuleFor(x => x.FacilityTypeOther).NotEmpty().When(x => x.FacilityTypeId.HasValue && x.FacilityTypeId == 7).WithName("Other Facility Type");

            this.RuleFor(x => x.AlertRecipient).NotEmpty();
            this.RuleFor(x => x.AlertRecipient).Length(0, 100);
            this.RuleFor(x => x.AlertTime).NotNull();
        }
    }
}
