/*
 * View contract for preparing documents that takes its defaults from the exercise type.
 */
using System;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public interface IPrepareDocuments : IView, IDisposable
    {
        void SetDefaults(ExerciseType exerciseType);
    }
}
