/*
 * Fills the ESM SCADA Operator checklist from the constructor's model: title first, then drill,
 * objective-status and role fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Esm
{
    /// <summary>
    /// ESM Drill SCADA Operator Checklist, written from the drill model.
    /// </summary>
    public class EsmScadaChecklist : DrillDocumentHelper<EsmDrillModel>
    {
        public EsmScadaChecklist(EsmDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "ESM Drill SCADA Operator Checklist";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            // Same role label and Role.ScadaOperator as the CCS and WQM SCADA checklists.
            UpdateRoleField("SCADA Operator", Role.ScadaOperator);
        }
    }
}
