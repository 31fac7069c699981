/*
 * A disposable tabletop objectives view that takes its defaults per exercise type and enables or
 * disables its controls.
 */
using System;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public interface IIdentifyObjectives : IView, IDisposable
    {
        void SetDefaults(ExerciseType exerciseType);
        void EnableControls(bool enable);
    }
}
