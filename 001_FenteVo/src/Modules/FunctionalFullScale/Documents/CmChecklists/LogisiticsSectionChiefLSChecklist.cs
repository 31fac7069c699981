using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.FunctionalFullScale.Documents.CmChecklists
{
    /// <summary>
    /// The Logistics Section Chief and Logistics Section checklist: the exercise and the participants holding its roles.
    /// </summary>
    public class LogisiticsSectionChiefLSChecklist : FfsDocument
    {
        public LogisiticsSectionChiefLSChecklist(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Logistics Section Chief and Logistics Section Checklist");
            UpdateExerciseFields();
            UpdateRoleField("Logistics Section Chief", Role.FfsLogisticsSectionChief);
            UpdateRoleField("Logistics Section Personnel", Role.FfsLogisticsSectionPersonnel);
        }
    }
}
