/*
 * Modal popup window: InitializeComponent loads the XAML layout, DisplayPopup attaches it to the
 * main window and blocks until it closes, and ClosePopup closes it.
 */
using System.Windows;
using FluentValidation;


using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Interaction logic for CcsParticipantNotes.xaml
    /// </summary>
    public partial class CcsParticipantNotes : IPopup
    {
        public CcsParticipantNotes()
        {
            this.InitializeComponent();
        }

        #region IPopup Members

        public void DisplayPopup()
        {
            // Owner is set before ShowDialog so that CenterOwner has a window to center on.
            this.Owner = System.Windows.Application.Current.MainWindow;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            this.ShowDialog();
        }

        public void ClosePopup()
        {
            this.Close();
        }

        #endregion
    }
}
