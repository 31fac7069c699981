/*
 * Drives a popup that asks for a new exercise's title and type. Save validates the model with
 * ExerciseTitleValidator, which checks the title against existing exercises through the injected
 * service. On success the popup closes and ExerciseNameAdded carries the title and the checked
 * type's Id. On failure the errors show in a popup and the form stays open. Cancel and Close only
 * close the popup.
 */
using System.Linq;
using System.Windows.Input;
using FenteVo.Modules.Shared.Models;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Validators;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Shared.Helpers
{
    public class ExerciseTitleHelper : BaseViewHelper<IPopup, ExerciseTitleModel>
    {
        private PritavikExerciseType type;
        private IExerciseTitleService service;

        public PritavikExerciseType SelectedType
        {
            get { return type; }
            set
            {
                type = value;
                NotifyPropertyChanged("SelectedType");
            }
        }

        public ExerciseTitleHelper(IPopup view, IExerciseTitleService service, ExerciseTitleModel model)
            : base(view, model)
        {
            this.service = service;

            Save = new ActionCommand(HandleSave);
            Cancel = new ActionCommand(HandleCancel);
            Close = new ActionCommand(HandleClose);
        }

        public void HandleSave(object parameter)
        {
            Model.ClearErrors();
            ExerciseTitleValidator validator = new ExerciseTitleValidator(service);
            Model.Validate(validator, Model);
            if (!Model.HasErrors)
            {
                // The popup is closed before the event is dispatched, so listeners act after it is
                // gone.
                View.ClosePopup();
                var evt = new Event("ExerciseNameAdded");
                evt.Attributes["ExerciseTitle"] = Model.Title;
                // Validation has already rejected a list with no checked type, so FirstOrDefault
                // finds one here; if several are checked, the first in list order wins.
                evt.Attributes["ExerciseType"] = Model.ExerciseTypeList.FirstOrDefault(x => x.IsChecked).Id;
                EventDispatcher.DispatchEvent(evt);
            }
            else
            {
                var errors = new ValidationErrors(Model);
                errors.DisplayPopup();
            }
        }

        public void HandleCancel(object parameter)
        {
            View.ClosePopup();
        }

        public void HandleClose(object parameter)
        {
            View.ClosePopup();
        }

        public ICommand Save { get; set; }
        public ICommand Cancel { get; set; }

        public ICommand Close { get; set; }
    }
}
