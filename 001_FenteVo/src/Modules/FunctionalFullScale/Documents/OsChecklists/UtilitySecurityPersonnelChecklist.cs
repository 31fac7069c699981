using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.FunctionalFullScale.Documents.OsChecklists
{
    /// <summary>
    /// The Utility Security Personnel checklist: the exercise and the participants holding the role.
    /// </summary>
    public class UtilitySecurityPersonnelChecklist : FfsDocument
    {
        public UtilitySecurityPersonnelChecklist(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Utility Security Personnel Checklist");
            UpdateExerciseFields();
            UpdateRoleField("Utility Security Personnel", Role.FfsUtilitySecurityPersonnel);
        }
    }
}
