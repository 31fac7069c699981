/*
 * Fills the WQM SCADA Operator checklist from the constructor's model: title first, then drill,
 * objective-status and role fields.
 */
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Documents.Shared
{
    /// <summary>
    /// WQM Drill SCADA Operator Checklist, written from the drill model.
    /// </summary>
    public class WqmScadaChecklist : DrillDocumentHelper<WqmDrillModel>
    {
        /// <summary>
        /// Forwards the model to the base and keeps no state of its own.
        /// </summary>
        public WqmScadaChecklist(WqmDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "WQM Drill SCADA Operator Checklist";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            UpdateRoleField("SCADA Operator", Role.ScadaOperator);
        }
    }
}
