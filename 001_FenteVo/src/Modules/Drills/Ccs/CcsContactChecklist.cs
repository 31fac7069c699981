/*
 * Fills the CCS Contact Center Supervisor checklist from the constructor's model: title first,
 * then drill, objective-status and role fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Ccs
{
    /// <summary>
    /// CCS Drill Contact Center Supervisor Checklist, written from the drill model.
    /// </summary>
    public class CcsContactChecklist : DrillDocumentHelper<CcsDrillModel>
    {
        public CcsContactChecklist(CcsDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "CCS Drill Contact Center Supervisor Checklist";
            UpdateDrillFields();
            // Objective status takes the place of the scenario fields that CcsContactCenterInject
            // writes for the same role.
            UpdateObjectiveStatusFields();
            UpdateRoleField("Contact Center Supervisor", Role.ContactCenterSupervisor);
        }
    }
}
