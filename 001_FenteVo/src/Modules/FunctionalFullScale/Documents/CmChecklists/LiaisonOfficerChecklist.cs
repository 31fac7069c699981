using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.FunctionalFullScale.Documents.CmChecklists
{
    /// <summary>
    /// The Liaison Officer checklist: the exercise and the participants holding the role.
    /// </summary>
    public class LiaisonOfficerChecklist : FfsDocument
    {
        public LiaisonOfficerChecklist(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Liaison Officer Checklist");
            UpdateExerciseFields();
            UpdateRoleField("Liaison Officer", Role.FfsLiaisonOfficer);
        }
    }
}
