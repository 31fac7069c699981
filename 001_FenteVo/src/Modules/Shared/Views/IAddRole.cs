/*
 * A disposable add-role view; role type visibility depends on the Exercise and ExerciseType.
 */
using System;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Shared.Views
{
    public interface IAddRole : IView, IDisposable
    {
        void ShowHideRoleType(Source.Constants.Exercise exercise, ExerciseType exerciseType);
    }
}
