/*
 * Controls which extra evidence fields the view shows for the selected site characterization
 * evidence kind. The single handler first hides the other, type and anomaly fields and clears the
 * type label. For a non-zero id, it stores that id on the model and clears the text entered
 * earlier. It then shows fields according to the id. The constructor calls the handler with 0,
 * which re-applies the stored selection without clearing anything.
 */
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Source.UI;
using System;
using System.Windows;
using System.Windows.Input;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    public class ScEvidenceInformationHelper : BaseViewHelper<IScEvidenceInformation, FfsModel>
    {
        private IFfsService service;

        public ScEvidenceInformationHelper(IScEvidenceInformation view, FfsModel model, IFfsService service) : base(view, model)
        {
            this.service = service;
            SelectSiteCharacterization = new ActionCommand(HandleSelectSiteCharacterization);

            // Passing 0 means no new choice: if FfsScEvidenceId is already 3, the type label and
            // anomaly field are shown and the saved text is kept.
            HandleSelectSiteCharacterization(0);
        }

        private void HandleSelectSiteCharacterization(object parameter)
        {
            Model.SceOtherVisibility = Visibility.Collapsed;
            Model.SceTypeVisibility = Visibility.Collapsed;
            Model.SceAnomalyVisibility = Visibility.Collapsed;
            Model.SceLblType = "";

            if (parameter != null)
            {
                // The parameter must be a boxed int; a null parameter skips all of this and leaves
                // every field hidden.
                int evidenceId = (int)parameter;

                if (evidenceId != 0)
                {
                    // Choosing a new kind wipes the old answers; for example, switching to 4
                    // empties ScEvidenceType, so text entered for the earlier kind is not carried
                    // over.
                    Model.SceDetail.FfsScEvidenceId = evidenceId;
                    Model.SceDetail.ScEvidenceOther = "";
                    Model.SceDetail.ScEvidenceType = "";
                    Model.SceDetail.ScAnomalyDetected = "";
                }
                else
                {
                    // With 0 and no stored id, evidenceId stays 0, matches no case below, and all
                    // fields remain collapsed.
                    if (Model.SceDetail.FfsScEvidenceId != null)
                    {
                        evidenceId = Model.SceDetail.FfsScEvidenceId.Value;
                    }
                }

                if (evidenceId == 1)//SS
                {
                    Model.SceTypeVisibility = Visibility.Visible;
                    Model.SceLblType = "Type of Security Breach:";
                }

                if (evidenceId == 3)//HS
                {
                    Model.SceTypeVisibility= Visibility.Visible;
                    Model.SceLblType = "Type of Safety Screening Equipment:";
                    Model.SceAnomalyVisibility = Visibility.Visible;
                }

                if (evidenceId == 4)//PS
                {
                    Model.SceTypeVisibility = Visibility.Visible;
                    Model.SceLblType = "Type of Rapid Field Test:";
                    Model.SceAnomalyVisibility = Visibility.Visible;
                }

                // Only 5 shows the other field; 3 and 4 show the type and anomaly fields, 1 shows
                // the type field alone, and any other id shows none.
                if (evidenceId == 5)//SOI
                {
                    Model.SceOtherVisibility = Visibility.Visible;
                }
            }
        }

        public ICommand SelectSiteCharacterization { get; set; }
    }
}
