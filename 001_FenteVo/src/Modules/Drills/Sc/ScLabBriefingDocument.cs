using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Sc
{
    /// <summary>
    /// SC Laboratory Drill Briefing Document, written from the drill model.
    /// </summary>
    public class ScLabBriefingDocument : DrillDocumentHelper<ScDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "SC Laboratory Drill Briefing Document";
            UpdateDrillFields();
            UpdateScLabFields(Model);
        }
    }
}
