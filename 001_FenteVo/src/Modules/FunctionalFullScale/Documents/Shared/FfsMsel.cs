using FenteVo.Modules.FunctionalFullScale.Models;

namespace FenteVo.Modules.FunctionalFullScale.Documents.Shared
{
    /// <summary>
    /// The master scenario events list: the exercise, its scenario and alerts, and the consequence management events.
    /// </summary>
    public class FfsMsel : FfsDocument
    {
        public FfsMsel(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Master Scenario Events List");
            UpdateExerciseFields();
            UpdateScenarioFields();
            UpdateConsequenceManagementFields();
        }
    }
}
