/*
 * Drives the add-custom-detection-system form: Save validates the model's Eds, inserts it through
 * an ExerciseService inside a unit of work, confirms with a message box, then dispatches an event
 * carrying the new system followed by a navigation event back to the detection-system view. On
 * validation errors nothing is saved and the errors are shown in a popup instead. Cancel
 * dispatches only the back-navigation event, so the entered Eds is neither saved nor announced.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Modules.Shared.Models;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using FenteVo.Source.Validators;

namespace FenteVo.Modules.Shared.Helpers
{
    public class AddDetectionSystemHelper : BaseViewHelper<IAddDetectionSystem, AddDetectionSystemModel>
    {
        public AddDetectionSystemHelper(IAddDetectionSystem view, AddDetectionSystemModel model) : base(view, model)
        {
            Save = new ActionCommand(HandleSave);
            Cancel = new ActionCommand(HandleCancel);
        }
        private void HandleSave(object parameter)
        {
            // Errors from an earlier attempt are cleared first, so HasErrors below reflects only
            // this validation run.
            Model.ClearErrors();
            var validator = new DetectionSystemValidator();
            Model.Validate(validator,Model.Eds);
            // The flag is set before the error check, so the Eds is marked user-defined even when
            // validation fails and nothing is saved.
            Model.Eds.IsUserDefined = true;
            if (!Model.HasErrors)
            {
                // The unit of work is disposed right after SubmitChanges, before the message box
                // and events, so listeners run after the insert has been submitted.
                using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                {
                    IExerciseService service = new ExerciseService(unitOfWork);
                    service.Insert(Model.Eds);
                    service.SubmitChanges();
                }
                MessageBox.Show("The custom event detection system was successfully added to the database.", "Information",
                                MessageBoxButton.OK, MessageBoxImage.Information);
                // The added event, carrying the new Eds under "NewEds", is dispatched before the
                // back-navigation event.
                Event attnEvent = new Event("DrillCustomEventDetectionSystemAdded");
                attnEvent.Attributes["NewEds"] = Model.Eds;
                EventDispatcher.DispatchEvent(attnEvent);
                EventDispatcher.DispatchEvent(new Event("DrillBackToEventDetectionSystem"));
            }
            else
            {
                // Shows the errors collected in the model by Validate.
                ValidationErrors popup = new ValidationErrors(Model);
                    popup.DisplayPopup();
            }
        }
        private void HandleCancel(object parameter)
        {
            EventDispatcher.DispatchEvent(new Event("DrillBackToEventDetectionSystem"));
        }
        public ICommand Save { get; set; }
        public ICommand Cancel { get; set; }
        public override void Dispose()
        {
            
        }
    }
}
