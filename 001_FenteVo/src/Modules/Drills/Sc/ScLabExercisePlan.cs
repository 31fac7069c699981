using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Sc
{
    /// <summary>
    /// SC Laboratory Drill Exercise Plan, written from the drill model.
    /// </summary>
    public class ScLabExercisePlan : DrillDocumentHelper<ScDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "SC Laboratory Drill Exercise Plan";
            UpdateDrillFields();
            UpdateScLabFields(Model);
        }
    }
}
