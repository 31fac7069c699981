/*
 * Shows or hides the checklist panels, inject panels and buttons of a document-preparation control
 * according to the chosen exercise type. A PrepareDocumentsHelper, built from the document helper
 * and drill model, is bound as DataContext. SetDefaults first puts most controls into a baseline
 * state and then applies one branch per type. It then applies two shared rules, one for
 * WuermChecklist and one for the WqSupervisor controls.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for PrepareDocuments.xaml
    /// </summary>
    public partial class PrepareDocuments : UserControl, IPrepareDocuments
    {
        private readonly PrepareDocumentsHelper helper;

        public PrepareDocuments(IPrepareDocumentsDocumentHelper docHelper, DrillModel model)
        {
            InitializeComponent();
            helper = new PrepareDocumentsHelper(this, docHelper, model);
            DataContext = helper;
        }

        /// <summary>
        /// Example: PhsDrill ends with phsChklist1, phsInject, PHSInjects, WuermChecklist,
        /// WqSupervisorChkList and WqSupervisorInjects visible. DistributionSupervisorChkList,
        /// ScadaOperatorChkList and the three buttons end collapsed. A type matching none of the
        /// four branches leaves only the two baseline checklists and the three buttons visible.
        /// </summary>
        public void SetDefaults(ExerciseType exerciseType)
        {
            // Baseline: the type-specific panels are collapsed, while
            // DistributionSupervisorChkList, ScadaOperatorChkList and the three inject buttons are
            // visible. Each branch below then only switches on its own panels or switches shared
            // ones off.
            esmChklist1.Visibility = Visibility.Collapsed;
            ccsChklist.Visibility = Visibility.Collapsed;
            phsChklist1.Visibility = Visibility.Collapsed;
            wqmChklist.Visibility = Visibility.Collapsed;
            WqSupervisorChkList.Visibility = Visibility.Collapsed;
            ESMInjects.Visibility = Visibility.Collapsed;
            WqFieldTechInjects.Visibility = Visibility.Collapsed;
            CcsSupervisorInjects.Visibility = Visibility.Collapsed;
            PHSInjects.Visibility = Visibility.Collapsed;
            DistributionSupervisorChkList.Visibility = Visibility.Visible;
            ScadaOperatorChkList.Visibility = Visibility.Visible;
            btnScadaInjects.Visibility = Visibility.Visible;
            btnUtilityInjects.Visibility = Visibility.Visible;
            btnSupervisorInjects.Visibility = Visibility.Visible;


            // EsmDrill keeps the baseline shared controls and adds its checklist and inject panel;
            // CcsDrill does the same with its own pair.
            if (exerciseType == ExerciseType.EsmDrill)
            {
                esmChklist1.Visibility = Visibility.Visible;
                ESMInjects.Visibility = Visibility.Visible;
            }
            else if (exerciseType == ExerciseType.CcsDrill)
            {
                ccsChklist.Visibility = Visibility.Visible;
                CcsSupervisorInjects.Visibility = Visibility.Visible;
            }
            else if (exerciseType == ExerciseType.PhsDrill)
            {
                phsChklist1.Visibility = Visibility.Visible;
                phsInject.Visibility = Visibility.Visible;
                // These controls are shown again at the top, so collapsing them here lasts only
                // until the next call.
                DistributionSupervisorChkList.Visibility = Visibility.Collapsed;
                ScadaOperatorChkList.Visibility = Visibility.Collapsed;
                btnScadaInjects.Visibility = Visibility.Collapsed;
                btnUtilityInjects.Visibility = Visibility.Collapsed;
                btnSupervisorInjects.Visibility = Visibility.Collapsed;
                PHSInjects.Visibility = Visibility.Visible;
            }
            else if (exerciseType == ExerciseType.WqmDrill)
            {
                wqmChklist.Visibility = Visibility.Visible;
                WqFieldTechInjects.Visibility = Visibility.Visible;
                // btnUtilityInjects sits inside ESMInjects and is shown again at the top, so a
                // later EsmDrill call shows ESMInjects with this button visible.
                btnUtilityInjects.Visibility = Visibility.Collapsed;
            }

            // Decided after the branches: WqmDrill and PhsDrill show WuermChecklist, and every
            // other type collapses it.
            if (exerciseType == ExerciseType.WqmDrill ||
                exerciseType == ExerciseType.PhsDrill)
            {
                WuermChecklist.Visibility = Visibility.Visible;
            }
            else
            {
                WuermChecklist.Visibility = Visibility.Collapsed;
            }

            // CcsDrill joins WqmDrill and PhsDrill here, while EsmDrill and any other type get
            // both controls collapsed. No branch above touches these two controls, so this rule
            // alone decides them.
            if (exerciseType == ExerciseType.WqmDrill || exerciseType == ExerciseType.PhsDrill || exerciseType == ExerciseType.CcsDrill)
            {
                WqSupervisorChkList.Visibility = Visibility.Visible;
                WqSupervisorInjects.Visibility = Visibility.Visible;
            }
            else
            {
                WqSupervisorChkList.Visibility = Visibility.Collapsed;
                WqSupervisorInjects.Visibility = Visibility.Collapsed;
            }


        }

        public void Dispose()
        {
            DataContext = null;
        }
    }
}
