using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Sc
{
    /// <summary>
    /// SC Drill Briefing Document, written from the drill model.
    /// </summary>
    public class ScUtilityBriefingDocument : DrillDocumentHelper<ScDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "SC Drill Briefing Document";
            UpdateDrillFields();
            UpdateScScenarioFields(Model);
        }
    }
}
