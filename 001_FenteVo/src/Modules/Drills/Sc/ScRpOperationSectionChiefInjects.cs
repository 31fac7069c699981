using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Sc
{
    /// <summary>
    /// SC Drill Response Partner Operations Section Chief Injects, written from the drill model.
    /// </summary>
    public class ScRpOperationSectionChiefInjects : DrillDocumentHelper<ScDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "SC Drill Response Partner Operations Section Chief Injects";
            UpdateDrillFields();
            UpdateField("Operations Section Chief Title", GetOSChiefTitle(Model));
            UpdateScScenarioFields(Model);
            UpdateScResponsePartnerFields(Model);
        }
    }
}
