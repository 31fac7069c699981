/*
 * Declares the FluentValidation rules for a PritavikUtility: name, address, city, state, zip and
 * contact are required, and email, phone and fax are format-checked only when given.
 */
using FluentValidation;
using FenteVo.Source.Models;

namespace FenteVo.Source.Validators
{
    class UtilityValidator : AbstractValidator<PritavikUtility>
    {
        public UtilityValidator()
        {
            RuleFor(x => x.UtilityName).NotEmpty();
            RuleFor(x => x.Address1).NotEmpty();
            RuleFor(x => x.City).NotEmpty();
            RuleFor(x => x.StateId).NotNull().WithMessage("Please select a state.");
            RuleFor(x => x.ZipCode).NotEmpty();
            RuleFor(x => x.UtilityPointOfContact).NotEmpty();
            RuleFor(x => x.Email).EmailAddress().When(x => !string.IsNullOrEmpty(x.Email));
            // The zip must be exactly five digits: 12345 passes and 12345-6789 fails.
            RuleFor(x => x.ZipCode).Matches(@"^(\d{5})$");
            // Ten bare digits: 5551234567 passes and 555-123-4567 fails; an empty value skips the
            // check.
            RuleFor(x => x.Phone).Matches(@"^(\d{10})$").When(x => !string.IsNullOrEmpty(x.Phone));
            RuleFor(x => x.Fax).Matches(@"^(\d{10})$").When(x => !string.IsNullOrEmpty(x.Fax));
        }
    }
}
