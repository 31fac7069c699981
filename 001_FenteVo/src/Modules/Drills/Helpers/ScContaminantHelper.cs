/*
 * Drives the contaminant step of a drill scenario. Selecting a hazard condition stores it on the
 * drill detail and sets which type, anomaly and "other" panels show. The chosen response partners
 * decide whether the partner "other" field shows. Hazard conditions added elsewhere arrive through
 * the event dispatcher and are merged into the model's list. The constructor replays the stored
 * hazard condition and partner selection, so the step opens in its saved state.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Helpers
{
    public class ScContaminantHelper : BaseViewHelper<IScContaminant, ScDrillModel>
    {
        private readonly IScDrillService service;

        /// <summary>
        /// Stays true only while response partner 3 is in the selection.
        /// </summary>
        private bool showResponseOther;

        public ICommand SelectHazardCondition { get; set; }

        public ICommand AddHazardCondition { get; set; }

        public ICommand SelectResponsePartners { get; set; }

        public ICommand SelectComponent { get; set; }

        public bool ShowResponseOther
        {
            get { return showResponseOther; }
            set
            {
                showResponseOther = value;
                NotifyPropertyChanged("ShowResponseOther");
            }
        }

        public ScContaminantHelper(IScContaminant view, ScDrillModel model, IScDrillService service)
            : base(view, model)
        {
            this.service = service;
            // The Add button opens the AddHazardCondition view; its HazardConditionAdded brings the
            // new condition here, then BackToDrillScenarios shows this step again. Removed in Dispose.
            AddHazardCondition = new ActionCommand(p => EventDispatcher.DispatchEvent(new Event("AddHazardCondition")));
            EventDispatcher.AddEventHandler("HazardConditionAdded", HandleHazardConditionAdded);
            this.SelectResponsePartners = new ActionCommand(this.HandleSelectResponsePartners);
            this.SelectHazardCondition = new ActionCommand(this.HandleSelectHazardCondition);
            // Passing 0 keeps any stored hazard condition and only rebuilds its panels.
            this.HandleSelectHazardCondition(0);

            // A null selection is replaced with an empty collection and hides the "other" field.
            this.HandleSelectResponsePartners(model.SelectedResponsePartners);
        }

        private void HandleSelectHazardCondition(object parameter)
        {
            // Every panel is collapsed and the label cleared first, so only the chosen condition's
            // panels end up visible.
            Model.SceOtherVisibility = Visibility.Collapsed;
            Model.SceTypeVisibility = Visibility.Collapsed;
            Model.SceAnomalyVisibility = Visibility.Collapsed;
            Model.SceLblType = string.Empty;
            if (parameter != null)
            {
                int id = (int)parameter;
                // A nonzero id is a new pick: it is saved and its "other" text is cleared. Zero
                // reuses the stored id, and with none stored nothing becomes visible.
                if (id != 0)
                {
                    Model.ScDrillDetail.HazardConditionId = id;
                    Model.ScDrillDetail.HazardConditionOther = string.Empty;
                }
                else
                {
                    if (Model.ScDrillDetail.HazardConditionId != null)
                    {
                        id = (int)Model.ScDrillDetail.HazardConditionId;
                    }
                }

                // Condition 1 shows the type panel with the security-breach label. Conditions 3
                // and 4 also show the anomaly panel. Condition 5 shows only the "other" field.
                if (id == 1)
                {
                    Model.SceTypeVisibility = Visibility.Visible;
                    Model.SceLblType = "Type of Security Breach:";
                }

                if (id == 3)
                {
                    Model.SceTypeVisibility = Visibility.Visible;
                    Model.SceLblType = "Type of Safety Screening Equipment:";
                    Model.SceAnomalyVisibility = Visibility.Visible;
                }

                if (id == 4)
                {
                    Model.SceTypeVisibility = Visibility.Visible;
                    Model.SceLblType = "Type of Rapid Field Test:";
                    Model.SceAnomalyVisibility = Visibility.Visible;
                }

                if (id == 5)
                {
                    Model.SceOtherVisibility = Visibility.Visible;
                }
            }
        }

        private void HandleSelectResponsePartners(object parameter)
        {
            if (parameter != null)
            {
                bool isResponseOther = false;
                // Parameter must be an IEnumerable of PritavikResponsePartner, or the cast throws.
                // Partner 3 being present shows the other field.
                var selectedItems = (IEnumerable<PritavikResponsePartner>)parameter;
                foreach (var item in selectedItems)
                {
                    if (item.Id == 3)
                    {
                        isResponseOther = true;
                    }
                }

                this.ShowResponseOther = isResponseOther;
            }
            else
            {
                Model.SelectedResponsePartners = new ObservableCollection<PritavikResponsePartner>();
                // Keeps Model.SelectedResponsePartners non-null after an empty or missing
                // selection.
                this.ShowResponseOther = false;
            }
        }

        /// <summary>
        /// Conditions the list lacks are added from the service, so the selection stays.
        /// </summary>
        private void HandleHazardConditionAdded(Event e)
        {
            // Each service result is matched against the current list by Id, so a repeated event
            // adds nothing twice. New entries go at the end in service order.
            foreach (var condition in service.GetHazardConditions().Where(x => !Model.HazardConditions.Any(y => y.Id == x.Id)))
                Model.HazardConditions.Add(condition);
        }

        public override void Dispose()
        {
            // Unsubscribes before base disposal, so later "HazardConditionAdded" events no longer
            // reach this helper.
            EventDispatcher.RemoveEventHandler("HazardConditionAdded", HandleHazardConditionAdded);
            base.Dispose();
        }
    }
}
