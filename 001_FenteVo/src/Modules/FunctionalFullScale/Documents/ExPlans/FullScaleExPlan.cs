using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;

namespace FenteVo.Modules.FunctionalFullScale.Documents.ExPlans
{
    /// <summary>
    /// The Full Scale exercise plan: the exercise, its scenario and alerts, consequence management and participants.
    /// </summary>
    public class FullScaleExPlan : FfsDocument
    {
        public FullScaleExPlan(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "Full Scale Exercise Plan";
            UpdateExerciseFields();
            UpdateScenarioFields();
            UpdateConsequenceManagementFields();
            UpdateParticipantFields();
        }
    }
}
