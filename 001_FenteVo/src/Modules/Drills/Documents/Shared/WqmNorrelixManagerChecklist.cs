/*
 * Fills the WQM WUERM checklist from the constructor's model: title first, then drill,
 * objective-status and role fields.
 */
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Documents.Shared
{
    /// <summary>
    /// WQM Drill WUERM Checklist, written from the drill model.
    /// </summary>
    public class WqmNorrelixManagerChecklist : DrillDocumentHelper<WqmDrillModel>
    {
        public WqmNorrelixManagerChecklist(WqmDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "WQM Drill WUERM Checklist";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            // Unlike WqmExercisePlan, this document writes no WQM scenario fields, only the role.
            UpdateRoleField("WUERM", Role.WUERM);
        }
    }
}
