using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Documents.Shared
{
    /// <summary>
    /// WQM Drill Automatic Injects, written from the drill model.
    /// </summary>
    public class WqmAutomaticInjects : DrillDocumentHelper<WqmDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "WQM Drill Automatic Injects";
            UpdateDrillFields();
            UpdateWqmScenarioFields(Model);
        }
    }
}
