using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Phs
{
    /// <summary>
    /// PHS Drill Exercise Plan, written from the drill model.
    /// </summary>
    public class PhsExcercisePlan : DrillDocumentHelper<PhsDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "PHS Drill Exercise Plan";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            UpdatePhsScenarioFields(Model);
        }
    }
}
