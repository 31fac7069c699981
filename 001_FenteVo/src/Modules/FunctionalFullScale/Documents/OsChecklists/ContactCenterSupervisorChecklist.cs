using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.FunctionalFullScale.Documents.OsChecklists
{
    /// <summary>
    /// The Contact Center Supervisor checklist: the exercise and the participants holding the role.
    /// </summary>
    public class ContactCenterSupervisorChecklist : FfsDocument
    {
        public ContactCenterSupervisorChecklist(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Contact Center Supervisor Checklist");
            UpdateExerciseFields();
            UpdateRoleField("Contact Center Supervisor", Role.FfsContactCenterSupervisor);
        }
    }
}
