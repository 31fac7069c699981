using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Sc
{
    /// <summary>
    /// SC Drill Exercise Plan, written from the drill model.
    /// </summary>
    public class ScUtilityExercisePlan : DrillDocumentHelper<ScDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "SC Drill Exercise Plan";
            UpdateDrillFields();
            UpdateScScenarioFields(Model);
            UpdateScSubObjectiveFields(Model);
        }
    }
}
