using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.FunctionalFullScale.Documents.OsChecklists
{
    /// <summary>
    /// The Customer Service Representative checklist: the exercise and the participants holding the role.
    /// </summary>
    public class CustomerServiceRepChecklist : FfsDocument
    {
        public CustomerServiceRepChecklist(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Customer Service Representative Checklist");
            UpdateExerciseFields();
            UpdateRoleField("Customer Service Representative", Role.FfsCustomerServiceRepresentative);
        }
    }
}
