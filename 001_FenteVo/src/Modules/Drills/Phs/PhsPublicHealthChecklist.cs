/*
 * Fills the PHS Public Health Partner checklist from the constructor's model: title first, then
 * drill, objective-status and role fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Phs
{
    /// <summary>
    /// PHS Drill Public Health Partner Checklist, written from the drill model.
    /// </summary>
    public class PhsPublicHealthChecklist : DrillDocumentHelper<PhsDrillModel>
    {
        public PhsPublicHealthChecklist(PhsDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "PHS Drill Public Health Partner Checklist";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            // No PHS scenario fields are written here, unlike PhsExcercisePlan and
            // PhsBriefingDocument.
            UpdateRoleField("Public Health Partner", Role.PublicHealthPartner);
        }
    }
}
