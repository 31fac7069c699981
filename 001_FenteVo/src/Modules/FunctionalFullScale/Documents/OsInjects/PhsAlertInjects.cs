using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;

namespace FenteVo.Modules.FunctionalFullScale.Documents.OsInjects
{
    /// <summary>
    /// The PHS alert injects: the exercise and its PHS alerts.
    /// </summary>
    public class PhsAlertInjects : FfsDocument
    {
        public PhsAlertInjects(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise PHS Alert Injects");
            UpdateExerciseFields();
            UpdatePhsAlertFields();
        }
    }
}
