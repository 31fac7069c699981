/*
 * Validates a data stream alert record with property rules plus one whole-model check on its
 * aesthetic qualities. Custom turns a method that returns a failure or null into a model-level
 * rule, so one validation run reports both kinds of error together.
 */
using System;
using System.Linq;
using FenteVo.Source.Models;
using FluentValidation;
using FluentValidation.Results;

namespace FenteVo.Source.Validators
{
	class TtxCcsDetailValidator : AbstractValidator<PritavikTtxCcs>
	{
		public TtxCcsDetailValidator()
		{
			RuleFor(x => x.AlarmTypeId).NotNull().WithMessage("Please select a data stream type.");
			RuleFor(x => x.AlarmTypeOther).Length(0, 100).WithName("Other Data Stream Type");
            RuleFor(x => x.AlarmTypeOther).NotEmpty().When(x => x.AlarmTypeId == 119).WithName("Other Data Stream Type");
            // The AlarmTypeOther rules work as a pair: with type id 119 the text is required, with
            // any other selected id it must be empty, and with no id only the 100-character limit
            // applies.
            RuleFor(x => x.AlarmTypeOther).Must(m => string.IsNullOrEmpty(m)).When(x => x.AlarmTypeId.HasValue && x.AlarmTypeId != 119).WithMessage("'Other Data Stream Type' should be empty.");
			RuleFor(x => x.AlertLocation).NotEmpty();
			RuleFor(x => x.AlertLocation).Length(0, 100);
			RuleFor(x => x.AlertTime).NotNull();
			RuleFor(x => x.NumberOfComplaints).Must((x,y) => !x.NumberOfComplaints.HasValue || x.NumberOfComplaints.Value >= 0).WithMessage("Number of complains should be zero or a positive number.");
			RuleFor(x => x.AlertOther).Length(0, 100);
			Custom(x => CheckCcsDrillAestheticQuality(x));
		}

		/// <summary>
		/// Registers a whole-model check that returns a failure, or null when the model passes.
		/// </summary>
		private void Custom(Func<PritavikTtxCcs, ValidationFailure> check)
		{
			RuleFor(m => m).Custom((m, context) =>
			{
				var failure = check(m);
				if (failure != null)
					context.AddFailure(failure);
			});
		}

		private ValidationFailure CheckCcsDrillAestheticQuality(PritavikTtxCcs model)
		{
			// A null collection skips both checks. An empty one fails first, so the id-4 check
			// runs only on a non-empty list, and one entry with id 4 and no Other text is enough
			// to fail it.
			if (model.PritavikTtxCcsAestheticQualities != null && model.PritavikTtxCcsAestheticQualities.Count == 0)
			{
				return new ValidationFailure("*", "Please select aesthetic quality.");
			}
			else
			{
				if (model.PritavikTtxCcsAestheticQualities != null && model.PritavikTtxCcsAestheticQualities.FirstOrDefault(x => x.AestheticQualityId == 4 && String.IsNullOrEmpty(x.Other)) != null)
				{
					return new ValidationFailure("*", "Please enter aesthetic quality other infomation.");
				}
			}

			return null;
		}
	}
}
