/*
 * Requires a WQM drill's location and station, each at most 100 characters, and its alarm
 * detection time, using FluentValidation rules.
 */
using FluentValidation;
using FenteVo.Source.Models;

namespace FenteVo.Source.Validators {

	class WqmDrillValidator : AbstractValidator<PritavikWqmDrill> {

		public WqmDrillValidator() {

			RuleFor(x => x.Location).NotEmpty();
			RuleFor(x => x.Location).Length(0, 100);
			RuleFor(x => x.WqmStation).NotEmpty();
			RuleFor(x => x.WqmStation).Length(0, 100);

			RuleFor(x => x.AlarmDetectionTime).NotEmpty().WithMessage("Alert time should not be empty");

		}

	}

}
