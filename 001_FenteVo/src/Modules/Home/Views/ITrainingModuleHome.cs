using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Home.Views
{
    /// <summary>
    /// The training course shell that TrainingModuleHomeHelper drives.
    /// </summary>
    public interface ITrainingModuleHome : IView, IDisposable
    {
    }
}
