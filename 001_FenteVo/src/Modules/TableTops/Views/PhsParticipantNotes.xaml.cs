/*
 * Presents the participant notes as a modal dialog parented to the application's main window, with
 * matching methods to open and close it.
 */
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.UI;
using System.Windows;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Interaction logic for PhsParticipantNotes.xaml
    /// </summary>
    public partial class PhsParticipantNotes : Window, IPopup
    {
        public PhsParticipantNotes()
        {
            this.InitializeComponent();
        }

        public void DisplayPopup()
        {
            this.Owner = Application.Current.MainWindow;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ShowDialog returns only after the window closes, so the caller of DisplayPopup waits
            // here while the window is open.
            this.ShowDialog();
        }

        public void ClosePopup()
        {
            this.Close();
        }
    }
}
