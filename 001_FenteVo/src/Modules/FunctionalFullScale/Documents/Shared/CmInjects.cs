using FenteVo.Modules.FunctionalFullScale.Models;

namespace FenteVo.Modules.FunctionalFullScale.Documents.Shared
{
    /// <summary>
    /// The consequence management injects: the exercise, its consequence management objectives, site characterization, laboratories and response partners.
    /// </summary>
    public class CmInjects : FfsDocument
    {
        public CmInjects(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Consequence Management Injects");
            UpdateExerciseFields();
            UpdateConsequenceManagementFields();
        }
    }
}
