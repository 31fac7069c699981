using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Validators;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    /// <summary>
    /// Base of the seminar and workshop helpers: each of them gives its step list, its two
    /// messages and its reload target; the rest of the wizard is BaseExerciseHelper's.
    /// </summary>
    public abstract class SwHelper<TView, TExerciseModel, TExerciseModelService, TExerciseModelValidator>
        : BaseExerciseHelper<TView, TExerciseModel, TExerciseModelService, TExerciseModelValidator>

        where TView : IExercise
        where TExerciseModel : SwModel
        where TExerciseModelService : IExerciseModelService<TExerciseModel>
        where TExerciseModelValidator : ExerciseModelValidator<TExerciseModel>
    {
        public SwHelper(TView view)
            : base(view)
        {
        }

        /// <summary>
        /// Overload for a saved seminar or workshop: swId and step go on to the base class.
        /// </summary>
        public SwHelper(TView view, int swId, int step)
            : base(view, swId, step)
        {
        }

        /// <summary>
        /// Seminars and workshops have no scenario, so there is no scenario document to open.
        /// </summary>
        protected override void ReviewScenarioDocument()
        {
        }
    }
}
