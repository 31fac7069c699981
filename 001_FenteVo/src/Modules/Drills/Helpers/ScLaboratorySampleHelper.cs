/*
 * Backs the laboratory sample step. Picking a laboratory writes its id into Model.NewLaboratory.
 * The add command validates that entry, appends it to Model.SelectedLaboratories, passes the model
 * to the service and starts a fresh entry. IsOther becomes true only for laboratory id 6, and it
 * raises a change notification each time it is set.
 */
using System.Windows.Input;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using FenteVo.Source.Validators;


namespace FenteVo.Modules.Drills.Helpers
{
    public class ScLaboratorySampleHelper : BaseViewHelper<IScLaboratorySample, ScDrillModel>
    {
        /// <summary>
        /// Starts as an empty PritavikLaboratory rather than null. The setter does not run for this
        /// initial value, so Model.NewLaboratory gets no id until a choice is made.
        /// </summary>
        private PritavikLaboratory selectLaboratory = new PritavikLaboratory();
        private bool isOther;
        private IScDrillService service;
        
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

                // A null value clears IsOther but leaves the id already written into
                // Model.NewLaboratory.
                if (value != null)
                {
                    Model.NewLaboratory.LaboratoryId = value.Id;
                    IsOther = value.Id == 6;                    
                }
                else
                    IsOther = false;
            }
        }

        public ScLaboratorySampleHelper(IScLaboratorySample view, ScDrillModel model, IScDrillService _service)
            : base(view, model)
        {
            AddLaboratory = new ActionCommand(HandleAddLaboratory);
            SelectContaminant = new ActionCommand(HandleSelectContaminant);

            service = _service;
            HandleSelectContaminant(Model.SelectedContaminats);
        }

        public void HandleAddLaboratory(object parameter)
        {
            // Errors are cleared first so that HasErrors reflects only this check of
            // NewLaboratory.
            Model.ClearErrors();
            var validator = new ScDrillLaboratoryValidator();
            Model.Validate(validator, Model.NewLaboratory);
            if (!Model.HasErrors)
            {
                // The validated object itself is stored and then replaced below with a new one, so
                // later edits go to a fresh entry.
                Model.SelectedLaboratories.Add(Model.NewLaboratory);
                service.UpdateLabTerminationPoint(Model);
                // This runs through the setter, so IsOther drops to false. It does not touch
                // NewLaboratory, which is replaced on the next line.
                SelectedLaboratory = null;
                Model.NewLaboratory = new PritavikScDrillLaboratory();
            }
            else
            {
                var dialog = new ValidationErrors(Model);
                dialog.DisplayPopup();
            }
        }

        private void HandleSelectContaminant(object parameter)
        {
            var selectedContaminats = (System.Collections.Generic.IEnumerable<PritavikContaminant>)parameter;
        }
    }
}
