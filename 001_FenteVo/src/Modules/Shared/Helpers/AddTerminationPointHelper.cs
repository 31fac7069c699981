/*
 * Backs the screen that adds a termination point. Save validates the model's termination point,
 * which already carries the exercise type id set by its model. On success it inserts and commits
 * the point through a service built on this helper's unit of work, confirms, raises
 * "TerminationAdded" with the new entity and returns to the drill scenarios screen. Invalid input
 * opens the validation errors popup and nothing is stored. Cancel navigates back without saving,
 * and Dispose releases the unit of work.
 */
using System.Windows;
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
    public class AddTerminationPointHelper : BaseViewHelper<IAddTerminationPoint, AddTerminationPointModel>
    {
        /// <summary>
        /// Owned by this helper and shared with the service. It is released in Dispose.
        /// </summary>
        private ModelUnitOfWork uow;
        private IExerciseService service;

        #region Constructors

        public AddTerminationPointHelper(IAddTerminationPoint view, AddTerminationPointModel model) : base(view, model)
        {
            this.uow = UnitOfWorkFactory.CreateUnitOfWork();
            this.service = new ExerciseService(uow);
            
            this.Save = new ActionCommand(HandleSave);
            this.Cancel = new ActionCommand(HandleCancel);
        }

        #endregion
        #region ICommands

        public System.Windows.Input.ICommand Save { get; set; }
        public System.Windows.Input.ICommand Cancel { get; set; }

        #endregion
        #region Handlers

        private void HandleSave(object parameter)
        {
            // Clearing first keeps errors from an earlier failed attempt from counting in
            // HasErrors.
            Model.ClearErrors();

            var validator = new TerminationPointValidator();
            Model.Validate(validator, Model.TerminationPoint);

            if (!Model.HasErrors)
            {
                service.Insert(Model.TerminationPoint);
                service.SubmitChanges();

                MessageBox.Show("The termination point was successfully added to the database.", "Information", MessageBoxButton.OK, MessageBoxImage.Information);

                // Subscribers read the inserted entity under the "NewTerminationPoint" key. This
                // event goes out before the navigation event.
                Event evt = new Event("TerminationAdded");
                evt.Attributes["NewTerminationPoint"] = Model.TerminationPoint;
                EventDispatcher.DispatchEvent(evt);

                EventDispatcher.DispatchEvent(new Event("BackToDrillScenarios"));
            }
            else
            {
                ValidationErrors errDlg = new ValidationErrors(Model);
                errDlg.DisplayPopup();
            }
        }

        private void HandleCancel(object parameter)
        {
            EventDispatcher.DispatchEvent(new Event("BackToDrillScenarios"));
        }

        #endregion
        #region IBaseViewModel

        public override void Dispose()
        {
            if (uow != null)
            {
                uow.Dispose();
                // Once nulled, a repeated Dispose call skips this block.
                uow = null;
            }

            base.Dispose();
        }

        #endregion
    }
}
