/*
 * Disposable view contract with one entry point, SetDefaults, which takes an ExerciseType so the
 * view can be configured for that exercise.
 */
using FenteVo.Source.Constants;
using FenteVo.Source.UI;
using System;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// The IPrepareDocuments interface.
    /// </summary>
    public interface IPrepareDocuments : IView, IDisposable
    {
        void SetDefaults(ExerciseType exerciseType);
    }
}
