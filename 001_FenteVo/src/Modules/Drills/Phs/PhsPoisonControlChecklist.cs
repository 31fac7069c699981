/*
 * Fills the PHS Poison Control Center checklist from the constructor's model: title first, then
 * drill, objective-status and role fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Phs
{
    /// <summary>
    /// PHS Drill Poison Control Center Checklist, written from the drill model.
    /// </summary>
    public class PhsPoisonControlChecklist : DrillDocumentHelper<PhsDrillModel>
    {
        /// <summary>
        /// Forwards the model to the base and keeps no state of its own.
        /// </summary>
        public PhsPoisonControlChecklist(PhsDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "PHS Drill Poison Control Center Checklist";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            UpdateRoleField("Poison Control Center", Role.PoisonControlCenter);
        }
    }
}
