using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Ccs
{
    /// <summary>
    /// CCS Drill Exercise Plan, written from the drill model.
    /// </summary>
    public class CcsExcercisePlan : DrillDocumentHelper<CcsDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "CCS Drill Exercise Plan";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            UpdateCcsScenarioFields(Model);
        }
    }
}
