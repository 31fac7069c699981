using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;

namespace FenteVo.Modules.TableTops.Helpers
{
    /// <summary>
    /// Helper for the <see cref="ScContaminant"/> view.
    /// </summary>
    public class ScContaminantHelper : BaseViewHelper<IScContaminant, ScTtxModel>
    {
        private bool showResponseOther;
        private IScTtxService service;

        // Commands
        public ICommand SelectHazardCondition { get; set; }
        public ICommand AddHazardCondition { get; set; }
        public ICommand SelectResponsePartners { get; set; }
        public ICommand SelectComponent { get; set; }

        /// <summary>
        /// Bool variable to digit if Response Other is shown
        /// </summary>
        public bool ShowResponseOther
        {
            get { return showResponseOther; }
            set
            {
                showResponseOther = value;
                NotifyPropertyChanged("ShowResponseOther");
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScContaminantHelper"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="model">The model.</param>
        /// <param name="service">The service.</param>
        public ScContaminantHelper(IScContaminant view, ScTtxModel model, IScTtxService service)
            : base(view, model)
        {
            this.service = service;
            // The Add button opens the AddHazardCondition view; its HazardConditionAdded brings the
            // new condition here, then BackToDrillScenarios shows this step again. Removed in Dispose.
            AddHazardCondition = new ActionCommand(p => EventDispatcher.DispatchEvent(new Event("AddHazardCondition")));
            EventDispatcher.AddEventHandler("HazardConditionAdded", HandleHazardConditionAdded);

            SelectResponsePartners = new ActionCommand(HandleSelectResponsePartners);
            SelectHazardCondition = new ActionCommand(HandleSelectHazardCondition);

            // Passing 0 keeps the stored hazard condition and its Other and Type text, and only
            // restores which panels are visible.
            HandleSelectHazardCondition(0);
            // Restores the Other partner box from the saved selection. A null selection is
            // replaced with an empty collection.
            HandleSelectResponsePartners(model.SelectedResponsePartners);
        }

        /// <summary>
        /// Depending on the selected hazard condition the views
        /// displays the appropriate control to capture required
        /// information.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void HandleSelectHazardCondition(object parameter)
        {
            // initial values
            Model.SceOtherVisibility = Visibility.Collapsed;
            // Every call first collapses all panels, so switching from one condition to another
            // hides the controls of the previous one. Only the branches below reopen them.
            Model.SceTypeVisibility = Visibility.Collapsed;
            Model.SceAnomalyVisibility = Visibility.Collapsed;
            Model.SceLblType = "";

            // hazard condition selected
            if (parameter != null)
            {
                // The parameter must be a boxed int; any other type makes this cast throw.
                int hazardConditionId = (int) parameter;

                // clear hazard condition
                if (hazardConditionId != 0)
                {
                    // A real choice replaces the stored id and empties the Other and Type text, so
                    // text typed for an earlier condition is not kept with the new one.
                    Model.ScTtx.HazardConditionId = hazardConditionId;
                    Model.ScTtx.HazardConditionOther = "";
                    Model.ScTtx.HazardConditionType = "";
                }
                else
                {
                    if (Model.ScTtx.HazardConditionId != null)
                    {
                        // With 0 passed and no stored id, hazardConditionId stays 0 and matches no
                        // branch, so every panel stays collapsed.
                        hazardConditionId = (int) Model.ScTtx.HazardConditionId;
                    }
                }

                // security breach
                if (hazardConditionId == 1)
                {
                    // Id 2 has no branch and so shows only the collapsed defaults.
                    Model.SceTypeVisibility = Visibility.Visible;
                    Model.SceLblType = "Type of Security Breach:";
                }

                // alarm
                if (hazardConditionId == 3)
                {
                    Model.SceTypeVisibility = Visibility.Visible;
                    Model.SceLblType = "Type of Safety Screening Equipment:";
                    Model.SceAnomalyVisibility = Visibility.Visible;
                }

                // detection material
                if (hazardConditionId == 4)
                {
                    Model.SceTypeVisibility = Visibility.Visible;
                    Model.SceLblType = "Type of Rapid Field Test:";
                    Model.SceAnomalyVisibility = Visibility.Visible;
                }

                // other
                if (hazardConditionId == 5)
                {
                    Model.SceOtherVisibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Depending on the selected response partners the views
        /// displays the other text box if is necessary.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void HandleSelectResponsePartners(object parameter)
        {
            if (parameter != null)
            {
                bool isSelectedOther = false;
                // The parameter must be an IEnumerable<PritavikResponsePartner>. An empty selection
                // leaves the Other box hidden.
                IEnumerable<PritavikResponsePartner> selectedResponsePartners = (IEnumerable<PritavikResponsePartner>) parameter;

                foreach (PritavikResponsePartner responsePartner in selectedResponsePartners)
                {
                    // other response partner
                    if (responsePartner.Id == 3)
                    {
                        isSelectedOther = true;
                        break;
                    }
                }

                ShowResponseOther = isSelectedOther ? true : false;
            }
            else
            {
                // A null selection is replaced with an empty collection, so the model always holds
                // a list afterwards.
                Model.SelectedResponsePartners = new ObservableCollection<PritavikResponsePartner>();
                ShowResponseOther = false;
            }
        }

        /// <summary>
        /// Conditions the list lacks are added from the service, so the selection stays.
        /// </summary>
        private void HandleHazardConditionAdded(Event e)
        {
            foreach (var condition in service.GetHazardConditions().Where(x => !Model.HazardConditions.Any(y => y.Id == x.Id)))
                Model.HazardConditions.Add(condition);
        }

        public override void Dispose()
        {
            EventDispatcher.RemoveEventHandler("HazardConditionAdded", HandleHazardConditionAdded);
            base.Dispose();
        }

    }
}
