/*
 * Drives a view that shows an exercise's objectives as a collapsible tree, turning view commands
 * into changes on the objects in Model.Objectives. Checking an objective also checks all its
 * ancestors, and unchecking one unchecks all its descendants. Collapsing hides every descendant,
 * while expanding shows only the direct children. The constructor subscribes to
 * Model.Ffs.PropertyChanged and the "CustomObjectiveAdded" event, and Dispose removes both. When
 * that event fires, the tree is reloaded and the earlier state of each matching objective is
 * copied onto the new items.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
	public class IdentifyObjectivesHelper : BaseViewHelper<IIdentifyObjectives, FfsModel>
	{
		private IFfsService service;

		#region Commands

		public ICommand CustomObjective { get; set; }

		public ICommand SelectObjective { get; set; }

		public ICommand ShowDescription { get; set; }

		public ICommand ToggleObjective { get; set; }

		#endregion

		public IdentifyObjectivesHelper(IIdentifyObjectives view, FfsModel model, IFfsService service)
			: base(view, model)
		{
			this.service = service;

			CustomObjective = new ActionCommand(HandleCustomObjective);
			SelectObjective = new ActionCommand(HandleSelectObjective);
			ShowDescription = new ActionCommand(HandleShowDescription);
			ToggleObjective = new ActionCommand(HandleToggleObjective);

			Model.Ffs.PropertyChanged += FfsPropertyChangedHandler;
			EventDispatcher.AddEventHandler("CustomObjectiveAdded", HandleNewCustomObjectiveAdded);

			// Sets the initial state: controls stay disabled while a component is selected.
			View.EnableControls(!Model.Ffs.IsComponentSelected);
		}

		#region Command Handlers

		public void HandleCustomObjective(object parameter)
		{
			var e = new Event("AddCustomObjective");
			// Passes the exercise id so whoever handles "AddCustomObjective" knows which exercise
			// to extend.
			e.Attributes["ExerciseId"] = Model.Ffs.Id;

			EventDispatcher.DispatchEvent(e);
		}

		private void HandleSelectObjective(object parameter)
		{
			// The parameter must be a PritavikObjective, or the cast throws.
			var item = (PritavikObjective)parameter;

			if (item.IsChecked)
			{
				// Acts on the item's current IsChecked value, so the description shown below
				// matches it.
				CheckParentObjectives(item);
			}
			else
			{
				UncheckChildObjectives(item.Id);
			}

			if (item.IsChecked)
			{
				View.ShowDescription(item.Description);
			}
			else
			{
				View.ShowDescription(null);
			}
		}

		/// <summary>
		/// Walks up the Parent chain to the root, so checking a level-2 item also checks its
		/// level-1 parent and its level-0 root.
		/// </summary>
		private void CheckParentObjectives(PritavikObjective child)
		{
			if (child.Parent != null)
			{
				child.Parent.IsChecked = true;
				CheckParentObjectives(child.Parent);
			}
		}

		/// <summary>
		/// Children are found by scanning the whole list for a matching ParentId, then recursing on
		/// each child's Id to reach grandchildren.
		/// </summary>
		private void UncheckChildObjectives(int parentId)
		{
			foreach (var item in Model.Objectives)
			{
				if (item.ParentId == parentId)
				{
					item.IsChecked = false;
					UncheckChildObjectives(item.Id);
				}
			}
		}

		private void HandleShowDescription(object parameter)
		{
			var item = (PritavikObjective)parameter;
			View.ShowDescription(item.Description);
		}

		private void HandleToggleObjective(object parameter)
		{
			var item = (PritavikObjective)parameter;
			// The flag is flipped first, and the branch below acts on the new value.
			item.AreChildrenCollapsed = !item.AreChildrenCollapsed;

			if (item.AreChildrenCollapsed)
			{
				CollpaseChildren(item.Id);
			}
			else
			{
				ExpandChildren(item.Id);
			}
		}

		/// <summary>
		/// Collapsing is deep, and nested parents are also marked collapsed, so a later expand
		/// reveals only one level again.
		/// </summary>
		private void CollpaseChildren(int parentId)
		{
			foreach (var item in Model.Objectives)
			{
				if (item.ParentId == parentId)
				{
					item.IsCollapsed = true;

					if (item.IsParent)
					{
						item.AreChildrenCollapsed = true;
					}

					CollpaseChildren(item.Id);
				}
			}
		}

		/// <summary>
		/// Expanding is shallow: deeper descendants keep the collapsed state set by
		/// CollpaseChildren.
		/// </summary>
		private void ExpandChildren(int parentId)
		{
			foreach (var item in Model.Objectives)
			{
				if (item.ParentId == parentId)
				{
					item.IsCollapsed = false;
				}
			}
		}

		private void ExpandSelectedObjectives()
		{
			foreach (var item in Model.Objectives)
			{
				if (item.IsChecked)
				{
					item.IsCollapsed = false;

					if (item.Parent != null)
					{
						ExpandParent(item.Parent);
					}
				}
			}
		}

		/// <summary>
		/// Opens an ancestor together with all its direct children, then repeats for its own parent
		/// up to the root.
		/// </summary>
		private void ExpandParent(PritavikObjective o)
		{
			o.IsCollapsed = false;
			
			if (o.IsParent)
			{
				o.AreChildrenCollapsed = false;

				foreach (var item in Model.Objectives)
				{
					if (item.ParentId == o.Id)
					{
						item.IsCollapsed = false;
					}
				}
			}
			
			if (o.Parent != null)
			{
				ExpandParent(o.Parent);
			}
		}

		#endregion

		#region Event Handlers

		private void HandleNewCustomObjectiveAdded(Event e)
		{
			using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
			{
				var exerciseService = new ExerciseService(unitOfWork);
				var objectives = exerciseService.GetObjectivesAsTree(ApplicationModel.ExerciseType, 20u);

				foreach (var item in objectives)
				{
					// Items are matched by Id so that the view state of objectives already shown
					// carries over into the reloaded tree.
					var objective = Model.Objectives.FirstOrDefault(x => x.Id == item.Id);

					if (objective != null)
					{
						item.Level = objective.Level;
						item.IsParent = objective.IsParent;
						item.IsChecked = objective.IsChecked;						
						item.IsCollapsed = objective.IsCollapsed;
					}
					else
					{
						// New non-system objectives start collapsed: at level 0 the item itself
						// becomes a parent; otherwise its Parent is marked as one.
						if (item.IsSys == false)
						{
							if (item.Level == 0)
							{
								item.IsParent = true;
								item.AreChildrenCollapsed = true;
							}
							else if (item.ParentId.HasValue)
							{
								item.Parent.IsParent = true;
								item.Parent.AreChildrenCollapsed = true;
							}
						}
					}
				}

				// Must be assigned before ExpandSelectedObjectives, which iterates
				// Model.Objectives.
				Model.Objectives = objectives;
				ExpandSelectedObjectives();
				View.ShowDescription(null);
			}
		}

		private void FfsPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
		{
			// Ignores null arguments and changes to any other property.
			if (e != null && e.PropertyName == "IsComponentSelected")
			{
				View.EnableControls(!Model.Ffs.IsComponentSelected);
			}
		}

		#endregion

		public override void Dispose()
		{
			Model.Ffs.PropertyChanged -= FfsPropertyChangedHandler;
			EventDispatcher.RemoveEventHandler("CustomObjectiveAdded", HandleNewCustomObjectiveAdded);

			base.Dispose();
		}
	}
}
