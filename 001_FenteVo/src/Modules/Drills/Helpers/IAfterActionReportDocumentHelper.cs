using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Helpers
{
    /// <summary>
    /// The drill's after-action report documents (AfterActionReportHelper and HotWashHelper).
    /// </summary>
    public interface IAfterActionReportDocumentHelper
    {
        void DisplayActionReport(DrillModel model);
        void DisplayScActionReport(DrillModel model);
        void DisplayScLabActionReport(DrillModel model);
    }
}
