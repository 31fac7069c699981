/*
 * Validates and saves a new activity entered on the add-activity view, then returns to the
 * activities list. The helper owns its own unit of work and an ScTtxService built on it. A
 * successful save inserts and commits the activity, shows a confirmation box, dispatches
 * CustomActivityAdded and then BackToScActivities. Cancel dispatches only BackToScActivities.
 */
using System.Windows.Input;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Utilities;
using FenteVo.Source.Validators;
using FenteVo.Modules.Shared.Views;
using System.Windows;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class ScAddActivityHelper : BaseViewHelper<IScAddActivity, ScTtxModel>
    {
        /// <summary>
        /// Created per helper, used by the service below and released in Dispose.
        /// </summary>
        private ModelUnitOfWork uow;
        private IScTtxService service;

        public ScAddActivityHelper(IScAddActivity view, ScTtxModel model)
            : base(view, model)
        {
            uow = UnitOfWorkFactory.CreateUnitOfWork();
            service = new ScTtxService(uow);
            this.Save = new ActionCommand(HandleSave);
            this.Cancel = new ActionCommand(HandleCancel);
        }

        private void HandleSave(object parameter)
        {
            // Errors from an earlier attempt are cleared first, so HasErrors reflects only this
            // validation.
            Model.ClearErrors();
            ScActivityValidator validator = new ScActivityValidator();
            Model.Validate(validator, Model.Activity);

            if (!Model.HasErrors)
            {
                // The lab flag comes from Model.isLab, which
                // ScActivitiesHelper.HandleCustomActivity sets before dispatching
                // AddCustomActivity.
                Model.Activity.IsLabActivity = Model.isLab;

                service.Insert(Model.Activity);
                // Insert alone is followed by SubmitChanges to commit. The confirmation box below
                // is modal, so neither event is dispatched until the user closes it.
                service.SubmitChanges();

                MessageBox.Show(
                        "The activity was successfully added to the database.",
                        "Information",
                        MessageBoxButton.OK,
                        MessageBoxImage.Information);

                // The saved activity travels in the NewActivity attribute. This event is
                // dispatched before BackToScActivities.
                Event e = new Event("CustomActivityAdded");
                e.Attributes["NewActivity"] = Model.Activity;

                EventDispatcher.DispatchEvent(e);
                EventDispatcher.DispatchEvent(new Event("BackToScActivities"));
            }
            else
            {
                ValidationErrors validationErrors = new ValidationErrors(Model);
                validationErrors.DisplayPopup();
            }
        }

        private void HandleCancel(object parameter)
        {
            EventDispatcher.DispatchEvent(new Event("BackToScActivities"));
        }

        public ICommand Save { get; set; }
        public ICommand Cancel { get; set; }

        public override void Dispose()
        {
            // The null check and reset make a second Dispose call skip the unit of work.
            if (this.uow != null)
            {
                this.uow.Dispose();
                this.uow = null;
            }
            base.Dispose();
        }
    }
}
