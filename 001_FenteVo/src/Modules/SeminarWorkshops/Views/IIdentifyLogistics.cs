/*
 * A disposable logistics view whose defaults depend on the Exercise and its ExerciseType.
 */
using System;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;

namespace FenteVo.Modules.SeminarWorkshops.Views
{
    public interface IIdentifyLogistics : IView, IDisposable
    {
        void SetDefaults(Exercise exercise, ExerciseType type);
    }
}
