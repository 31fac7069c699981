using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;

namespace FenteVo.Modules.FunctionalFullScale.Documents.Handouts
{
    /// <summary>
    /// The player handout: the exercise and its players with their roles.
    /// </summary>
    public class PlayerHandout : FfsDocument
    {
        public PlayerHandout(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Player Handout");
            UpdateExerciseFields();
            UpdateField("Players", GetRows(GetSelectedPlayers(), null, p => new[] { GetParticipantNameAndRole(p) }));
        }
    }
}
