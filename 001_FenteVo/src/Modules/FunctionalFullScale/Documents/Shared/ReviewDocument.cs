using FenteVo.Modules.FunctionalFullScale.Models;

namespace FenteVo.Modules.FunctionalFullScale.Documents.Shared
{
    /// <summary>
    /// The scenario review: the exercise, its scenario and the chosen component alerts.
    /// </summary>
    public class ReviewDocument : FfsDocument
    {
        public ReviewDocument(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Scenario Review");
            UpdateExerciseFields();
            UpdateScenarioFields();
        }
    }
}
