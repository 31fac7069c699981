/*
 * Drives a list of activities for an ScTtx exercise in one of two modes, lab or standard, chosen
 * by the constructor flag. Selecting or inspecting an activity sends its description to the view.
 * The add command records the mode on the model and raises AddCustomActivity. When a
 * CustomActivityAdded event arrives, the list for the active mode is reloaded from the service.
 * The event handler is registered in the constructor and removed in Dispose.
 */
using System.Windows.Input;
using System.Collections.ObjectModel;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Modules.TableTops.Views;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class ScActivitiesHelper : BaseViewHelper<IScActivities, ScTtxModel>
    {
        private IScTtxService service;
        /// <summary>
        /// The constructor sets these two flags to opposite values.
        /// </summary>
        private bool isLabActivity;
        private bool isScActivity;
        public bool IsLabActivity
        {
            get { return this.isLabActivity; }
            set { this.isLabActivity = value; NotifyPropertyChanged("IsLabActivity"); }
        }
        public bool IsScActivity
        {
            get { return this.isScActivity; }
            set { this.isScActivity = value; NotifyPropertyChanged("IsScActivity"); }
        }

        public ScActivitiesHelper(IScActivities view, ScTtxModel model, IScTtxService service, bool isLab)
            : base(view, model)
        {
            this.service = service;
            // Equivalent to IsLabActivity = isLab and IsScActivity = !isLab. Assigning through the
            // properties raises a change notification for each.
            IsLabActivity = isLab == true ? true : false;
            IsScActivity = isLab == true ? false : true;
            this.CustomActivity = new ActionCommand(HandleCustomActivity);
            this.SelectActivity = new ActionCommand(HandleSelectActivity);
            this.ShowDescription = new ActionCommand(HandleShowDescription);

            // Dispose removes this same handler.
            EventDispatcher.AddEventHandler("CustomActivityAdded", HandleNewCustomActivityAdded);
        }

        public void HandleCustomActivity(object parameter)
        {
            // The mode is copied to the model before the event goes out. When the same model is
            // used, ScAddActivityHelper.HandleSave reads Model.isLab to set the new activity's
            // IsLabActivity.
            Model.isLab = this.isLabActivity;
            EventDispatcher.DispatchEvent(new Event("AddCustomActivity"));
        }

        private void HandleSelectActivity(object parameter)
        {
            // The command parameter must be a PritavikTtxActivity. Any other type throws
            // InvalidCastException, and null fails when IsChecked is read.
            PritavikTtxActivity activity = (PritavikTtxActivity)parameter;

            if (activity.IsChecked)
            {
                this.View.ShowDescription(activity.Description);
            }
            else
            {
                // An unchecked activity passes null, so the view gets no description.
                this.View.ShowDescription(null);
            }
        }

        private void HandleShowDescription(object parameter)
        {
            PritavikTtxActivity activity = (PritavikTtxActivity)parameter;
            this.View.ShowDescription(activity.Description);
        }

        private void HandleNewCustomActivityAdded(Event e)
        {
            // Only the list for the active mode is rebuilt. The NewActivity attribute on the event
            // is not read; the whole list comes from the service.
            if (IsLabActivity)
            {
                // The existing collection is cleared and refilled rather than replaced, so
                // anything holding this instance sees the new items.
                Model.LabActivities.Clear();

                ObservableCollection<PritavikTtxActivity> activities = service.GetActivities(this.IsLabActivity);
                foreach (PritavikTtxActivity activity in activities)
                {
                    Model.LabActivities.Add(activity);
                }
            }

            if (IsScActivity)
            {
                Model.ScActivities.Clear();

                // When the flags are opposite, IsLabActivity is false in this branch, so the
                // service is asked for non-lab activities.
                ObservableCollection<PritavikTtxActivity> activities = service.GetActivities(this.IsLabActivity);
                foreach (PritavikTtxActivity activity in activities)
                {
                    Model.ScActivities.Add(activity);
                }
            }
        }

        public ICommand CustomActivity { get; set; }
        public ICommand SelectActivity { get; set; }
        public ICommand ShowDescription { get; set; }

        public override void Dispose()
        {
            // Removes the handler added in the constructor, before the base cleanup.
            EventDispatcher.RemoveEventHandler("CustomActivityAdded", HandleNewCustomActivityAdded);
            base.Dispose();
        }
    }
}
