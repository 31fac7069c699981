/*
 * Lets the user pick a laboratory, then validates the model's pending NewLaboratory and appends it
 * to SelectedLaboratories. Selecting a laboratory writes its Id into NewLaboratory and sets
 * IsOther when that Id is 6, which the view can bind to. A successful add clears the selection and
 * starts a fresh NewLaboratory, so the added entry is no longer edited through this helper.
 */
using System.Windows.Input;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Validators;
using FluentValidation;
using FluentValidation.Results;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    public class CmLaboratorySampleHelper : BaseViewHelper<ICmLaboratorySample, FfsModel>
    {
        public ICommand AddLaboratory { get; set; }

        private FfsService service;

        private bool isOther;

        public bool IsOther
        {
            get { return isOther; }
            set
            {
                isOther = value;
                this.NotifyPropertyChanged("IsOther");
            }
        }


        PritavikLaboratory selectLaboratory = new PritavikLaboratory();

        public PritavikLaboratory SelectedLaboratory
        {
            get { return selectLaboratory; }
            set
            {
                selectLaboratory = value;
                this.NotifyPropertyChanged("SelectedLaboratory");

                if (value != null)
                {

                    // Only the Id is copied; the selected PritavikLaboratory itself is not stored
                    // in the model.
                    this.Model.NewLaboratory.LaboratoryId = value.Id;

                    // Determine if we need to show the other box
                    this.IsOther = value.Id == 6 ? true : false;
                }
                else
                {
                    // A cleared selection turns IsOther off but leaves NewLaboratory.LaboratoryId
                    // as it was.
                    this.IsOther = false;
                }
            }
        }


        public CmLaboratorySampleHelper(ICmLaboratorySample view, FfsModel model, IFfsService service)
            : base(view, model)
        {
            this.AddLaboratory = new ActionCommand(this.HandleAddLaboratory);
        }

        public void HandleAddLaboratory(object parameter)
        {
            // Validate
            this.Model.ClearErrors();

            FfsLaboratoryValidator validator = new FfsLaboratoryValidator();
            // The branch below depends on Model.HasErrors after this call; errors from the
            // previous add were cleared just before.
            this.Model.Validate(validator, this.Model.NewLaboratory);

            if (!this.Model.HasErrors)
            {
                this.Model.SelectedLaboratories.Add(this.Model.NewLaboratory);
                // Setting null goes through the setter, which also sets IsOther to false.
                this.SelectedLaboratory = null;
                this.Model.NewLaboratory = new PritavikFfsLaboratory();
            }
            else
            {
                ValidationErrors popup = new ValidationErrors(this.Model);
                popup.DisplayPopup();
            }
        }
    }
}
