/*
 * Fills the Finance/Administration Section checklist from an FfsModel. It sets the title through
 * SetTitle and writes the shared exercise fields. It then fills two role fields, one for the
 * participants holding the section chief role and one for those holding the section personnel
 * role. Each role goes into its own named field.
 */
using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.FunctionalFullScale.Documents.CmChecklists
{
    /// <summary>
    /// The Finance/Administration Section checklist: the exercise and the participants holding its roles.
    /// </summary>
    public class AdministrationSectionChecklist : FfsDocument
    {
        public AdministrationSectionChecklist(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Finance/Administration Section Checklist");
            UpdateExerciseFields();
            UpdateRoleField("Finance/Administration Section Chief", Role.FfsFinanceAdminSectionChief);
            UpdateRoleField("Finance/Administration Section Personnel", Role.FfsFinanceAdminSectionPersonnel);
        }
    }
}
