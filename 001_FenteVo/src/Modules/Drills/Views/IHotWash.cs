/*
 * A disposable hot wash view that takes its defaults per exercise type.
 */
using System;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Views
{
    public interface IHotWash : IView, IDisposable
    {
        void SetDefaults(ExerciseType exerciseType);
    }
}
