namespace FenteVo.Source.Validators
{
    using FenteVo.Source.Models;
    using FluentValidation;

    /// <summary>
    /// Defines the <see cref="ScActivityValidator" /> class.
    /// </summary>
    public class ScActivityValidator : AbstractValidator<PritavikTtxActivity>
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ScActivityValidator"/> class.
        /// </summary>
        public ScActivityValidator()
        {
            // A title must have 1 to 100 characters; Length does not reject null, so a null title
            // still passes.
            this.RuleFor(x => x.Title).Length(1, 100);
            this.RuleFor(x => x.Description).Length(0, 1000);
        }

        #endregion
    }
}
