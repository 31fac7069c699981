/*
 * Backs the participant identification view. The constructor builds the helper with this view, the
 * exercise model and the service, then makes the helper the binding source. It then picks which
 * explanatory panel to show from the current exercise type. The public Update and Clear methods
 * let the helper push role responsibility text, the add observer button state and the partner
 * option reset into the named controls. Deleting a grid row first asks the user to confirm, then
 * passes the removed row to the helper.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Interaction logic for IdentifyParticipants.xaml
    /// </summary>
    public partial class IdentifyParticipants : IIdentifyParticipants
    {
        private IdentifyParticipantsHelper helper;

        public IdentifyParticipants(TtxModel model, ITtxService service)
        {
            // Named controls are only assigned inside InitializeComponent, so the helper and
            // SetTextPanels must run after it.
            InitializeComponent();
            helper = new IdentifyParticipantsHelper(this, model, service);
            // Bindings in the XAML resolve against the helper, so its properties and commands
            // drive the view.
            DataContext = helper;
            SetTextPanels();
        }

        /// <summary>
        /// Hides all six type-specific panels first, then shows the one matching
        /// ApplicationModel.ExerciseType. If the type matches none of the six, all stay hidden. The
        /// rpTab element is shown whatever the type.
        /// </summary>
        private void SetTextPanels()
        {
            esmpl.Visibility = Visibility.Hidden;
            ccspl.Visibility = Visibility.Hidden;
            cmpl.Visibility = Visibility.Hidden;
            wqmpl.Visibility = Visibility.Hidden;
            phspl.Visibility = Visibility.Hidden;
            scpl.Visibility = Visibility.Hidden;
            rpTab.Visibility = System.Windows.Visibility.Visible;
            if (ApplicationModel.ExerciseType == ExerciseType.EsmTtx)
                esmpl.Visibility = Visibility.Visible;
            if (ApplicationModel.ExerciseType == ExerciseType.CcsTtx)
                ccspl.Visibility = Visibility.Visible;
            if (ApplicationModel.ExerciseType == ExerciseType.PhsTtx)
                phspl.Visibility = Visibility.Visible;
            if (ApplicationModel.ExerciseType == ExerciseType.WqmTtx)
                wqmpl.Visibility = Visibility.Visible;
            if (ApplicationModel.ExerciseType == ExerciseType.ScTtx)
                scpl.Visibility = Visibility.Visible;
            if (ApplicationModel.ExerciseType == ExerciseType.CmpTtx)
                cmpl.Visibility = Visibility.Visible;
        }

        public void UpdateTeamRoleResponsibilities(string responsibilities)
        {
            TeamRoleResponsibilities.Text = responsibilities;
        }

        public void UpdateUtilityPersonnelResponsibilities(string responsibilities)
        {
            UtilityPersonnelResponsibilities.Text = responsibilities;
        }

        public void UpdateObserverRoleResponsibilities(string responsibilities)
        {
            ObserverResponsibilities.Text = responsibilities;
        }

        public void UpdateAddObserverState(bool isEnabled)
        {
            AddObserverButton.IsEnabled = isEnabled;
        }

        public void UpdateResponsePartnerAgencyResponsibilities(string responsibilities)
        {
            ResponsePartnerAgencyResponsibilities.Text = responsibilities;
        }

        public void ClearResponsePartnerOptionSelection()
        {
            localRadioBtn.IsChecked = false;
            stateRadioBtn.IsChecked = false;
            federalRadioBtn.IsChecked = false;
        }

        /// <summary>
        /// Disposes the helper before clearing DataContext, which detaches the bindings from it.
        /// </summary>
        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }

        /// <summary>
        /// Only the Delete key is handled here; every other key passes through unchanged.
        /// </summary>
        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                if (MessageBox.Show("Are you sure to delete this record?", string.Empty, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    // Leaving the event unhandled lets the grid go on with its own Delete handling
                    // after the user confirms.
                    e.Handled = false;
                    // The cast gives null when the selection is not a ParticipantRoleViewModel,
                    // and that null is still passed to the helper.
                    var selectedItem = ((DataGrid)sender).SelectedItem as ParticipantRoleViewModel;
                    helper.DeleteClicked(selectedItem);

                }
                else
                {
                    // Marking the key handled in the preview stage stops it before the grid acts,
                    // so Cancel keeps the row.
                    e.Handled = true;
                }
            }
        }

        private void EditRole_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {

        }
    }
}
