using System;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;
using FenteVo.Source.Models;

namespace FenteVo.Modules.Drills.Views
{
    public interface IIdentifyObjectives : IView, IDisposable
    {
        /// <summary>
        /// Takes a PritavikObjective, the item type of the IExerciseService objective lists.
        /// </summary>
        void SelectObjective(PritavikObjective objective);
        void SetDefaults(ExerciseType exerciseType);
    }
}
