using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Helpers
{
    /// <summary>
    /// The drill activity checklist opened while the drill is conducted.
    /// </summary>
    public interface IConductingDrillDocumentHelper
    {
        void DisplayDrillChecklist(DrillModel model);
    }
}
