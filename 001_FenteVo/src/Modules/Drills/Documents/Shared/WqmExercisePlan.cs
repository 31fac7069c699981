using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Documents.Shared
{
    /// <summary>
    /// WQM Drill Exercise Plan, written from the drill model.
    /// </summary>
    public class WqmExercisePlan : DrillDocumentHelper<WqmDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "WQM Drill Exercise Plan";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            UpdateWqmScenarioFields(Model);
        }
    }
}
