/*
 * Holds the termination point being added, created with the given exercise type id, so the saved
 * record is tagged with the exercise type the screen was opened for.
 */
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Shared.Models
{
    public class AddTerminationPointModel : BaseViewModel
    {
        #region Constructors

        public AddTerminationPointModel(int exerciseTypeId)
        {
            this.TerminationPoint = new PritavikTerminationPoint() {ExerciseTypeId = exerciseTypeId}; 
        }
        #endregion
        #region View Interaction

        public PritavikTerminationPoint TerminationPoint { get; set; }

        #endregion
    }
}
