using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;

namespace FenteVo.Modules.FunctionalFullScale.Documents.OsInjects
{
    /// <summary>
    /// The ESM alert injects: the exercise and its ESM alerts.
    /// </summary>
    public class EsmAlertInjects : FfsDocument
    {
        public EsmAlertInjects(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise ESM Alert Injects");
            UpdateExerciseFields();
            UpdateEsmAlertFields();
        }
    }
}
