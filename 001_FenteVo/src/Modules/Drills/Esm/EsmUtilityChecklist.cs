/*
 * Fills the ESM Utility Security Personnel checklist from the constructor's model: title first,
 * then drill, objective-status and role fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Esm
{
    /// <summary>
    /// ESM Drill Utility Security Personnel Checklist, written from the drill model.
    /// </summary>
    public class EsmUtilityChecklist : DrillDocumentHelper<EsmDrillModel>
    {
        public EsmUtilityChecklist(EsmDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "ESM Drill Utility Security Personnel Checklist";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            // EsmUtilityInjects passes this same label and Role pair but writes scenario fields
            // instead of objective status.
            UpdateRoleField("Utility Security Personnel", Role.UtilitySecurityPersonnel);
        }
    }
}
