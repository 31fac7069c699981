/*
 * Builds the model's list of laboratories. Picking a laboratory fills the pending
 * Model.NewLaboratory entry. The add command then validates that entry and either appends it to
 * SelectedLaboratories and starts a new one, or shows the validation errors in a popup.
 */
using System;
using System.Windows.Input;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Validators;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class CmpLaboratorySampleHelper : BaseViewHelper<ICmpLaboratorySample, TtxModel>
    {

        private ICmpTtxService service;
        private PritavikLaboratory selectLaboratory = new PritavikLaboratory();
        private bool isOther;

        public ICommand AddLaboratory
        {
            get;
            set;
        }

        public bool IsOther
        {
            get { return isOther; }
            set
            {
                isOther = value;
                NotifyPropertyChanged("IsOther");
            }
        }

        public PritavikLaboratory SelectedLaboratory
        {
            get { return selectLaboratory; }
            set
            {
                selectLaboratory = value;
                NotifyPropertyChanged("SelectedLaboratory");
                // A non-null pick copies its Id onto the pending entry and shows the free-text
                // field only for Id 6. Clearing the pick hides the field but keeps the
                // LaboratoryId already copied.
                if (value != null)
                {
                    this.Model.NewLaboratory.LaboratoryId = value.Id;
                    this.IsOther = (value.Id == 6);
                }
                else
                {
                    IsOther = false;
                }
            }
        }

        public CmpLaboratorySampleHelper(ICmpLaboratorySample view,
          CmpTtxModel model, ICmpTtxService service)
            : base(view, model)
        {
            AddLaboratory = new ActionCommand(HandleAddLaboratory);

        }

        public void HandleAddLaboratory(Object parameter)
        {
            Model.ClearErrors();
            var validator = new TtxLaboratoryValidator();
            Model.Validate(validator, Model.NewLaboratory);
            if (!Model.HasErrors)
            {
                // The same object goes into the list, so a new NewLaboratory is created
                // afterwards; further edits to the old one would change the entry already added.
                // SelectedLaboratory is set to null first, which writes nothing to the model.
                Model.SelectedLaboratories.Add(Model.NewLaboratory);
                SelectedLaboratory = null;
                Model.NewLaboratory = new PritavikTtxLaboratory();
            }
            else
            {
                IPopup validation = new ValidationErrors(this.Model);
                validation.DisplayPopup();
            }
        }

    }
}
