using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Phs
{
    /// <summary>
    /// PHS Drill Briefing Document, written from the drill model.
    /// </summary>
    public class PhsBriefingDocument : DrillDocumentHelper<PhsDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "PHS Drill Briefing Document";
            UpdateDrillFields();
            UpdatePhsScenarioFields(Model);
        }
    }
}
