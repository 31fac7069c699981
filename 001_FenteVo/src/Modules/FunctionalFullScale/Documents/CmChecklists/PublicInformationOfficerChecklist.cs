using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.FunctionalFullScale.Documents.CmChecklists
{
    /// <summary>
    /// The Public Information Officer checklist: the exercise and the participants holding the role.
    /// </summary>
    public class PublicInformationOfficerChecklist : FfsDocument
    {
        public PublicInformationOfficerChecklist(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Public Information Officer Checklist");
            UpdateExerciseFields();
            UpdateRoleField("Public Information Officer", Role.FfsPublicInformationOfficer);
        }
    }
}
