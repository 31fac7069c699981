/*
 * Offers one command that builds the Scenario document from the model, writes it to the location
 * returned for Scenario.docx and then opens it.
 */
using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using System.Windows.Input;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    public class ReviewScenarioHelper : BaseViewHelper<IReviewScenario, FfsModel>
    {
        private DocumentHelper docHelper;

        public ReviewScenarioHelper(IReviewScenario view, FfsModel model)
            : base(view, model)
        {
            ScenarioClicked = new BusyActionCommand(HandleScenarioClicked);
            // A DocumentHelper is created here instead of injected, so its path and open behaviour
            // cannot be replaced from outside.
            docHelper = new DocumentHelper();
        }

        private void HandleScenarioClicked(object parameter)
        {
            var document = new Scenario(Model);
            var directoryName = docHelper.GetDocumentPath("Scenario.docx");
            document.CreatePackage(directoryName);
            docHelper.OpenDocument(directoryName);
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        public ICommand ScenarioClicked { get; set; }
    }
}
