/*
 * Fills the SC Laboratory Supervisor and Personnel checklist from the constructor's model: title,
 * drill fields, role, then SC lab fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Sc
{
    /// <summary>
    /// SC Drill Laboratory Supervisor and Personnel Checklist, written from the drill model.
    /// </summary>
    public class ScLabSuperPersonnelChecklist : DrillDocumentHelper<ScDrillModel>
    {
        public ScLabSuperPersonnelChecklist(ScDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "SC Drill Laboratory Supervisor and Personnel Checklist";
            UpdateDrillFields();
            // The label names supervisor and personnel, but the constant passed is
            // Role.UtilityLaboratorySupervisor.
            UpdateRoleField("Laboratory Supervisor and Personnel", Role.UtilityLaboratorySupervisor);
            UpdateScLabFields(Model);
        }
    }
}
