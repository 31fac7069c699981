/*
 * Code-behind for a role entry control that has an add tab and a modify tab, each with its own set
 * of role type radio buttons. The four constructors differ only in which exercise model they hand
 * to the helper, which becomes the data context. The exercise and exercise type are kept so that
 * each tab change can recompute which buttons are visible. The modify-tab method can also call
 * into the helper, so the helper must already exist when tab selection handling runs.
 */
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Models;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;
using System.Windows;
using System.Windows.Controls;

namespace FenteVo.Modules.Shared.Views
{
    /// <summary>
    /// Interaction logic for AddRole.xaml
    /// </summary>
    public partial class AddRole : UserControl, IAddRole
    {
        /// <summary>
        /// Created in whichever constructor runs. Both Dispose and the modify-tab visibility method
        /// call into it, so it is expected to be set by then.
        /// </summary>
        private AddRoleHelper helper;
        /// <summary>
        /// The exercise and its type are set only in the constructors. OnSelectionChanged reads
        /// them and passes them back into the show/hide methods.
        /// </summary>
        private Source.Constants.Exercise exercise;
        private ExerciseType exerciseType;

        #region Constructor
        /// <summary>
        /// All four constructors are identical apart from the static type of exModel. Overload
        /// resolution picks one from that type, and each relies on AddRoleHelper having a matching
        /// overload.
        /// </summary>
        public AddRole(Source.Constants.Exercise exercise, ExerciseType exerciseType, bool isViewMode, TtxModel exModel)
        {
            // InitializeComponent runs first so the named radio buttons exist before the helper,
            // which receives this view, can use them.
            this.InitializeComponent();
            this.exercise = exercise;
            this.exerciseType = exerciseType;
            // The model is built from the exercise type alone, and the view mode flag goes to the
            // helper unchanged.
            helper = new AddRoleHelper(this, new AddRoleModel(exerciseType), exercise, exerciseType, isViewMode, exModel);
            this.DataContext = helper;
        }

        /// <summary>
        /// Drill variant; otherwise the same as the table top constructor.
        /// </summary>
        public AddRole(Source.Constants.Exercise exercise, ExerciseType exerciseType, bool isViewMode, DrillModel exModel)
        {
            this.InitializeComponent();
            this.exercise = exercise;
            this.exerciseType = exerciseType;
            helper = new AddRoleHelper(this, new AddRoleModel(exerciseType), exercise, exerciseType, isViewMode, exModel);
            this.DataContext = helper;
        }

        public AddRole(Source.Constants.Exercise exercise, ExerciseType exerciseType, bool isViewMode, FfsModel exModel)
        {
            this.InitializeComponent();
            this.exercise = exercise;
            this.exerciseType = exerciseType;
            helper = new AddRoleHelper(this, new AddRoleModel(exerciseType), exercise, exerciseType, isViewMode, exModel);
            this.DataContext = helper;
        }

        public AddRole(Source.Constants.Exercise exercise, ExerciseType exerciseType, bool isViewMode, SwModel exModel)
        {
            this.InitializeComponent();
            this.exercise = exercise;
            this.exerciseType = exerciseType;
            helper = new AddRoleHelper(this, new AddRoleModel(exerciseType), exercise, exerciseType, isViewMode, exModel);
            this.DataContext = helper;
        }
        #endregion
        #region Shows and Hides Radio Buttons  when role parent tabs are clicked.
        /// <summary>
        /// Sets the visibility of the role type radio buttons on the add tab.
        /// </summary>
        public void ShowHideRoleType(Source.Constants.Exercise exercise, ExerciseType exerciseType)
        {

            // Sets a baseline first: local, state and federal are visible and every other role
            // button is hidden. The branches below only make buttons visible, so any button a
            // branch does not name keeps this baseline. Hidden rather than Collapsed keeps each
            // button's layout space, so the visible ones do not move around.
            // reponsePartnerAgencyRole stays hidden in every case.
            playerRole.Visibility = Visibility.Hidden;
            utilPlayerRole.Visibility = Visibility.Hidden;
            reponsePartnerAgencyRole.Visibility = Visibility.Hidden;
            utilPersonnelRole.Visibility = Visibility.Hidden;
            localRole.Visibility = Visibility.Visible;
            stateRole.Visibility = Visibility.Visible;
            federalRole.Visibility = Visibility.Visible;
            utilityCompSpecPersonnelRole.Visibility = Visibility.Hidden;
            utilityIncCmdSysPersonnel.Visibility = Visibility.Hidden;

            //Drills
            if (exercise == Source.Constants.Exercise.Drill)
            {
                // Example: a Drill of type ScDrill shows utilPlayerRole, and any other drill type
                // shows playerRole. In both cases local, state and federal stay visible from the
                // baseline.
                if (exerciseType == ExerciseType.ScDrill)
                {
                    utilPlayerRole.Visibility = Visibility.Visible;
                }
                else
                {
                    playerRole.Visibility = Visibility.Visible;
                }

            }

            //Seminar
            else if (exercise == Source.Constants.Exercise.Seminar || exercise == Source.Constants.Exercise.Workshop)
            {
                // For these seven types the utility personnel button is shown and checked, so it
                // is preselected on the add tab.
                if (exerciseType == ExerciseType.CmpWorkshop || exerciseType == ExerciseType.IcsWorkshop ||
                    exerciseType == ExerciseType.TldWorkshop || exerciseType == ExerciseType.RpiSeminar || exerciseType == ExerciseType.IcsSeminar
                    || exerciseType == ExerciseType.NimsSeminar || exerciseType == ExerciseType.PritavikTrainingProgramSeminar)
                {
                    utilPersonnelRole.Visibility = Visibility.Visible;
                    utilPersonnelRole.IsChecked = true;
                }
                else if (exerciseType == ExerciseType.RpiWorkshop || exerciseType == ExerciseType.OsWorkshop ||
                    exerciseType == ExerciseType.PritavikOrientationSeminar || exerciseType == ExerciseType.OsSeminar || exerciseType == ExerciseType.CmSeminar || exerciseType == ExerciseType.ScSeminar)
                {
                    // Setting local, state and federal visible repeats the baseline. The only
                    // extra this branch adds is the utility personnel button, left unchecked.
                    utilPersonnelRole.Visibility = Visibility.Visible;
                    localRole.Visibility = Visibility.Visible;
                    stateRole.Visibility = Visibility.Visible;
                    federalRole.Visibility = Visibility.Visible;
                }
                else if (exerciseType == ExerciseType.PritavikOutreachSeminar)
                {
                    // This only restates the baseline, so PritavikOutreachSeminar ends with the
                    // same buttons as a seminar or workshop type that matches no branch.
                    localRole.Visibility = Visibility.Visible;
                    stateRole.Visibility = Visibility.Visible;
                    federalRole.Visibility = Visibility.Visible;

                }
            }

            // FullScaleFunctional
            else if (exercise == Source.Constants.Exercise.FullScaleFunctional)
            {
                // Full-scale and functional exercises add utilityCompSpecPersonnelRole and
                // utilityIncCmdSysPersonnel to the baseline, whatever the exercise type.
                localRole.Visibility = Visibility.Visible;
                stateRole.Visibility = Visibility.Visible;
                federalRole.Visibility = Visibility.Visible;
                utilityCompSpecPersonnelRole.Visibility = Visibility.Visible;
                utilityIncCmdSysPersonnel.Visibility = Visibility.Visible;

            }

            else if (exercise == Source.Constants.Exercise.TableTop)
            {
                // Every table top type gets utility personnel on top of the baseline here.
                localRole.Visibility = Visibility.Visible;
                stateRole.Visibility = Visibility.Visible;
                federalRole.Visibility = Visibility.Visible;
                utilPersonnelRole.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Sets the visibility of the role type radio buttons on the modify tab.
        /// </summary>
        public void ShowHideRoleType1(Source.Constants.Exercise exercise, ExerciseType exerciseType)
        {

            // Uses the same baseline as the add tab, applied to the modify tab's buttons, whose
            // names end in 1.
            playerRole1.Visibility = Visibility.Hidden;
            utilPlayerRole1.Visibility = Visibility.Hidden;
            reponsePartnerAgencyRole1.Visibility = Visibility.Hidden;
            utilPersonnelRole1.Visibility = Visibility.Hidden;
            localRole1.Visibility = Visibility.Visible;
            stateRole1.Visibility = Visibility.Visible;
            federalRole1.Visibility = Visibility.Visible;
            utilityCompSpecPersonnelRole1.Visibility = Visibility.Hidden;
            utilityIncCmdSysPersonnel1.Visibility = Visibility.Hidden;


            //Drills
            if (exercise == Source.Constants.Exercise.Drill)
            {
                if (exerciseType == ExerciseType.ScDrill)
                {
                    utilPlayerRole1.Visibility = Visibility.Visible;
                }
                else
                {
                    playerRole1.Visibility = Visibility.Visible;
                }

            }

            //Seminar
            else if (exercise == Source.Constants.Exercise.Seminar || exercise == Source.Constants.Exercise.Workshop)
            {
                if (exerciseType == ExerciseType.CmpWorkshop || exerciseType == ExerciseType.IcsWorkshop ||
                    exerciseType == ExerciseType.TldWorkshop || exerciseType == ExerciseType.RpiSeminar || exerciseType == ExerciseType.IcsSeminar
                    || exerciseType == ExerciseType.NimsSeminar || exerciseType == ExerciseType.PritavikTrainingProgramSeminar)
                {
                    utilPersonnelRole1.Visibility = Visibility.Visible;
                    utilPersonnelRole1.IsChecked = true;
                    // Only this branch calls into the helper, passing role type 6 along with the
                    // exercise type. It therefore runs on every selection of the modify tab for
                    // these seven types, not only the first one.
                    helper.RoleTypeChanged(6, exerciseType);
                }
                else if (exerciseType == ExerciseType.RpiWorkshop || exerciseType == ExerciseType.OsWorkshop ||
                    exerciseType == ExerciseType.PritavikOrientationSeminar || exerciseType == ExerciseType.OsSeminar || exerciseType == ExerciseType.CmSeminar || exerciseType == ExerciseType.ScSeminar)
                {
                    utilPersonnelRole1.Visibility = Visibility.Visible;
                    localRole1.Visibility = Visibility.Visible;
                    stateRole1.Visibility = Visibility.Visible;
                    federalRole1.Visibility = Visibility.Visible;
                }
                else if (exerciseType == ExerciseType.PritavikOutreachSeminar)
                {
                    localRole1.Visibility = Visibility.Visible;
                    stateRole1.Visibility = Visibility.Visible;
                    federalRole1.Visibility = Visibility.Visible;

                }
            }
            // FullScaleFunctional
            else if (exercise == Source.Constants.Exercise.FullScaleFunctional)
            {
                // Adds the same two extra utility buttons as the add tab does for this exercise.
                localRole1.Visibility = Visibility.Visible;
                stateRole1.Visibility = Visibility.Visible;
                federalRole1.Visibility = Visibility.Visible;
                utilityCompSpecPersonnelRole1.Visibility = Visibility.Visible;
                utilityIncCmdSysPersonnel1.Visibility = Visibility.Visible;

            }
            else if (exercise == Source.Constants.Exercise.TableTop)
            {
                // Local, state and federal are already visible from the baseline, so every table
                // top type ends up with those three plus utility personnel, the same result as the
                // add tab.
                if (exerciseType == ExerciseType.CmpTtx || exerciseType == ExerciseType.EsmTtx || exerciseType == ExerciseType.PhsTtx || exerciseType == ExerciseType.ScTtx)
                {
                    localRole1.Visibility = Visibility.Visible;
                    stateRole1.Visibility = Visibility.Visible;
                    federalRole1.Visibility = Visibility.Visible;
                }
                utilPersonnelRole1.Visibility = Visibility.Visible;
            }
        }
        #endregion
        /// <summary>
        /// Disposes the helper and clears the data context.
        /// </summary>
        public void Dispose()
        {
            helper.Dispose();
            this.DataContext = null;
        }

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is a routed event, so selectors nested inside the tabs (the role
            // list) also reach this handler; only the TabControl's own changes recompute the
            // visible roles, since for some seminar types that reloads the role list.
            if (e.OriginalSource != sender) return;
            TabControl tabControl = sender as TabControl;
            TabItem item = tabControl != null ? tabControl.SelectedItem as TabItem : null;
            // If the sender is not a TabControl or nothing is selected, item is null and the
            // modify-tab method runs. In effect, any tab not named "add" is treated as the modify
            // tab.
            if (item != null && item.Name == "add")
            {
                ShowHideRoleType(exercise, exerciseType);
            }
            else
            {
                ShowHideRoleType1(exercise, exerciseType);
            }
        }
    }
}
