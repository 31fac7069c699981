/*
 * Backs the objective-selection view. The constructor loads view defaults for the current exercise
 * type, creates the commands and subscribes to CustomObjectiveAdded, which Dispose unsubscribes.
 * Checking an objective shows its description when it has one and hides the panel otherwise.
 * Adding a custom objective is a round trip over the event dispatcher: the helper announces
 * AddCustomObjective with the exercise id, and when CustomObjectiveAdded arrives it reloads the
 * objective tree and carries the state of checked items over before replacing Model.Objectives.
 */
#region

using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

#endregion

namespace FenteVo.Modules.TableTops.Helpers
{
    public class IdentifyObjectivesHelper : BaseViewHelper<IIdentifyObjectives, TtxModel>
    {
        #region Fields

        private ITtxService service;
        private Visibility descVisibility;
        private String objectiveDescription;

        #endregion

        #region Public Properties

        public String ObjectiveDescription
        {
            get
            {
                return objectiveDescription;
            }
            set
            {
                objectiveDescription = value;
                NotifyPropertyChanged("ObjectiveDescription");
            }
        }
        public Visibility DescVisibility
        {
            get
            {
                return descVisibility;
            }
            set
            {
                descVisibility = value;
                NotifyPropertyChanged("DescVisibility");
            }
        }
        #endregion

        #region Constructors

        public IdentifyObjectivesHelper(IIdentifyObjectives view, TtxModel model, ITtxService service)
            : base(view, model)
        {
            this.service = service;
            view.SetDefaults(ApplicationModel.ExerciseType);
            CustomObjective = new ActionCommand(HandleCustomObjective);
            SelectObjective = new ActionCommand(HandleSelectObjective);
            ShowDescription = new ActionCommand(HandleShowDescription);
            EventDispatcher.AddEventHandler("CustomObjectiveAdded", HandleNewCustomObjectiveAdded);
            DescVisibility = Visibility.Collapsed;
        }

        #endregion


        #region Commands

        public ICommand CustomObjective { get; set; }

        public ICommand SelectObjective { get; set; }

        public ICommand ShowDescription { get; set; }

        public ICommand ToggleObjective { get; set; }

        #endregion


        public void HandleCustomObjective(object parameter)
        {
            var e = new Event("AddCustomObjective");
            e.Attributes["ExerciseId"] = Model.Ttx.Id;
            EventDispatcher.DispatchEvent(e);
        }

        /// <summary>
        /// An unchecked objective and a checked one with an empty description both collapse the
        /// panel and blank the text, so no description from an earlier selection lingers.
        /// </summary>
        private void HandleSelectObjective(object parameter)
        {
            PritavikObjective objective = (PritavikObjective)parameter;
            if (objective.IsChecked)
            {
                if (!string.IsNullOrEmpty(objective.Description))
                {
                    DescVisibility = Visibility.Visible;
                    ObjectiveDescription = objective.Description;
                }
                else
                {
                    DescVisibility = Visibility.Collapsed;
                    ObjectiveDescription = string.Empty;
                }
            }
            else
                {
                    DescVisibility = Visibility.Collapsed;
                    ObjectiveDescription = string.Empty;
                }
        }

        /// <summary>
        /// Shows the panel without changing ObjectiveDescription, so it displays the text set by
        /// the last selection.
        /// </summary>
        private void HandleShowDescription(object parameter)
        {
            PritavikObjective objective = (PritavikObjective)parameter;
            DescVisibility = Visibility.Visible;
        }

        private void HandleNewCustomObjectiveAdded(Event e)
        {
            // A fresh unit of work is opened for each event and disposed when the reload ends.
            using (var uow = UnitOfWorkFactory.CreateUnitOfWork())
            {
                ExerciseService service = new ExerciseService(uow);
                var userObjectives = service.GetObjectivesAsTree(ApplicationModel.ExerciseType, 20u);
                foreach (PritavikObjective item in userObjectives)
                {
                    // Only checked items, matched by Id, keep their old Level, IsParent, IsChecked
                    // and IsCollapsed. Unchecked and new items, such as the one just added, keep
                    // the values loaded from the service.
                    PritavikObjective existingItem = Model.Objectives.FirstOrDefault(x => x.Id == item.Id);
                    if (existingItem != null && existingItem.IsChecked)
                    {
                        item.Level = existingItem.Level;
                        item.IsParent = existingItem.IsParent;;
                        item.IsChecked = existingItem.IsChecked;
                        item.IsCollapsed = existingItem.IsCollapsed;
                    }
                }
                // The whole collection is replaced and the description collapsed, so no open panel
                // refers to an objective from the old list.
                Model.Objectives = userObjectives;
                DescVisibility = Visibility.Collapsed;
            }
        }
        #region Public Methods

        public override void Dispose()
        {
            // Removes the subscription made in the constructor, so CustomObjectiveAdded events
            // after disposal no longer reach this helper.
            EventDispatcher.RemoveEventHandler("CustomObjectiveAdded", HandleNewCustomObjectiveAdded);
            base.Dispose();
        }

        #endregion
    }
}
