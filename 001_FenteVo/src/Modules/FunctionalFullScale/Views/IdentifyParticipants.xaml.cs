/*
 * Participant identification step: a helper built from this view, the shared FfsModel and the
 * service is the binding source. The public Update methods write role responsibility text into
 * fixed text blocks and toggle the add-observer button, and another method clears the
 * local/state/federal response-partner radio buttons. Pressing Delete in a participant grid asks
 * for confirmation first. On OK the selected row is passed to the helper's DeleteClicked; on
 * Cancel the key is swallowed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Helpers;
using FenteVo.Source.UI;
using FenteVo.Source.Models;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    /// <summary>
    /// Interaction logic for IdentifyParticipants.xaml
    /// </summary>
    public partial class IdentifyParticipants : UserControl, IIdentifyParticipants
    {
        IdentifyParticipantsHelper helper;

        public IdentifyParticipants(FfsModel model, IFfsService service)
        {
            InitializeComponent();
            helper = new IdentifyParticipantsHelper(this, model, service);
            DataContext = helper;
        }

        public void UpdateTeamRoleResponsibilities(string responsibilities)
        {
            TeamRoleResponsibilities.Text = responsibilities;
        }

        public void UpdateUtilCompSpecPersonnelResponsibilities(string responsibilities)
        {
            UtilityCompSpecPersonnelRoleResponsibilities.Text = responsibilities;
        }

        public void UpdateUtilityIncCmdSysPersonnelResponsibilities(string responsibilities)
        {
            UtilityIncCmdSysPersonnelResponsibilities.Text = responsibilities;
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
            // Each radio button is set to false, so afterwards none of the response-partner levels
            // shows as selected.
            localRadioBtn.IsChecked = false;
            stateRadioBtn.IsChecked = false;
            federalRadioBtn.IsChecked = false;
        }

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }

        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                MessageBoxResult msg =
                    MessageBox.Show("Are you sure to delete this record?", "", MessageBoxButton.OKCancel,
                                    MessageBoxImage.Question);

                if (msg == MessageBoxResult.OK)
                {
                    // Leaving the key unhandled lets the DataGrid also process Delete after this
                    // preview handler has run.
                    e.Handled = false;
                    // The as cast gives DeleteClicked null when no row is selected or the row is
                    // of another type.
                    ParticipantRoleViewModel model = (sender as DataGrid).SelectedItem as ParticipantRoleViewModel;
                    helper.DeleteClicked(model);
                }
                else
                {
                    // Marking the event handled stops the DataGrid from removing the row when the
                    // user cancels.
                    e.Handled = true;
                }
            }
        }
    }
}
