/*
 * Drives a drill's objective-picking view. Model.Objectives is kept as a flat list in which each
 * checked top-level objective is followed by its sub-objectives. Three commands handle adding a
 * custom objective, checking or unchecking an objective, and showing an objective's description. A
 * "CustomObjectiveAdded" event from the EventDispatcher rebuilds the whole list from a fresh tree,
 * carrying over checked states. The constructor subscribes to that event and Dispose unsubscribes,
 * so Dispose must be called or a discarded helper keeps reacting to it.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Drills.Helpers
{
    public partial class IdentifyObjectivesHelper : BaseViewHelper<IIdentifyObjectives, DrillModel>
    {
        /// <summary>
        /// The service
        /// </summary>
        private readonly IDrillService service;

        /// <summary>
        /// Initializes a new instance of the <see cref="IdentifyObjectivesHelper"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="model">The model.</param>
        /// <param name="service">The service.</param>
        public IdentifyObjectivesHelper(IIdentifyObjectives view, DrillModel model, IDrillService service)
            : base(view, model)
        {
            this.service = service;

            this.CustomObjective = new ActionCommand(HandleCustomObjective);
            this.SelectObjective = new ActionCommand(handleSelectObjective);
            this.ShowDescription = new ActionCommand(handleShowDescription);

            // View defaults come from the shared ApplicationModel.ExerciseType, the same value
            // used when rebuilding the list.
            view.SetDefaults(ApplicationModel.ExerciseType);

            // Paired with the RemoveEventHandler call in Dispose.
            EventDispatcher.AddEventHandler("CustomObjectiveAdded", handleNewCustomObjectiveAdded);
        }
        /// <summary>
        /// Handles the custom objective.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void HandleCustomObjective(Object parameter)
        {
            Event e = new Event("AddCustomObjective");
            e.Attributes["ListOnlyMainObjectives"] = true;
            // Model.Drill must be non-null here, since its Id is read.
            e.Attributes["ExerciseId"] = Model.Drill.Id;
            
            EventDispatcher.DispatchEvent(e);
        }
        /// <summary>
        /// Handles the select objective when an objective checkbox is checked.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void handleSelectObjective(Object parameter)
        {
            // The command parameter must be a PritavikObjective; a null parameter throws at
            // ParentId.
            PritavikObjective objective = (PritavikObjective)parameter;
            // Only top-level objectives (null ParentId) expand or collapse; sub-objectives go
            // straight to the view update below.
            if (objective.ParentId == null)
            {
                if (objective.IsChecked)
                {
                    int index = Model.Objectives.IndexOf(objective);
                    ObservableCollection<PritavikObjective> subObjectives = service.GetSubObjectives(objective.Id);
                    foreach(PritavikObjective temp in subObjectives)
                    {
                        // Skips children already in the list, so checking a parent again adds no
                        // duplicates.
                        if (Model.Objectives.FirstOrDefault(x => x.Id == temp.Id) == null)
                        {
                            // Each insert goes right after the parent, so the children end up in
                            // reverse service order: sub-objectives A, B, C give parent, C, B, A.
                            Model.Objectives.Insert(index + 1, temp);
                        }
                    }
                }
                else
                {
                    // ToList takes a snapshot first, because removing items while a lazy Where
                    // query is still reading the collection would throw. Only direct children of
                    // this objective are removed.
                    var items = Model.Objectives.Where(x=>x.ParentId==objective.Id).ToList();
                    foreach (var item in items)
                    {
                        Model.Objectives.Remove(item);
                    }
                }
            }
            // The view shows the objective just checked, or clears its selection when one is
            // unchecked.
            if (objective.IsChecked)
            {
                View.SelectObjective(objective);
            }
            else
            {
                View.SelectObjective(null);
            }
        }
        /// <summary>
        /// Handles the show description.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void handleShowDescription(Object parameter)
        {
            PritavikObjective objective = (PritavikObjective)parameter;

            // Only changes what the view shows; check state and the list are untouched.
            View.SelectObjective(objective);
        }
        /// <summary>
        /// Handles the new custom objective added.
        /// </summary>
        /// <param name="e">The e.</param>
        private void handleNewCustomObjectiveAdded(Event e)
        {
            // The unit of work lives only for this rebuild and is disposed when the using block
            // ends.
            using (ModelUnitOfWork uow = UnitOfWorkFactory.CreateUnitOfWork())
            {
                // This local service shadows the IDrillService field, so GetSubObjectives below
                // runs against this ExerciseService.
                ExerciseService service = new ExerciseService(uow);

                ObservableCollection<PritavikObjective> tree = service.GetObjectivesAsTree(ApplicationModel.ExerciseType, 20u);
                foreach (var item in tree)
                {
                    // State is copied only from objectives that were checked in the old list; new
                    // or unchecked ones keep the tree's values.
                    var obj = Model.Objectives.FirstOrDefault(x => x.Id == item.Id);
                    if (obj!=null && obj.IsChecked)
                    {
                        item.IsParent = obj.IsParent;
                        item.IsChecked = obj.IsChecked;
                    }
                }
                Model.Objectives.Clear();
                // Only top-level items are re-added. Children come back only for checked parents,
                // through the same insert-after-parent logic as handleSelectObjective.
                foreach (PritavikObjective parent in tree.Where(x=>x.ParentId==null))
                {
                    Model.Objectives.Add(parent);
                    if (parent.IsChecked)
                    {
                        int index = Model.Objectives.IndexOf(parent);
                        ObservableCollection<PritavikObjective> subObjectives = service.GetSubObjectives(parent.Id);
                        foreach (PritavikObjective so in subObjectives)
                        {
                            if (Model.Objectives.FirstOrDefault(x => x.Id == so.Id) == null)
                            {
                                Model.Objectives.Insert(index + 1, so);
                            }
                        }
                    }
                }
                // The rebuilt list holds new objects, so the view's selection is cleared.
                View.SelectObjective(null);
            }
        }

        #region Commands

        /// <summary>
        /// Gets or sets the custom objective.
        /// </summary>
        /// <value>The custom objective.</value>
        public ICommand CustomObjective { get; set; }
        /// <summary>
        /// Gets or sets the select objective.
        /// </summary>
        /// <value>The select objective.</value>
        public ICommand SelectObjective { get; set; }
        /// <summary>
        /// Gets or sets the show description.
        /// </summary>
        /// <value>The show description.</value>
        public ICommand ShowDescription { get; set; }

        #endregion

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public override void Dispose()
        {
            // Unsubscribes before the base cleanup, so no rebuild can reach a disposed helper.
            EventDispatcher.RemoveEventHandler("CustomObjectiveAdded", handleNewCustomObjectiveAdded);
            base.Dispose();
        }
    }
}
