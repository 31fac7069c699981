/*
 * Fills the PHS Water Quality Supervisor checklist from the constructor's model: title first, then
 * drill, objective-status and role fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Phs
{
    /// <summary>
    /// PHS Drill Water Quality Supervisor Checklist, written from the drill model.
    /// </summary>
    public class PhsWqSupervisorChecklist : DrillDocumentHelper<PhsDrillModel>
    {
        public PhsWqSupervisorChecklist(PhsDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "PHS Drill Water Quality Supervisor Checklist";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            // Same label and Role.WaterQualitySupervisor as the CCS Water Quality Supervisor
            // checklist.
            UpdateRoleField("Water Quality Supervisor", Role.WaterQualitySupervisor);
        }
    }
}
