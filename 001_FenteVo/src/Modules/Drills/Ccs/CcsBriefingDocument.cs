using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Ccs
{
    /// <summary>
    /// CCS Drill Briefing Document, written from the drill model.
    /// </summary>
    public class CcsBriefingDocument : DrillDocumentHelper<CcsDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "CCS Drill Briefing Document";
            UpdateDrillFields();
            UpdateCcsScenarioFields(Model);
        }
    }
}
