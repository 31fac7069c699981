using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Sc
{
    /// <summary>
    /// SC Drill Operations Section Chief Injects, written from the drill model.
    /// </summary>
    public class ScOperationSectionChiefInjects : DrillDocumentHelper<ScDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "SC Drill Operations Section Chief Injects";
            UpdateDrillFields();
            UpdateField("Operations Section Chief Title", GetOSChiefTitle(Model));
            UpdateScScenarioFields(Model);
        }
    }
}
