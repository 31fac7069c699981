/*
 * Edits who takes part in a drill: team and player roles, observers and a response-partner choice,
 * all bound to an IdentifyParticipantsHelper built with this view, the model and the drill
 * service. The view mostly offers public setters for selected roles, responsibility texts,
 * observer grid state, radio buttons and which of five panels is shown by exercise type. Its only
 * logic of its own is confirming a Delete key press in a data grid before passing the row to the
 * helper.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Modules.Drills.Helpers;

namespace FenteVo.Modules.Drills.Views
{
	public partial class IdentifyParticipants : UserControl, IIdentifyParticipants
	{
        private IdentifyParticipantsHelper helper;

        public IdentifyParticipants(DrillModel model, 
                                    IDrillService service)
		{
			InitializeComponent();			
			helper = new IdentifyParticipantsHelper(this, model, service);
            this.DataContext = helper;
		}

        /// <summary>
        /// Selecting the role from code fires the ComboBox or list selection change just as a user
        /// pick would.
        /// </summary>
        public void SetDefaultRole(PritavikRole role)
        {
            this.TeamRoles.SelectedItem = role;
        }

        public void SetDefaultPlayerRole(PritavikRole role)
        {
            this.PlayerRoles.SelectedItem = role;
        }

        public void SetDefaults(ExerciseType exerciseType)
        {
            // All five panels are collapsed first, so one is visible for each of the five listed
            // types and none for any other type.
            this.esmpl.Visibility = System.Windows.Visibility.Collapsed;
            this.ccspl.Visibility = System.Windows.Visibility.Collapsed;
            this.phspl.Visibility = System.Windows.Visibility.Collapsed;
            this.wqmpl.Visibility = System.Windows.Visibility.Collapsed;
            this.scpl.Visibility = System.Windows.Visibility.Collapsed;

            if (exerciseType == ExerciseType.EsmDrill)
            {
                this.esmpl.Visibility = System.Windows.Visibility.Visible;
            }
            else if (exerciseType == ExerciseType.CcsDrill)
            {
                this.ccspl.Visibility = System.Windows.Visibility.Visible;
            }
            else if (exerciseType == ExerciseType.PhsDrill)
            {
                this.phspl.Visibility = System.Windows.Visibility.Visible;
            }
            else if (exerciseType == ExerciseType.WqmDrill)
            {
                this.wqmpl.Visibility = System.Windows.Visibility.Visible;
            }
            else if (exerciseType == ExerciseType.ScDrill)
            {
                this.scpl.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Each of these three methods replaces the whole text of its box with the given string.
        /// </summary>
        public void RefreshRoleResponsibilities(string roleResp)
        {
            this.RoleResponsibilities.Text = roleResp;
        }

        public void ObserverResponsibilities(string roleResp)
        {
            this.ObserverRoles.Text = roleResp;
        }

        public void RefreshPlayerRoleResponsibilities(string roleResp)
        {
            this.PlayerRoleResponsibilities.Text = roleResp;
        }

        /// <summary>
        /// Enable and disable keep the add button and the observer grid in the same state.
        /// </summary>
        public void EnableObserversGrid()
        {
            this.btnOberserverAdd.IsEnabled = true;
            this.Observers.IsEnabled = true;
        }

        public void DisableObserversGrid()
        {
            this.btnOberserverAdd.IsEnabled = false;
            this.Observers.IsEnabled = false;
        }

        public void ClearResponsePartnerOptionSelection()
        {
            // Unchecks all three response-partner options, leaving none selected.
            this.localRadioBtn.IsChecked = false;
            this.stateRadioBtn.IsChecked = false;
            this.federalRadioBtn.IsChecked = false;
        }

        /// <summary>
        /// As a PreviewKeyDown handler, this runs before the grid's own Delete handling. Pressing
        /// OK leaves Handled false, so the grid goes on with its deletion, and the selected row is
        /// also passed to helper.DeleteClicked. Cancel marks the key handled so the grid ignores
        /// it. Keys other than Delete pass through untouched.
        /// </summary>
        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                if (MessageBox.Show("Are you sure to delete this record?", "", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    e.Handled = false;

                    // If the selected row is not a ParticipantRoleViewModel, the as-cast yields
                    // null and that null is what DeleteClicked receives.
                    var item = (sender as DataGrid).SelectedItem as ParticipantRoleViewModel;
                    helper.DeleteClicked(item);
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        public void Dispose()
        {
            // The helper is disposed first, then the DataContext is cleared.
            helper.Dispose();
            this.DataContext = null;
        }
    }
}
