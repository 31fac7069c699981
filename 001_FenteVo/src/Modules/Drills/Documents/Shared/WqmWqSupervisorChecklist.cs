/*
 * Fills the WQM water quality supervisor checklist from the model given to its constructor, adding
 * objective status and the supervisor's role field to the common drill fields.
 */
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Documents.Shared
{
    /// <summary>
    /// WQM Drill Water Quality Supervisor Checklist, written from the drill model.
    /// </summary>
    public class WqmWqSupervisorChecklist : DrillDocumentHelper<WqmDrillModel>
    {
        public WqmWqSupervisorChecklist(WqmDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "WQM Drill Water Quality Supervisor Checklist";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            // No WQM scenario fields are written here.
            UpdateRoleField("Water Quality Supervisor", Role.WaterQualitySupervisor);
        }
    }
}
