/*
 * Checks the alert fields of a PritavikTtxEsm record and requires follow-up fields only for
 * certain alarm type ids.
 */
using FluentValidation;
using FenteVo.Source.Models;

namespace FenteVo.Source.Validators
{
    public class TtxEsmAlertValidator : AbstractValidator<PritavikTtxEsm>
    {
        public TtxEsmAlertValidator()
        {
            RuleFor(x => x.AlarmTypeId).NotNull().WithName("Alert Type.");
            RuleFor(x => x.AlarmTypeOther).NotEmpty().WithName("Other Alert Type").When(x => x.AlarmTypeId.HasValue && x.AlarmTypeId == 101);
            // Runs only for alarm type 100 with the no-video flag true, so a false or null flag
            // skips it.
            RuleFor(x => x.AlarmTypeNoVideoId).NotNull().WithName("Without Video Alert Type").When(x => x.AlarmTypeId.HasValue && x.AlarmTypeId == 100 && x.IsAlarmTypeNoVideo.HasValue && x.IsAlarmTypeNoVideo == true);
            RuleFor(x => x.IsAlarmTypeNoVideo).NotNull().WithMessage("Please select With or Without Video").When(x => x.AlarmTypeId.HasValue && x.AlarmTypeId == 100);
            // Keyed on the no-video id alone, so 110 demands text whatever the alarm type.
            RuleFor(x => x.AlarmTypeNoVideoOther).NotEmpty().WithName("Other Non-Video Type").When(x => x.AlarmTypeNoVideoId.HasValue && x.AlarmTypeNoVideoId == 110);
        }
    }
}
