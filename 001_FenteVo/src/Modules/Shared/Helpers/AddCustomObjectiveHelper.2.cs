/*
 * Backs the screen for adding, editing and deleting user-made objectives for one exercise type.
 * The constructor opens its own unit of work and service. It records whether custom (IsSys false)
 * objectives exist, which loads CustomObjectives. It then fills Model.MainObjectives with either
 * the main objectives only or the whole objective tree, flattened parent-first. Save inserts
 * Model.Objective as a new custom objective, SaveCustom submits changes around SelectedObjective,
 * and DeleteCustom removes SelectedObjective unless an exercise links to it. Each successful
 * action raises CustomObjectiveAdded with a NewObjective, ModifyObjective or DeleteObjective
 * attribute, then BackToIdentifyObjectives, which is all Cancel raises.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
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
    public partial class AddCustomObjectiveHelper : BaseViewHelper<IAddCustomObjective, AddCustomObjectiveModel>
    {
        /// <summary>
        /// Created in the constructor and shared by the service and by the link checks in
        /// HandleDeleteCustom; Dispose releases it and sets it to null.
        /// </summary>
        private ModelUnitOfWork uow;
        private IExerciseService service;
        private bool hasCustom;
        private bool isViewMode;
        private ExerciseType _type;
        private PritavikObjective selectedObjective;
        private int _exerciseId;

        public string Text
        {
            get 
            {
                // For these seven exercise types the prompt is text followed by subText; any other
                // type shows text alone.
                if (_type == ExerciseType.FullScale || _type == ExerciseType.Functional || _type == ExerciseType.EsmDrill
                    || _type == ExerciseType.CcsDrill || _type == ExerciseType.PhsDrill || _type == ExerciseType.ScDrill 
                    || _type == ExerciseType.WqmDrill)
                {
                    return string.Format("{0} {1}", text, subText);
                }
                return text;
            }
        }

        public bool HasCustom
        {
            get { return hasCustom; }
            // Every assignment rebuilds CustomObjectives through SetCustomObjectives, even when
            // the value is unchanged.
            set
            {
                hasCustom = value;
                NotifyPropertyChanged("HasCustom");
                SetCustomObjectives();
            }
        }

        public PritavikObjective SelectedObjective
        {
            get
            {
                return selectedObjective;
            }

            set
            {
                selectedObjective = value;
                NotifyPropertyChanged("SelectedObjective");
            }
        }

        public ObservableCollection<PritavikObjective> CustomObjectives 
        {
            get { return customObjectives; }
            set
            {
                customObjectives = value;
                NotifyPropertyChanged("CustomObjectives");
            }
        }

        public AddCustomObjectiveHelper(IAddCustomObjective view, AddCustomObjectiveModel model, ExerciseType type, bool listOnlyMainObjectives, int exerciseId, bool isViewMode)
            : base(view, model)
        {
			uow = UnitOfWorkFactory.CreateUnitOfWork();
            // The service must exist before HasCustom is assigned below, because that setter
            // queries it through SetCustomObjectives.
            service = new ExerciseService(uow);

            _type = type;
            var objectives = service.GetObjectives(type);

            // True only when at least one objective of this type has IsSys set and false;
            // objectives whose IsSys is null do not count as custom.
            HasCustom = (objectives.FirstOrDefault(x => x.IsSys.HasValue && x.IsSys.Value == false) == null) ? false : true;

            IsViewMode = isViewMode;

            // CanSave() is evaluated here and its result passed as a value, which is why
            // IsViewMode is assigned just above.
            Save = new ActionCommand(HandleSave, CanSave());
            Cancel = new ActionCommand(HandleCancel);
            SaveCustom = new ActionCommand(HandleSaveCustom, CanSave());
            DeleteCustom = new ActionCommand(HandleDeleteCustom, CanSave());

            _exerciseId = exerciseId;

            if (listOnlyMainObjectives)
            {
                Model.MainObjectives = service.GetMainObjectives(type);
            }
            else
            {
                var master = service.GetObjectives(type);
                Model.MainObjectives = new ObservableCollection<PritavikObjective>();

                // Top-level objectives have a null ParentId and are taken in OrderId order, each
                // followed at once by its descendants; e.g. A (order 1) with child A1, then B
                // (order 2), yields A, A1, B.
                foreach (var item in master.Where(m => m.ParentId == null).OrderBy(m => m.OrderId))
                {
                    Model.MainObjectives.Add(item);
                    if (master.Where(m => m.ParentId == item.Id).Count() > 0)
                    {
                        SetChild(item, master);
                    }
                }
            }
        }

        private bool CanSave()
        {
            return !IsViewMode;
        }

        /// <summary>
        /// Appends the children of item in OrderId order, recursing into each child before moving
        /// to the next sibling, so the flat list keeps every subtree contiguous under its parent.
        /// </summary>
        private void SetChild(PritavikObjective item, ObservableCollection<PritavikObjective> objectives)
        {
            foreach (var obj in objectives.Where(m => m.ParentId == item.Id).OrderBy(m => m.OrderId))
            {
                Model.MainObjectives.Add(obj);
                if (objectives.Where(m => m.ParentId == obj.Id).Count() > 0)
                {
                    SetChild(obj, objectives);
                }
            }
        }

        /// <summary>
        /// Re-queries the service on each call and always replaces CustomObjectives with a new
        /// collection, empty when HasCustom is false.
        /// </summary>
        private void SetCustomObjectives()
        {
            if (HasCustom)
            {
                var objectives = service.GetObjectives(_type);
                var listCustomObjectives = new ObservableCollection<PritavikObjective>(objectives.Where(x => x.IsSys.HasValue && x.IsSys.Value == false));

                CustomObjectives = new ObservableCollection<PritavikObjective>();
                // During construction this runs before Model.MainObjectives is assigned, so an
                // empty collection is put in place here; the constructor later replaces it.
                if (Model.MainObjectives == null)
                {
                    Model.MainObjectives = new ObservableCollection<PritavikObjective>();
                }

                // Custom objectives are listed by Id, with OrderId only ordering entries of equal
                // Id.
                foreach (var i in listCustomObjectives.OrderBy(x => x.Id).ThenBy(m => m.OrderId))
                {
                    CustomObjectives.Add(i);
                }
            }
            else
            {
                CustomObjectives = new ObservableCollection<PritavikObjective>();
            }
        }

        /// <summary>
        /// Validates SelectedObjective and, when it passes, submits the service's pending changes
        /// inside a transaction on the shared unit of work. It then confirms the change and
        /// notifies listeners.
        /// </summary>
        private void HandleSaveCustom(object parameter)
        {
            Model.ClearErrors();

            // The validator gets true here, the value HandleSave passes when the objective is a
            // main objective.
            var validator = new ObjectiveValidator(true);
            Model.Validate(validator, this.SelectedObjective);

            if (!Model.HasErrors)
            {
                using (var transaction = uow.BeginTransaction())
                {
                    uow.FindById<PritavikObjective>(this.SelectedObjective.Id);
                    service.SubmitChanges();
                    transaction.Commit();
                }

                MessageBox.Show("The custom objective was successfully modified.", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
                var evt = new Event("CustomObjectiveAdded");
                evt.Attributes["ModifyObjective"] = this.SelectedObjective;
                EventDispatcher.DispatchEvent(evt);

                EventDispatcher.DispatchEvent(new Event("BackToIdentifyObjectives"));
            }
            else
            {
                var errors = new ValidationErrors(Model);
                errors.DisplayPopup();
            }
        }

        /// <summary>
        /// Inserts Model.Objective as a new custom objective. Its exercise type comes from
        /// ApplicationModel.ExerciseType rather than the type given to the constructor. Its OrderId
        /// places it after its existing siblings.
        /// </summary>
        private void HandleSave(object parameter)
        {
            Model.ClearErrors();

            Model.Objective.ExerciseTypeId = (int)(ApplicationModel.ExerciseType);
            var validator = new ObjectiveValidator(Model.IsMainObjective);
            Model.Validate(validator, Model.Objective);

            if (!Model.HasErrors)
            {
                if (Model.IsMainObjective)
                {
                    var objs = service.GetMainObjectives(ApplicationModel.ExerciseType);
                    // Next OrderId is the highest sibling order plus one, with a null order
                    // counting as 0; e.g. orders 1, 3 and null give 4, and no siblings give 1.
                    Model.Objective.OrderId = (short)(objs.Count > 0 ? objs.Max(x => (x.OrderId.HasValue ? x.OrderId.Value : 0)) + 1 : 1);
                }
                else
                {
                    // A sub-objective needs Model.Objective.Parent set; its Id gives both the
                    // sibling query and the new ParentId.
                    var objs = service.GetSubObjectives(Model.Objective.Parent.Id);
                    Model.Objective.OrderId = (short)(objs.Count > 0 ? objs.Max(x => (x.OrderId.HasValue ? x.OrderId.Value : 0)) + 1 : 1);
                    Model.Objective.ParentId = Model.Objective.Parent.Id;
                }
                // IsSys false marks the objective as custom, so the HasCustom test and
                // SetCustomObjectives pick it up.
                Model.Objective.IsSys = false;
                service.Insert(Model.Objective);
                service.SubmitChanges();
                MessageBox.Show("The custom objective was successfully added to the database.", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
                var evt = new Event("CustomObjectiveAdded");
                evt.Attributes["NewObjective"] = Model.Objective;
                EventDispatcher.DispatchEvent(evt);

                EventDispatcher.DispatchEvent(new Event("BackToIdentifyObjectives"));
            }
            else
            {
                var errors = new ValidationErrors(Model);
                errors.DisplayPopup();
            }
        }

        /// <summary>
        /// Deletes the selected custom objective, unless an exercise of any kind has chosen it.
        /// Listeners reload their objectives on CustomObjectiveAdded, here with DeleteObjective.
        /// </summary>
        private void HandleDeleteCustom(object parameter)
        {
            if (this.SelectedObjective == null)
                return;

            var id = this.SelectedObjective.Id;
            // The link tables are checked in this order, and the first one holding the id names
            // the exercise kind in the message; null means no link, so deletion goes ahead.
            string typeName = uow.PritavikDrillObjectives.Any(x => x.ObjectiveId == id) ? "Drill"
                : uow.PritavikTtxObjectives.Any(x => x.ObjectiveId == id) ? "Tabletop"
                : uow.PritavikFfsObjectives.Any(x => x.ObjectiveId == id) ? "Functional/Full Scale"
                : uow.PritavikSws.Any(x => x.ObjectiveId == id) ? "Seminar/Workshop" : null;
            if (typeName != null)
            {
                DisPleaseErrorMessage(typeName);
                return;
            }

            // Unlike HandleSaveCustom, the delete is submitted without an explicit transaction.
            service.Delete(this.SelectedObjective);
            service.SubmitChanges();
            DisplayCompleteMessage();

            var evt = new Event("CustomObjectiveAdded");
            // The removed object is still passed on so listeners can find it in their own lists.
            evt.Attributes["DeleteObjective"] = this.SelectedObjective;
            EventDispatcher.DispatchEvent(evt);

            EventDispatcher.DispatchEvent(new Event("BackToIdentifyObjectives"));
        }

        private void HandleCancel(object parameter)
        {
            // Leaves without saving anything; only the navigation event is raised.
            EventDispatcher.DispatchEvent(new Event("BackToIdentifyObjectives"));
        }

        private void DisplayCompleteMessage()
        {
            MessageBox.Show("The Objective was successfully deleted from the database.", "Information", 
                MessageBoxButton.OK, MessageBoxImage.Information);
        }

        private void DisPleaseErrorMessage(string typeName)
        {
            MessageBox.Show("The Objective you are trying to delete is associated with another " + typeName + " exercise and therefore cannot be deleted.  If you no longer want this Objective associated with " +
              "your current exercise you can deselect the Objective.", "Information", MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        public ICommand Save { get; set; }
        public ICommand Cancel { get; set; }
        public ICommand SaveCustom { get; set; }
        public ICommand DeleteCustom { get; set; }

        public bool IsViewMode 
        {
            get { return isViewMode; }
            set
            {
                isViewMode = value;
                NotifyPropertyChanged("IsViewMode");
            }
        }

        private ObservableCollection<PritavikObjective> customObjectives = new ObservableCollection<PritavikObjective>();

        private string text = "Please add the title and description for your custom objective.";
        /// <summary>
        /// subText starts with a space and Text joins it with another, so the two parts end up
        /// separated by two spaces.
        /// </summary>
        private string subText = " Sub objectives can be added for ANY of the objectives provided on the 'Identify Objectives' screen.";

        public override void Dispose()
        {
            // Setting uow to null makes a second Dispose skip this block; base.Dispose runs in
            // either case.
            if (uow != null)
            {
                uow.Dispose();
                uow = null;
            }
            base.Dispose();
        }
    }
}
