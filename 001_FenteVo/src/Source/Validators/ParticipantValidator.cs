/*
 * Caps the lengths of a participant's name, address and contact fields. First and last names must
 * have at least one character, and the email format is checked.
 */
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
    class ParticipantValidator : AbstractValidator<PritavikParticipant>
    {
        public ParticipantValidator()
        {
            RuleFor(x => x.FirstName).Length(1, 100);
            RuleFor(x => x.LastName).Length(1, 100);
            RuleFor(x => x.Title).Length(0, 100);
            RuleFor(x => x.Address1).Length(0, 100);
            RuleFor(x => x.Address2).Length(0, 100);
            RuleFor(x => x.City).Length(0, 100);
            RuleFor(x => x.State).Length(0, 50);
            RuleFor(x => x.Zip).Length(0, 10);
            RuleFor(x => x.UtilityDivision).Length(0, 100);
            RuleFor(x => x.OfficePhone).Length(0, 50);
            RuleFor(x => x.CellPhone).Length(0, 50);
            RuleFor(x => x.Fax).Length(0, 50);
            // Only the exact empty string skips the format check, so text made only of spaces is
            // still checked as an address.
            RuleFor(x => x.Email).EmailAddress().When(x => x.Email != string.Empty);
            RuleFor(x => x.Email).Length(0, 100);
        }
    }
}
