/*
 * Checks a drill alert: detection system id above zero, alert number and time present, and a
 * location of 1 to 100 characters when one is given.
 */
using FluentValidation;
using FenteVo.Source.Models;
using Loya.Dameer;

namespace FenteVo.Source.Validators
{
    public class PhsDrillAlertValidator : AbstractValidator<PritavikPhsDrillAlert>
    {
        public PhsDrillAlertValidator()
        {
            RuleFor(x => x.EventDetectionSystemId).GreaterThan(0).WithMessage("Event detection system must be selected.");
            RuleFor(x => x.AlertNumber).NotNull().WithMessage("Alert number must be seleceted.");
            RuleFor(x => x.AlertTime).NotNull().WithMessage("Alert time is required.");
            RuleFor(x => x.AlertLocation).Length(1, 100);
            // The check reads the whole object, so a null case count passes and only a set value
            // below zero, such as -1, fails.
            RuleFor(x => x.NumberOfCases).Must((x, y) => x.NumberOfCases.HasValue ? x.NumberOfCases.Value >= 0 : true).WithMessage("Number of cases should be zero or a positive number.");
        }
    }
}
