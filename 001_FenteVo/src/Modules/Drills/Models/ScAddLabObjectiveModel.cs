/*
 * Wraps one lab objective for adding; the constructor creates an empty one, so bindings begin on
 * an object.
 */
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Models
{
    public class ScAddLabObjectiveModel : BaseViewModel
    {
        public ScAddLabObjectiveModel()
        {
            Objective = new PritavikScLabObjective();
        }

        public PritavikScLabObjective Objective { get; set; }
    }
}
