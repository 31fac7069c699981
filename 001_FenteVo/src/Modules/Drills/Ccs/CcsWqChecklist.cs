/*
 * Fills the CCS Water Quality Supervisor checklist from the constructor's model: title first, then
 * drill, objective-status and role fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Ccs
{
    /// <summary>
    /// CCS Drill Water Quality Supervisor Checklist, written from the drill model.
    /// </summary>
    public class CcsWqChecklist : DrillDocumentHelper<CcsDrillModel>
    {
        public CcsWqChecklist(CcsDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "CCS Drill Water Quality Supervisor Checklist";
            UpdateDrillFields();
            // Writes objective status where CcsWqInject, for the same role, calls
            // UpdateCcsScenarioFields instead.
            UpdateObjectiveStatusFields();
            UpdateRoleField("Water Quality Supervisor", Role.WaterQualitySupervisor);
        }
    }
}
