using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Documents.Shared
{
    /// <summary>
    /// WQM Drill After Action Report, written from the drill model.
    /// </summary>
    public class WqmActionReport : DrillDocumentHelper<WqmDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "WQM Drill After Action Report";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            UpdateWqmScenarioFields(Model);
        }
    }
}
