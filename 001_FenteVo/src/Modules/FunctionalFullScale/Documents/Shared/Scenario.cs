using FenteVo.Modules.FunctionalFullScale.Models;

namespace FenteVo.Modules.FunctionalFullScale.Documents.Shared
{
    /// <summary>
    /// The exercise scenario: the exercise, its scenario and the chosen component alerts.
    /// </summary>
    public class Scenario : FfsDocument
    {
        public Scenario(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Scenario");
            UpdateExerciseFields();
            UpdateScenarioFields();
        }
    }
}
