using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Documents.Shared
{
    /// <summary>
    /// WQM Drill Briefing Document, written from the drill model.
    /// </summary>
    public class WqmBriefingDocument : DrillDocumentHelper<WqmDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "WQM Drill Briefing Document";
            UpdateDrillFields();
            UpdateWqmScenarioFields(Model);
        }
    }
}
