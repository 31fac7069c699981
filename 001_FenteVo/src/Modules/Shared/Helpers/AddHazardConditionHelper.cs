/*
 * Backs the screen that adds a hazard condition. Save clears old errors, validates the model's
 * hazard condition, and on success inserts and commits it through an exercise service built on
 * this helper's own unit of work. It then shows a confirmation, announces the new record and
 * navigates back to the drill scenarios screen. If validation fails, a popup lists the errors and
 * nothing is written. Cancel only navigates back, and Dispose releases the unit of work.
 */
using System.Windows;
using FenteVo.Modules.Shared.Models;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using FenteVo.Source.Validators;

namespace FenteVo.Modules.Shared.Helpers
{
    public class AddHazardConditionHelper : BaseViewHelper<IAddHazardCondition, AddHazardConditionModel>
    {
        /// <summary>
        /// Created once per helper and wrapped by the service, so the service's Insert and
        /// SubmitChanges act on it. Dispose releases it.
        /// </summary>
        private ModelUnitOfWork uow;
        private IExerciseService service;

        #region Constructors

        public AddHazardConditionHelper(IAddHazardCondition view, AddHazardConditionModel model) : base(view, model)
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
            // Errors from an earlier failed attempt are cleared first, so HasErrors reflects only
            // this validation.
            Model.ClearErrors();

            var validator = new HazardConditionValidator();
            Model.Validate(validator, Model.HazardCondition);

            if (!Model.HasErrors)
            {
                service.Insert(Model.HazardCondition);
                service.SubmitChanges();

                MessageBox.Show("The hazard condition was successfully added to the database.", "Information", MessageBoxButton.OK, MessageBoxImage.Information);

                // Listeners get the inserted entity under the "NewHazardCondition" key, and this
                // event is sent before the navigation event.
                Event evt = new Event("HazardConditionAdded");
                evt.Attributes["NewHazardCondition"] = Model.HazardCondition;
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
                // Nulling the field makes a second Dispose call skip this block.
                uow = null;
            }

            base.Dispose();
        }

        #endregion
    }
}
