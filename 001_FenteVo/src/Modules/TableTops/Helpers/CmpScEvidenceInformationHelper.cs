/*
 * Controls which extra evidence fields are visible for the site-characterization detail in
 * CmpTtxModel. One handler serves both the selection command and the first display. A non-zero
 * evidence id stores the new choice and blanks the dependent text fields. An id of 0 re-applies
 * visibility for the id already stored without erasing anything.
 */
using System;
using System.Windows;
using System.Windows.Input;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class CmpScEvidenceInformationHelper : BaseViewHelper<ICmpScEvidenceInformation, Models.CmpTtxModel>
    {
        private readonly ICmpTtxService _service;
        public CmpScEvidenceInformationHelper(ICmpScEvidenceInformation view, Models.CmpTtxModel model, ICmpTtxService service) : base(view, model)
        {
            _service = service;
             
            SelectSiteCharacterization = new ActionCommand(HandleSelectSiteCharacterization);
            // Called with 0 so that opening the screen restores the field layout for a
            // TtxEvidenceId already set on the detail.
            HandleSelectSiteCharacterization(0);

        }
         
        private void HandleSelectSiteCharacterization(object parameter)
        {
            // All optional fields start hidden and the label starts empty; only a matching branch
            // below shows any of them. A null parameter leaves everything hidden.
            Model.SceOtherVisibility = Visibility.Collapsed ;
            Model.SceTypeVisibility = Visibility.Collapsed;
            Model.SceAnomalyVisibility = Visibility.Collapsed;
            Model.SceLblType = "";

            if (parameter != null)
            {
                var evidence = (int)parameter;
                // A new choice blanks the other, type and anomaly texts, so values typed for an
                // earlier evidence kind are not kept.
                if (evidence != 0)
                {
                    Model.SceDetail.TtxEvidenceId = evidence;
                    Model.SceDetail.ScEvidenceOther = "";
                    Model.SceDetail.ScEvidenceType = "";
                    Model.SceDetail.ScAnomalyDetected = "";
                }
                else
                {
                    if (Model.SceDetail.TtxEvidenceId != null)
                    {
                        evidence = Model.SceDetail.TtxEvidenceId.Value;
                    }
                }

                // Id 1 shows only the type field. Ids 3 and 4 also show the anomaly field, each
                // with its own label. Id 5 shows only the other field. Any other id, such as 2,
                // shows nothing extra.
                if (evidence == 1)
                {
                    Model.SceTypeVisibility = Visibility.Visible;
                    Model.SceLblType = "Type of Security Breach:";
                }
                if (evidence == 3)
                {
                    Model.SceTypeVisibility = Visibility.Visible;
                    Model.SceLblType = "Type of Safety Screening Equipment:";
                    Model.SceAnomalyVisibility = Visibility.Visible;
                }

                if (evidence == 4)
                {
                    Model.SceTypeVisibility = Visibility.Visible;
                    Model.SceLblType = "Type of Rapid Field Test:";
                    Model.SceAnomalyVisibility = Visibility.Visible;
                }
  
                 
                if (evidence == 5)
                {
                    Model.SceOtherVisibility = Visibility.Visible;

                }
  
            }
        }

         public ICommand SelectSiteCharacterization { get; set; } 
    }
}
