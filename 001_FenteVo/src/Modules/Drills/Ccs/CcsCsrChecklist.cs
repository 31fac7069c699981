/*
 * Fills the CCS Customer Service Representative checklist from the constructor's model: title
 * first, then drill, objective-status and role fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Ccs
{
    /// <summary>
    /// CCS Drill Customer Service Representative Checklist, written from the drill model.
    /// </summary>
    public class CcsCsrChecklist : DrillDocumentHelper<CcsDrillModel>
    {
        public CcsCsrChecklist(CcsDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "CCS Drill Customer Service Representative Checklist";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            // Apart from the title, this role pair is all that differs from the other CCS
            // checklists.
            UpdateRoleField("Customer Service Representative", Role.CSRepresentative);
        }
    }
}
