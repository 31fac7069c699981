/*
 * Backs the CCS Drill Information step. It exposes three bindable flags that show or hide the
 * "other" text inputs, and commands the view fires when a choice is made. The constructor sets
 * each flag from the saved model, and each handler later resets it from the new choice. A
 * termination point added in a separate view is merged into the model's list when TerminationAdded
 * arrives. That handler is registered in the constructor and removed in Dispose.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Helpers
{
    /// <summary>
    /// Handles the logic for loading and collecting user entry from the CCS Drill Information view.
    /// </summary>
    public class CcsDrillInformationHelper : BaseViewHelper<ICcsDrillInformation, CcsDrillModel>
    {
        /// <summary>
        /// Backing fields for the bindable flags. Change them only through the properties, so the
        /// view is notified.
        /// </summary>
        private bool isIntroductionMethodOther;
        private bool isTerminationPointOther;
        private bool showAestheticQOther;
        /// <summary>
        /// Declared as IDrillService, so the ICcsDrillService passed to the constructor must be
        /// assignable to it. Only GetTerminationPoints is called on it.
        /// </summary>
        private IDrillService service;

        /// <summary>
        /// The string passed to NotifyPropertyChanged must match the property name for bindings to
        /// refresh. The setter raises the notification even when the value does not change.
        /// </summary>
        public bool IsTerminationPointOther
        {
            get { return isTerminationPointOther; }
            set
            {
                isTerminationPointOther = value;
                NotifyPropertyChanged("IsTerminationPointOther");
            }
        }

        public bool IsIntroductionMethodOther
        {
            get { return isIntroductionMethodOther; }
            set
            {
                isIntroductionMethodOther = value;
                NotifyPropertyChanged("IsIntroductionMethodOther");
            }
        }

        public bool ShowAestheticQOther
        {
            get { return showAestheticQOther; }
            set
            {
                showAestheticQOther = value;
                NotifyPropertyChanged("ShowAestheticQOther");
            }
        }

        public ICommand SelectIntroductionMethod { get; set; }
        public ICommand SelectTerminationPoint { get; set; }
        public ICommand AddTerminationPoint { get; set; }
        public ICommand SelectAestheticQualities { get; set; }


        public CcsDrillInformationHelper(ICcsDrillInformation view, CcsDrillModel model, ICcsDrillService service)
            : base(view, model)
        {
            this.service = service;
            // The Add button opens the AddTerminationPoint view; its TerminationAdded brings the new
            // point here, then BackToDrillScenarios shows this step again. Removed in Dispose.
            AddTerminationPoint = new ActionCommand(p => EventDispatcher.DispatchEvent(new Event("AddTerminationPoint")));
            EventDispatcher.AddEventHandler("TerminationAdded", HandleTerminationAdded);

            SelectIntroductionMethod = new ActionCommand(HandleSelectIntroductionMethod);
            SelectTerminationPoint = new ActionCommand(HandleSelectTerminationPoint);
            SelectAestheticQualities = new ActionCommand(HandleSelectAestheticQualities);


            // HasValue is tested first because reading Value of an empty nullable throws. A saved
            // id of 9, the same value HandleSelectIntroductionMethod tests, turns the flag on.
            IsIntroductionMethodOther = (model.CcsDrillDetail.IntroductionMethodId.HasValue && model.CcsDrillDetail.IntroductionMethodId.Value == 9);
            IsTerminationPointOther = (model.CcsDrillDetail.TerminationPointId.HasValue && model.CcsDrillDetail.TerminationPointId.Value == 16);
            // On load, this flag follows whether the other-quality text was filled in. Later,
            // HandleSelectAestheticQualities sets it from whether id 4 is among the checked items.
            ShowAestheticQOther = (!string.IsNullOrEmpty(model.OtherAestheticQuality));
        }

        /// <summary>
        /// Stores the chosen method on the model and sets the flag from its id. A null parameter
        /// only clears the flag and leaves the model's earlier choice in place.
        /// </summary>
        private void HandleSelectIntroductionMethod(object parameter)
        {
            if (parameter != null)
            {
                // The parameter must be a PritavikIntroductionMethod; anything else throws
                // InvalidCastException.
                PritavikIntroductionMethod method = (PritavikIntroductionMethod)parameter;
                Model.CcsDrillDetail.IntroductionMethod = method;

                if (method.Id == 9) //Yes, this is hard coded.
                {
                    IsIntroductionMethodOther = true;
                }
                else
                {
                    IsIntroductionMethodOther = false;
                }
            }
            else
            {
                IsIntroductionMethodOther = false;
            }
        }

        private void HandleSelectTerminationPoint(object parameter)
        {
            if (parameter != null)
            {
                // Same rules as the method handler: any other parameter type throws, and null
                // clears only the flag. Id 16 matches the constructor's check.
                PritavikTerminationPoint point = (PritavikTerminationPoint)parameter;
                Model.CcsDrillDetail.TerminationPoint = point;

                if (point.Id == 16) //Yes, this is hard coded.
                {
                    IsTerminationPointOther = true;
                }
                else
                {
                    IsTerminationPointOther = false;
                }
            }
            else
            {
                IsTerminationPointOther = false;
            }
        }

        /// <summary>
        /// Points of this exercise type the list lacks are added from the service, so the selection stays.
        /// </summary>
        private void HandleTerminationAdded(Event e)
        {
            // Example: with ids 1 and 2 already listed and the service returning 1, 2 and 5, only
            // 5 is appended. The lookup is keyed on ApplicationModel.ExerciseType.
            foreach (var point in service.GetTerminationPoints(ApplicationModel.ExerciseType).Where(x => !Model.TerminationPoints.Any(y => y.Id == x.Id)))
                Model.TerminationPoints.Add(point);
        }

        public override void Dispose()
        {
            // Unregistering first keeps TerminationAdded from reaching a helper whose step is
            // closed.
            EventDispatcher.RemoveEventHandler("TerminationAdded", HandleTerminationAdded);
            base.Dispose();
        }

        private void HandleSelectAestheticQualities(object parameter)
        {
            if (parameter != null)
            {
                bool otherItemChecked = false;
                // The parameter must be a sequence of PritavikAestheticQuality. The loop stops at
                // the first id 4, so checked ids 1 and 4 set the flag, while ids 1 and 2, or an
                // empty sequence, clear it.
                IEnumerable<PritavikAestheticQuality> aesthetics = (IEnumerable<PritavikAestheticQuality>)parameter;

                foreach (PritavikAestheticQuality aesthetic in aesthetics)
                {
                    if (aesthetic.Id == 4) //"Other" value.
                    {
                        otherItemChecked = true;
                        break;
                    }
                }

                ShowAestheticQOther = (otherItemChecked) ? true : false;
            }
            else
            {
                ShowAestheticQOther = false;
            }
        }
    }
}
