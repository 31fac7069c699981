/*
 * Drives the add-custom TTX detection-system form: Save validates the model's TtxEds, inserts it
 * through an ExerciseService inside a unit of work, shows a confirmation, then dispatches an event
 * carrying the new system followed by a navigation event back to the TTX detection-system view.
 * Failed validation saves nothing and shows the model's errors in a popup. Cancel dispatches only
 * the back-navigation event.
 */
using System.Windows;
using System.Windows.Input;

using FenteVo.Modules.Shared.Models;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using FenteVo.Source.Validators;

namespace FenteVo.Modules.Shared.Helpers
{
    public class AddTtxDetectionSystemHelper : BaseViewHelper<IAddTtxDetectionSystem, AddDetectionSystemModel>
    {
        public AddTtxDetectionSystemHelper(IAddTtxDetectionSystem view, AddDetectionSystemModel model) : base(view, model)
        {
            Save = new ActionCommand(HandleSave);
            Cancel = new ActionCommand(HandleCancel);
        }
        private void HandleSave(object parameter)
        {
            // Clearing first keeps errors from a previous Save out of HasErrors.
            Model.ClearErrors();
            var validator = new TtxDetectionSystemValidator();
            Model.Validate(validator,Model.TtxEds);
            // Set before the error check, so the flag is applied even when validation fails.
            Model.TtxEds.IsUserDefined = true;
            if (!Model.HasErrors)
            {
                // The unit of work is disposed after SubmitChanges, before the message box and
                // events are raised.
                using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                {
                    IExerciseService service = new ExerciseService(unitOfWork);
                    service.Insert(Model.TtxEds);
                    service.SubmitChanges();
                }
                MessageBox.Show("The custom event detection system was successfully added to the database.", "Information",
                                MessageBoxButton.OK, MessageBoxImage.Information);
                // The added event, with the new system under "NewTtxEds", goes out before the
                // back-navigation event.
                Event attnEvent = new Event("TtxCustomEventDetectionSystemAdded");
                attnEvent.Attributes["NewTtxEds"] = Model.TtxEds;
                EventDispatcher.DispatchEvent(attnEvent);
                EventDispatcher.DispatchEvent(new Event("TtxBackToEventDetectionSystem"));
            }
            else
            {
                // Lists the errors that Validate stored in the model.
                ValidationErrors popup = new ValidationErrors(Model);
                    popup.DisplayPopup();
            }
        }

        private void HandleCancel(object parameter)
        {
            EventDispatcher.DispatchEvent(new Event("TtxBackToEventDetectionSystem"));
        }

        public ICommand Save { get; set; }
        public ICommand Cancel { get; set; }
    }
}
