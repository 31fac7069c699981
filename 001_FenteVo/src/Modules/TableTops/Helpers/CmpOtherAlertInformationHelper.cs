/*
 * Handles the other-alert details form. The Details command makes the clicked
 * PritavikTtxCmOtherDetail the model's OtherDetail, and the form edits it from there. Save
 * validates that detail and either replaces it with a new one or lists the failures in a popup. A
 * separate command opens the Ccs3d popup and ignores its parameter.
 */
using System;
using System.Windows.Input;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Validators;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class CmpOtherAlertInformationHelper : BaseViewHelper<ICmpOtherAlertInformation, CmpTtxModel>
    {

        private ICmpTtxService service;

        public ICommand AddInfoClicked { get; set; }
        public ICommand AddEditDetailsClicked { get; set; }
        
        public ICommand SaveClicked { get; set; }

        public CmpOtherAlertInformationHelper(ICmpOtherAlertInformation view,
            CmpTtxModel model, ICmpTtxService service)
            : base(view, model)
        {
            this.service = service;
            AddInfoClicked = new ActionCommand(HandleAddInfoClicked);
            AddEditDetailsClicked = new ActionCommand(HandleAddEditDetails);
            SaveClicked = new ActionCommand (HandleSave);
        }
        
        private void HandleAddInfoClicked(Object parameter)
        {
            IPopup ccs3d = new FenteVo.Modules.Shared.Views.Ccs3d();
            ccs3d.DisplayPopup();
        }

        private void HandleAddEditDetails(Object parameter)
        {
            // The parameter must be a PritavikTtxCmOtherDetail. A null parameter stores null, and
            // Save then reports that no alert was chosen.
            PritavikTtxCmOtherDetail detail = (PritavikTtxCmOtherDetail)parameter;
            Model.OtherDetail = detail;
        }
        
        private void HandleSave(Object parameter)
        {
            PritavikTtxCmOtherDetail detail = Model.OtherDetail;
            // Earlier errors are cleared first, so the popup shows only this attempt's problems. A
            // null detail and a detail with no AlertNumber get the same "select an alert" error,
            // so the validator runs only once an alert number is present.
            Model.ClearErrors();
            if (detail != null)
            {
                if (detail.AlertNumber.HasValue)
                {
                    var validator = new TtxCmpOtherDetailValidator();
                    var results = validator.Validate(detail);
                    if (!results.IsValid)
                    {
                        ModelError error;
                        foreach (var failure in results.Errors)
                        {
                            // Each validator failure becomes a validation ModelError keyed by its
                            // property name, and all of them appear in one popup.
                            error = new ModelError(failure.PropertyName, failure.ErrorMessage, ModelErrorType.Validation);
                            Model.Errors.Add(error);
                        }
                        IPopup validation = new ValidationErrors(Model);
                        validation.DisplayPopup();
                    }
                    else
                    {
                        // Success only swaps in a blank detail, and the validated object is left
                        // as the form edited it.
                        Model.OtherDetail = new PritavikTtxCmOtherDetail();
                    }
                }
                else
                {
                    ModelError error = new ModelError("", "Please select the Alert for which you want to enter information by clicking the 'Details' button.", ModelErrorType.Validation);

                    Model.Errors.Add(error);
                    IPopup validation = new ValidationErrors(Model);
                    validation.DisplayPopup();
                }
            }
            else
            {

               ModelError error = new ModelError("", "Please select the Alert for which you want to enter information by clicking the 'Details' button.", ModelErrorType.Validation);
                
                Model.Errors.Add(error);
                IPopup validation = new ValidationErrors(Model);
                validation.DisplayPopup();
                

            }
        }       

    }
}
