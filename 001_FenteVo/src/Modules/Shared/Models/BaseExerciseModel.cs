using System.Collections.ObjectModel;
using System.Windows;

using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Shared.Models
{
    /// <summary>
    /// Shared state for all exercise models: step button visibility, utility and title for display,
    /// and response plan and participant lists.
    /// </summary>
    public abstract class BaseExerciseModel : BaseViewModel
    {
        #region Class Members

        /// <summary>
        /// Visibility.Visible is the enum's zero value, so these buttons start visible until a
        /// caller sets them.
        /// </summary>
        private Visibility buttonsVisibility;
        private Visibility nextStepVisible;
        private Visibility prevStepVisible;
        private ObservableCollection<PritavikUtilityParticipant> utilityParticipants;

        #endregion

        #region Commands

        /// <summary>
        /// Subclasses store the step id on their persisted exercise record.
        /// </summary>
        public abstract void SetCurrentExerciseStep(int step);
        public abstract void SetExerciseProgress(float percentage);

        #endregion

        #region Constructors

        public BaseExerciseModel()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Button Visibility of the "Save and Close" "Save and Review" and "Send Email"
        /// </summary>
        public Visibility ButtonsVisibility
        {
            get { return buttonsVisibility; }
            set
            {
                buttonsVisibility = value;
                NotifyPropertyChanged("ButtonsVisibility");
            }
        }

        /// <summary>
        ///     Sets the Next Step Visible Button to be visible or not visible
        /// </summary>
        public Visibility IsNextStepVisible
        {
            get { return nextStepVisible; }
            set
            {
                nextStepVisible = value;
                NotifyPropertyChanged("IsNextStepVisible");
            }
        }

        /// <summary>
        ///     Sets the Previous Step Visible Button to be visible or not visible
        /// </summary>
        public Visibility IsPreviousStepVisible
        {
            get { return prevStepVisible; }
            set
            {
                prevStepVisible = value;
                NotifyPropertyChanged("IsPreviousStepVisible");
            }
        }

        /// <summary>
        ///     Returns the current Utility name that is being used for this exercise. This is how the user knows what Utility
        ///     they are in in the Exercise
        /// </summary>
        public string UtilityName
        {
            // Requires ApplicationModel.Utility to be set. The value is read only when a binding
            // asks for it, and no change is raised here.
            get { return ApplicationModel.Utility.UtilityName; }
        }

        /// <summary>
        ///     return the exercise title of the exercise the user is in
        /// </summary>
        public string ExerciseTitle
        {
            get { return ApplicationModel.ExerciseTitle; }
        }
        /// <summary>
        /// These auto properties raise no change, so bind them after assigning, or change the
        /// existing collection instead of replacing it.
        /// </summary>
        public ObservableCollection<PritavikResponsePlan> SopResponsePlans { get; set; }
        public ObservableCollection<PritavikResponsePlan> CmpResponsePlans { get; set; }
        public ObservableCollection<PritavikUtilityParticipant> UtilityParticipants
        {
            get { return utilityParticipants; }
            set
            {
                utilityParticipants = value;
                NotifyPropertyChanged("UtilityParticipants");
            }
        }

        #endregion
    }
}
