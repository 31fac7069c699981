/*
 * Fills the CCS SCADA Operator checklist from the constructor's model: title first, then drill,
 * objective-status and role fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Ccs
{
    /// <summary>
    /// CCS Drill SCADA Operator Checklist, written from the drill model.
    /// </summary>
    public class CcsScadaChecklist : DrillDocumentHelper<CcsDrillModel>
    {
        /// <summary>
        /// Forwards the model to the base and keeps no state of its own.
        /// </summary>
        public CcsScadaChecklist(CcsDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "CCS Drill SCADA Operator Checklist";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            UpdateRoleField("SCADA Operator", Role.ScadaOperator);
        }
    }
}
