/*
 * Modal popup: the constructor loads its XAML layout, DisplayPopup centers it over the
 * application's main window and waits, and ClosePopup closes it.
 */
using System.Windows;
using FluentValidation;


using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Interaction logic for CCSNote.xaml
    /// </summary>
    public partial class CcsNote : IPopup
    {
        public CcsNote()
        {
            this.InitializeComponent();
        }

        #region IPopup Members

        public void DisplayPopup()
        {
            this.Owner = System.Windows.Application.Current.MainWindow;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // ShowDialog blocks the caller until ClosePopup runs or the user closes the window.
            this.ShowDialog();
        }

        public void ClosePopup()
        {
            this.Close();
        }

        #endregion
    }
}
