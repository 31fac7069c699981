using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;

namespace FenteVo.Modules.FunctionalFullScale.Documents.ExPlans
{
    /// <summary>
    /// The Functional exercise plan: the exercise, its scenario and alerts, consequence management and participants.
    /// </summary>
    public class FunctionalExPlan : FfsDocument
    {
        public FunctionalExPlan(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "Functional Exercise Plan";
            UpdateExerciseFields();
            UpdateScenarioFields();
            UpdateConsequenceManagementFields();
            UpdateParticipantFields();
        }
    }
}
