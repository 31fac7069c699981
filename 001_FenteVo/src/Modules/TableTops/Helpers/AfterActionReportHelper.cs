using System.Windows.Input;
using FenteVo.Modules.TableTops.Documents.Shared;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.TableTops.Helpers
{
    /// <summary>
    /// Connects the report button of the TTX after-action report view to the report document: it
    /// writes the report from the model and opens it.
    /// </summary>
    public class AfterActionReportHelper : BaseViewHelper<IAfterActionReport, TtxModel>
    {
        private DocumentHelper docHelper;

        public AfterActionReportHelper(IAfterActionReport view, TtxModel model)
            : base(view, model)
        {
            AARClicked = new BusyActionCommand(HandleAARClicked);
            this.docHelper = new DocumentHelper();
        }

        public void HandleAARClicked(object parameter)
        {
            TtxAfterActionReport report = new TtxAfterActionReport(Model);
            string path = docHelper.GetDocumentPath("TTX_AfterActionReport.docx");
            report.CreatePackage(path);
            docHelper.OpenDocument(path);
        }

        public ICommand AARClicked
        { get; set; }
    }
}
