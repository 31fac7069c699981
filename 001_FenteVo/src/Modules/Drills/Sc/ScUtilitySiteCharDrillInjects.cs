using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Sc
{
    /// <summary>
    /// SC Drill Utility Site Characterization Injects, written from the drill model.
    /// </summary>
    public class ScUtilitySiteCharDrillInjects : DrillDocumentHelper<ScDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "SC Drill Utility Site Characterization Injects";
            UpdateDrillFields();
            UpdateScScenarioFields(Model);
            UpdateScSubObjectiveFields(Model);
        }
    }
}
