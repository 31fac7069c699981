using FluentValidation;

namespace FenteVo.Modules.Shared.Validators
{
    /// <summary>
    /// Rule names the exercise validators use that FluentValidation 9 does not have.
    /// </summary>
    public static class RuleBuilderExtensions
    {
        public static IRuleBuilderOptions<T, bool> IsTrue<T>(this IRuleBuilder<T, bool> rule)
        {
            return rule.Equal(true);
        }

        /// <summary>
        /// The list must be there and hold at least one item.
        /// </summary>
        public static IRuleBuilderOptions<T, TProperty> NotListEmpty<T, TProperty>(this IRuleBuilder<T, TProperty> rule)
        {
            return rule.NotEmpty();
        }
    }
}
