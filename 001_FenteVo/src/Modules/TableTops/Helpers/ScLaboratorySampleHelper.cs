/*
 * Drives the laboratory-sample step: a laboratory picked in the view is copied into the pending
 * laboratory record on the model, and the add command validates that record and appends it to the
 * selected laboratories. The contaminant command shows the other-contaminant field only when a
 * contaminant with id 47 is in the selection. The constructor runs that check once against the
 * model's current selection, so the field matches data already on the model when the view opens.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Validators;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;

namespace FenteVo.Modules.TableTops.Helpers
{
    /// <summary>
    /// Helper for the <see cref="ScLaboratorySample"/> view.
    /// </summary>
    public class ScLaboratorySampleHelper : BaseViewHelper<IScLaboratorySample, ScTtxModel>
    {
        /// <summary>
        /// Starts as an empty instance; the setter does not run for it, so Model.NewLaboratory gets
        /// no LaboratoryId until the user picks a laboratory.
        /// </summary>
        private PritavikLaboratory selectLaboratory = new PritavikLaboratory();
        private bool isOther;

        // Commands
        public ICommand AddLaboratory { get; set; }
        public ICommand SelectContaminant { get; set; }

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

                if (value != null)
                {
                    // The pick is copied straight into the pending record; picking a laboratory
                    // with Id 6 sets LaboratoryId to 6 and IsOther to true.
                    Model.NewLaboratory.LaboratoryId = value.Id;
                    // other laboratory
                    IsOther = (value.Id == 6) ? true : false;
                }
                else
                {
                    // A null value, as set after a successful add, hides the other field but
                    // leaves the pending record's LaboratoryId unchanged.
                    IsOther = false;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScLaboratorySampleHelper"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="model">The model.</param>
        /// <param name="service">The service.</param>
        public ScLaboratorySampleHelper(IScLaboratorySample view, ScTtxModel model, IScTtxService service)
            : base(view, model)
        {
            AddLaboratory = new ActionCommand(HandleAddLaboratory);
            SelectContaminant = new ActionCommand(HandleSelectContaminant);

            HandleSelectContaminant(Model.SelectedContaminants);
        }

        /// <summary>
        /// Method to validate add laboratory 
        /// </summary>
        /// <param name="parameter"></param>
        public void HandleAddLaboratory(object parameter)
        {
            // Clearing first makes HasErrors reflect only this validation of the pending record.
            Model.ClearErrors();

            TtxLaboratoryValidator labValidator = new TtxLaboratoryValidator();
            Model.Validate(labValidator, Model.NewLaboratory);

            if (!Model.HasErrors)
            {
                Model.SelectedLaboratories.Add(Model.NewLaboratory);
                // Resetting the picker also sets IsOther to false through the setter.
                SelectedLaboratory = null;
                // A fresh record is created so the next laboratory starts empty.
                Model.NewLaboratory = new PritavikTtxLaboratory();
            }
            else
            {
                ValidationErrors errors = new ValidationErrors(Model);
                errors.DisplayPopup();
            }
        }

        /// <summary>
        /// Method to contaminant
        /// </summary>
        /// <param name="parameter"></param>
        private void HandleSelectContaminant(object parameter)
        {
            if (parameter != null)
            {
                bool isSelectedOther = false;
                // The cast throws InvalidCastException for any other parameter type; an empty
                // selection hides the field.
                IEnumerable<PritavikContaminant> selectedContaminants = (IEnumerable<PritavikContaminant>)parameter;

                foreach (PritavikContaminant contaminant in selectedContaminants)
                {
                    // other contaminant
                    if (contaminant.Id == 47)
                    {
                        isSelectedOther = true;
                        break;
                    }
                }

                if (isSelectedOther)
                {
                    View.ShowHideOtherContaminant(true);
                }
                else
                {
                    View.ShowHideOtherContaminant(false);
                    // Stale text is dropped when the field is hidden; the null-parameter branch
                    // below hides the field without clearing it.
                    Model.OtherContaminant = string.Empty;
                }
            }
            else
                View.ShowHideOtherContaminant(false);
        }
    }
}
