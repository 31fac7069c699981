/*
 * Fills the PHS WUERM checklist from the constructor's model: title first, then drill,
 * objective-status and role fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Phs
{
    /// <summary>
    /// PHS Drill WUERM Checklist, written from the drill model.
    /// </summary>
    public class PhsNorrelixManagerChecklist : DrillDocumentHelper<PhsDrillModel>
    {
        public PhsNorrelixManagerChecklist(PhsDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "PHS Drill WUERM Checklist";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            // Same label and Role.WUERM as WqmNorrelixManagerChecklist; only the title and model
            // type differ.
            UpdateRoleField("WUERM", Role.WUERM);
        }
    }
}
