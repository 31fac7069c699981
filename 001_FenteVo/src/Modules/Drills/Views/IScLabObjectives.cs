using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Views
{
    public interface IScLabObjectives : IView, IDisposable
    {
        /// <summary>
        /// Takes a PritavikScLabObjective, the item type of IScDrillService.GetLabObjectives.
        /// </summary>
        void SelectObjective(Source.Models.PritavikScLabObjective objective);
    }
}
