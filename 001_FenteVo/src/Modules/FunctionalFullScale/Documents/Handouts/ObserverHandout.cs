/*
 * Fills the observer handout by setting the title and writing the exercise fields. It then builds
 * the Observers field from Model.Observers. The lambda gives each observer a one-cell row whose
 * text GetObserverInfo builds from that observer and the model.
 */
using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;

namespace FenteVo.Modules.FunctionalFullScale.Documents.Handouts
{
    /// <summary>
    /// The observer handout: the exercise and its observers.
    /// </summary>
    public class ObserverHandout : FfsDocument
    {
        public ObserverHandout(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Observer Handout");
            UpdateExerciseFields();
            UpdateField("Observers", GetRows(Model.Observers, null, p => new[] { GetObserverInfo(p, Model) }));
        }
    }
}
