/*
 * Holds the one hazard condition that the add screen edits and the save handler validates and
 * inserts, created empty at construction.
 */
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Shared.Models
{
    public class AddHazardConditionModel : BaseViewModel
    {
        #region Constructors

        public AddHazardConditionModel()
        {
            HazardCondition = new PritavikHazardCondition();
        }
        #endregion
        #region View Interaction

        public PritavikHazardCondition HazardCondition { get; set; }

        #endregion
    }
}
